// Stand-in for the local-notification service: there is none, so GetInstance() is null.
namespace bririlin.unity.system.notification.ui{
    public class NotifyManager{
        private NotifyManager(){
        }

        public static NotifyManager GetInstance(){
            return null;
        }

        public void DoNotify(){
        }

        public void DoCancel(){
        }
    }
}
