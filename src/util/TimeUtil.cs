/*
 * Returns the seconds between the method's fixed start moment and the local clock, rounded to the
 * nearest whole second.
 */
using System;


namespace TXFFC.util {
    class TimeUtil {
        public static int GetTimeStamp() {
            DateTime utc = new DateTime(1970, 1, 1, 8, 0, 0);
            int timeStamp = Convert.ToInt32((DateTime.Now - utc).TotalSeconds);
            return timeStamp;
        }
    }
}
