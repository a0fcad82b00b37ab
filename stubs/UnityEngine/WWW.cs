// Stand-in for the Unity engine: UnityEngine.WWW and WWWForm; there is no network, every request fails at once.
using System.Collections.Generic;

namespace UnityEngine{
    public class WWWForm{
        private readonly Dictionary<string, string> fields_ = new Dictionary<string, string>();

        public void AddField(string fieldName, string value){
            fields_[fieldName] = value;
        }
    }

    public class WWW{
        public string url { get; }
        public bool isDone { get; } = true;
        public string error { get; } = "offline stand-in";
        public string text { get; } = "";

        public WWW(string url, WWWForm form){
            this.url = url;
        }
    }
}
