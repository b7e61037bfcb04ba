/*
 * Drives BaseTools.Excel.CreateExcelFile with a GridEX field list, and BaseTools.Date.selectedDate
 * with an FADatePicker, on real WinForms controls. The export test reads the written file back
 * line by line and compares comma-separated values. The date test switches the thread to fa-IR and
 * restores the earlier culture in finally, so later tests are not affected.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using Xunit;
using Date = BaseTools.Date;

namespace Payroll.Tests
{
    /// <summary>BaseTools' jobs on the grid and the Persian date picker.</summary>
    public class BaseToolsControlsTests
    {
        [Fact]
        public void ExcelExportReadsTheFieldGridByCellNames()
        {
            DataTable fields = new DataTable();
            fields.Columns.Add("Field");
            fields.Columns.Add("Show", typeof(bool));
            fields.Columns.Add("Size", typeof(int));
            fields.Columns.Add("FieldType", typeof(int));
            fields.Columns.Add("Sum", typeof(bool));
            // Only rows with Show true are exported, so the second row, with Show false, is left
            // out of the header; the pay row has Sum set.
            fields.Rows.Add("نام", true, 0, 1, false);
            fields.Rows.Add("کد ملی", false, 10, 1, false);
            fields.Rows.Add("حقوق", true, 15, 4, true);
            DataTable personnel = new DataTable();
            personnel.Columns.Add("Name");
            personnel.Columns.Add("Pay", typeof(long));
            personnel.Rows.Add("علی", 12000000L);
            personnel.Rows.Add("مریم", 15000000L);
            string file = Path.Combine(Path.GetTempPath(), "payroll-export-test.csv");

            using (Form form = new Form())
            {
                GridEX grid = new GridEX { DataSource = fields };
                form.Controls.Add(grid);
                form.Show();
                Assert.Equal(3, grid.RowCount);
                // The column is named Field, so this lower-case lookup expects cell names to
                // ignore case.
                Assert.Equal("کد ملی", grid.GetRow(1).Cells["field"].Value);
                BaseTools.Excel.CreateExcelFile("فهرست حقوق", file, grid, personnel.Select());
            }

            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("فهرست حقوق", lines[0]);
            Assert.Equal("نام,حقوق", lines[1]);
            Assert.Equal("علی,12000000", lines[2]);
            Assert.Equal("مریم,15000000", lines[3]);
            // The title and header take rows 1 and 2, so the two pay values sit in B3 and B4. The
            // Sum field then adds a SUM formula over them in the row below, with an empty first
            // cell.
            Assert.Equal(",=SUM(B3:B4)", lines[4]);
        }

        [Fact]
        public void DatePickerTakesPersianTextAndShowsADate()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
            try
            {
                using (ErrorProvider errors = new ErrorProvider())
                using (FADatePicker picker = new FADatePicker())
                {
                    picker.Text = "1403/01/01";
                    // Persian 1403/01/01 is 20 March 2024.
                    Assert.Equal(new DateTime(2024, 3, 20), Date.selectedDate(picker, errors));
                    picker.SelectedDateTime = new DateTime(2023, 10, 15);
                    Assert.Equal("1402/07/23", picker.Text);
                    // 1402 is not a Persian leap year, so Esfand ends on the 29th; the invalid
                    // 30th gives DateTime.MinValue and puts the msgDate text on the error
                    // provider.
                    picker.Text = "1402/12/30";
                    Assert.Equal(DateTime.MinValue, Date.selectedDate(picker, errors));
                    Assert.Equal(BaseTools.Date.rm.GetString("msgDate"), errors.GetError(picker));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
