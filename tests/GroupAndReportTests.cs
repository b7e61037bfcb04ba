/*
 * Writes group and report definitions to dbPersonnel through the business classes, reads them
 * back, and runs the SQL they produce against a scratch personnel table. Prepare first removes the
 * filter group's earlier title and filter rows. It then makes sure three jobs exist and describes
 * three filterable fields. Last, it opens BaseClient's shared connection and creates the temporary
 * table on it. That table exists only in that session, so Select runs its query on
 * BaseClient.sqlCon, and each test closes the connection in its finally block. MessageBoxes closes
 * any box the code under test shows, so no test waits on one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Reports;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>
    /// Groups and report definitions against dbPersonnel: the title and filter rows written and read
    /// back, the filter's WHERE clause selecting from a scratch personnel table (a temporary table
    /// of the test's session), and the report control's query. Filter groups 250 and 251 are the
    /// tests' own.
    /// </summary>
    public class GroupAndReportTests
    {
        /// <summary>
        /// Person 1 has job 9201 and was born in 1980, person 2 has job 9202 and was born in 1960,
        /// and person 3 has job 9203 and was born in 1990. The last name of person 2 contains an
        /// apostrophe, which is doubled inside the SQL literal.
        /// </summary>
        private const string Personnel =
            "Create Temporary Table tmpTestPersonnel (Id Int, LastName NVarChar(50), Job Int, BirthDate DateTime); " +
            "Insert Into tmpTestPersonnel Values (1, 'احمدی', 9201, '1980-05-01'), (2, 'O''Neil', 9202, '1960-01-01'), " +
            "(3, 'رضایی', 9203, '1990-02-02')";

        private static void Prepare(int filterGroup)
        {
            // Rows left by an earlier run are removed, so the fetches below find only this run's
            // title (Single) and rows.
            Database.Execute("dbPersonnel", "Delete From tblGroupTitle Where GroupType = " + filterGroup);
            Database.Execute("dbPersonnel", "Delete From tblFilterFields Where FilterGroup = " + filterGroup);
            // Insert Ignore lets a rerun pass when the jobs already exist. The fetch later gives
            // these descriptions as the filter value's text, for example حسابدار for 9201.
            Database.Execute("dbGeneralData", "Insert Ignore Into tblJob (Id, Description) Values (9201, 'حسابدار'), (9202, 'راننده'), (9203, 'نگهبان')");
            // The filter rows' FieldId values 1, 2 and 3 refer to these Ids: Job with lookup table
            // dbGeneralData.tblJob and FieldType 2, LastName with FieldType 1, and BirthDate with
            // FieldType 3.
            Database.Execute("dbPersonnel", "Insert Into tblFilterFields (FilterGroup, Id, Field, Description, FarsiDescription, FieldType, TableName) Values " +
                "(" + filterGroup + ", 1, 'Job', 'Job', 'شغل', 2, 'dbGeneralData.tblJob'), (" + filterGroup + ", 2, 'LastName', 'Last Name', 'نام خانوادگی', 1, Null), " +
                "(" + filterGroup + ", 3, 'BirthDate', 'Birth Date', 'تاریخ تولد', 3, Null)");
            BaseClient.OpenConnection(Database.ConnectionString("dbPersonnel"));
            new SqlCommand(Personnel, BaseClient.sqlCon).ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the Id column sorted in ascending order, so the assertions do not depend on the
        /// order in which the rows come back.
        /// </summary>
        private static List<int> Select(string query)
        {
            DataTable table = new DataTable();
            new SqlDataAdapter(new SqlCommand(query, BaseClient.sqlCon)).Fill(table);
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Id"])).OrderBy(i => i).ToList();
        }

        /// <summary>
        /// Start and end hold the parentheses, and andOr is the operator id that joins this row to
        /// the next one. The last row passes an empty string.
        /// </summary>
        private static CGroupFilter Row(string start, string field, string condition, object value, string end, string andOr)
        {
            // As the group screens copy a row of BaseTools.Filter: ids, and the value as text.
            return new CGroupFilter { Start = start, FieldId = field, Condition = condition, FilterValue = Convert.ToString(value), End = end, Operator = andOr };
        }

        [Fact]
        public void GroupFilterIsSavedReadBackAndSelectsTwoOfThreePersonnel()
        {
            Prepare(250);
            using (new MessageBoxes())
            try
            {
                // (Job = حسابدار Or Job = راننده Or LastName Like رضا) And BirthDate >= 1970/01/01
                CGroup group = new CGroup();
                group.cGroupTitle.Description = "گروه آزمایشی";
                group.cGroupTitle.Number = "12";
                group.cGroupTitle.IssueDate = new DateTime(2024, 3, 1);
                // Operator id 2 reads back as Or and id 1 as And. Condition 1 is =, condition 7 is
                // Like, and condition 5 is the >= on BirthDate.
                group.cGroupFilter.Add(Row("(", "1", "1", 9201, "", "2"));
                group.cGroupFilter.Add(Row("", "1", "1", 9202, "", "2"));
                group.cGroupFilter.Add(Row("", "2", "7", "رضا", ")", "1"));
                group.cGroupFilter.Add(Row("", "3", "5", "1970/01/01", "", ""));

                // The title insert and the four row inserts share one stored-procedure command and
                // one transaction, so they are committed together.
                SqlCommand sqlCom = new SqlCommand("", BaseClient.sqlCon) { CommandType = CommandType.StoredProcedure };
                sqlCom.Transaction = BaseClient.sqlCon.BeginTransaction();
                group.cGroupTitle.Insert(sqlCom, 0, 250).ExecuteNonQuery();
                // The new title's Id is read from the @Id parameter after the insert runs, and
                // each filter row is written under it.
                long id = Convert.ToInt64(sqlCom.Parameters["@Id"].Value);
                // Rows are numbered from 1 in their list order.
                for (int i = 0; i < group.cGroupFilter.Count; i++)
                    ((CGroupFilter)group.cGroupFilter[i]).Insert(sqlCom, i + 1, id, 250).ExecuteNonQuery();
                sqlCom.Transaction.Commit();

                CGroupTitle title = new CGroupTitle().Fetch(250).Cast<CGroupTitle>().Single();
                // Calculation was never set, and it reads back as a short 0.
                Assert.Equal(new object[] { id, "گروه آزمایشی", "12", new DateTime(2024, 3, 1), (short)0 },
                    new object[] { title.Id, title.Description, title.Number, title.IssueDate, title.Calculation });

                List<CGroupFilter> rows = new CGroupFilter().Fetch(id, 250).Cast<CGroupFilter>().ToList();
                Assert.Equal(4, rows.Count);
                // The fetch resolves ids to text: field 1 becomes Job, condition 1 becomes =,
                // value 9201 becomes its job description, and operator 2 becomes Or. FieldType,
                // the lookup table and HasFarsiField come back as strings.
                Assert.Equal(new object[] { "(", "1", "Job", "Job", "1", "=", "9201", "حسابدار", "2", "Or", "2", "dbGeneralData.tblJob", "False" },
                    new object[] { rows[0].Start, rows[0].FieldId, rows[0].Field, rows[0].MainField, rows[0].ConditionId, rows[0].Condition,
                                   rows[0].FilterValueId, rows[0].FilterValue, rows[0].OperatorId, rows[0].Operator, rows[0].FieldType,
                                   rows[0].Select, rows[0].HasFarsiField });
                Assert.Equal(new[] { "Like", ")", "And" }, new[] { rows[2].Condition, rows[2].End, rows[2].Operator });

                // The screens put the fetched rows into the filter control and read them back by key.
                BaseTools.Filter filter = new BaseTools.Filter();
                foreach (CGroupFilter f in rows)
                    filter.grdFilter.AddItem(f.Start, f.FieldId, f.Field, f.ConditionId, f.Condition, f.FilterValueId, f.FilterValue,
                                             f.End, f.OperatorId, f.Operator, f.FieldType, f.Select, f.HasFarsiField);
                // GetRow(2) is the third row, LastName Like رضا. Its cells, read back by key as
                // text, still hold the saved ids.
                Assert.Equal(new object[] { "2", "7", "رضا", ")", "1" }, new[] { "FieldId", "ConditionId", "FilterValueId", "End", "OperatorId" }
                    .Select(key => (object)Convert.ToString(filter.grdFilter.GetRow(2).Cells[key].Value)));

                string where = CGroupFilter.CreateWhere(new CGroupFilter().Fetch(id, 250));
                // Person 1 passes, with job 9201 and a 1980 birth date. Person 2 passes the Or
                // group but fails BirthDate >= 1970/01/01 with 1960. Person 3 matches Like رضا and
                // was born in 1990. The WHERE text is appended straight after the table name.
                Assert.Equal(new List<int> { 1, 3 }, Select("Select Id From tmpTestPersonnel" + where));

                // An update rewrites the title and removes the rows before writing them again.
                group.cGroupTitle.Description = "گروه ویرایش شده";
                // A MinValue issue date is saved and comes back as MinValue.
                group.cGroupTitle.IssueDate = DateTime.MinValue;
                sqlCom.Transaction = BaseClient.sqlCon.BeginTransaction();
                group.cGroupTitle.Update(sqlCom, id.ToString()).ExecuteNonQuery();
                // Delete removes the rows by title id. Nothing is inserted again, so the fetch
                // below is empty.
                new CGroupFilter().Delete(sqlCom, id.ToString()).ExecuteNonQuery();
                sqlCom.Transaction.Commit();
                title = new CGroupTitle().Fetch(250).Cast<CGroupTitle>().Single();
                Assert.Equal(new object[] { "گروه ویرایش شده", DateTime.MinValue }, new object[] { title.Description, title.IssueDate });
                Assert.Empty(new CGroupFilter().Fetch(id, 250));
                // With no rows the WHERE text is empty, and the appended query would keep every
                // row.
                Assert.Equal("", CGroupFilter.CreateWhere(new CCollection()));
            }
            finally
            {
                // Closes the connection opened in Prepare, even when an assertion fails.
                BaseClient.CloseConnection();
            }
        }

        [Fact]
        public void ReportDefinitionIsSavedReadBackUpdatedAndQueried()
        {
            // This test uses group 251, so its rows never clash with those of group 250.
            Prepare(251);
            using (new MessageBoxes())
            try
            {
                CReport report = new CReport();
                report.cGroupTitle.Description = "گزارش پرسنل";
                report.cGroupTitle.Number = "7";
                report.cGroupTitle.IssueDate = DateTime.MinValue;
                report.cReportTitle.ReportTitle = "فهرست کارکنان";
                report.cReportTitle.Orientation = "2";
                // LastName Like ی is shown as column 2, with sort id 2, which reads back as Desc.
                report.cReportFilter.Add(new CReportFilter { FieldId = "2", Condition = "7", FilterValue = "ی", Operator = "", Column = 2, Show = true, Sort = "2", Size = "30", Font = "9" });
                // Job has no condition, so it adds a column and an Order By entry but no WHERE
                // term.
                report.cReportFilter.Add(new CReportFilter { FieldId = "1", Condition = "", FilterValue = "", Column = 1, Show = true, Group = true });
                // Condition 4 on a date becomes < '1985-01-01'. This row is not shown, so it
                // filters without adding a column.
                report.cReportFilter.Add(new CReportFilter { FieldId = "3", Condition = "4", FilterValue = new DateTime(1985, 1, 1), Show = false });
                // Insert writes the title, the report settings and the rows by itself, with no
                // command passed in.
                Assert.True(report.Insert(251));

                CGroupTitle title = new CGroupTitle().Fetch(251).Cast<CGroupTitle>().Single();
                Assert.Equal(new object[] { "گزارش پرسنل", "7", DateTime.MinValue }, new object[] { title.Description, title.Number, title.IssueDate });
                CReportTitle settings = new CReportTitle().Fetch(title.Id);
                Assert.Equal(new[] { "فهرست کارکنان", "2" }, new[] { settings.ReportTitle, settings.Orientation });
                List<CReportFilter> rows = new CReportFilter().Fetch(title.Id, 251).Cast<CReportFilter>().ToList();
                Assert.Equal(3, rows.Count);
                // Each row's Id carries the title id as text, and the empty operator reads back as
                // an empty MainOperator.
                Assert.Equal(new object[] { title.Id.ToString(), "LastName", "Like", "ی", (short)2, true, false, "2", "Desc", false, "30", "9", "" },
                    new object[] { rows[0].Id, rows[0].MainField, rows[0].Condition, rows[0].FilterValue, rows[0].Column, rows[0].Show, rows[0].Group,
                                   rows[0].SortId, rows[0].Sort, rows[0].Sum, rows[0].Size, rows[0].Font, rows[0].MainOperator });
                Assert.Equal(new object[] { "Job", true, "", "" }, new object[] { rows[1].MainField, rows[1].Group, rows[1].ConditionId, rows[1].Condition });

                // frmReports puts the rows into the report control, which builds the report's query.
                Form form = new Form();
                BaseTools.Report control = new BaseTools.Report();
                form.Controls.Add(control);
                foreach (CReportFilter f in rows)
                    control.grdFilter.AddItem(f.Start, f.FieldId, f.Field, f.ConditionId, f.Condition, f.FilterValueId, f.FilterValue,
                                              f.OperatorId, f.Operator, f.End, f.Column, f.Show, f.Group, f.SortId, f.Sort, f.FieldType,
                                              f.MainField, f.Select, f.MainOperator, f.Sum, f.Size, f.Font, f.HasFarsiField);
                object[] select = control.CreateSelect(Database.ConnectionString("dbPersonnel"), "tmpTestPersonnel", "Id");
                // Job comes first as a subquery on its lookup table, then LastName, while
                // BirthDate appears only in the WHERE clause. Job, the grouped field, is ordered
                // before LastName DESC.
                Assert.Equal(" Select Id, (Select Description From dbGeneralData.tblJob Where Id=Job) as Job, LastName From tmpTestPersonnel" +
                             " Where LastName Like N'%ی%' And BirthDate < '1985-01-01' Order By Job, LastName DESC", select[0]);
                // Only person 1 matches: احمدی contains ی and was born in 1980. رضایی was born in
                // 1990, and the apostrophe name has no ی. The query in element 2 selects the same
                // Id.
                Assert.Equal(new List<int> { 1 }, Select(Convert.ToString(select[0])));
                Assert.Equal(new List<int> { 1 }, Select(Convert.ToString(select[2])));
                form.Dispose();

                // An update rewrites the settings and replaces the rows.
                report.EditId[0] = title.Id;
                report.cReportTitle.Orientation = "1";
                // Removing the BirthDate row leaves LastName and Job, in that order.
                report.cReportFilter.RemoveAt(2);
                Assert.True(report.Update(251));
                Assert.Equal("1", new CReportTitle().Fetch(title.Id).Orientation);
                Assert.Equal(new[] { "LastName", "Job" }, new CReportFilter().Fetch(title.Id, 251).Cast<CReportFilter>().Select(f => f.MainField));
            }
            finally
            {
                BaseClient.CloseConnection();
            }
        }
    }
}
