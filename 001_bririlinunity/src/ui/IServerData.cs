namespace bririlin.unity.ui{
    /// <summary>
    /// The account server the user is signed in to. This build has no account service, so there
    /// is no current server and files and preferences are not split by user.
    /// </summary>
    public abstract class IServerData{
        public static IServerData GetCurrentServer(){
            return null;
        }

        public abstract string GetUserID();
    }
}
