using bririlin.common.cfg;

namespace bririlin.unity.util{
    /// <summary>
    /// Display language. No translation tables ship with this build, so every text is shown
    /// in the language it is written in.
    /// </summary>
    public static class Language{
        private const int JAPANESE = 0;

        public static bool TranslateEnable;

        private static int language_ = JAPANESE;

        /// <summary>Takes the configured language; none chosen (-1) means Japanese.</summary>
        public static void Init(){
            language_ = Config.LANGUAGE < 0 ? JAPANESE : Config.LANGUAGE;
        }

        public static int Get(){
            return language_;
        }

        public static bool Japanese(){
            return language_ == JAPANESE;
        }

        public static string TranslateText(string text, bool translate){
            return text;
        }

        /// <summary>Translates text and fills its "&lt;0&gt;", "&lt;1&gt;"... with the tab-separated args.</summary>
        public static string LT(string text, string args = null){
            text = TranslateText(text, true);
            return string.IsNullOrEmpty(args) ? text : StringUtil.Replace(text, args);
        }

        public static string TranslateSoftLabel(string label){
            return label == null ? null : TranslateText(label, true);
        }
    }
}
