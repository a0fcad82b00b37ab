// Stand-in for the Unity engine: UnityEngine.Screen, whose values the host sets.
namespace UnityEngine{
    public static class Screen{
        /// <summary>
        /// A fixed starting size that the host may overwrite; Unity reports the real display size.
        /// </summary>
        public static int width { get; set; } = 480;
        public static int height { get; set; } = 800;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static void SetResolution(int width, int height, bool fullscreen){
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }
}
