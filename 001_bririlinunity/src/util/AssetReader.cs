using System.IO;

namespace bririlin.unity.util{
    /// <summary>Files bundled with the program, under Application.streamingAssetsPath.</summary>
    public static class AssetReader{
        /// <summary>The file's bytes, or null when there is no such file.</summary>
        public static byte[] GetData(string name){
            string path = Path.Combine(UnityEngine.Application.streamingAssetsPath, name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public static bool Exist(string name){
            return File.Exists(Path.Combine(UnityEngine.Application.streamingAssetsPath, name));
        }
    }
}
