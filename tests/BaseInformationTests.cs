/*
 * Checks CGeneral.GetAccessLevelIdentity against a rights table built in memory, then runs
 * CCompanyCategory and COrganizationsJobs against the dbGeneralData database. Each database test
 * first deletes the rows for its fixed ids, so rows from an earlier run cannot collide with its
 * inserts. It opens BaseClient's shared connection before using the classes and closes it in
 * finally, so a failing assertion does not leave the connection open.
 */
using System.Data;
using System.Linq;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Organization;
using General;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>BaseInformationManagementBll's classes against dbGeneralData, and the access-level rule.</summary>
    public class BaseInformationTests
    {
        [Fact]
        public void AccessLevelGrantsWithoutRightsAndReadsTheScreensRow()
        {
            // With CAccessLevel.dsAccessLevel as it stands, even Delete on frmPersonnel is
            // expected to be granted.
            Assert.True(CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "frmPersonnel", CGeneral.IdentityItem.Delete));

            DataSet rights = new DataSet();
            DataTable table = rights.Tables.Add();
            foreach (string column in new[] { "ObjectName", "Insert", "Update", "Delete", "Print", "View" })
                table.Columns.Add(column, column == "ObjectName" ? typeof(string) : typeof(bool));
            table.Rows.Add("frmPersonnel", true, true, false, true, true);
            // The row allows every right except Delete; the upper-case name must still find it,
            // and New and Modify are expected to pass while Remove fails.
            Assert.True(CGeneral.GetAccessLevelIdentity(rights, "FRMPERSONNEL", CGeneral.IdentityItem.New));
            Assert.True(CGeneral.GetAccessLevelIdentity(rights, "frmPersonnel", CGeneral.IdentityItem.Modify));
            Assert.False(CGeneral.GetAccessLevelIdentity(rights, "frmPersonnel", CGeneral.IdentityItem.Remove));
            // A form with no row in the table is refused, even for VIEW.
            Assert.False(CGeneral.GetAccessLevelIdentity(rights, "frmTraining", CGeneral.IdentityItem.VIEW));
        }

        [Fact]
        public void CompanyCategoryIsInsertedFetchedAndUpdated()
        {
            Database.Execute("dbGeneralData", "Delete From tblCompanyCategory Where Id In (9101, 9102)");
            BaseClient.OpenConnection(Database.ConnectionString("dbGeneralData"));
            try
            {
                Assert.True(new CCompanyCategory { Id = 9101, Description = "خصوصی", CompanyType = "2" }.Insert());
                CCompanyCategory category = new CCompanyCategory { Id = 9102, Description = "خصوصی سهامی", CompanyType = "2" };
                // EditId[0] names the row to change, so Update moves the category from Id 9101 to
                // 9102; afterwards EditId[0] is expected to be the empty string.
                category.EditId[0] = 9101;
                Assert.True(category.Update());
                Assert.Equal("", category.EditId[0]);
                Assert.Contains(category.Fetch().Cast<CCompanyCategory>(), c => c.Id == 9102 && c.Description == "خصوصی سهامی");
            }
            finally
            {
                BaseClient.CloseConnection();
            }
        }

        [Fact]
        public void OrganizationsJobCodesAreReplacedAndReadBack()
        {
            Database.Execute("dbGeneralData", "Delete From tblOrganizationsJobs Where Organization = 91");
            // Insert Ignore keeps job rows left by an earlier run and adds any that are missing,
            // without a duplicate-key error.
            Database.Execute("dbGeneralData", "Insert Ignore Into tblJob (Id, Description) Values (9101, 'حسابدار'), (9102, 'راننده')");
            CCollection codes = new CCollection();
            codes.Add(new CJobsCode { JobId = "9101", JobCode = "2411" });
            codes.Add(new CJobsCode { JobId = "9102", JobCode = "" });
            BaseClient.OpenConnection(Database.ConnectionString("dbGeneralData"));
            try
            {
                COrganizationsJobs jobs = new COrganizationsJobs { Organization = "91", cJobsCode = codes };
                Assert.True(jobs.Insert());
                ((CJobsCode)codes[0]).JobCode = "2412";
                // Update for organization 91 should store the changed code 2412 for job 9101, and
                // the empty code for 9102 should read back as empty.
                jobs.EditId[0] = 91;
                Assert.True(jobs.Update());
                CCollection read = new CJobsCode().Fetch("91");
                Assert.Contains(read.Cast<CJobsCode>(), c => c.JobId == "9101" && c.JobCode == "2412");
                Assert.Contains(read.Cast<CJobsCode>(), c => c.JobId == "9102" && c.JobCode == "");
            }
            finally
            {
                BaseClient.CloseConnection();
            }
        }
    }
}
