// Stand-in for the publisher's notice service: keeps which notices have been read.
using System.Collections.Generic;

namespace LTFramework{
    public class NoticeVManager{
        private static NoticeVManager instance_;

        private readonly List<int> readList_ = new List<int>();

        public static NoticeVManager Instance{
            get{
                if(instance_ == null){
                    instance_ = new NoticeVManager();
                }
                return instance_;
            }
        }

        /// <summary>Marks the notice with this index as read.</summary>
        public void UpdateReadList(int index){
            if(!readList_.Contains(index)){
                readList_.Add(index);
            }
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
