// Stand-in for the Unity engine: UnityEngine.ScreenOrientation and SleepTimeout.
namespace UnityEngine{
    public enum ScreenOrientation{
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        Landscape = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
    }

    public static class SleepTimeout{
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
