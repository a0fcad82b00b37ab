// Stand-in for the Unity engine: UnityEngine.GUILayout and GUILayoutOption; no layout is done,
// text controls record their text at the origin of the open area, buttons are never pressed.
namespace UnityEngine{
    public sealed class GUILayoutOption{
        internal GUILayoutOption(){
        }
    }

    public static class GUILayout{
        public static void BeginArea(Rect screenRect){
            GUI.PushOrigin(screenRect);
        }

        public static void EndArea(){
            GUI.PopOrigin();
        }

        public static void BeginHorizontal(params GUILayoutOption[] options){
        }

        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options){
        }

        public static void EndHorizontal(){
        }

        public static void Space(float pixels){
        }

        public static void FlexibleSpace(){
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options){
            return scrollPosition;
        }

        public static void EndScrollView(){
        }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options){
            GUI.Record(0, 0, text);
        }

        /// <summary>
        /// Never reports a click, unlike Unity, which returns true on the frame the button is
        /// clicked.
        /// </summary>
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options){
            GUI.Record(0, 0, text);
            return false;
        }

        /// <summary>
        /// Returns the text unchanged, so typing never edits it; Unity returns the edited string.
        /// </summary>
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options){
            GUI.Record(0, 0, text);
            return text;
        }

        public static GUILayoutOption ExpandWidth(bool expand){
            return new GUILayoutOption();
        }

        public static GUILayoutOption Width(float width){
            return new GUILayoutOption();
        }

        public static GUILayoutOption Height(float height){
            return new GUILayoutOption();
        }

        public static GUILayoutOption MaxWidth(float maxWidth){
            return new GUILayoutOption();
        }

        public static GUILayoutOption MaxHeight(float maxHeight){
            return new GUILayoutOption();
        }
    }
}
