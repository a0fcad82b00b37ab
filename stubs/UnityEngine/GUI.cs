// Stand-in for the Unity engine: UnityEngine.GUI; draws nothing, but keeps the texts shown for the host.
using System.Collections.Generic;

namespace UnityEngine{
    public static class GUI{
        /// <summary>A text drawn since the host last cleared DrawnTexts, at screen pixels from the top-left.</summary>
        public struct DrawnText{
            public float X;
            public float Y;
            public string Text;
        }

        /// <summary>Texts drawn by Label (and the GUILayout text controls); the host clears it before each Repaint.</summary>
        public static readonly List<DrawnText> DrawnTexts = new List<DrawnText>();

        // Origins of the open groups and layout areas; texts are recorded in screen coordinates.
        private static readonly Stack<Vector2> origins_ = new Stack<Vector2>();

        public static GUISkin skin { get; set; } = new GUISkin();
        public static Color backgroundColor { get; set; } = new Color(1, 1, 1, 1);

        public static void Label(Rect position, string text){
            Record(position.x, position.y, text);
        }

        public static void Label(Rect position, string text, GUIStyle style){
            Record(position.x, position.y, text);
        }

        public static void Box(Rect position, string text, GUIStyle style){
        }

        public static void DrawTexture(Rect position, Texture image){
        }

        public static void BeginGroup(Rect position){
            PushOrigin(position);
        }

        public static void EndGroup(){
            PopOrigin();
        }

        public static void SetNextControlName(string name){
        }

        public static void FocusControl(string name){
        }

        internal static void PushOrigin(Rect position){
            Vector2 origin = origins_.Count > 0 ? origins_.Peek() : Vector2.zero;
            origins_.Push(new Vector2(origin.x + position.x, origin.y + position.y));
        }

        internal static void PopOrigin(){
            origins_.Pop();
        }

        internal static void Record(float x, float y, string text){
            Vector2 origin = origins_.Count > 0 ? origins_.Peek() : Vector2.zero;
            DrawnTexts.Add(new DrawnText { X = origin.x + x, Y = origin.y + y, Text = text });
        }
    }
}
