// Stand-in for java.lang.Integer.
using System.Globalization;

namespace java.lang{
    /// <summary>
    /// Holds one parsed int. Instances are made only through ValueOf and never change afterwards.
    /// </summary>
    public sealed class JInteger{
        public const int MAX_VALUE = int.MaxValue;

        private readonly int value_;

        private JInteger(int value){
            value_ = value;
        }

        /// <summary>Java's parseInt: optional '+' or '-', then decimal digits only; no spaces.</summary>
        public static int ParseInt(string s){
            // AllowLeadingSign alone rejects spaces, separators and decimals; input outside int
            // range, such as "2147483648", throws OverflowException.
            return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        public static JInteger ValueOf(string s){
            return new JInteger(ParseInt(s));
        }

        public int IntValue(){
            return value_;
        }
    }
}
