/*
 * Integration tests for the pay library that run against the real dbPersonnel and dbPay databases
 * and check the rows they leave with direct SQL. Each test first clears leftovers for its own
 * personnel numbers. It then writes people, statements, time-table settings, insurance, times and
 * loans through the personnel classes over the shared BaseClient connection opened on dbPersonnel.
 * After that it runs the calculation, group and settings classes over a connection opened on
 * dbPay. The pay month is stored both in tblSystemSetting and in the static
 * CSystemSetting.SystemDate, so tests that move it read it first and restore it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using BaseInformationManagementBll;
using PayManagementBll;
using PayManagementBll.NonStatementContinuums;
using PayManagementBll.RaiseDeficit;
using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.Statement;
using PersonnelManagementBll.TimeTable;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>
    /// PayManagementBll's classes against dbPay (and the personnel data of dbPersonnel that the calculation
    /// reads). Each test owns personnel numbers of its own (9600xx) and first removes what an earlier
    /// run left of them; the people are written through PersonnelManagementBll's classes over dbPersonnel, then the
    /// pay classes run over dbPay as the pay screens call them. The pay month is the tests' to set:
    /// each test puts the settings rows back as it found them.
    /// </summary>
    public class PayTests
    {
        /// <summary>
        /// Both strings are read once, when the class is first used, and shared by every test and
        /// helper. Scalar and Row open their own connections with them, separate from BaseClient's
        /// shared connection.
        /// </summary>
        private static readonly string Personnel = Database.ConnectionString("dbPersonnel");
        private static readonly string Pay = Database.ConnectionString("dbPay");

        /// <summary>1403/05/01, the month the calculation tests pay.</summary>
        internal static readonly DateTime Month = new DateTime(2024, 7, 22);

        /// <summary>1403/01/01, the seeded settings row and the tests' statements and settings.</summary>
        private static readonly DateTime YearStart = new DateTime(2024, 3, 20);

        /// <summary>
        /// xunit builds a new instance for each test, so this runs before every test body and
        /// points both libraries' database classes at the test databases before any library call.
        /// </summary>
        public PayTests()
        {
            PersonnelManagementDatabase.ConnectionString = Personnel;
            PayManagementDatabase.ConnectionString = Pay;
        }

        /// <summary>
        /// Returns a parenthesised subquery rather than a list of ids, so callers paste it straight
        /// after "In". The table is qualified with dbPersonnel so the same text works inside
        /// statements sent to dbPay.
        /// </summary>
        internal static string People(params long[] numbers)
        {
            return "(Select Id From dbPersonnel.tblPersonnel Where PersonnelNumber In (" + string.Join(",", numbers) + "))";
        }

        /// <summary>Removes the people of these numbers, their pay rows and the tests' titles.</summary>
        internal static void Clean(string titles, params long[] numbers)
        {
            // The Like with a trailing % treats titles as a prefix, so one call also removes the
            // group tests' titles that append a suffix to the test title.
            Database.Execute("dbPay", "Delete From tblGroupTitle Where Description Like '" + titles + "%'");
            // The pay rows go first. Every later delete finds people through tblPersonnel, and
            // once those rows are gone People would match nothing and these rows would be left
            // behind.
            foreach (string table in new[] { "tblCalculation", "tblCalculationSummary", "tblRounding", "tblCalculationWarning",
                                             "tblPersonnelRaiseDeficit", "tblPersonnelNonStatementContinuums" })
                Database.Execute("dbPay", "Delete From " + table + " Where PersonnelId In " + People(numbers));
            // Statement values are found through their statement's Id, so they must be removed
            // while tblPersonnelStatement still holds those statements. That is why this step runs
            // before the loop below.
            string people = People(numbers);
            Database.Execute("dbPersonnel", "Delete From tblPersonnelStatementValues Where Id In " +
                "(Select Id From tblPersonnelStatement Where PersonnelId In " + people + ")");
            // Loan details come before loans and settings before time tables in this array, so
            // each child table is emptied before its parent table.
            foreach (string table in new[] { "tblPersonnelInsurance", "tblPersonnelLoanDetail", "tblPersonnelLoan",
                                             "tblPersonnelTimeTableSetting", "tblPersonnelTimeTable", "tblPersonnelStatement" })
                Database.Execute("dbPersonnel", "Delete From " + table + " Where PersonnelId In " + people);
            // This runs last because every earlier delete resolves the people's ids from this
            // table.
            Database.Execute("dbPersonnel", "Delete From tblPersonnel Where PersonnelNumber In (" + string.Join(",", numbers) + ")");
        }

        /// <summary>
        /// Opens a private connection on the named database and returns ExecuteScalar's first
        /// column of the first row. Callers convert that value themselves.
        /// </summary>
        internal static object Scalar(string database, string sql)
        {
            using (SqlConnection con = new SqlConnection(Database.ConnectionString(database)))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        /// <summary>
        /// Reads dbPay only. SqlDataAdapter.Fill opens and closes the closed connection itself, and
        /// the method returns the first row, or null when the query matches nothing.
        /// </summary>
        private static DataRow Row(string sql)
        {
            DataTable table = new DataTable();
            using (SqlConnection con = new SqlConnection(Pay))
                new SqlDataAdapter(new SqlCommand(sql, con)).Fill(table);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>
        /// A person with a statement from 1403/01/01 of these pay items and, when asked, a times-table
        /// setting (192 monthly hours) and a main social-security insurance from then on; the shared
        /// connection is open on dbPersonnel.
        /// </summary>
        internal static string AddPerson(long number, string lastName, bool statement, bool setting, bool insured, params string[] items)
        {
            // Insert goes through BaseClient's shared connection, so the caller must already have
            // opened it on dbPersonnel. The Name is built from the number.
            Assert.True(new CPersonnel { PersonnelNumber = number.ToString(), Name = "کارمند " + number, LastName = lastName, Sex = "1" }.Insert());
            // Insert only reports success, so the new Id is read back by personnel number and
            // returned as text for later SQL and library objects.
            string id = Convert.ToString(Scalar("dbPersonnel", "Select Id From tblPersonnel Where PersonnelNumber = " + number));
            if (statement)
            {
                CStatement s = new CStatement();
                // The statement's RunDate is YearStart, so the statement is in force for Month and
                // the calculation can find it.
                s.cStatementTitle = new CStatementTitle { PersonnelId = id, Statement = "1", Department = "7", Group = "5", Base = "1", ServiceYears = "2", RunDate = YearStart };
                foreach (string item in items)
                    s.cStatementValue.Add(new CStatementValue { PayItem = item.Split(':')[0], Value = item.Split(':')[1] });
                Assert.True(s.Insert());
            }
            // The 192 monthly hours set here are the divisor in the overtime figure that the first
            // test checks.
            if (setting)
                Assert.True(new CPersonnelTimeTableSetting
                {
                    PersonnelId = id, RunDate = YearStart, MonthlyWorkTimes = "192:00", DailyWorkTimes = "7:20",
                    YearlyWorkMonths = "12", YearlyWorkDays = "", YearlyWorkTimes = "2304:00", YearlyWorkDeficitTimes = ""
                }.Insert());
            // The insurance number is the personnel number with "01" appended, for example 960011
            // gives 9601101 followed by its last digit, written as the text "96001101".
            // MainInsurance marks it as the row the insurance list uses.
            if (insured)
                Assert.True(new CPersonnelInsurance
                {
                    PersonnelId = id, Insurance = "1", RunDate = YearStart, InsuranceNumber = number + "01", Numbers = "0",
                    InsuranceStatus = "1", MainInsurance = true
                }.Insert());
            return id;
        }

        /// <summary>The pay month of every settings row, and the 1403 row's figures as seeded.</summary>
        internal static void SetMonth(DateTime month)
        {
            // This statement has no Where clause, so every settings row gets the same pay month.
            // That is why SystemDate can read it back with Max.
            Database.Execute("dbPay", "Update tblSystemSetting Set SystemDate = '" + month.ToString("yyyy-MM-dd") + "'");
            // Only the row starting at YearStart gets these figures. Because restoring also goes
            // through SetMonth, a test's finally block resets this row to the seeded figures, not
            // to whatever the row held before.
            Database.Execute("dbPay", "Update tblSystemSetting Set TaxCalculation = 0, TaxExemption = 120000000, EmployeeInsuranceRate = 7, " +
                "EmployerInsuranceRate = 20, UnemploymentInsuranceRate = 3, InsuranceCeiling = 501632880, RoundingUnit = 10000 " +
                "Where SystemRunDate = '2024-03-20'");
            // The old brackets are deleted before the insert, so repeated calls always leave
            // exactly four steps. The Null UpTo of step 4 is the open top bracket at 30%.
            Database.Execute("dbPay", "Delete From tblTaxBracket Where SystemRunDate = '2024-03-20'");
            Database.Execute("dbPay", "Insert Into tblTaxBracket (SystemRunDate, Step, UpTo, Rate) Values ('2024-03-20', 1, 165000000, 10), " +
                "('2024-03-20', 2, 270000000, 15), ('2024-03-20', 3, 400000000, 20), ('2024-03-20', 4, Null, 30)");
            // The static copy is set too, because only updating the table would leave the
            // in-memory pay month at its old value.
            CSystemSetting.SystemDate = month;
        }

        internal static DateTime SystemDate()
        {
            // Max over all rows. After SetMonth every row holds the same date, so this is the
            // current pay month.
            return Convert.ToDateTime(Scalar("dbPay", "Select Max(SystemDate) From tblSystemSetting"));
        }

        /// <summary>
        /// The single filter on the shared last name is what limits the calculation to the test's
        /// own people. The IssueDate is the date dateFetch later returns.
        /// </summary>
        private static CCalculation NewCalculation(string description, string lastName)
        {
            CCalculation calculation = new CCalculation();
            calculation.cGroupTitle.Description = description;
            calculation.cGroupTitle.IssueDate = Month;
            calculation.cGroupFilter.Add(new CGroupFilter { FieldId = "3", Condition = "7", FilterValue = lastName });
            return calculation;
        }

        private static decimal Value(DataRow row, string column)
        {
            // Convert.ToDecimal turns the column's boxed numeric into decimal, so expected values
            // are written as decimal literals.
            return Convert.ToDecimal(row[column]);
        }

        /// <summary>
        /// The month of the test below for two people of these numbers and last name, in a workshop when
        /// one is named: A (base pay 150,000,000, housing 9,000,000, child allowance 7,000,000, 10 hours
        /// of overtime, a loan instalment of 2,500,000) and B (base pay 80,000,000, food allowance
        /// 14,000,000, one day of absence), calculated under this title. The caller has set the pay month
        /// (SetMonth(Month)) and puts it back.
        /// </summary>
        internal static CCalculation CalculateTwoPeople(string title, string lastName, long numberA, long numberB, string workshop,
            out string a, out string b, out string filterId)
        {
            // Cleaning first lets a rerun after a failed run start from empty tables for these two
            // numbers.
            Clean(title, numberA, numberB);
            // The personnel classes write through the shared connection. It is closed in finally
            // so a failed Assert does not leave it open for the next test.
            BaseClient.OpenConnection(Personnel);
            try
            {
                a = AddPerson(numberA, lastName, true, true, true, "1:150000000", "3:9000000", "5:7000000");
                b = AddPerson(numberB, lastName, true, true, true, "1:80000000", "4:14000000");
                // The times rows are dated at Month so they fall in the calculated month. Per the
                // test's summary, "00:010:00" of item 21 is ten hours and "01:000:00" of item 31
                // is one day.
                CPersonnelTimesTables times = new CPersonnelTimesTables { PersonnelId = a, RunDate = Month };
                times.cPersonnelTimes.Add(new CPersonnelTimes { AdjustDate = Month, PayItem = "21", Time = "00:010:00" });
                Assert.True(times.Insert());
                times = new CPersonnelTimesTables { PersonnelId = b, RunDate = Month };
                times.cPersonnelTimes.Add(new CPersonnelTimes { AdjustDate = Month, PayItem = "31", Time = "01:000:00" });
                Assert.True(times.Insert());
                // A loan of 30,000,000 received before Month with 12 instalments of 2,500,000. The
                // calculation takes one instalment, leaving the 27,500,000 remainder that the
                // first test checks.
                Assert.True(new CPersonnelLoan
                {
                    PersonnelId = a, Loan = "41", LoanAmount = "30000000", LoanRemainder = "30000000", PaymentValue = "2500000",
                    PaymentCount = "12", LoanNumber = "۹۶۰۰۱", ReceiptDate = new DateTime(2024, 6, 21), RunDate = new DateTime(2024, 6, 21), LoanStatus = "1"
                }.Insert());
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            // This runs after the shared connection is closed because Database.Execute is used.
            // The workshop text is pasted into the SQL as it is, and null leaves the statements
            // unchanged.
            if (workshop != null)
                Database.Execute("dbPersonnel", "Update tblPersonnelStatement Set Workshop = " + workshop + " Where PersonnelId In (" + a + ", " + b + ")");

            CCalculation calculation = NewCalculation(title, lastName);
            // The calculation must raise no message-box texts while it runs, and boxes collects
            // any it does raise.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                BaseClient.OpenConnection(Pay);
                try
                {
                    Assert.True(calculation.Calculation());
                    Assert.Empty(boxes.Texts);
                    // Both people have a statement, so two statements are counted.
                    Assert.Equal(2, calculation.StatementCount);
                    // The calculation's title row has GroupType 3. Its Id is the FilterId that
                    // keys every row the calculation wrote, and it is returned to the caller
                    // through filterId.
                    filterId = Convert.ToString(Scalar("dbPay", "Select Id From tblGroupTitle Where GroupType = 3 And Description = '" + title + "'"));
                    // dateFetch, given that Id, must return the IssueDate set in NewCalculation.
                    Assert.Equal(Month, calculation.dateFetch(Convert.ToInt64(filterId)));
                }
                finally
                {
                    BaseClient.CloseConnection();
                }
            }
            return calculation;
        }

        /// <summary>
        /// Two people of 1403/05 (the settings of 1403: exemption 120,000,000 and brackets 10% to
        /// 165,000,000, 15% to 270,000,000; insurance 7%, 20% and 3%; rounding to 10,000):
        ///
        /// A: statement base pay (1) 150,000,000, housing (3) 9,000,000, child allowance (5, not
        ///    insurable) 7,000,000, so StatementPay 166,000,000; 10 hours of overtime (21, factor 1.4):
        ///    10 x 166,000,000 / 192 x 1.4 = 12,104,166.67 -> 12,104,167; a loan instalment of
        ///    2,500,000 of a loan of 30,000,000 (27,500,000 left).
        ///    Insurable 150,000,000 + 9,000,000 + 12,104,167 = 171,104,167: employee 7% 11,977,291.69
        ///    -> 11,977,292, employer 20% 34,220,833, unemployment 3% 5,133,125.
        ///    Taxable 178,104,167 - 11,977,292 = 166,126,875: tax (165,000,000 - 120,000,000) x 10%
        ///    + (166,126,875 - 165,000,000) x 15% = 4,500,000 + 169,031.25 -> 4,669,031.
        ///    Benefits 178,104,167; 178,104,167 - 2,500,000 - 11,977,292 - 4,669,031 = 158,957,844
        ///    is paid as 158,950,000: the rest 7,844 is deducted too (deductions 19,154,167) and
        ///    carried to 1403/06/01.
        /// B: base pay 80,000,000, food allowance (4) 14,000,000, StatementPay 94,000,000; one day of
        ///    absence (31): 94,000,000 / 30 = 3,133,333.33 -> 3,133,333 deducted, 29 insured days.
        ///    Insurable 90,866,667: employee 6,360,666.69 -> 6,360,667, employer 18,173,333,
        ///    unemployment 2,726,000. Taxable 90,866,667 - 6,360,667 = 84,506,000, below the
        ///    exemption: no tax. Benefits 94,000,000; 94,000,000 - 3,133,333 - 6,360,667 = 84,506,000
        ///    paid as 84,500,000, the rest 6,000 deducted (deductions 9,500,000).
        /// The insurance list: A 30 days at a daily wage of 150,000,000 / 30 = 5,000,000, wage
        /// 150,000,000, other insurable pay 21,104,167; both: 59 days, employee 18,337,959,
        /// employer 52,394,166 and unemployment 7,859,125.
        /// Deleting the calculation removes its rows and frees the rows it used.
        /// </summary>
        [Fact]
        public void MonthOfTwoPeopleGivesTheirNetPayInsuranceAndTaxAndIsDeleted()
        {
            const string title = "محاسبه آزمون ۹۶۰۰۱";
            // The current month is read before SetMonth changes it, so the finally block can
            // restore it.
            DateTime saved = SystemDate();
            SetMonth(Month);
            try
            {
                string a, b, filterId;
                CCalculation calculation = CalculateTwoPeople(title, "آزمون۹۶۰۰۱", 960011, 960012, null, out a, out b, out filterId);

                // The text ends in "PersonnelId = " so each person's id can be appended.
                string summary = "Select * From tblCalculationSummary Where FilterId = " + filterId + " And PersonnelId = ";
                DataRow ra = Row(summary + a), rb = Row(summary + b);
                // The expected figures follow the order of the column names, and Assert.Equal
                // compares the two sequences element by element, so reordering one list without
                // the other breaks the test.
                Assert.Equal(new[] { 171104167m, 11977292m, 34220833m, 5133125m, 166126875m, 4669031m, 178104167m, 19154167m, 7844m, 158950000m },
                    new[] { "InsurableIncome", "EmployeeInsurance", "EmployerInsurance", "UnemploymentInsurance", "TaxableIncome", "Tax",
                            "Benefits", "Deductions", "RoundingOut", "NetPay" }.Select(c => Value(ra, c)));
                // B also checks InsuranceDays: 30 days less the one day of absence gives 29.
                Assert.Equal(new[] { 90866667m, 6360667m, 18173333m, 2726000m, 84506000m, 0m, 94000000m, 9500000m, 6000m, 84500000m, 29m },
                    new[] { "InsurableIncome", "EmployeeInsurance", "EmployerInsurance", "UnemploymentInsurance", "TaxableIncome", "Tax",
                            "Benefits", "Deductions", "RoundingOut", "NetPay", "InsuranceDays" }.Select(c => Value(rb, c)));

                string line = "Select * From tblCalculation Where FilterId = " + filterId + " And PersonnelId = ";
                // The overtime line's value is the rounded 12,104,167 from the summary.
                Assert.Equal(12104167m, Value(Row(line + a + " And PayItem = 21"), "Value"));
                DataRow loan = Row(line + a + " And PayItem = 41");
                // Both this loan line and B's absence line carry Effect -1, the sign of items that
                // are deducted. Value is the instalment and Remainder is 30,000,000 - 2,500,000.
                Assert.Equal(new[] { -1m, 2500000m, 27500000m }, new[] { Value(loan, "Effect"), Value(loan, "Value"), Value(loan, "Remainder") });
                Assert.Equal(-1m, Value(Row(line + b + " And PayItem = 31"), "Effect"));
                // The rounding row is dated at the month after Month, the month the 7,844 left
                // after rounding the net pay is carried to.
                Assert.Equal(7844m, Value(Row("Select * From tblRounding Where FilterId = " + filterId + " And PersonnelId = " + a +
                                              " And Date = '2024-08-22'"), "Value"));
                // The insurance view and the tax view must show the same employee insurance and
                // tax as the summary row.
                Assert.Equal(11977292m, Value(Row("Select * From vw_rptInsurance Where FilterId = " + filterId + " And PersonnelId = " + a), "_Insurance"));
                Assert.Equal(4669031m, Value(Row("Select * From vwEmployeeTaxInfo Where FilterId = " + filterId + " And PersonnelId = " + a), "Tax"));

                // The insurance list as COutput.InsertDSKWOR and InsertIntoDSKKAR select it (T-SQL's
                // datepart and convert included): A's line, and the month's totals.
                string where = " Where FilterId = " + filterId;
                // DSW_MM is T-SQL's datepart on the stored Gregorian date, so the expected month
                // is 7. DSW_MAZ is the other insurable pay: 9,000,000 housing + 12,104,167
                // overtime = 21,104,167.
                DataRow dskwor = Row("Select WorkshopCode DSW_ID,  datepart(month,date) DSW_YY, "
                    + "datepart(month,date) DSW_MM, '1' DSW_LISTNO, InsuranceNumber DSW_ID1, Name DSW_FNAME, LastName DSW_LNAME,"
                    + "FatherName DSW_DNAME, IdentificationNumber DSW_IDNO, IssuePlace DSW_IDPLC, convert(nvarchar,BirthDate) DSW_IDATE, Sex DSW_SEX, "
                    + "Nationality DSW_NAT, Position DSW_OCP, convert(nvarchar,EmploymentDate) DSW_SDATE, convert(nvarchar,cutDate) DSW_EDATE,Work_2 DSW_DD, "
                    + "DailyWage DSW_ROOZ, Continuum DSW_MAH, Raise DSW_MAZ, RaiseWage DSW_MASH, Pay DSW_TOTL,_Insurance DSW_BIME,0 DSW_PRATE "
                    + "From vw_rptInsurance " + where + " And PersonnelId = " + a);
                // DSW_MASH is 150,000,000 + 21,104,167 = 171,104,167. DSW_TOTL is the benefits
                // figure of 178,104,167.
                Assert.Equal(new[] { 7m, 30m, 5000000m, 150000000m, 21104167m, 171104167m, 178104167m, 11977292m },
                    new[] { "DSW_MM", "DSW_DD", "DSW_ROOZ", "DSW_MAH", "DSW_MAZ", "DSW_MASH", "DSW_TOTL", "DSW_BIME" }.Select(c => Value(dskwor, c)));
                // No workshop was set in this test, so both people fall in one group and Row's
                // first row holds the month's totals.
                DataRow dskkar = Row("SELECT  WorkshopCode DSK_ID, Workshop DSK_NAME, "
                    + "WorkshopEmployerName DSK_FARM,WorkshopAddress DSK_ADRS, 1 DSK_KIND, convert(nvarchar,date) DSK_YY,convert(nvarchar,date) DSK_MM, 1 DSK_LISTNO, '' DSK_DISC, "
                    + "COUNT(PersonnelId) DSK_NUM, SUM([WORK_2]) DSK_TDD, SUM(DailyWage) DSK_TROOZ, SUM(Continuum) DSK_TMAH, SUM(Raise) DSK_TMAZ,"
                    + "SUM(RaiseWage) DSK_TMASH, SUM(Pay) DSK_TTOTL, SUM(_Insurance) DSK_TBIME, SUM(CASE WHEN EmployerInsurance IS NULL THEN 0 ELSE EmployerInsurance END) DSK_TKOSO, "
                    + "SUM(CASE WHEN Idle IS NULL THEN 0 ELSE Idle END) DSK_BIC, 0 DSK_RATE, 0 DSK_PREATE,0 DSK_BIMH, '' MON_PYM "
                    + "FROM vw_rptInsurance " + where
                    + " GROUP BY WorkshopCode, Workshop, WorkshopEmployerName, WorkshopAddress, convert(nvarchar,date), convert(nvarchar,date) ");
                // DSK_YY comes back as text from convert(nvarchar,date), so it is parsed with the
                // invariant culture to compare it with Month.
                Assert.Equal(Month, Convert.ToDateTime(dskkar["DSK_YY"], CultureInfo.InvariantCulture));
                // The sums are 30 + 29 = 59 days; 11,977,292 + 6,360,667 = 18,337,959; 34,220,833
                // + 18,173,333 = 52,394,166. DSK_BIC's expected 7,859,125 equals the two
                // unemployment figures added.
                Assert.Equal(new[] { 2m, 59m, 18337959m, 52394166m, 7859125m },
                    new[] { "DSK_NUM", "DSK_TDD", "DSK_TBIME", "DSK_TKOSO", "DSK_BIC" }.Select(c => Value(dskkar, c)));
                // The statement, insurance, setting, times and loan rows it used count one calculation.
                Assert.Equal(1L, Convert.ToInt64(Scalar("dbPersonnel", "Select Calculation From tblPersonnelStatement Where PersonnelId = " + a)));
                // The loan detail used for the instalment counts the calculation too.
                Assert.Equal(1L, Convert.ToInt64(Scalar("dbPersonnel", "Select Calculation From tblPersonnelLoanDetail Where PersonnelId = " + a)));
                // B's times row counts the calculation as well.
                Assert.Equal(1L, Convert.ToInt64(Scalar("dbPersonnel", "Select Calculation From tblPersonnelTimeTable Where PersonnelId = " + b)));

                // answerYes makes the confirmation that Delete shows answer yes.
                using (new MessageBoxes(answerYes: true))
                {
                    // EditId[0] picks the calculation to delete by its FilterId.
                    calculation.EditId[0] = filterId;
                    Assert.True(calculation.Delete());
                }
                // After Delete, every row keyed by this FilterId must be gone, including the title
                // row itself.
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblCalculationSummary Where FilterId = " + filterId)));
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblCalculation Where FilterId = " + filterId)));
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblRounding Where FilterId = " + filterId)));
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblGroupTitle Where Id = " + filterId)));
                // The counters on the rows the calculation used drop back to 0, so those rows are
                // free again.
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPersonnel", "Select Calculation From tblPersonnelStatement Where PersonnelId = " + a)));
                Assert.Equal(0L, Convert.ToInt64(Scalar("dbPersonnel", "Select Calculation From tblPersonnelLoanDetail Where PersonnelId = " + a)));
            }
            finally
            {
                // Restores the saved month even when an Assert fails, so later tests start from
                // the same settings.
                SetMonth(saved);
            }
        }

        [Fact]
        public void WarningListNamesThePeopleWithoutAStatementOrATimesTableSettingAndNothingIsSaved()
        {
            // Three people: one complete, one without a statement and one without a times-table
            // setting. None of them has insurance.
            const string title = "محاسبه آزمون ۹۶۰۰۲";
            // Cleaning happens before the saved month is read, and the numbers differ from the
            // other tests so runs do not touch each other's rows.
            Clean(title, 960021, 960022, 960023);
            DateTime saved = SystemDate();
            SetMonth(Month);
            BaseClient.OpenConnection(Personnel);
            try
            {
                AddPerson(960021, "آزمون۹۶۰۰۲", true, true, false, "1:80000000");
                AddPerson(960022, "آزمون۹۶۰۰۲", false, true, false);
                AddPerson(960023, "آزمون۹۶۰۰۲", true, false, false, "1:80000000");
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            CCalculation calculation = NewCalculation(title, "آزمون۹۶۰۰۲");
            BaseClient.OpenConnection(Pay);
            try
            {
                // Calculation returns false when people lack data. StatementCount is 2 because
                // 960021 and 960023 have statements and 960022 does not.
                Assert.False(calculation.Calculation());
                Assert.Equal(2, calculation.StatementCount);
                // The warnings are expected in number order, each giving the person's number, last
                // name and the warning text.
                List<CCalculation> warnings = calculation.ccWarning.Cast<CCalculation>().ToList();
                Assert.Equal(new[] { "960022:آزمون۹۶۰۰۲:حکم این ماه ثبت نشده است.", "960023:آزمون۹۶۰۰۲:تنظیمات کارکرد این ماه ثبت نشده است." },
                    warnings.Select(w => w.PersonnelNumber + ":" + w.LastName + ":" + w.Warning));
            }
            finally
            {
                // The shared connection is closed before SetMonth, which writes through
                // Database.Execute on its own connection.
                BaseClient.CloseConnection();
                SetMonth(saved);
            }
            // A refused calculation leaves no title row and no summary rows for any of the three
            // people.
            Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblGroupTitle Where Description = '" + title + "'")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblCalculationSummary Where PersonnelId In " + People(960021, 960022, 960023))));
        }

        [Fact]
        public void GroupRaiseDeficitAndGroupNonStatementItemWriteARowForEachFilteredPersonAndAPersonKeepsItsOwn()
        {
            // Both group titles start with this text, so Clean's prefix match removes both on a
            // rerun.
            const string title = "گروه آزمون ۹۶۰۰۳";
            Clean(title, 960031, 960032, 960033);
            string[] ids = new string[3];
            CGroupRaiseDeficit raise = new CGroupRaiseDeficit();
            CGroupNonStatementContinuums items = new CGroupNonStatementContinuums();
            BaseClient.OpenConnection(Personnel);
            try
            {
                // These people need no statement, setting or insurance, because the groups only
                // have to find them through the filter.
                for (int i = 0; i < 3; i++)
                    ids[i] = AddPerson(960031 + i, "آزمون۹۶۰۰۳", false, false, false);
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            // LastName Like آزمون۹۶۰۰۳ And PersonnelNumber <> 960033
            foreach (CGroup group in new CGroup[] { raise, items })
            {
                group.cGroupTitle.Description = title + (group == raise ? " اضافات" : " اقلام");
                group.cGroupTitle.IssueDate = Month;
                // Operator "1" on the first filter joins it to the second. Together they match
                // 960031 and 960032, while 960033 is left for its own line.
                group.cGroupFilter.Add(new CGroupFilter { FieldId = "3", Condition = "7", FilterValue = "آزمون۹۶۰۰۳", Operator = "1" });
                group.cGroupFilter.Add(new CGroupFilter { FieldId = "1", Condition = "2", FilterValue = "960033" });
            }
            raise.cDetail.Add(new CGroupRaiseDeficitDetail { PayItem = "1", PayItemDesc = "حقوق پایه", RunDate = Month, Value = "5000000", Time = "" });
            items.cDetail.Add(new CGroupNonStatementContinuumsDetail { PayItem = "51", PayItemDesc = "حق ایاب و ذهاب", RunDate = Month, SavingValue = "0", PayValue = "3000000" });
            string raiseId, itemsId;
            // Both inserts run inside one MessageBoxes, and after both the collected texts must be
            // empty.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                BaseClient.OpenConnection(Pay);
                try
                {
                    Assert.True(raise.Insert());
                    Assert.True(items.Insert());
                }
                finally
                {
                    BaseClient.CloseConnection();
                }
                Assert.Empty(boxes.Texts);
            }
            // The two groups' Ids are read back by their full descriptions, which include the
            // suffixes added above.
            raiseId = Convert.ToString(Scalar("dbPay", "Select Id From tblGroupTitle Where Description = '" + title + " اضافات'"));
            itemsId = Convert.ToString(Scalar("dbPay", "Select Id From tblGroupTitle Where Description = '" + title + " اقلام'"));
            // Each row becomes colon-joined text. Decimals are formatted with "0", so a stored
            // 5000000.00 compares as "5000000".
            Func<string, List<string>> rows = sql =>
            {
                DataTable table = new DataTable();
                using (SqlConnection con = new SqlConnection(Pay))
                    new SqlDataAdapter(new SqlCommand(sql, con)).Fill(table);
                return table.Rows.Cast<DataRow>().Select(r => string.Join(":", r.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : Convert.ToString(v)))).ToList();
            };
            // One row per filtered person carries the group's item and value, and none is written
            // for the third person.
            Assert.Equal(new[] { ids[0] + ":1:5000000", ids[1] + ":1:5000000" },
                rows("Select PersonnelId, PayItem, Value From tblPersonnelRaiseDeficit Where FilterId = " + raiseId + " Order By PersonnelId"));
            Assert.Equal(new[] { ids[0] + ":51:3000000", ids[1] + ":51:3000000" },
                rows("Select PersonnelId, PayItem, PayValue From tblPersonnelNonStatementContinuums Where FilterId = " + itemsId + " Order By PersonnelId"));

            // An update writes the group's rows again.
            ((CGroupRaiseDeficitDetail)raise.cDetail[0]).Value = "6000000";
            // Update needs the group's Id in EditId[0] to find the rows to rewrite.
            raise.EditId[0] = raiseId;
            BaseClient.OpenConnection(Pay);
            try
            {
                Assert.True(raise.Update());
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            // After the update, both people's rows hold the new value and no extra rows remain.
            Assert.Equal(new[] { ids[0] + ":1:6000000", ids[1] + ":1:6000000" },
                rows("Select PersonnelId, PayItem, Value From tblPersonnelRaiseDeficit Where FilterId = " + raiseId + " Order By PersonnelId"));

            // The third person's own line and item are kept and read back.
            CPersonnelRaiseDeficit own = new CPersonnelRaiseDeficit { PersonnelId = ids[2], RunDate = Month };
            // The third person's own line, outside both groups' filters, is written directly with
            // a negative value, a time and an adjust date.
            own.cRaiseDeficit.Add(new CRaiseDeficit { PayItem = "3", Value = "-1000000", Time = "01:002:30", AdjustDate = new DateTime(2024, 6, 21) });
            CPersonnelNonStatementContinuums ownItems = new CPersonnelNonStatementContinuums { PersonnelId = ids[2], RunDate = Month };
            ownItems.cNonStatementContinuums.Add(new CNonStatementContinuums { PayItem = "62", SavingValue = "10000000", PayValue = "500000", SavingPlus = true });
            BaseClient.OpenConnection(Pay);
            try
            {
                Assert.True(own.Insert());
                Assert.True(ownItems.Insert());
                // Fetch by person and month must return exactly this one line, field for field.
                // Single fails if the line is missing or doubled.
                CRaiseDeficit line = new CRaiseDeficit().Fetch(ids[2], Month).Cast<CRaiseDeficit>().Single();
                Assert.Equal(new object[] { "3", "-1000000", "01:002:30", new DateTime(2024, 6, 21) },
                    new object[] { line.PayItem, line.Value, line.Time, line.AdjustDate });
                CNonStatementContinuums item = new CNonStatementContinuums().Fetch(ids[2], Month).Cast<CNonStatementContinuums>().Single();
                Assert.Equal(new object[] { "62", "10000000", "500000", true }, new object[] { item.PayItem, item.SavingValue, item.PayValue, item.SavingPlus });
                // Fetch by person alone returns this person's single entry with the month as its
                // RunDate.
                Assert.Equal(Month, new CPersonnelRaiseDeficit().Fetch(ids[2]).Cast<CPersonnelRaiseDeficit>().Single().RunDate);
            }
            finally
            {
                BaseClient.CloseConnection();
            }

            // Deleting a group removes the rows it wrote.
            using (new MessageBoxes(answerYes: true))
            {
                // Each group's Delete is given its own Id.
                raise.EditId[0] = raiseId;
                Assert.True(raise.Delete());
                items.EditId[0] = itemsId;
                Assert.True(items.Delete());
            }
            // After both group deletes, only the third person's own rows are left.
            Assert.Equal(new[] { ids[2] }, rows("Select PersonnelId From tblPersonnelRaiseDeficit Where PersonnelId In " + People(960031, 960032, 960033)));
            Assert.Equal(new[] { ids[2] }, rows("Select PersonnelId From tblPersonnelNonStatementContinuums Where PersonnelId In " + People(960031, 960032, 960033)));
            using (new MessageBoxes(answerYes: true))
            {
                // A person's own entry is keyed by person and month, so EditId holds both values.
                own.EditId = new object[] { ids[2], Month };
                Assert.True(own.Delete());
                ownItems.EditId = new object[] { ids[2], Month };
                Assert.True(ownItems.Delete());
            }
            Assert.Empty(rows("Select PersonnelId From tblPersonnelRaiseDeficit Where PersonnelId In " + People(960031, 960032, 960033)));
            Assert.Empty(rows("Select PersonnelId From tblPersonnelNonStatementContinuums Where PersonnelId In " + People(960031, 960032, 960033)));
        }

        /// <summary>
        /// A group line of the month and item of a person's own line is refused as a duplicate: the
        /// person's line stays as it was and nothing of the group is kept.
        /// </summary>
        [Fact]
        public void GroupRaiseDeficitIsRefusedOverAPersonsOwnLineWhichIsKept()
        {
            // A single person whose own line and the group below both use item 1 in Month.
            const string title = "گروه آزمون ۹۶۰۰۴";
            Clean(title, 960041);
            string id;
            BaseClient.OpenConnection(Personnel);
            try
            {
                id = AddPerson(960041, "آزمون۹۶۰۰۴", false, false, false);
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            CPersonnelRaiseDeficit own = new CPersonnelRaiseDeficit { PersonnelId = id, RunDate = Month };
            own.cRaiseDeficit.Add(new CRaiseDeficit { PayItem = "1", Value = "5000000", Time = "" });
            CGroupRaiseDeficit group = new CGroupRaiseDeficit();
            group.cGroupTitle.Description = title;
            group.cGroupTitle.IssueDate = Month;
            // The filter names this one person's number, so the group's only row would clash with
            // the person's own line.
            group.cGroupFilter.Add(new CGroupFilter { FieldId = "1", Condition = "1", FilterValue = "960041" });
            group.cDetail.Add(new CGroupRaiseDeficitDetail { PayItem = "1", PayItemDesc = "حقوق پایه", RunDate = Month, Value = "-2000000", Time = "" });
            BaseClient.OpenConnection(Pay);
            try
            {
                // The person's own line is inserted first, so the group insert that follows meets
                // the duplicate.
                Assert.True(own.Insert());
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.False(group.Insert());
                    // The refusal must show the library's "msgDoplicate" resource text.
                    Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgDoplicate")));
                }
            }
            finally
            {
                BaseClient.CloseConnection();
            }
            // FilterId 0 on the person's own line and the unchanged 5,000,000 show the group
            // neither replaced it nor added a row.
            Assert.Equal("1:5000000:0", Convert.ToString(Scalar("dbPay",
                "Select Concat(PayItem, ':', Value, ':', FilterId) From tblPersonnelRaiseDeficit Where PersonnelId = " + id)));
            Assert.Equal(0L, Convert.ToInt64(Scalar("dbPay", "Select Count(*) From tblGroupTitle Where Description = '" + title + "'")));
            // Cleaning again at the end removes the person's own line, which would otherwise stay
            // in tblPersonnelRaiseDeficit.
            Clean(title, 960041);
        }

        /// <summary>
        /// The pay month 1399/06/01 moves to 1399/07/01 and back (a settings row of the tests from
        /// 1399/01/01 on); the row's settings change and move the pay month to its start, and it
        /// does not move back before the first settings row (status 2).
        /// </summary>
        [Fact]
        public void SystemDateMovesToTheNextMonthAndBack()
        {
            DateTime saved = SystemDate();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The row is deleted before the insert so a rerun starts from the same single row. Its
            // SystemRunDate sorts before the seeded row.
            Database.Execute("dbPay", "Delete From tblSystemSetting Where SystemRunDate = '2020-03-20'");
            Database.Execute("dbPay", "Insert Into tblSystemSetting (SystemRunDate, SystemDate) Values ('2020-03-20', '2020-08-22')");
            try
            {
                // SetMonth moves every row, the seeded one included, to a month under this row's
                // settings.
                SetMonth(new DateTime(2020, 8, 22));
                // NextMonth and PreviousMonth run under this culture. The old culture is kept and
                // restored in finally so later tests are not affected.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fa-IR");
                CSystemSetting setting = new CSystemSetting();
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Assert.True(setting.NextMonth());
                    Assert.Empty(setting.ccWarning);
                    Assert.Empty(boxes.Texts);
                }
                // Both the static copy and the table must show the next month.
                Assert.Equal(new DateTime(2020, 9, 22), CSystemSetting.SystemDate);
                Assert.Equal(new DateTime(2020, 9, 22), SystemDate());
                // The static copy is cleared, so systemDate() must reload the moved month from the
                // table.
                CSystemSetting.SystemDate = DateTime.MinValue;
                BaseClient.OpenConnection(Pay);
                try
                {
                    CSystemSetting.systemDate();
                    Assert.Equal(new DateTime(2020, 9, 22), CSystemSetting.SystemDate);
                    // PreviousMonth returns 0 when it moves back, and both copies return to the
                    // earlier month.
                    Assert.Equal(0, setting.PreviousMonth());
                    Assert.Equal(new DateTime(2020, 8, 22), CSystemSetting.SystemDate);
                    Assert.Equal(new DateTime(2020, 8, 22), SystemDate());

                    // The tests' row takes the yearly tax method; the pay month goes to its start.
                    setting.EditId[0] = new DateTime(2020, 3, 20);
                    // EditId[0] picks the row to update, and SysRunDate is written back unchanged.
                    setting.SysRunDate = new DateTime(2020, 3, 20);
                    setting.TaxCalculation = 1;
                    Assert.True(setting.Update());
                    // The update itself does not move the static copy, so the test sets it to the
                    // row's start here.
                    CSystemSetting.SystemDate = setting.SysRunDate; // as frmSystemSetting does after the update
                    CSystemSetting row = setting.Fetch().Cast<CSystemSetting>().Single(r => r.SysRunDate == new DateTime(2020, 3, 20));
                    // The update moved this row's pay month to its start, and Calculation "0"
                    // shows no calculation is counted on it.
                    Assert.Equal(new object[] { (short)1, new DateTime(2020, 3, 20), "0" }, new object[] { row.TaxCalculation, row.SysDate, row.Calculation });
                    // taxCalculationType() reloads the static tax method, which must now be the
                    // updated 1.
                    CSystemSetting.taxCalculationType();
                    Assert.Equal((short)1, CSystemSetting.TaxCalculationType);
                    // At the first settings row's start, PreviousMonth returns 2 and the stored
                    // month stays where it was.
                    Assert.Equal(2, setting.PreviousMonth());
                    Assert.Equal(new DateTime(2020, 3, 20), SystemDate());
                }
                finally
                {
                    BaseClient.CloseConnection();
                }
            }
            finally
            {
                // The culture is restored first, then the tests' row is removed before SetMonth
                // resets the pay month and the seeded figures.
                Thread.CurrentThread.CurrentCulture = culture;
                Database.Execute("dbPay", "Delete From tblSystemSetting Where SystemRunDate = '2020-03-20'");
                SetMonth(saved);
            }
        }
    }
}
