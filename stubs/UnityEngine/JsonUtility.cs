// Stand-in for the Unity engine: UnityEngine.JsonUtility (public fields, as Unity's serializer).
using System.Text.Json;

namespace UnityEngine{
    public static class JsonUtility{
        private static readonly JsonSerializerOptions options_ = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json){
            return JsonSerializer.Deserialize<T>(json, options_);
        }
    }
}
