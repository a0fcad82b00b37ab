// Stand-in for java.util.Calendar (Gregorian, local time zone), with Java's field numbers.
using System;

namespace java.util{
    public class JCalendar{
        public const int YEAR = 1;
        /// <summary>Zero-based, as in Java: January is 0.</summary>
        public const int MONTH = 2;
        public const int DAY_OF_MONTH = 5;
        public const int HOUR_OF_DAY = 11;
        public const int MINUTE = 12;
        public const int SECOND = 13;
        public const int MILLISECOND = 14;

        /// <summary>
        /// The wall-clock time in the machine's local zone, so Get reads fields with no further
        /// conversion; every path that sets it goes through SetTimeInMillis.
        /// </summary>
        private DateTime local_;

        private JCalendar(){
            SetTimeInMillis(java.lang.JSystem.CurrentTimeMillis());
        }

        /// <summary>A new calendar set to the current time.</summary>
        public static JCalendar GetInstance(){
            return new JCalendar();
        }

        public void SetTime(JDate date){
            SetTimeInMillis(date.time_);
        }

        public void SetTimeInMillis(long millis){
            // Example: with millis 0 in a UTC+9 zone, local_ is 1970-01-01 09:00, so
            // Get(HOUR_OF_DAY) gives 9.
            local_ = DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().DateTime;
        }

        public int Get(int field){
            switch (field) {
                case YEAR: return local_.Year;
                // DateTime months run 1..12 but Java's run 0..11, so March gives 2.
                case MONTH: return local_.Month - 1;
                case DAY_OF_MONTH: return local_.Day;
                case HOUR_OF_DAY: return local_.Hour;
                case MINUTE: return local_.Minute;
                case SECOND: return local_.Second;
                case MILLISECOND: return local_.Millisecond;
                // Only the seven constants above are served; any other field number throws instead
                // of returning a value.
                default: throw new ArgumentOutOfRangeException(nameof(field), field, "calendar field not supported");
            }
        }
    }
}
