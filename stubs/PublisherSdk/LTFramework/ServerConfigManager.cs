// Stand-in for the publisher's server-config client: the config and custom-nick switch come from sdk-settings.json.
using System.Collections.Generic;
using PublisherSdk;

namespace LTFramework{
    public class ServerConfigManager{
        private static ServerConfigManager instance_;

        public static ServerConfigManager Instance{
            get{
                if(instance_ == null){
                    instance_ = new ServerConfigManager();
                }
                return instance_;
            }
        }

        public ServerConfigJson ConfigData{
            get{ return SdkSettings.Current.serverConfig; }
        }

        /// <summary>Whether players may type their own names.</summary>
        public bool OpenCustomNick(){
            return SdkSettings.Current.customNick;
        }

        public class ServerConfigJson{
            /// <summary>Names handed out at random for the company.</summary>
            public List<string> name;
            public Dictionary<string, string> channelUrls;
        }
    }
}
