// Stand-in for the publisher's notice service: lists the notices of sdk-settings.json ("notices") and
// keeps which of them have been read in a file of the save folder, as the device keeps it.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace LTFramework{
    public class NoticeVManager{
        private const string READ_FILE = "notice-read.json";

        private static NoticeVManager instance_;

        public static NoticeVManager Instance{
            get{
                if(instance_ == null){
                    instance_ = new NoticeVManager();
                }
                return instance_;
            }
        }

        /// <summary>The notices the service lists.</summary>
        public List<NoticeValue> GetNoticeList(){
            return new List<NoticeValue>(PublisherSdk.SdkSettings.Current.notices ?? new List<NoticeValue>());
        }

        /// <summary>Whether the notice with this index has been read.</summary>
        public bool IsRead(int index){
            return ReadList().Contains(index);
        }

        /// <summary>Marks the notice with this index as read.</summary>
        public void UpdateReadList(int index){
            List<int> read = ReadList();
            if(!read.Contains(index)){
                read.Add(index);
                File.WriteAllText(ReadPath(), JsonConvert.SerializeObject(read));
            }
        }

        private static string ReadPath(){
            return Path.Combine(UnityEngine.Application.persistentDataPath, READ_FILE);
        }

        private static List<int> ReadList(){
            string path = ReadPath();
            return File.Exists(path) ? JsonConvert.DeserializeObject<List<int>>(File.ReadAllText(path)) : new List<int>();
        }

        public class NoticeValue{
            public int index;
            public string btnName;
            public NoticeColor btnColor;
            public string desc;
            public NoticeColor descColor;
            public string url;
        }

        public class NoticeColor{
            public int r;
            public int g;
            public int b;
        }
    }
}
