// Stand-in for java.lang.Byte (Java's byte is signed, hence sbyte).
using System.Globalization;

namespace java.lang{
    public static class JByte{
        /// <summary>Java's parseByte: a decimal in -128..127, optional sign, no spaces.</summary>
        public static sbyte ParseByte(string s){
            return sbyte.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
    }
}
