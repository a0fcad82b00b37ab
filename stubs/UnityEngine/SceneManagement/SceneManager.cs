// Stand-in for the Unity engine: UnityEngine.SceneManagement.SceneManager; a load is only noted for the host.
namespace UnityEngine.SceneManagement{
    public static class SceneManager{
        /// <summary>The scene named by the last LoadScene, or null.</summary>
        public static string LoadedScene { get; set; }

        public static void LoadScene(string sceneName){
            LoadedScene = sceneName;
        }
    }
}
