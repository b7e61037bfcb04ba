/*
 * Tests the static BaseTools.SqlClient wrapper against dbGeneralData through the
 * spCompanyCategoryInsert procedure and the vwCompanyCategory view. One test inserts a row, reads
 * it back and expects a repeated Id to fail with the duplicate message. The other inserts inside a
 * transaction on the wrapper's shared sqlCon, rolls it back and finds no row.
 */
using System.Data;
using System.Data.SqlClient;
using Xunit;
using BaseClient = BaseTools.SqlClient;

namespace Payroll.Tests
{
    /// <summary>BaseTools.SqlClient, the project's own wrapper, against MariaDB.</summary>
    public class SqlClientTests
    {
        private static readonly string GeneralData = Database.ConnectionString("dbGeneralData");
        /// <summary>
        /// Matched by position with each values array: Id, Description, CompanyType.
        /// </summary>
        private static readonly string[] Names = { "@Id", "@Description", "@CompanyType" };

        private static int CountRows(int id)
        {
            DataSet ds = BaseClient.setData(GeneralData, new[] { "Select Id, Description From vwCompanyCategory Where Id = " + id });
            return ds.Tables[0].Rows.Count;
        }

        [Fact]
        public void ProcedureWithParametersInsertsAndDuplicateKeyShowsItsMessage()
        {
            // Clearing Id 9001 first lets the insert succeed again after an earlier run left the
            // row behind.
            Database.Execute("dbGeneralData", "Delete From tblCompanyCategory Where Id = 9001");
            Assert.True(BaseClient.ExecuteProcedure(GeneralData, "spCompanyCategoryInsert", Names, new object[] { 9001, "دولتی", "1" }));
            DataSet ds = BaseClient.setData(GeneralData, new[] { "Select Description, CompanyType From vwCompanyCategory Where Id = 9001" });
            // The test expects the first query's result table to be named Table0.
            Assert.Equal("دولتی", ds.Tables["Table0"].Rows[0]["Description"]);

            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The same Id again makes ExecuteProcedure return false, and the box it shows is
                // captured by boxes instead of blocking the test.
                Assert.False(BaseClient.ExecuteProcedure(GeneralData, "spCompanyCategoryInsert", Names, new object[] { 9001, "خصوصی", "2" }));
                Assert.Contains(boxes.Texts, t => t.Contains(BaseClient.rm.GetString("msgDoplicate")));
            }
            // Even after the failed call, the wrapper must have closed its shared connection.
            Assert.Equal(ConnectionState.Closed, BaseClient.sqlCon.State);
        }

        [Fact]
        public void TransactionRollsBack()
        {
            BaseClient.OpenConnection(GeneralData);
            try
            {
                // The transaction is begun on the wrapper's own connection, opened above, so
                // MakeProcedure's command runs inside it.
                SqlTransaction trans = BaseClient.sqlCon.BeginTransaction();
                SqlCommand cmd = new SqlCommand { Connection = BaseClient.sqlCon, Transaction = trans, CommandType = CommandType.StoredProcedure };
                BaseClient.MakeProcedure(cmd, "spCompanyCategoryInsert", Names, new object[] { 9002, "تعاونی", "3" }).ExecuteNonQuery();
                trans.Rollback();
            }
            finally
            {
                // Closing in finally keeps sqlCon from staying open for other tests if the insert
                // throws.
                BaseClient.CloseConnection();
            }
            // The count runs after the connection is closed, so zero rows means the rollback
            // discarded the insert.
            Assert.Equal(0, CountRows(9002));
        }
    }
}
