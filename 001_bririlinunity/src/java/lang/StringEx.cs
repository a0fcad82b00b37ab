// Stand-in for java.lang.String's instance methods, as extension methods on string.
using System;
using System.Text;

namespace java.lang{
    public static class StringEx{
        public static char CharAt(this string s, int index){
            return s[index];
        }

        public static int Length(this string s){
            return s.Length;
        }

        /// <summary>Java's substring(begin): from begin to the end.</summary>
        public static string SubstringJ(this string s, int begin){
            return s.Substring(begin);
        }

        /// <summary>Java's substring(begin, end): end is exclusive.</summary>
        public static string SubstringJ(this string s, int begin, int end){
            return s.Substring(begin, end - begin);
        }

        /// <summary>getBytes(): UTF-8, the charset JString.New decodes.</summary>
        public static byte[] GetBytes(this string s){
            return Encoding.UTF8.GetBytes(s);
        }

        public static bool EqualsIgnoreCase(this string s, string other){
            if (s == null) {
                throw new NullReferenceException();
            }
            return other != null && string.Equals(s, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
