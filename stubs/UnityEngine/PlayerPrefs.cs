// Stand-in for the Unity engine: UnityEngine.PlayerPrefs, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine{
    public static class PlayerPrefs{
        private static readonly Dictionary<string, object> values_ = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0){
            return values_.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value){
            values_[key] = value;
        }

        public static string GetString(string key, string defaultValue = ""){
            return values_.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value){
            values_[key] = value;
        }

        public static bool HasKey(string key){
            return values_.ContainsKey(key);
        }

        public static void DeleteKey(string key){
            values_.Remove(key);
        }

        /// <summary>
        /// Does nothing here, and values live only in the dictionary for this process; Unity's Save
        /// writes them to persistent storage.
        /// </summary>
        public static void Save(){
        }
    }
}
