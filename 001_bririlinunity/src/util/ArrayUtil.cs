using System;
using System.Collections.Generic;
using System.Linq;

namespace bririlin.unity.util{
    public static class ArrayUtil{
        /// <summary>Negative, zero or positive, as a comparator.</summary>
        public delegate long Comparator<T>(T a, T b);

        /// <summary>Stable sort in place.</summary>
        public static void Sort<T>(T[] array, Comparator<T> cmp){
            T[] sorted = array.OrderBy(x => x, Comparer<T>.Create((a, b) => Math.Sign(cmp(a, b)))).ToArray();
            Array.Copy(sorted, array, array.Length);
        }

        /// <summary>Stable sort in place.</summary>
        public static void Sort<T>(List<T> list, Comparator<T> cmp){
            List<T> sorted = list.OrderBy(x => x, Comparer<T>.Create((a, b) => Math.Sign(cmp(a, b)))).ToList();
            list.Clear();
            list.AddRange(sorted);
        }

        /// <summary>A copy of array with newLength slots; new slots hold default values.</summary>
        public static T[] Expand<T>(T[] array, int newLength){
            T[] ret = new T[newLength];
            Array.Copy(array, ret, Math.Min(array.Length, newLength));
            return ret;
        }
    }
}
