// Stand-in for the publisher's name-filter server: every check gets the reply set in sdk-settings.json, at once.
using System;
using System.Collections.Generic;
using PublisherSdk;

namespace TelneDor{
    public class SafeManager{
        private static SafeManager instance_;

        public static SafeManager Instance{
            get{
                if(instance_ == null){
                    instance_ = new SafeManager();
                }
                return instance_;
            }
        }

        /// <summary>Calls back with the HTTP code and reply from the settings' nameCheck.</summary>
        public void PostCheckName(string text, Action<int, ReturnJsonObject> callback){
            SdkSettings.NameCheck check = SdkSettings.Current.nameCheck;
            ReturnJsonObject reply = new ReturnJsonObject();
            reply.status = check.status;
            reply.data = new DataJsonObject();
            reply.data.code = check.code;
            reply.data.text = check.text;
            callback(check.httpCode, reply);
        }

        /// <summary>Checks several texts by key; the reply has one entry per key sent.</summary>
        public void PostCheckBatch(Dictionary<string, string> texts, Action<int, BatchReturnJsonObject> callback){
            SdkSettings.NameCheck check = SdkSettings.Current.nameCheck;
            BatchReturnJsonObject reply = new BatchReturnJsonObject();
            reply.status = check.status;
            reply.data = new Dictionary<string, BatchDataJsonObject>();
            foreach(string key in texts.Keys){
                BatchDataJsonObject value = new BatchDataJsonObject();
                value.code = check.code;
                value.text = check.text;
                reply.data.Add(key, value);
            }
            callback(check.httpCode, reply);
        }

        /// <summary>status 0 = checked; data.code 1 = fine, 2 = use data.text instead.</summary>
        public class ReturnJsonObject{
            public int status;
            public DataJsonObject data;
        }

        public class DataJsonObject{
            public int code;
            public string text;
        }

        public class BatchReturnJsonObject{
            public int status;
            public Dictionary<string, BatchDataJsonObject> data;
        }

        public class BatchDataJsonObject{
            public int code;
            public string text;
        }
    }
}
