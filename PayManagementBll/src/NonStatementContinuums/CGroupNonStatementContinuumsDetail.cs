/*
 * Maps rows of tblGroupNonStatementContinuumsDetail to objects and prepares stored-procedure
 * commands that write or delete them. Fetch builds one object per matching row, filling the run
 * date declared here and the pay item, saving value, pay value and saving flag inherited from
 * CNonStatementContinuums. Insert, Delete and GroupInsert only fill the command passed in through
 * SqlClient.MakeProcedure and hand it back; nothing here executes it, so the caller runs it and
 * supplies any transaction.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;



namespace PayManagementBll.NonStatementContinuums
{
    public class CGroupNonStatementContinuumsDetail:CNonStatementContinuums
    {
        #region تعاریف
        private DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }
        #endregion
        #region متدها
        /// <summary>
        /// Collects every row with the given Id into a collection, which is empty when no row
        /// matches; the reader is closed before returning so the shared connection is free for the
        /// next command.
        /// </summary>
        public CCollection Fetch(long Id)
        {
            SqlCommand Com = new SqlCommand("Select * From tblGroupNonStatementContinuumsDetail where Id=" + Id, SqlClient.sqlCon);
            SqlDataReader reader = Com.ExecuteReader();
            CCollection Coll = new CCollection();
            while (reader.Read())
            {
                CGroupNonStatementContinuumsDetail Obj = new CGroupNonStatementContinuumsDetail();
                Obj._RunDate = Convert.ToDateTime(reader["RunDate"]);
                Obj.PayItem = reader["PayItem"].ToString();
                Obj.SavingValue=reader["SavingValue"].ToString();
                Obj.PayValue = reader["PayValue"].ToString();
                Obj.SavingPlus = Convert.ToBoolean(reader["SavingPlus"]);
                Coll.Add(Obj);
            }
            reader.Close();
            return Coll;
        }
        public SqlCommand Insert(SqlCommand sqlCom, long Id)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupNonStatementContinuumsDetailInsert", new string[] { "@Id","@RunDate","@PayItem", "@SavingValue", "@PayValue", "@SavingPlus" }
                                                        , new object[] { Id, _RunDate, PayItem,Methods.setValue(SavingValue,0), Methods.setValue(PayValue,0), SavingPlus });
        }
        public SqlCommand Delete(SqlCommand sqlCom, string Id)
        {
            return SqlClient.MakeProcedure(sqlCom, "spDelete", new string[] { "@tableName", "@Criteria" },
                                                  new object[] { "tblGroupNonStatementContinuumsDetail", Id });
        }
        /// <summary>
        /// Uses the group-level procedure spGroupNonStatementContinuumsInsert instead of the detail
        /// one, sending the same values as Insert plus the filter group.
        /// </summary>
        public SqlCommand GroupInsert(SqlCommand sqlCom, long Id,short FilterGroup)
        {
            // The @FilterGroup parameter is sent from the FilterGroup argument.
            return SqlClient.MakeProcedure(sqlCom, "spGroupNonStatementContinuumsInsert", new string[] { "@Id", "@RunDate", "@PayITem", "@SavingValue", "@PayValue", "@SavingPlus", "@FilterGroup" }
                                                         , new object[] { Id,_RunDate, PayItem,Methods.setValue(SavingValue,0), Methods.setValue(PayValue,0), SavingPlus,FilterGroup });
        }

        #endregion
    }
}
