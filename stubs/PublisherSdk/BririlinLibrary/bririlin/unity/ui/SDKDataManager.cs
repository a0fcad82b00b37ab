// Stand-in for the publisher SDK's signed-in user data: SDK sign-in is not rebuilt, so no user is signed in.
namespace BririlinLibrary.bririlin.unity.ui{
    public class SDKDataManager{
        private readonly string userId_ = string.Empty;
        private readonly string userName_ = string.Empty;
        private readonly string userToken_ = string.Empty;

        public string GetUserID(){
            return userId_;
        }

        public string GetUserName(){
            return userName_;
        }

        public string GetUserToken(){
            return userToken_;
        }
    }
}
