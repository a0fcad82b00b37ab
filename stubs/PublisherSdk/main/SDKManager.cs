// Stand-in for the publisher's channel SDK: no sign-in, store or QQ; answers come from sdk-settings.json.
using System;
using Newtonsoft.Json;
using PublisherSdk;

namespace main{
    public class SDKManager{
        private static SDKManager instance_;

        public static SDKManager GetInstance(){
            if(instance_ == null){
                instance_ = new SDKManager();
            }
            return instance_;
        }

        /// <summary>The SDK's account page; there is no sign-in here, so nothing opens.</summary>
        public void AccountCenter(){
        }

        public bool IsBStationChanel(){
            return SdkSettings.Current.bStationChannel;
        }

        public bool IsTapChanel(){
            return SdkSettings.Current.tapChannel;
        }

        /// <summary>Answers the JSON reply {"code":...} with the settings' sdkReplyCode.</summary>
        public void OpenQQGroup(Action<string> callback){
            if(callback != null){
                callback(Reply());
            }
        }

        /// <summary>Store jump; answers like OpenQQGroup.</summary>
        public void OpenWake(Action<string> callback){
            if(callback != null){
                callback(Reply());
            }
        }

        /// <summary>Community page; answers the settings' microState (callers may pass null).</summary>
        public void OpenMicroCommunity(string type, string userId, string userName, string token, Action<string> callback){
            if(callback != null){
                callback(SdkSettings.Current.microState);
            }
        }

        private static string Reply(){
            OpenQQCallbackBean bean = new OpenQQCallbackBean();
            bean.code = SdkSettings.Current.sdkReplyCode;
            return JsonConvert.SerializeObject(bean);
        }
    }
}
