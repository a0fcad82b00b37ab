// Stand-in for java.lang.String's constructors and valueOf.
using System;
using System.Globalization;
using System.Text;

namespace java.lang{
    public static class JString{
        /// <summary>new String(byte[]): the bytes are decoded as UTF-8.</summary>
        public static string New(byte[] bytes){
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>new String(String): C# strings are immutable, so the same value serves.</summary>
        public static string New(string s){
            if (s == null) {
                throw new ArgumentNullException(nameof(s));
            }
            return s;
        }

        public static string ValueOf(long i){
            return i.ToString(CultureInfo.InvariantCulture);
        }
    }
}
