// Stands in for FarsiLibrary.Utils (PersianDate, PersianDateConverter) as this project calls it:
// BaseTools.Date and the Bll classes convert DateTime <-> Persian "yyyy/MM/dd" text through these,
// read Year/Month/Day and LocalizedMonthName. Done for real on System.Globalization.PersianCalendar.
using System;
using System.Globalization;

namespace FarsiLibrary.Utils
{
    /// <summary>A date of the Persian (Solar Hijri) calendar.</summary>
    public class PersianDate
    {
        internal static readonly PersianCalendar Calendar = new PersianCalendar();

        private static readonly string[] MonthNames =
        {
            "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور",
            "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند"
        };

        public PersianDate(DateTime dt)
        {
            Year = Calendar.GetYear(dt);
            Month = Calendar.GetMonth(dt);
            Day = Calendar.GetDayOfMonth(dt);
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }

        /// <summary>Persian name of the month, e.g. "مهر" for month 7.</summary>
        public string LocalizedMonthName { get { return MonthNames[Month - 1]; } }

        /// <summary>Zero-padded "yyyy/MM/dd", e.g. "1402/07/23".</summary>
        public override string ToString()
        {
            return Year.ToString("0000") + "/" + Month.ToString("00") + "/" + Day.ToString("00");
        }
    }

    public static class PersianDateConverter
    {
        public static PersianDate ToPersianDate(DateTime dt)
        {
            return new PersianDate(dt);
        }

        /// <summary>
        /// Parses Persian "yyyy/M/d" text (also '-' or '.' separators, Persian digits, anything after
        /// a space ignored) and returns the Gregorian date. Throws FormatException for malformed text
        /// and ArgumentOutOfRangeException for a day/month that does not exist.
        /// </summary>
        public static DateTime ToGregorianDateTime(string persianDate)
        {
            if (persianDate == null) throw new ArgumentNullException("persianDate");
            string s = persianDate.Trim();
            int space = s.IndexOf(' ');
            if (space > 0) s = s.Substring(0, space);
            char[] digits = s.ToCharArray();
            for (int i = 0; i < digits.Length; i++)
                if (char.IsDigit(digits[i])) digits[i] = (char)('0' + (int)char.GetNumericValue(digits[i]));
            string[] parts = new string(digits).Split('/', '-', '.');
            if (parts.Length != 3)
                throw new FormatException("Persian date expected as yyyy/MM/dd: " + persianDate);
            int year = int.Parse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture);
            int month = int.Parse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture);
            int day = int.Parse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture);
            return PersianDate.Calendar.ToDateTime(year, month, day, 0, 0, 0, 0);
        }
    }
}
