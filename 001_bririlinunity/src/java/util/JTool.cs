// Stand-in for Java's multi-dimensional array creation (new int[a][b], new int[a][b][c]).
using System;

namespace java.util{
    public static class JTool{
        /// <summary>
        /// A jagged array of type T with the given lengths per level, every element at its default
        /// value: MakeArray&lt;int[][]&gt;(new int[] { 2, 3 }) is an int[2][] of int[3] rows.
        /// </summary>
        public static T MakeArray<T>(int[] dims){
            return (T)(object)Make(typeof(T), dims, 0);
        }

        private static Array Make(Type arrayType, int[] dims, int level){
            Type elementType = arrayType.GetElementType();
            Array array = Array.CreateInstance(elementType, dims[level]);
            if (level + 1 < dims.Length) {
                for (int i = 0; i < dims[level]; i++) {
                    array.SetValue(Make(elementType, dims, level + 1), i);
                }
            }
            return array;
        }
    }
}
