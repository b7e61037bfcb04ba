/*
 * Checks BaseTools.Date's Persian calendar conversions against dates worked out by hand. The
 * culture test sets the thread's culture to fa-IR and puts the earlier culture back in a finally
 * block, so later tests on the same thread are not affected.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;
using Date = BaseTools.Date;

namespace Payroll.Tests
{
    /// <summary>
    /// BaseTools.Date's Persian conversions. Checked by hand: 1 Mehr 1402 is 23 September 2023,
    /// so 15 October 2023 is 23 Mehr; 1 Esfand 1402 is 20 February 2024, so 5 March 2024 is
    /// 15 Esfand; 1 Farvardin 1403 is 20 March 2024.
    /// </summary>
    public class DateTests
    {
        [Fact]
        public void PersianDateIsZeroPadded()
        {
            // 15 October 2023 is 22 days after 1 Mehr (23 September), so it is day 23 of month 7
            // of 1402.
            Assert.Equal("1402/07/23", Date.PersianDate(new DateTime(2023, 10, 15)));
            Assert.Equal("", Date.PersianDate(DateTime.MinValue));
        }

        [Fact]
        public void AddMonthGivesFirstOfNextPersianMonthAcrossTheYear()
        {
            // 15 Esfand is in the last month of the year, so the result rolls over to 1 Farvardin
            // 1403.
            Assert.Equal(new DateTime(2024, 3, 20), Date.AddMonth(new DateTime(2024, 3, 5)));
            // Mehr has 30 days, so 1 Aban 1402 is 30 days after 23 September, which is 23 October.
            Assert.Equal(new DateTime(2023, 10, 23), Date.AddMonth(new DateTime(2023, 10, 15)));
        }

        [Fact]
        public void FirstOfMonthReadsPersianTextUnderARightToLeftCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
            try
            {
                using (ErrorProvider errors = new ErrorProvider())
                using (GridEX grid = new GridEX())
                {
                    // The result is the first of the given month, 1 Mehr, and not the given day.
                    Assert.Equal(new DateTime(2023, 9, 23), Date.firstOfMonth("1402/07/23", grid, errors));
                    // Text without slashes gives DateTime.MinValue.
                    Assert.Equal(DateTime.MinValue, Date.firstOfMonth("14020723", grid, errors));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
