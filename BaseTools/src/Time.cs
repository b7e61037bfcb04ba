/*
 * Converts between a minute count and a "days:hours:minutes" text, where a day is a working day
 * whose length comes from an "HH:MM" string. Both methods read and write the same character
 * positions.
 */
using System;

namespace BaseTools
{
    public class Time
    {
        /// <summary>
        ///        تبدیل زمان به دقیقه
        /// </summary>
        /// <param name="Time">زمان</param>
        /// <param name="DailyWorkTimes">ساعت کار روزانه</param>
        /// <returns></returns>
        public static int TimeToMin(string Time, string DailyWorkTimes)
        {
            if (Time != "" && DailyWorkTimes != "")
            {
                Int16 Date, Hours, Minutes;
                // Day length is read from the digits on each side of the colon, so "08:00" means
                // 480 minutes.
                Int16 Min1 = Convert.ToInt16(DailyWorkTimes.Substring(0, 2));
                Int16 Min2 = Convert.ToInt16(DailyWorkTimes.Substring(3, 2));
                // Days, hours and minutes sit at offsets 0, 3 and 7, with 2, 3 and 2 digits.
                Date = Convert.ToInt16(Time.Substring(0, 2));
                Hours = Convert.ToInt16(Time.Substring(3, 3));
                Minutes = Convert.ToInt16(Time.Substring(7, 2));
                // For example, "02:003:15" with "08:00" gives 2*480 + 180 + 15 = 1155.
                return Date * (Min1 * 60 + Min2) + (Hours * 60) + Minutes;
            }
            else return 0;
        }

        /// <summary>
        /// تبدیل دقیقه به زمان
        /// </summary>
        /// <param name="Min">تعداد دقیقه</param>
        /// <param name="DailyWorkTimes">ساعت کار روزانه</param>
        /// <returns></returns>
        public static string MinToTime(int Min, string DailyWorkTimes)
        {
            int Date, Hours, Minutes, Min1, Min2;
            if (DailyWorkTimes!="")
            {
                Min1 = Convert.ToInt16(DailyWorkTimes.Substring(0, 2));
                Min2 = Convert.ToInt16(DailyWorkTimes.Substring(3, 2));
                Date = Min / (Min1 * 60 + Min2);
            }
            else
            {
                // With no day length, every minute goes into hours.
                Min1 = 0;
                Min2 = 0;
                Date = 0;
            }
            Hours = (Min - (Date * (Min1 * 60 + Min2))) / 60;
            Minutes = Min - (Date * (Min1 * 60 + Min2)) - (Hours * 60);
            // The padding matches what TimeToMin reads, so 1155 becomes "02:003:15".
            return Date.ToString().PadLeft(2, '0') + ":" + Hours.ToString().PadLeft(3, '0') + ":" + Minutes.ToString().PadLeft(2, '0');
        }
    }
}
