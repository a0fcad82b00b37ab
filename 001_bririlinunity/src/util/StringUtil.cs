using System;

namespace bririlin.unity.util{
    public static class StringUtil{
        /// <summary>Splits on every occurrence of sep; empty parts are kept.</summary>
        public static string[] Split(string text, string sep){
            if (text == null) {
                return new string[0];
            }
            return text.Split(new string[] { sep }, StringSplitOptions.None);
        }

        /// <summary>Replaces "&lt;0&gt;", "&lt;1&gt;"... with the tab-separated values of args, in order.</summary>
        public static string Replace(string text, string args){
            if (text == null) {
                return null;
            }
            string[] values = Split(args ?? "", "\t");
            for (int i = 0; i < values.Length; i++) {
                text = text.Replace("<" + i + ">", values[i]);
            }
            return text;
        }

        public static string Replace(string text, string oldStr, string newStr){
            if (text == null || string.IsNullOrEmpty(oldStr)) {
                return text;
            }
            return text.Replace(oldStr, newStr ?? "");
        }

        /// <summary>Pads text with spaces on the left up to width characters.</summary>
        public static string FormatString(string text, int width){
            return FormatString(text, width, ' ', false);
        }

        /// <summary>Pads text with pad up to width characters, on the right when leftAlign is set.</summary>
        public static string FormatString(string text, int width, char pad, bool leftAlign){
            return leftAlign ? text.PadRight(width, pad) : text.PadLeft(width, pad);
        }

        /// <summary>Decodes a string array passed from the Java side as one tab-separated string.</summary>
        public static string[] GetStrArray(string joined){
            return Split(joined, "\t");
        }
    }
}
