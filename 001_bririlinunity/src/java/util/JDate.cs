// Stand-in for java.util.Date: a point in time in milliseconds since 1970-01-01 UTC.
namespace java.util{
    public class JDate{
        internal readonly long time_;

        /// <summary>The current time.</summary>
        public JDate() : this(java.lang.JSystem.CurrentTimeMillis()){
        }

        public JDate(long date){
            time_ = date;
        }
    }
}
