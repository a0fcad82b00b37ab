using UnityEngine;

namespace bririlin.unity.ui{
    /// <summary>Size of the display in pixels, read again by Update.</summary>
    public class DisplayMetrics{
        public static int widthPixels;
        public static int heightPixels;

        public DisplayMetrics(){
            Update();
        }

        public static void Update(){
            widthPixels = Screen.width;
            heightPixels = Screen.height;
        }
    }
}
