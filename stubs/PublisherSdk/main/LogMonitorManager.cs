// Stand-in for the publisher's login-report (analytics) client: there is no report server, so nothing is sent.
namespace main{
    public class LogMonitorManager{
        private static LogMonitorManager instance_;

        public static LogMonitorManager GetInstance(){
            if(instance_ == null){
                instance_ = new LogMonitorManager();
            }
            return instance_;
        }

        public void LoginReport(string companyName, string roleId, BuriedPointData data){
        }
    }
}
