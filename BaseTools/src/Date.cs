/*
 * Converts between DateTime values and date text, mainly Persian "yyyy/MM/dd" strings through
 * FarsiLibrary's PersianDateConverter, and validates dates typed into FADatePicker controls or
 * grid cells. The parsing methods choose the Persian or the Gregorian parse by whether the current
 * thread's culture is right-to-left, and they accept only years 1754 to 9998. On failure they put
 * the "msgDate" resource text on the ErrorProvider, set the shared Methods.IsEmpty flag to true
 * and return DateTime.MinValue.Date. Empty text returns MinValue with no error, and the formatting
 * methods turn MinValue back into an empty string, so MinValue stands for no date both ways.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Janus.Windows.GridEX;
using System.Threading;
using FarsiLibrary.Win.Controls;
using FarsiLibrary.Utils;

namespace BaseTools
{
    public class Date
    {

        #region Members

        public static DateTime defaultDate;

        /// <summary>
        /// Reads the BaseTools.Properties.BaseTools resources from this assembly. Its "msgDate"
        /// string is the error text that every failing parse below sets.
        /// </summary>
        public static ResourceManager rm = new ResourceManager("BaseTools.Properties.BaseTools", Assembly.GetExecutingAssembly());

        #endregion

        #region Functions

        /// <summary>
        /// Returns the first day of the Persian month after date's, as a Gregorian date with no
        /// time part. The offsets read the four-digit year and two-digit month that PersianDate
        /// writes: "1402/05/17" becomes "1402/06/01", and "1402/12/10" rolls to "1403/01/01".
        /// </summary>
        public static DateTime AddMonth(DateTime date)
        {
            string dateStr = PersianDate(date);
            int year = Convert.ToInt32(dateStr.Substring(0, 4));
            int month = Convert.ToInt32(dateStr.Substring(5, 2));
            int day = Convert.ToInt32(dateStr.Substring(8, 2));
            if (month == 12)
                dateStr = (year + 1) + "/" + "01" + "/" + "01";
            else
                dateStr = year + "/" + (month + 1).ToString().PadLeft(2, '0') + "/" + "01";

            return date = PersianDateConverter.ToGregorianDateTime(dateStr).Date;
        }

        /// <summary>
        /// Returns true when chr is outside the set of digits, '/' and char 8 (backspace). So 'x'
        /// gives true, while '7', '/' and backspace give false.
        /// </summary>
        public static bool checkDate(char chr)
        {
            if ((chr < '0' || chr > '9') && (chr != '/' && chr != 8))
                return true;

            return false;
        }

        /// <summary>
        /// Parses the picker's text, and text without '/' is rejected before any parse. Any
        /// exception from either parse lands in the catch, which reports the same error as an
        /// out-of-range year.
        /// </summary>
        public static DateTime selectedDate(FADatePicker date, ErrorProvider errProvider)
        {
            try
            {
                if (date.Text != "")
                {
                    if (date.Text.Contains("/"))
                    {
                        // In a right-to-left culture the text is parsed as a Persian date;
                        // otherwise Convert.ToDateTime reads it with the current culture's format.
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            if (PersianDateConverter.ToGregorianDateTime(date.Text).Year > 1753 && PersianDateConverter.ToGregorianDateTime(date.Text).Year < 9999)
                                return PersianDateConverter.ToGregorianDateTime(date.Text).Date;
                            else
                            {
                                errProvider.SetError(date, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                        }
                        else
                            if (Convert.ToDateTime(date.Text).Year > 1753 && Convert.ToDateTime(date.Text).Year < 9999)
                                return Convert.ToDateTime(date.Text);
                            else
                            {
                                errProvider.SetError(date, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                    }

                    else
                    {
                        errProvider.SetError(date, rm.GetString("msgDate"));
                        Methods.IsEmpty = true;
                        return DateTime.MinValue.Date;
                    }
                }

                else
                    return DateTime.MinValue.Date;
            }
            catch
            {
                errProvider.SetError(date, rm.GetString("msgDate"));
                Methods.IsEmpty = true;
                return DateTime.MinValue.Date;
            }
        }

        /// <summary>
        /// Like selectedDate, but in a right-to-left culture it also moves the picker to day one of
        /// the month.
        /// </summary>
        public static DateTime firstOfMonth(FADatePicker date, ErrorProvider errProvider)
        {
            try
            {
                if (date.Text != "")
                {
                    if (date.Text.Contains("/"))
                    {
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            if (PersianDateConverter.ToGregorianDateTime(date.Text).Year > 1753 && PersianDateConverter.ToGregorianDateTime(date.Text).Year < 9999)
                            {
                                // The whole date is validated first. Then the first eight
                                // characters, "yyyy/MM/", get "01", so "1402/05/17" becomes
                                // "1402/05/01" and the picker shows that text.
                                date.Text = date.Text.Substring(0, 8) + "01";
                                return PersianDateConverter.ToGregorianDateTime(date.Text).Date;
                            }
                            else
                            {
                                errProvider.SetError(date, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                        }
                        else
                            if (Convert.ToDateTime(date.Text).Year > 1753 && Convert.ToDateTime(date.Text).Year < 9999)
                            {
                                return Convert.ToDateTime(date.Text);
                            }
                            else
                            {
                                errProvider.SetError(date, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                    }

                    else
                    {
                        errProvider.SetError(date, rm.GetString("msgDate"));
                        Methods.IsEmpty = true;
                        return DateTime.MinValue.Date;
                    }
                }

                else
                    return DateTime.MinValue.Date;
            }
            catch
            {
                errProvider.SetError(date, rm.GetString("msgDate"));
                Methods.IsEmpty = true;
                return DateTime.MinValue.Date;
            }
        }

        /// <summary>
        /// Grid-cell version of firstOfMonth. Errors go on the grid, and the rewrite to day one
        /// changes only the local string, not the caller's.
        /// </summary>
        public static DateTime firstOfMonth(string date, GridEX grid, ErrorProvider errProvider)
        {
            try
            {
                if (date != "")
                {
                    if (date.Contains("/"))
                    {
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            if (PersianDateConverter.ToGregorianDateTime(date).Year > 1753 && PersianDateConverter.ToGregorianDateTime(date).Year < 9999)
                            {
                                date = date.Substring(0, 8) + "01";
                                return PersianDateConverter.ToGregorianDateTime(date).Date;
                            }
                            else
                            {
                                errProvider.SetError(grid, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                        }
                        else
                            if (Convert.ToDateTime(date).Year > 1753 && Convert.ToDateTime(date).Year < 9999)
                                return Convert.ToDateTime(date);
                            else
                            {
                                errProvider.SetError(grid, rm.GetString("msgDate"));
                                Methods.IsEmpty = true;
                                return DateTime.MinValue.Date;
                            }
                    }

                    else
                    {
                        errProvider.SetError(grid, rm.GetString("msgDate"));
                        Methods.IsEmpty = true;
                        return DateTime.MinValue.Date;
                    }
                }
                else
                    return DateTime.MinValue.Date;
            }
            catch
            {
                errProvider.SetError(grid, rm.GetString("msgDate"));
                Methods.IsEmpty = true;
                return DateTime.MinValue.Date;
            }
        }


        /// <summary>
        /// Dates other than MinValue use the current culture's short date pattern.
        /// </summary>
        public static string DefaultDate(DateTime Date)
        {
            if (Date != DateTime.MinValue)
                return Convert.ToDateTime(Date).ToShortDateString();
            else
                return "";
        }

        /// <summary>
        /// The text of a left-to-right "00/00/0000" date cell: two-digit day and month in the
        /// culture's order, or an empty string for DateTime.MinValue.
        /// </summary>
        public static string MaskedDate(DateTime Date)
        {
            // The pattern's leading letter decides the order. "M/d/yyyy" gives "MM/dd/yyyy", so 5
            // March 2024 is "03/05/2024"; any other pattern gives "dd/MM/yyyy". In a custom
            // format, '/' stands for the culture's date separator.
            if (Date != DateTime.MinValue)
                return Date.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern.StartsWith("M") ? "MM/dd/yyyy" : "dd/MM/yyyy");
            else
                return "";
        }

        /// <summary>
        /// Builds "yyyy/MM/dd" with month and day padded to two digits, e.g. year 1402, month 5,
        /// day 7 gives "1402/05/07". AddMonth relies on these positions.
        /// </summary>
        public static string PersianDate(DateTime Date)
        {
            if (Date != DateTime.MinValue)
            {
                return PersianDateConverter.ToPersianDate(Date).Year + "/" + PersianDateConverter.ToPersianDate(Date).Month.ToString().PadLeft(2 , '0') + "/" + PersianDateConverter.ToPersianDate(Date).Day.ToString().PadLeft(2, '0');
            }
            else
                return "";
        }

        /// <summary>
        /// MinValue gives an empty string instead of a month name.
        /// </summary>
        public static string PersianMonth(DateTime date)
        {
            if (date != DateTime.MinValue)
            {
                PersianDate ps = new PersianDate(date);
                return ps.LocalizedMonthName;
            }
            else
                return "";
        }

        #region Keys

        /// <summary>
        /// Matches the KeyEventHandler signature. Only the Delete key on an FADatePicker sender
        /// triggers Update; other keys and senders do nothing.
        /// </summary>
        public static void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                if (sender is FADatePicker)
                    ((FADatePicker)sender).Update();
        }

        #endregion Keys

        #endregion
    }
}
