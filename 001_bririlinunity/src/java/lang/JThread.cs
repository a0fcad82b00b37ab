// Stand-in for java.lang.Thread, over System.Threading.Thread.
using System;
using System.Threading;

namespace java.lang{
    public class JThread{
        [ThreadStatic]
        private static JThread current_;

        private readonly Thread thread_;

        public JThread(JRunnable target) : this(new ThreadStart(target.Run)){
        }

        public JThread(ThreadStart start){
            thread_ = new Thread(() => {
                current_ = this;
                start();
            });
            // Background, so a worker still running does not keep the process alive after the app quits.
            thread_.IsBackground = true;
        }

        private JThread(Thread thread){
            thread_ = thread;
        }

        public void Start(){
            thread_.Start();
        }

        /// <summary>Java's sleep: a negative time is an error (Thread.Sleep(-1) would wait forever).</summary>
        public static void Sleep(long millis){
            if (millis < 0) {
                throw new ArgumentOutOfRangeException(nameof(millis), "timeout value is negative");
            }
            Thread.Sleep(TimeSpan.FromMilliseconds(millis));
        }

        public static void Yield(){
            Thread.Yield();
        }

        /// <summary>The JThread running the caller; the same object on every call from one thread.</summary>
        public static JThread CurrentThread(){
            if (current_ == null) {
                current_ = new JThread(Thread.CurrentThread);
            }
            return current_;
        }

        /// <summary>True when the caller runs on thread t (false for null).</summary>
        public static bool IsCurrentThread(JThread t){
            return t != null && t.thread_ == Thread.CurrentThread;
        }
    }
}
