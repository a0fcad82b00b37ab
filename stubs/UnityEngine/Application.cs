// Stand-in for the Unity engine: UnityEngine.Application; paths set by the host, Quit raises a flag, OpenURL notes the address.
using System;
using System.IO;

namespace UnityEngine{
    public static class Application{
        private static readonly string programDir_ = AppContext.BaseDirectory.TrimEnd('/', '\\');

        public static string dataPath { get; set; } = programDir_;
        public static string streamingAssetsPath { get; set; } = Path.Combine(programDir_, "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(programDir_, "persistent");
        public static string temporaryCachePath { get; set; } = Path.GetTempPath().TrimEnd('/', '\\');
        public static string productName { get; set; } = "";
        public static string unityVersion { get; } = "2019.4.0";
        public static RuntimePlatform platform { get; } = RuntimePlatform.LinuxPlayer;
        public static bool isPlaying { get; set; } = true;

        /// <summary>The frame rate the app asks for (-1: the platform's own); the host paces its frames by it.</summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Set by Quit; the host ends its loop when it sees it.</summary>
        public static bool QuitRequested { get; set; }

        public static void Quit(){
            QuitRequested = true;
        }

        /// <summary>Set by OpenURL: no browser here, the last address asked for.</summary>
        public static string OpenedURL { get; set; }

        public static void OpenURL(string url){
            OpenedURL = url;
        }
    }
}
