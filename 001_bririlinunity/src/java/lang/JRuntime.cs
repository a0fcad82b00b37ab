// Stand-in for java.lang.Runtime (only the instance getter is called).
namespace java.lang{
    public class JRuntime{
        private static readonly JRuntime runtime_ = new JRuntime();

        private JRuntime(){
        }

        public static JRuntime GetRuntime(){
            return runtime_;
        }
    }
}
