// Stand-in for the publisher SDK's server answers: the values every stand-in here hands out, read from sdk-settings.json.
using System;
using System.IO;
using Newtonsoft.Json;

namespace PublisherSdk{
    /// <summary>
    /// sdk-settings.json beside the built program, read once at first use.
    /// </summary>
    internal sealed class SdkSettings{
        public const string FILE_NAME = "sdk-settings.json";

        private static SdkSettings current_;
        private static readonly object lock_ = new object();

        public bool customNick;
        public LTFramework.ServerConfigManager.ServerConfigJson serverConfig;
        public bool bStationChannel;
        public bool tapChannel;
        public string sdkReplyCode;
        public string microState;
        public NameCheck nameCheck;
        public System.Collections.Generic.List<LTFramework.NoticeVManager.NoticeValue> notices;

        /// <summary>The reply every name check gets.</summary>
        public sealed class NameCheck{
            public int httpCode;
            public int status;
            public int code;
            public string text;
        }

        public static SdkSettings Current{
            get{
                lock(lock_){
                    if(current_ == null){
                        string path = Path.Combine(AppContext.BaseDirectory, FILE_NAME);
                        if(!File.Exists(path)){
                            throw new FileNotFoundException("publisher SDK settings not found", path);
                        }
                        current_ = JsonConvert.DeserializeObject<SdkSettings>(File.ReadAllText(path));
                    }
                    return current_;
                }
            }
        }
    }
}
