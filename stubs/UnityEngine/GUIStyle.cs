// Stand-in for the Unity engine: UnityEngine.GUISkin, GUIStyle, GUIStyleState and TextAnchor (settings only).
namespace UnityEngine{
    public class GUISkin{
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle button { get; set; } = new GUIStyle();
        public GUIStyle box { get; set; } = new GUIStyle();
        public GUIStyle label { get; set; } = new GUIStyle();
    }

    public class GUIStyle{
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public TextAnchor alignment { get; set; }

        public GUIStyle(){
        }

        public GUIStyle(GUIStyle other){
            fontSize = other.fontSize;
            normal = other.normal;
            alignment = other.alignment;
        }
    }

    public class GUIStyleState{
        public Texture2D background { get; set; }
    }

    /// <summary>
    /// Holds two of Unity's nine anchors, with Unity's numbers.
    /// </summary>
    public enum TextAnchor{
        UpperLeft = 0,
        MiddleCenter = 4,
    }
}
