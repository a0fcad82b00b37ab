/*
 * Fills the dictionary from the extras string one pair at a time: the key runs up to the next '=
 * "', and the value runs up to the next quote that has no backslash before it.
 */
using System.Collections.Generic;
using System.Text;

namespace bririlin.unity.native.util{
    /// <summary>
    /// Intent extras: parsed from key = "value" pairs joined by " , ", with \" inside values
    /// (the form BririlinPlugin.SetResult writes).
    /// </summary>
    public class Bundle : Dictionary<string, string>{
        public Bundle(string extras){
            int i = 0;
            while (extras != null && i < extras.Length) {
                int eq = extras.IndexOf("= \"", i);
                if (eq < 0) {
                    break;
                }
                // Trim drops the spaces and the comma separator around the key: for 'a = "x" , b =
                // "y"', the second key is cut as " , b " and becomes "b".
                string key = extras.Substring(i, eq - i).Trim(' ', ',');
                StringBuilder value = new StringBuilder();
                i = eq + 3;
                while (i < extras.Length && extras[i] != '"') {
                    // The backslash before a quote is skipped, so the quote goes into the value
                    // instead of ending it.
                    if (extras[i] == '\\' && i + 1 < extras.Length && extras[i + 1] == '"') {
                        i++;
                    }
                    value.Append(extras[i]);
                    i++;
                }
                // A repeated key keeps its last value.
                this[key] = value.ToString();
                // Steps past the closing quote.
                i++;
            }
        }
    }
}
