// Stand-in for the Unity engine: UnityEngine.SystemInfo and QualitySettings.
namespace UnityEngine{
    public static class SystemInfo{
        public static string deviceModel { get; set; } = "PC";
    }

    public static class QualitySettings{
        public static string[] names { get; } = { "Default" };

        public static int GetQualityLevel(){
            return 0;
        }
    }
}
