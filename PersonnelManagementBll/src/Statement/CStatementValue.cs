/*
 * Represents one pay-item value row of a statement and builds the stored-procedure commands that
 * write it; CStatement runs those commands inside its own transaction. Fetch reads the rows stored
 * under a statement Id, and the Insert, Update and Delete methods only fill and return the command
 * they are given.
 */
using BaseTools;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;


namespace PersonnelManagementBll.Statement
{
    public class CStatementValue
    {
        private string _Id;
        private string _PayItem;
        private string _PayItemDesc;
        private string _Value;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string PayItem
        {
            get { return _PayItem; }
            set { _PayItem = value; }
        }
        public string PayItemDesc
        {
            get { return _PayItemDesc; }
            set { _PayItemDesc = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        /// <summary>
        /// Reads tblPersonnelStatementValues rows whose Id equals the statement Id and fills only
        /// PayItem and Value, so Id and PayItemDesc stay null on fetched rows; no rows give an
        /// empty collection.
        /// </summary>
        public BaseInformationManagementBll.CCollection Fetch(long Id)
        {
            string sqlCommand = " Select *  From   tblPersonnelStatementValues " +
                                " Where  Id=@Id";
            SqlCommand sqlCom = new SqlCommand(sqlCommand,SqlClient.sqlCon);
            sqlCom.Parameters.AddWithValue("@Id", Id);
            SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
            BaseInformationManagementBll.CCollection objStatement = new BaseInformationManagementBll.CCollection();
            while (sqlDataReader.Read())
            {
                CStatementValue model = new CStatementValue();
                model._PayItem = sqlDataReader["PayItem"].ToString();
                model._Value = sqlDataReader["Value"].ToString();
                objStatement.Add(model);
            }
            sqlDataReader.Close();
            return objStatement;
        }
        /// <summary>
        /// Stores this row under the statement key passed in, not under _Id.
        /// </summary>
        public SqlCommand Insert(SqlCommand sqlCom, long Id)
        {
            return SqlClient.MakeProcedure(sqlCom, "spPersonnelStatementValuesInsert", new string[] {"@Id","@PayItem","Value"},
                    new object[] {Id, _PayItem, _Value});
        }
        /// <summary>
        /// Keys the row by its own _Id, unlike Insert.
        /// </summary>
        public SqlCommand Update(SqlCommand sqlCom)
        {
            return SqlClient.MakeProcedure(sqlCom, "spPersonnelStatementValuesUpdate", new string[] { "@Id", "@PayItem", "Value" },
                    new object[] { _Id, _PayItem, _Value });
        }
        /// <summary>
        /// Uses the shared spDelete procedure to remove the value rows matched by EditId from
        /// tblPersonnelStatementValues; it reads no field of this object, so any instance can build
        /// it.
        /// </summary>
        public SqlCommand Delete(SqlCommand sqlCom, string EditId)
        {
            return SqlClient.MakeProcedure(sqlCom, "spDelete", new string[]{"@tableName","Criteria"}, 
                    new object[]{"tblPersonnelStatementValues",EditId});
        }
    }
}
