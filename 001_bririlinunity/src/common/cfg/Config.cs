using System;
using System.Reflection;

namespace bririlin.common.cfg{
    /// <summary>
    /// The build's settings. The game subclasses this class (cfg.MyConfig); Create copies the
    /// subclass's public static fields into the fields of the same name here.
    /// Settings of this build: a desktop (non-Android) player, not the editor.
    /// </summary>
    public class Config{
        // Platform and build
        public static int APPLI_TYPE = 0;       // 2 = Android, 3 = iOS
        public static int BUILD_TYPE = 0;
        public static bool UNITY_EDITOR = false;
        public static string PID = "";
        public static string APP_ID = "";
        public static int LANGUAGE = 0;         // 0 = Japanese; -1 = none chosen

        // Debug
        public static bool PRINT = false;
        public static bool DEBUG = false;
        public static bool DEBUG_CMD = false;
        public static bool SHOW_DEBUG = false;
        public static bool PTW = false;

        // Features
        public static bool GUI_DIALOG = true;
        public static bool GUI_INPUTPANEL = true;
        public static bool REGIST_ENABLE = true;
        public static bool TRIAL_VERSION = true;
        public static bool ICLOUD = false;
        public static bool MULTIPLE_PACKAGE = false;
        public static bool TRANSLATE = false;
        public static bool LANG_EN_ENABLE = false;
        public static bool FAST_LOADER = false;
        public static bool ADMOB_ENABLE = false;
        public static bool LANDSCAPE_GAME = false;
        public static bool FORM_LANGUAGESELECT = false;
        public static bool USE_HEAP_STORAGE = false;
        public static bool MULTI_USER_ENABLE = false;
        public static bool FULLSCREEN = false;

        // Servers, keys and folders
        public static string URL_PACKAGE = "http://127.0.0.1/";
        public static string BASE64_PUBLIC_KEY = "";
        public static string ROOT_FOLDER = "";

        /// <summary>
        /// Takes the settings of the game's subclass: each public static field it declares is
        /// copied into the writable Config field of the same name and a compatible type.
        /// A null class keeps the values above.
        /// </summary>
        public static void Create(Type configClass){
            if (configClass == null) {
                return;
            }
            foreach (FieldInfo src in configClass.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
                FieldInfo dst = typeof(Config).GetField(src.Name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (dst != null && !dst.IsLiteral && !dst.IsInitOnly && dst.FieldType.IsAssignableFrom(src.FieldType)) {
                    dst.SetValue(null, src.GetValue(null));
                }
            }
        }

        /// <summary>Storage file names are used as they are in this build.</summary>
        public static string ConvertExtension(string fileName){
            return fileName;
        }
    }
}
