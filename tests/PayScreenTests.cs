/*
 * Drives PayManagement's frmMain screens the way a user would and checks the effect on the screens
 * and on the dbPay tables. PayScreen builds frmMain after pointing the three business layers at
 * their test databases, and gives each test ways to find controls in the screen's tab, add filter
 * and output-field rows and pick tree leaves. Each test follows the same order: clean up earlier
 * rows, seed people or settings, open one screen in a using block, run toolbar functions by name
 * through Call, then assert on error texts, message boxes, grids and row counts. Cleanup in
 * finally clears the seeded rows, and tests that move the pay month restore the saved system date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseInformationManagementBll;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using PayManagementBll;
using PersonnelManagementBll;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>One screen of PayManagement opened through its frmMain.</summary>
    internal sealed class PayScreen : Screen
    {
        /// <summary>
        /// Tab key of the screen, kept so Find can search that tab after construction.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// The factory lambda runs when the base opens the form, so all three connection strings
        /// are set before frmMain is constructed.
        /// </summary>
        internal PayScreen(string key)
            : base(() =>
            {
                // Each business layer reads its own static connection string, so dbPay,
                // dbPersonnel and dbGeneralData are all set, not only the pay database.
                PayManagementDatabase.ConnectionString = Database.ConnectionString("dbPay");
                PersonnelManagementDatabase.ConnectionString = Database.ConnectionString("dbPersonnel");
                BaseInformationManagementDatabase.ConnectionString = Database.ConnectionString("dbGeneralData");
                return new PayManagement.frmMain();
            }, key)
        {
            this.key = key;
        }

        /// <summary>A control of the screen's tab by name (also inside its user controls).</summary>
        internal T Find<T>(string name) where T : Control
        {
            // Searches the tab's whole control tree, so controls nested in user controls such as
            // the filter editor are found too; First throws InvalidOperationException when nothing
            // of that name and type exists, which fails the test at once.
            return Tab(key).Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Adds a row to the screen's filter (BaseTools.Filter) as its editor and Add button do.</summary>
        internal void Filter(string field, string condition, string value)
        {
            // Field is chosen before condition because the same editor is used for both and the
            // condition list may depend on the field.
            Choose(Find<ComboBox>("cmbField"), field);
            Choose(Find<ComboBox>("cmbCondition"), condition);
            Find<TextBox>("txtFilterValue").Text = value;
            // Clicking Add runs the editor's own handler, so the row goes through the same checks
            // a user's row would.
            Find<Button>("btnAdd").PerformClick();
            // Lets the message queue run, so handlers queued by the click finish before the caller
            // asserts.
            Application.DoEvents();
        }

        /// <summary>Adds a row to the output screen's field grid as its editor and Add button do.</summary>
        internal void OutputField(string field, string condition = null, object value = null, bool show = false, string size = null, bool sum = false, string prefix = "",
            string sort = null, string joiner = null)
        {
            // The output editor has the same control names as the filter editor, so Find reaches
            // it by the same names.
            Choose(Find<ComboBox>("cmbField"), field);
            // The screen's SelectionChangeCommitted handler is called directly after the field is
            // chosen, so the editor sets itself up for that field before the condition and value
            // are filled in.
            Call("SelectionChangeCommitted", null, EventArgs.Empty);
            // A null condition leaves the editor's condition as it is; in the Excel case a row
            // with a condition but no value only sorts.
            if (condition != null)
                Choose(Find<ComboBox>("cmbCondition"), condition);
            // A DateTime value goes to the Persian date picker; any other non-null value is cast
            // to string and throws InvalidCastException if it is not one.
            if (value is DateTime)
                Date(Find<FADatePicker>("fdpFilterValue"), (DateTime)value);
            else if (value != null)
                Find<TextBox>("txtFilterValue").Text = (string)value;
            // Show and Sum are always written, so a row never keeps the check states of the
            // previous row.
            Find<CheckBox>("chkShow").Checked = show;
            Find<CheckBox>("chkSum").Checked = sum;
            // A null size is written as an empty text, which gives that column the default width.
            Find<Control>("txtSize").Text = size ?? "";
            Find<TextBox>("txtPrefix").Text = prefix;
            // Sort and joiner are only chosen when given, so rows without them keep whatever the
            // editor shows.
            if (sort != null)
                Choose(Find<ComboBox>("cmbSort"), sort);
            if (joiner != null)
                Choose(Find<ComboBox>("cmbOperator"), joiner);
            // Add takes every value set above into one new grid row.
            Find<Button>("btnAdd").PerformClick();
            Application.DoEvents();
        }

        /// <summary>Chooses a leaf of the output screen's tree, as a click does.</summary>
        internal void Leaf(string name)
        {
            // Get is the base class lookup, used here because the tree belongs to the output
            // screen itself.
            TreeView tree = Get<TreeView>("trvOutPutFiles");
            // Finds the node by key anywhere in the tree; Single throws unless exactly one node
            // has that key, so a mistyped or repeated leaf name fails the test.
            tree.SelectedNode = tree.Nodes.Find(name, true).Single();
            // Setting SelectedNode raises the tree's select events as a click does; DoEvents lets
            // the screen finish switching to that leaf's list type.
            Application.DoEvents();
        }

    }

    /// <summary>
    /// PayManagement's screens through frmMain against dbPay (and the personnel of dbPersonnel).
    /// The people of these tests have personnel numbers 9800xx.
    /// </summary>
    public class PayScreenTests
    {
        /// <summary>
        /// Resource strings of PayManagementBll, used to compare progress texts with the program's
        /// own wording.
        /// </summary>
        private static readonly System.Resources.ResourceManager Bll =
            new System.Resources.ResourceManager("PayManagementBll.Properties.PayManagementBll", typeof(CCalculation).Assembly);

        /// <summary>
        /// Resource strings of BaseTools, holding the shared validation messages such as msgEmpty,
        /// msgGrid and msgDoplicate.
        /// </summary>
        private static readonly System.Resources.ResourceManager Tools =
            new System.Resources.ResourceManager("BaseTools.Properties.BaseTools", typeof(BaseTools.Methods).Assembly);

        /// <summary>
        /// Resource strings of the PayManagement screens, holding their own warnings and the system
        /// date caption.
        /// </summary>
        private static readonly System.Resources.ResourceManager Strings =
            new System.Resources.ResourceManager("PayManagement.Properties.PayManagement", typeof(PayManagement.frmMain).Assembly);

        /// <summary>People of these numbers, without statements (the shared connection is closed again).</summary>
        private static string[] People(string lastName, params long[] numbers)
        {
            // AddPerson works on the shared connection, so it is opened on dbPersonnel before the
            // people are added.
            BaseClient.OpenConnection(Database.ConnectionString("dbPersonnel"));
            try
            {
                // All three flags are false, so these people get no statements; the returned array
                // keeps the order of numbers and holds the ids that later queries use as
                // PersonnelId.
                return numbers.Select(n => PayTests.AddPerson(n, lastName, false, false, false)).ToArray();
            }
            finally
            {
                // Closed in finally so a failing AddPerson does not leave the shared connection
                // open for the next test.
                BaseClient.CloseConnection();
            }
        }

        private static long Count(string sql)
        {
            // Convert.ToInt64 turns the scalar into a long, so counts are compared with long
            // literals such as 0L.
            return Convert.ToInt64(PayTests.Scalar("dbPay", sql));
        }

        /// <summary>
        /// 1403/05: a person of the filter without a times-table setting stops the run and is listed
        /// in the warning layout; the filter of the other person alone calculates the month (its title
        /// is the month's description, shown in the grid) while the progress label shows the steps,
        /// and deleting it removes the calculation.
        /// </summary>
        [Fact]
        public void CalculationRunsTheMonthOfAFilterShowsItsWarningsAndDeletesIt()
        {
            // The last name is what the filter of the first run matches, so it must be shared only
            // by these test people.
            const string lastName = "آزمون۹۸۰۰۱";
            const string title = "مرداد ماه 1403";
            // Removes leftovers of an earlier failed run before anything is added.
            PayTests.Clean(title, 980011, 980012);
            // Saved here and restored in finally, since SetMonth changes the system date for every
            // later test.
            DateTime saved = PayTests.SystemDate();
            PayTests.SetMonth(PayTests.Month);
            string a;
            BaseClient.OpenConnection(Database.ConnectionString("dbPersonnel"));
            try
            {
                // Only the person whose id is kept in a is calculated later; the last argument
                // gives the pay value checked as StatementPay, 150000000.
                a = PayTests.AddPerson(980011, lastName, true, true, true, "1:150000000");
                // Per the test's summary, this person lacks the times-table setting, so it is the
                // one expected in the warning layout.
                PayTests.AddPerson(980012, lastName, true, false, false, "1:80000000");
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            try
            {
                // Disposing the screen at the end of the block closes it even when an assertion
                // fails.
                using (PayScreen screen = new PayScreen("PayrollCalculation"))
                {
                    GridEX grid = screen.Get<GridEX>("grdCalculation");
                    // Set to 1403/05 by SetMonth above, the system date label shows the first day
                    // of that month.
                    Assert.Equal("تاریخ سیستم: 1403/05/01", screen.Find<Label>("lblSystemDate").Text);
                    // New fills the description with the month's title, which is why the group
                    // title of the run equals title.
                    screen.Call("NewFunction");
                    Assert.Equal(title, screen.Find<TextBox>("txtDescription").Text);
                    screen.Filter("نام خانوادگی", "Like", lastName);
                    screen.Call("SaveFunction");
                    // The warnings layout replaces the calculation list when a person of the
                    // filter cannot be calculated.
                    Assert.Equal("Warning", grid.CurrentLayout.Key);
                    // CanFocus is true only when the grid is visible and enabled, so the warning
                    // list can be used.
                    Assert.True(grid.Controls.OfType<DataGridView>().Single().CanFocus, "the warnings take the mouse and keys");
                    Assert.Equal(new[] { "980012" }, Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToString(grid.GetRow(i).Cells["PersonnelNumber"].Value)));
                    // The failed run saved no group title, so nothing has to be undone before the
                    // second run.
                    Assert.Equal(0L, Count("Select Count(*) From tblGroupTitle Where Description = '" + title + "'"));

                    // Cancel leaves the failed entry before a new one is started with only 980011
                    // in its filter.
                    screen.Call("CancelFunction");
                    screen.Call("NewFunction");
                    screen.Filter("شماره پرسنلی", "=", "980011");
                    List<string> progress = new List<string>();
                    Label label = screen.Find<Label>("lblCalculationProgress");
                    // Every text the progress label shows during the run is recorded, since only
                    // the last one stays on screen.
                    label.TextChanged += delegate { progress.Add(label.Text); };
                    screen.Call("SaveFunction");
                    // The tax step must be among the texts, which shows the run went through the
                    // steps and not only to its end.
                    Assert.Contains(Bll.GetString("TaxCalculation"), progress);
                    Assert.Equal("GroupTitle", grid.CurrentLayout.Key);
                    // No message box appeared during the successful run.
                    Assert.Empty(screen.Boxes.Texts);
                    // GroupType 3 marks a calculation filter in tblGroupTitle; its id links the
                    // summary rows of the run.
                    string filterId = Convert.ToString(PayTests.Scalar("dbPay", "Select Id From tblGroupTitle Where GroupType = 3 And Description = '" + title + "'"));
                    // StatementPay equals the pay given when the person was added, 150000000.
                    Assert.Equal(150000000m, Convert.ToDecimal(PayTests.Scalar("dbPay", "Select StatementPay From tblCalculationSummary Where FilterId = " + filterId + " And PersonnelId = " + a)));
                    // Selecting the new row by Id makes it the current row, which DeleteFunction
                    // then deletes.
                    screen.Select(grid, "Id", filterId);
                    Assert.Equal(title, grid.CurrentRow.Cells["Description"].Value);

                    screen.Call("DeleteFunction");
                    // Deleting the calculation removes the person's summary rows as well as its
                    // group title.
                    Assert.Equal(0L, Count("Select Count(*) From tblCalculationSummary Where PersonnelId = " + a));
                    Assert.Equal(0L, Count("Select Count(*) From tblGroupTitle Where Id = " + filterId));
                }
            }
            finally
            {
                // Clean runs again, so rows of a failed assertion do not stay for the next run.
                PayTests.Clean(title, 980011, 980012);
                PayTests.SetMonth(saved);
            }
        }

        /// <summary>
        /// A settings row of the tests from 1398/01/01: an empty date is refused with the code's own
        /// message; the row takes the yearly tax method and the pay month goes to its start. Then
        /// frmCalculation's toolbar moves the month to 1398/02/01 and back, and not before the first
        /// settings row.
        /// </summary>
        [Fact]
        public void SystemSettingSavesTheTaxMethodAndTheCalculationToolbarMovesTheMonth()
        {
            // 2019-03-21 is 1398/01/01, the date the settings row and the picker are compared
            // with.
            DateTime year = new DateTime(2019, 3, 21), saved = PayTests.SystemDate();
            // Any row of this date left by an earlier run is removed, so the insert below cannot
            // duplicate it.
            Database.Execute("dbPay", "Delete From tblSystemSetting Where SystemRunDate = '2019-03-21'");
            Database.Execute("dbPay", "Insert Into tblSystemSetting (SystemRunDate, SystemDate) Values ('2019-03-21', '2019-03-21')");
            try
            {
                using (PayScreen screen = new PayScreen("SystemSetting"))
                {
                    GridEX grid = screen.Get<GridEX>("grdSystemSetting");
                    FADatePicker date = screen.Get<FADatePicker>("fdpSystemRunDate");
                    // Selecting the row by its date column loads it into the editor, so the picker
                    // shows 1398/01/01.
                    screen.Select(grid, "SysRunDate", year);
                    Assert.Equal("1398/01/01", date.Text);
                    screen.Call("EditFunction");
                    // An empty date must be refused by the screen's check before anything is
                    // written.
                    date.Text = "";
                    screen.Call("SaveFunction");
                    // The error text is the BaseTools msgEmpty resource, read from the error shown
                    // on the date picker.
                    Assert.Equal(Tools.GetString("msgEmpty"), screen.Error(date));
                    PayScreen.Date(date, year);
                    // The yearly option is expected to be stored as TaxCalculation = 1.
                    screen.Get<RadioButton>("rdbYearly").Checked = true;
                    screen.Call("SaveFunction");
                    // An empty error shows the save passed the check and cleared the earlier
                    // message.
                    Assert.Equal("", screen.Error(date));
                    Assert.Equal(1L, Convert.ToInt64(PayTests.Scalar("dbPay", "Select TaxCalculation From tblSystemSetting Where SystemRunDate = '2019-03-21'")));
                    // Saving moves the pay month to the row's start, both in the database and in
                    // CSystemSetting's static SystemDate.
                    Assert.Equal(year, PayTests.SystemDate());
                    Assert.Equal(year, CSystemSetting.SystemDate);
                }
                // A second screen is opened after the first is closed, so its date label reads the
                // month just saved.
                using (PayScreen screen = new PayScreen("PayrollCalculation"))
                {
                    Label label = screen.Find<Label>("lblSystemDate"), progress = screen.Find<Label>("lblCalculationProgress");
                    // One month ahead of 1398/01/01 is 1398/02/01, which is 2019-04-21.
                    screen.Call("NextMonth");
                    Assert.Equal(new DateTime(2019, 4, 21), PayTests.SystemDate());
                    Assert.Equal(Strings.GetString("SystemDate") + ": 1398/02/01", label.Text);
                    screen.Call("PreviousMonth");
                    Assert.Equal(year, PayTests.SystemDate());
                    // Per the summary, the second step back would go before the first settings
                    // row, so it is refused with msgPrevious2 and the date stays.
                    screen.Call("PreviousMonth");
                    Assert.Equal(Strings.GetString("msgPrevious2"), progress.Text);
                    Assert.Equal(Strings.GetString("SystemDate") + ": 1398/01/01", label.Text);
                }
            }
            finally
            {
                // Removes the test's settings row and restores the saved month even when an
                // assertion fails.
                Database.Execute("dbPay", "Delete From tblSystemSetting Where SystemRunDate = '2019-03-21'");
                PayTests.SetMonth(saved);
            }
        }

        /// <summary>
        /// A person's items outside the statement: an entry without items is refused with the
        /// code's message, an entry of 1403/05 with the commuting allowance is saved, the same month
        /// and item again is a duplicate, and the entry is deleted.
        /// </summary>
        [Fact]
        public void NonStatementContinuumsSavesAPersonsItemRefusesNoneAndADuplicateAndDeletes()
        {
            const string lastName = "آزمون۹۸۰۰۲";
            // Cleans by last name because this test adds no group title.
            PayTests.Clean(lastName, 980021);
            // People returns the new person's id, used below as PersonnelId.
            string id = People(lastName, 980021)[0];
            try
            {
                using (PayScreen screen = new PayScreen("NonStatementContinuums"))
                {
                    GridEX items = screen.Get<GridEX>("grdNonStatement");
                    FADatePicker month = screen.Get<FADatePicker>("fdpRunDate");
                    // The person is chosen first, since the entry is saved for the current row of
                    // the personnel grid.
                    screen.Select(screen.Get<GridEX>("grdPersonnel"), "PersonnelNumber", "980021");
                    screen.Call("NewFunction");
                    PayScreen.Date(month, PayTests.Month);
                    // Saving with an empty items grid must fail with msgGrid shown on that grid.
                    screen.Call("SaveFunction");
                    Assert.Equal(Tools.GetString("msgGrid"), screen.Error(items));
                    // Adds item 51 with value 3000000; the same item and month are reused below to
                    // make a duplicate.
                    items.AddItem("51", "0", "3000000", false);
                    screen.Call("SaveFunction");
                    // RunDate '2024-07-22' is 1403/05/01, the month set in the picker; the stored
                    // value is formatted without decimals before comparing.
                    Assert.Equal("3000000", Convert.ToDecimal(PayTests.Scalar("dbPay", "Select PayValue From tblPersonnelNonStatementContinuums " +
                        "Where PersonnelId = " + id + " And RunDate = '2024-07-22' And PayItem = 51")).ToString("0"));
                    GridEX entries = screen.Get<GridEX>("grdNonStatementContinuums");
                    Assert.Equal(1, entries.RowCount);
                    // The entries grid shows the run date in the Persian calendar, so 2024-07-22
                    // reads 1403/05/01.
                    Assert.Equal("1403/05/01", entries.GetRow(0).Cells["RunDate"].Text);

                    screen.Call("NewFunction");
                    PayScreen.Date(month, PayTests.Month);
                    // Clearing and adding again gives a second entry of the same month and item,
                    // which must be refused.
                    items.ClearItems();
                    items.AddItem("51", "0", "4000000", false);
                    screen.Call("SaveFunction");
                    Assert.Contains(Tools.GetString("msgDoplicate"), string.Join("\n", screen.Boxes.Texts));
                    // The refused entry leaves the one saved row alone.
                    Assert.Equal(1L, Count("Select Count(*) From tblPersonnelNonStatementContinuums Where PersonnelId = " + id));
                    // Cancel returns to the saved entry, which is the row DeleteFunction then
                    // deletes.
                    screen.Call("CancelFunction");

                    screen.Call("DeleteFunction");
                    Assert.Equal(0L, Count("Select Count(*) From tblPersonnelNonStatementContinuums Where PersonnelId = " + id));
                    Assert.Equal(0, entries.RowCount);
                }
            }
            finally
            {
                PayTests.Clean(lastName, 980021);
            }
        }

        /// <summary>
        /// A group's items: a group without a title is refused with the code's message, the same
        /// item twice is a duplicate and saves nothing, and the group of the filter's two people
        /// gives each of them the item; deleting the group removes their rows.
        /// </summary>
        [Fact]
        public void GroupNonStatementContinuumsGivesTheFilteredPeopleTheItemAndRefusesAnEmptyTitleAndADuplicate()
        {
            const string title = "اقلام آزمون ۹۸۰۰۳", lastName = "آزمون۹۸۰۰۳";
            // Cleans both by the group's title and by the two personnel numbers.
            PayTests.Clean(title, 980031, 980032);
            string[] ids = People(lastName, 980031, 980032);
            try
            {
                using (PayScreen screen = new PayScreen("GroupNonStatementContinuums"))
                {
                    GridEX items = screen.Get<GridEX>("grdDetail");
                    // The title text box sits inside the GroupTitle control, so the error is read
                    // from that box.
                    TextBox description = screen.Get<BaseTools.GroupTitle>("gptTitle").Description;
                    screen.Call("NewFunction");
                    PayScreen.Date(screen.Get<FADatePicker>("fdpRunDate"), PayTests.Month);
                    screen.Filter("نام خانوادگی", "Like", lastName);
                    items.AddItem("51", "0", "3000000", false);
                    // The description is still empty, so this save must fail with msgEmpty even
                    // though filter and items are filled.
                    screen.Call("SaveFunction");
                    Assert.Equal(Tools.GetString("msgEmpty"), screen.Error(description));

                    description.Text = title;
                    // A second row of item 51 makes the items grid hold the same item twice.
                    items.AddItem("51", "0", "2000000", false);
                    screen.Call("SaveFunction");
                    Assert.Contains(Tools.GetString("msgDoplicate"), string.Join("\n", screen.Boxes.Texts));
                    // The duplicate is refused before any group title is written.
                    Assert.Equal(0L, Count("Select Count(*) From tblGroupTitle Where Description = '" + title + "'"));

                    // Row index 1 is the second, 2000000 row, so the 3000000 row is the one saved.
                    items.GetRow(1).Delete();
                    screen.Call("SaveFunction");
                    // GroupType 2 marks a group of non-statement items in tblGroupTitle.
                    string group = Convert.ToString(PayTests.Scalar("dbPay", "Select Id From tblGroupTitle Where GroupType = 2 And Description = '" + title + "'"));
                    // One row for each of the two filtered people, both with the 3000000 value and
                    // linked to the group by FilterId.
                    Assert.Equal(2L, Count("Select Count(*) From tblPersonnelNonStatementContinuums Where FilterId = " + group +
                        " And PayValue = 3000000 And PersonnelId In (" + string.Join(",", ids) + ")"));

                    // Selecting the group by Id makes it the row DeleteFunction removes with its
                    // people's rows.
                    screen.Select(screen.Get<GridEX>("grdGroupNonStatementContinuums"), "Id", group);
                    screen.Call("DeleteFunction");
                    Assert.Equal(0L, Count("Select Count(*) From tblPersonnelNonStatementContinuums Where FilterId = " + group));
                    Assert.Equal(0L, Count("Select Count(*) From tblGroupTitle Where Id = " + group));
                }
            }
            finally
            {
                PayTests.Clean(title, 980031, 980032);
            }
        }

        /// <summary>
        /// A person's raise: an adjustment month after the run month and a day count over 31 are
        /// refused with the code's messages, the raise of 1403/05 is saved, the same month again is
        /// a duplicate, and the entry is deleted.
        /// </summary>
        [Fact]
        public void RaiseDeficitSavesAPersonsRaiseRefusesWrongDatesAndTimesAndADuplicate()
        {
            const string lastName = "آزمون۹۸۰۰۴";
            PayTests.Clean(lastName, 980041);
            string id = People(lastName, 980041)[0];
            try
            {
                using (PayScreen screen = new PayScreen("RaiseDeficit"))
                {
                    // Lines are added with AddItem in the grid's column order: item, value, time,
                    // adjustment date.
                    GridEX lines = screen.Get<GridEX>("grdRaise");
                    screen.Select(screen.Get<GridEX>("grdPersonnel"), "PersonnelNumber", "980041");
                    screen.Call("NewFunction");
                    PayScreen.Date(screen.Get<FADatePicker>("fdpRunDate"), PayTests.Month);
                    // Adjustment month 1403/06 is after the run month 1403/05, which must be
                    // refused with Warning13.
                    lines.AddItem("1", "5000000", "", "1403/06/01");
                    screen.Call("SaveFunction");
                    Assert.Equal(Strings.GetString("Warning13"), screen.Error(lines));
                    lines.ClearItems();
                    // A time of 32 days is over 31, which must be refused with Warning14.
                    lines.AddItem("1", "5000000", "32:000:00", "1403/04/01");
                    screen.Call("SaveFunction");
                    Assert.Equal(Strings.GetString("Warning14"), screen.Error(lines));
                    // Neither refused save wrote a row.
                    Assert.Equal(0L, Count("Select Count(*) From tblPersonnelRaiseDeficit Where PersonnelId = " + id));

                    lines.ClearItems();
                    // Time 01:002:30 with adjustment date 1403/04/01, which is 2024-06-21.
                    lines.AddItem("1", "5000000", "01:002:30", "1403/04/01");
                    screen.Call("SaveFunction");
                    // Value, time and adjustment date are joined with ':' in SQL, so one
                    // comparison checks all three: 5000000, 01:002:30 and 2024-06-21.
                    Assert.Equal("5000000:01:002:30:2024-06-21", Convert.ToString(PayTests.Scalar("dbPay",
                        "Select Concat(Round(Value), ':', Time, ':', Date(AdjustDate)) From tblPersonnelRaiseDeficit " +
                        "Where PersonnelId = " + id + " And RunDate = '2024-07-22' And PayItem = 1")));
                    Assert.Equal(1, screen.Get<GridEX>("grdRaiseDeficit").RowCount);

                    screen.Call("NewFunction");
                    PayScreen.Date(screen.Get<FADatePicker>("fdpRunDate"), PayTests.Month);
                    lines.ClearItems();
                    // Empty time and date are accepted here; the same person, month and item is
                    // the duplicate that is refused.
                    lines.AddItem("1", "6000000", "", "");
                    screen.Call("SaveFunction");
                    Assert.Contains(Tools.GetString("msgDoplicate"), string.Join("\n", screen.Boxes.Texts));
                    // Cancel returns to the saved entry so DeleteFunction removes it.
                    screen.Call("CancelFunction");

                    screen.Call("DeleteFunction");
                    Assert.Equal(0L, Count("Select Count(*) From tblPersonnelRaiseDeficit Where PersonnelId = " + id));
                }
            }
            finally
            {
                PayTests.Clean(lastName, 980041);
            }
        }

        /// <summary>
        /// A group's deficit: a line without a value or time is refused with the code's message, the
        /// same item twice is a duplicate, and the group of the filter's two people gives each of them
        /// the line; deleting the group removes their lines.
        /// </summary>
        [Fact]
        public void GroupRaiseDeficitGivesTheFilteredPeopleTheLineAndRefusesAnEmptyLineAndADuplicate()
        {
            const string title = "کسورات آزمون ۹۸۰۰۵", lastName = "آزمون۹۸۰۰۵";
            PayTests.Clean(title, 980051, 980052);
            string[] ids = People(lastName, 980051, 980052);
            try
            {
                using (PayScreen screen = new PayScreen("GroupRaiseDeficit"))
                {
                    GridEX lines = screen.Get<GridEX>("grdDetail");
                    // The filter's buttons read in Persian, as in PersonnelManagement.
                    Assert.Equal(new[] { "افزودن", "به\u200Cروزرسانی" }, new[] { screen.Find<Button>("btnAdd").Text, screen.Find<Button>("btnUpdate").Text });
                    screen.Call("NewFunction");
                    screen.Get<BaseTools.GroupTitle>("gptTitle").Description.Text = title;
                    PayScreen.Date(screen.Get<FADatePicker>("fdpRunDate"), PayTests.Month);
                    screen.Filter("نام خانوادگی", "Like", lastName);
                    // A line with only an item and no value or time must fail with msgRaise.
                    lines.AddItem("1", null, null, null);
                    screen.Call("SaveFunction");
                    Assert.Equal(Strings.GetString("msgRaise"), screen.Error(lines));

                    lines.ClearItems();
                    // Negative values are deductions; two lines of item 1 make the duplicate.
                    lines.AddItem("1", "-1000000", "", "");
                    lines.AddItem("1", "-2000000", "", "");
                    screen.Call("SaveFunction");
                    Assert.Contains(Tools.GetString("msgDoplicate"), string.Join("\n", screen.Boxes.Texts));
                    // The refused save wrote no group title.
                    Assert.Equal(0L, Count("Select Count(*) From tblGroupTitle Where Description = '" + title + "'"));

                    // Deleting the second line keeps the -1000000 line for the save.
                    lines.GetRow(1).Delete();
                    screen.Call("SaveFunction");
                    // GroupType 1 marks a group of raise and deficit lines.
                    string group = Convert.ToString(PayTests.Scalar("dbPay", "Select Id From tblGroupTitle Where GroupType = 1 And Description = '" + title + "'"));
                    // Both filtered people get the -1000000 line with run date 2024-07-22, which
                    // is 1403/05/01.
                    Assert.Equal(2L, Count("Select Count(*) From tblPersonnelRaiseDeficit Where FilterId = " + group +
                        " And Value = -1000000 And RunDate = '2024-07-22' And PersonnelId In (" + string.Join(",", ids) + ")"));

                    screen.Select(screen.Get<GridEX>("grdGroupRaiseDeficit"), "Id", group);
                    screen.Call("DeleteFunction");
                    Assert.Equal(0L, Count("Select Count(*) From tblPersonnelRaiseDeficit Where FilterId = " + group));
                }
            }
            finally
            {
                PayTests.Clean(title, 980051, 980052);
            }
        }

        private static string NewFolder(string name)
        {
            // A fixed folder under the user's temp path for each name, so reruns write to the same
            // place.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "payroll-screen-" + name);
            // Any earlier folder is deleted with its files, so the asserts read only files this
            // run wrote.
            if (System.IO.Directory.Exists(folder))
                System.IO.Directory.Delete(folder, true);
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The text of the cells of an .xlsx file's first sheet, row by row.</summary>
        private static string[] Sheet(string file)
        {
            // An .xlsx file is a zip archive; only the first worksheet's XML is read.
            using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(file))
            using (System.IO.StreamReader reader = new System.IO.StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
            {
                // The whole sheet is parsed as XML; names are compared by LocalName so the
                // spreadsheet namespace does not matter.
                System.Xml.Linq.XDocument sheet = System.Xml.Linq.XDocument.Parse(reader.ReadToEnd());
                // Each row becomes one string, its cells joined with '|' and each cell's text
                // taken from its t, v and f elements; for example a row of three cells reads like
                // name|980081|158950000.
                return sheet.Descendants().Where(e => e.Name.LocalName == "row")
                    .Select(r => string.Join("|", r.Elements().Select(c => string.Concat(c.Descendants().Where(d => d.Name.LocalName == "t" || d.Name.LocalName == "v" || d.Name.LocalName == "f").Select(d => d.Value)))))
                    .ToArray();
            }
        }

        /// <summary>
        /// The output screen over the month 1403/05 of two people of a workshop of the tests (PayTests'
        /// people A and B): a list without a description or path is refused with the code's
        /// message; the pay list of the workshop's month is exported to Excel and, edited, to a text
        /// file; the tax files and the insurance disk (through the FoxPro stand-in) are written with
        /// the calculated rows, and so are the banks' payment files; the list is deleted.
        /// </summary>
        [Fact]
        public void OutputFilesWriteThePayListTheTaxFilesAndTheInsuranceDiskOfTheMonth()
        {
            // code is the workshop code written into the workshop row and used as the list's
            // workshop filter.
            const string title = "خروجی صفحه آزمون ۹۸۰۰۸", lastName = "آزمون۹۸۰۰۸", code = "9808000001";
            // Workshop 9808 is recreated so the code and employer match this test.
            Database.Execute("dbGeneralData", "Delete From tblWorkshop Where Id = 9808");
            Database.Execute("dbGeneralData", "Insert Into tblWorkshop (Id, Description, WorkshopCode, EmployerName, Address) " +
                "Values (9808, 'کارگاه آزمون صفحه', '" + code + "', 'کارفرمای آزمون', 'تهران')");
            DateTime saved = PayTests.SystemDate();
            PayTests.SetMonth(PayTests.Month);
            // FileCopy takes the insurance disk's empty tables from the program's folder, which
            // under the test runner is the runner's.
            string templates = System.IO.Path.Combine(Application.StartupPath, "PayManagement_Reports");
            // copied is true only when the folder did not exist, so finally deletes only a folder
            // this test made.
            bool copied = !System.IO.Directory.Exists(templates);
            try
            {
                string a, b, filterId;
                // Calculates the month for two people of workshop 9808 and returns their ids and
                // the run's filter id.
                PayTests.CalculateTwoPeople(title, lastName, 980081, 980082, "9808", out a, out b, out filterId);
                // LPad gives ten-digit national numbers, e.g. 980081 becomes 0000980081, which is
                // how the tax file lines start.
                Database.Execute("dbPersonnel", "Update tblPersonnel Set NationalNumber = LPad(PersonnelNumber, 10, '0') Where PersonnelNumber In (980081, 980082)");
                if (copied)
                {
                    System.IO.Directory.CreateDirectory(templates);
                    // The templates are copied from the test's own output folder into the folder
                    // the program looks in.
                    foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PayManagement_Reports")))
                        System.IO.File.Copy(file, System.IO.Path.Combine(templates, System.IO.Path.GetFileName(file)));
                }
                // Each kind of output gets its own new, empty folder.
                string list = NewFolder("list"), tax = NewFolder("tax"), insurance = NewFolder("insurance");
                using (PayScreen screen = new PayScreen("OutputFiles"))
                {
                    PayManagement.Output output = screen.Get<PayManagement.Output>("otpFile");
                    GridEX lists = screen.Get<GridEX>("grdOutputFiles");
                    SaveFileDialog dialog = screen.Get<SaveFileDialog>("saveFileDialog1");
                    // Shared steps of the tax, insurance and bank outputs: pick the leaf, start a
                    // new list, clear old field rows, set title and path, then filter on the month
                    // and the workshop code.
                    Action<string, string> month = (leaf, path) =>
                    {
                        screen.Leaf(leaf);
                        screen.Call("NewFunction");
                        // New keeps the field rows on screen; the user removes them.
                        output.grdFilter.ClearItems();
                        output.ListDescription.Text = title;
                        output.FilePath.Text = path;
                        screen.OutputField("ماه", "=", PayTests.Month);
                        screen.OutputField("کد کارگاه", "=", code);
                    };

                    // The Other leaf holds the general lists used for the empty-list check and the
                    // pay list.
                    screen.Leaf("Other");
                    screen.Call("NewFunction");
                    output.grdFilter.ClearItems();
                    // All three checks must fail together: description, path and the field grid.
                    screen.Call("SaveFunction");
                    Assert.Equal(Tools.GetString("msgEmpty"), screen.Error(output.ListDescription));
                    Assert.Equal(Tools.GetString("msgEmpty"), screen.Error(output.FilePath));
                    Assert.Equal(Strings.GetString("msgGrid1"), screen.Error(output.grdFilter));
                    screen.Call("CancelFunction");

                    // The pay list of the month, to Excel (the save dialog's second file type), at
                    // the path as the dialog gives it; a field without a size takes the default width.
                    // A month row with a condition but no date picked yet only sorts, four rows
                    // sort, and the last condition joins with And.
                    screen.Call("NewFunction");
                    // Rows kept from the previous list are cleared, as the user would.
                    output.grdFilter.ClearItems();
                    output.ListDescription.Text = title;
                    output.FilePath.Text = list + "/pay.xlsx";
                    // A month row with no date picked only sorts, so the filter row below it is
                    // the one that selects the month.
                    screen.OutputField("ماه", "=", sort: "صعودی");
                    screen.OutputField("ماه", "=", PayTests.Month);
                    screen.OutputField("کد کارگاه", "=", code);
                    screen.OutputField("نام خانوادگی", show: true, size: "30", sort: "صعودی");
                    // This condition joins with the Persian conjunction, the And case named in the
                    // comment above.
                    screen.OutputField("شماره پرسنلی", "<>", "0", show: true, sort: "صعودی", joiner: "و");
                    screen.OutputField("خالص پرداختی", show: true, size: "15", sum: true, sort: "نزولی");
                    // FilterIndex is 1-based, so 2 is the dialog's second file type, Excel.
                    dialog.FilterIndex = 2;
                    screen.Call("SaveFunction");
                    Assert.Empty(screen.Boxes.Texts);
                    string[] rows = Sheet(list + "/pay.xlsx");
                    // The first row is the title, the second the headers of the three shown
                    // fields.
                    Assert.Equal(title, rows[0]);
                    Assert.Equal("نام خانوادگی|شماره پرسنلی|خالص پرداختی", rows[1]);
                    // The two data rows are sorted before comparing, so the check does not depend
                    // on the order written.
                    Assert.Equal(new[] { lastName + "|980081|158950000", lastName + "|980082|84500000" }, rows.Skip(2).Take(2).OrderBy(r => r));
                    // GroupType 23 marks an output list in tblGroupTitle.
                    string id = Convert.ToString(PayTests.Scalar("dbPay", "Select Id From tblGroupTitle Where GroupType = 23 And Description = '" + title + "'"));
                    Assert.Equal(list + "/pay.xlsx", Convert.ToString(PayTests.Scalar("dbPay", "Select FilePath From tblOutputFiles Where Id = " + id)));
                    // Six field rows were added, so six tblGroupFilter rows belong to the list.
                    Assert.Equal(6L, Count("Select Count(*) From tblGroupFilter Where Id = " + id));

                    // Edited: the same list as text, ";" between columns and a line a person, and
                    // the personnel number once more: its row is picked in the grid and added again.
                    screen.Select(lists, "Id", id);
                    Assert.Equal(6, output.grdFilter.RowCount);
                    screen.Call("EditFunction");
                    // Selecting the personnel number row loads it into the editor; Add then
                    // appends it again as a seventh row.
                    screen.Select(output.grdFilter, "Field", "شماره پرسنلی");
                    screen.Find<Button>("btnAdd").PerformClick();
                    output.FilePath.Text = list + "\\pay.txt";
                    output.ColumnSeparator.Text = ";";
                    // The text is the escape \r\n, written as backslash letters.
                    output.LineSeparator.Text = "\\r\\n";
                    dialog.FilterIndex = 1;
                    screen.Call("SaveFunction");
                    string[] lines = System.IO.File.ReadAllLines(list + "/pay.txt");
                    // The first line is skipped; each person line starts with three empty columns
                    // and ends with the personnel number added again.
                    Assert.Equal(new[] { ";;;" + lastName + ";980081;158950000;980081", ";;;" + lastName + ";980082;84500000;980082" }, lines.Skip(1));
                    // The path is stored as typed, with a backslash.
                    Assert.Equal(list + "\\pay.txt", Convert.ToString(PayTests.Scalar("dbPay", "Select FilePath From tblOutputFiles Where Id = " + id)));

                    // The tax files of the month, in the chosen folder.
                    month("Tax1", tax + "\\");
                    screen.Call("SaveFunction");
                    // The tax file names end in 140305, year 1403 and month 05.
                    string[] wh = System.IO.File.ReadAllLines(tax + "/WH140305.txt");
                    Assert.Equal(2, wh.Length);
                    Assert.StartsWith("0000980081,1,", wh.Single(l => l.StartsWith("0000980081")));
                    // The person of 980081 ends with the amount 4669031 twice; 980082 ends with
                    // two zeros.
                    Assert.EndsWith(",4669031,4669031", wh.Single(l => l.StartsWith("0000980081")));
                    Assert.EndsWith(",0,0", wh.Single(l => l.StartsWith("0000980082")));
                    Assert.Equal(2, System.IO.File.ReadAllLines(tax + "/WP140305.txt").Length);
                    // The WK file carries the same 4669031 amount.
                    Assert.Contains(",4669031,", System.IO.File.ReadAllText(tax + "/WK140305.txt"));

                    // The insurance disk of the month, in the chosen folder.
                    month("Insure1", insurance + "\\");
                    screen.Call("SaveFunction");
                    Assert.Empty(screen.Boxes.Texts);
                    // The insurance disk is read back through the Visual FoxPro OLE DB provider,
                    // with the folder as data source.
                    OleDbConnection disk = new OleDbConnection("Provider=vfpoledb.1;Data Source=" + insurance + "/");
                    disk.Open();
                    System.Data.DataSet data = new System.Data.DataSet();
                    new OleDbDataAdapter { SelectCommand = new OleDbCommand("Select * From DSKWOR00", disk) }.Fill(data, "DSKWOR00");
                    new OleDbDataAdapter { SelectCommand = new OleDbCommand("Select * From DSKKAR00", disk) }.Fill(data, "DSKKAR00");
                    disk.Close();
                    // The worker rows are sorted by DSW_ID1 and four columns compared for each
                    // person: id, days, monthly wage and insurance amount.
                    Assert.Equal(new object[] { "98008101", 30m, 150000000m, 11977292m, "98008201", 29m, 77333343m, 6360667m },
                        data.Tables["DSKWOR00"].Select("", "DSW_ID1").SelectMany(r => new[] { r["DSW_ID1"], r["DSW_DD"], r["DSW_MAH"], r["DSW_BIME"] }));
                    // The workshop row totals both people: 2 people, 30 + 29 = 59 days and
                    // 11977292 + 6360667 = 18337959 insurance.
                    Assert.Equal(new object[] { code, 2m, 59m, 18337959m },
                        data.Tables["DSKKAR00"].Rows.Cast<System.Data.DataRow>().SelectMany(r => new[] { r["DSK_ID"], r["DSK_NUM"], r["DSK_TDD"], r["DSK_TBIME"] }));

                    // The banks' files: Mellat's fixed-width payment file and Maskan's workbook.
                    month("Melat", list + "\\FL030501.pay");
                    // Size 10 with prefix 0 pads the personnel number with zeros to ten digits,
                    // e.g. 980081 becomes 0000980081.
                    screen.OutputField("شماره پرسنلی", show: true, size: "10", prefix: "0");
                    screen.OutputField("خالص پرداختی", show: true, size: "15", prefix: "0", sum: true);
                    screen.Call("SaveFunction");
                    // The first line has the count 2 padded to ten digits and the sum 158950000 +
                    // 84500000 = 243450000 padded to fifteen; each person line adds 17 zeros and
                    // the title padded on the left to 30.
                    Assert.Equal(new[] { "0000000002000000243450000", "0000980081000000158950000" + new string('0', 17) + title.PadLeft(30),
                                         "0000980082000000084500000" + new string('0', 17) + title.PadLeft(30) },
                        System.IO.File.ReadAllLines(list + "/FL030501.pay"));
                    month("Maskan", list + "\\maskan.xlsx");
                    screen.OutputField("شماره پرسنلی", show: true, size: "10");
                    screen.OutputField("خالص پرداختی", show: true, size: "15", sum: true);
                    screen.Call("SaveFunction");
                    rows = Sheet(list + "/maskan.xlsx");
                    Assert.Equal(title, rows[0]);
                    // The row of 980081 ends with the list's title after the number and the pay.
                    Assert.EndsWith("|980081|158950000|" + title, rows.Single(r => r.Contains("|980081|")));
                    Assert.Empty(screen.Boxes.Texts);

                    // The pay list is deleted (its delete question answered Yes).
                    screen.Leaf("Other");
                    screen.Select(lists, "Id", id);
                    screen.Call("DeleteFunction");
                    Assert.Equal(0L, Count("Select Count(*) From tblOutputFiles Where Id = " + id));
                }
            }
            finally
            {
                // Removes every group title of this test, whichever steps ran before a failure.
                Database.Execute("dbPay", "Delete From tblGroupTitle Where Description = '" + title + "'");
                PayTests.Clean(title, 980081, 980082);
                // spSystemSetting is called after the pay rows are removed and before the month is
                // restored.
                Database.Execute("dbPay", "Call spSystemSetting()");
                Database.Execute("dbGeneralData", "Delete From tblWorkshop Where Id = 9808");
                PayTests.SetMonth(saved);
                // The template folder is removed only when this test created it.
                if (copied && System.IO.Directory.Exists(templates))
                    System.IO.Directory.Delete(templates, true);
            }
        }

        /// <summary>
        /// Opens each screen key in turn and checks it opens with no message box, that asking for
        /// the PayReports tab adds no tab page, and that CloseFunction removes the screen's tab.
        /// </summary>
        [Fact]
        public void EveryScreenOpensInItsTabAndClosesAndPayReportsOpensNothing()
        {
            foreach (string key in new[] { "PayrollCalculation", "SystemSetting", "NonStatementContinuums", "GroupNonStatementContinuums",
                                           "RaiseDeficit", "GroupRaiseDeficit", "OutputFiles" })
                using (PayScreen screen = new PayScreen(key))
                {
                    Assert.NotNull(screen.Form);
                    Assert.Empty(screen.Boxes.Texts);
                    // addTab with PayReports adds no page to the main tab control.
                    screen.Main.addTab("PayReports");
                    Assert.Null(screen.Main.Controls.OfType<TabControl>().Single().TabPages["PayReports"]);
                    // Closed while the focus is in the screen.
                    screen.Main.gridFocused(key);
                    screen.Call("CloseFunction");
                    // After closing, Tab finds no tab of that key.
                    Assert.Null(screen.Tab(key));
                }
        }
    }
}
