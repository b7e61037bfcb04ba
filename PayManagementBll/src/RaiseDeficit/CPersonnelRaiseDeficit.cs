/*
 * Keeps a person's raise-deficit entries for one run date and writes them to
 * tblPersonnelRaiseDeficit through stored procedures on the shared SqlClient connection. Fetch
 * lists the distinct person, run date and calculation groups for one person, newest first. Insert
 * and Update walk cRaiseDeficit inside one transaction, checking each item's pay item against
 * dbGeneralData.dbo.tblPayItems and inserting only those found; Update first deletes the rows
 * selected by EditId. Delete hands EditId to SqlClient.DeleteMethod with
 * PayManagementDatabase.ConnectionString instead of the shared connection. PersonnelId, RunDate
 * and cRaiseDeficit must be set before Insert or Update.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;


namespace PayManagementBll.RaiseDeficit
{
    public class CPersonnelRaiseDeficit
    {
        #region تعاریف
        private string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }

        private DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }

        private CCollection _cRaiseDeficit;
        public CCollection cRaiseDeficit
        {
            get { return _cRaiseDeficit; }
            set { _cRaiseDeficit = value; }
        }

        private string _Calculation;
        public string Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }
        /// <summary>
        /// Supplies the localized text that is appended to a pay item's description when that pay
        /// item is not found.
        /// </summary>
        private System.Resources.ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());
        public object[] EditId = new object[] { "" , ""};

        
        /// <summary>
        /// Starts with an empty collection so Insert and Update can loop over it even when no items
        /// were added; with zero items they commit an empty transaction and return false.
        /// </summary>
        public CPersonnelRaiseDeficit()
        {
            _cRaiseDeficit = new CCollection();
            
      
        }

        #endregion
        #region متدها
        /// <summary>
        /// Groups the rows so each run date and calculation pair appears once per person, ordered
        /// newest run date first. A null MainKey is sent as DBNull; on a SqlException the error
        /// number and state go to SqlClient.ExceptionMessage and null is returned, so callers must
        /// tell null apart from an empty collection.
        /// </summary>
        public CCollection Fetch(string MainKey)
        {
            try
            {
                SqlCommand Com = new SqlCommand(" Select PersonnelId,RunDate,Calculation " +
                                                " From   tblPersonnelRaiseDeficit " +
                                                " Where  PersonnelId=@PersonnelId " +
                                                " Group  by PersonnelId,RunDate,Calculation Order by RunDate Desc", SqlClient.sqlCon);
                Com.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);
                SqlDataReader reader = Com.ExecuteReader();
                CCollection Coll = new CCollection();
                while (reader.Read())
                {
                    CPersonnelRaiseDeficit Obj = new CPersonnelRaiseDeficit();
                    Obj._PersonnelId = reader["PersonnelId"].ToString();
                    Obj._RunDate = Convert.ToDateTime(reader["RunDate"]);
                    Obj._Calculation = reader["Calculation"].ToString();
                    Coll.Add(Obj);
                }
                reader.Close();
                return Coll;
            }
            catch (SqlException Ex)
            {
                SqlClient.ExceptionMessage(Ex.Number, new byte[] { Ex.State });
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one item was inserted, false on a SqlException or when every
        /// pay item was missing. Example: three items where only the first pay item is unknown give
        /// one message, two inserts, a commit and true. Skipped items do not stop the commit.
        /// </summary>
        public Boolean Insert()
        {
            SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
            SqlCommand sqlCom1 = new SqlCommand("", SqlClient.sqlCon);
            SqlDataReader reader;
            bool Out = false;
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;
                // Both commands are enlisted because ADO.NET rejects a command on a connection
                // with a pending local transaction unless that command carries the transaction.
                SqlTransaction Tr = SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = Tr;
                sqlCom1.Transaction = Tr;
                for (int i = 0; i < _cRaiseDeficit.Count; i++)
                {


                    sqlCom1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                    sqlCom1.Parameters.Clear();
                    sqlCom1.Parameters.AddWithValue("@PayItem", (object)((CRaiseDeficit)_cRaiseDeficit[i]).PayItem ?? DBNull.Value);
                    // The check reader is closed in both branches before the next command runs,
                    // since a SqlConnection normally permits only one open reader at a time.
                    reader = sqlCom1.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Close();
                        // The same command object is refilled for each item; AdjustDate passes
                        // through Methods.setValue with null as second argument, while the other
                        // values go in as they are.
                        sqlCom = SqlClient.MakeProcedure(sqlCom, "spPersonnelRaiseDeficitInsert", new string[] { "@PersonnelId", "@RunDate", "@AdjustDate", "@PayItem", "@Value", "@Time" }
                                                                  , new object[] { _PersonnelId, _RunDate, Methods.setValue(((CRaiseDeficit)_cRaiseDeficit[i]).AdjustDate,null), ((CRaiseDeficit)_cRaiseDeficit[i]).PayItem, ((CRaiseDeficit)_cRaiseDeficit[i]).Value, ((CRaiseDeficit)_cRaiseDeficit[i]).Time });
                        sqlCom.ExecuteNonQuery();
                        Out = true;
                    }
                    else
                    {
                        // A missing pay item is reported to the user and skipped, and the loop
                        // continues with the next item.
                        MessageBox.Show(((CRaiseDeficit)_cRaiseDeficit[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        reader.Close();
                    }
                }
                Tr.Commit();
                return Out;
               
            }
            catch (SqlException Ex)
            {
                sqlCom.Transaction.Rollback();
                SqlClient.ExceptionMessage(Ex.Number, new byte[] { 60 });
                return false;
            }
        }
    
        /// <summary>
        /// Replaces a saved group: the delete of EditId's rows and the reinsertion of cRaiseDeficit
        /// share one transaction, so a SqlException in either step undoes both. The return value
        /// follows Insert, so when no pay item is found the delete is still committed and false is
        /// returned.
        /// </summary>
        public Boolean Update()
        {
            bool Out = false;
            SqlCommand sqlCom;
            SqlCommand sqlCom1;
            SqlTransaction Tr = null;
            try
            {
                sqlCom = new SqlCommand("", SqlClient.sqlCon);
                sqlCom1 = new SqlCommand("", SqlClient.sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                Tr = SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = Tr;
                sqlCom1.Transaction = Tr;

                // Deletes by EditId rather than by the current PersonnelId and RunDate, so EditId
                // must name the group being edited before Update is called.
                sqlCom = SqlClient.MakeProcedure(sqlCom, "spPersonnelRaiseDeficitDelete", new string[] { "@PersonnelId", "@Criteria1" }, new object[] { EditId[0], EditId[1]});
                sqlCom.ExecuteNonQuery();

                SqlDataReader reader;
                for (int i = 0; i < _cRaiseDeficit.Count; i++)
                {
                    sqlCom1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                    sqlCom1.Parameters.Clear();
                    sqlCom1.Parameters.AddWithValue("@PayItem", (object)((CRaiseDeficit)_cRaiseDeficit[i]).PayItem ?? DBNull.Value);
                    reader = sqlCom1.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Close();
                        sqlCom = SqlClient.MakeProcedure(sqlCom, "spPersonnelRaiseDeficitInsert", new string[] { "@PersonnelId", "@RunDate", "@AdjustDate", "@PayItem", "@Value", "@Time" }
                                                                  , new object[] { _PersonnelId, _RunDate, Methods.setValue(((CRaiseDeficit)_cRaiseDeficit[i]).AdjustDate,null), ((CRaiseDeficit)_cRaiseDeficit[i]).PayItem, ((CRaiseDeficit)_cRaiseDeficit[i]).Value, ((CRaiseDeficit)_cRaiseDeficit[i]).Time });
                        sqlCom.ExecuteNonQuery();
                        Out = true;
                    }
                    else
                    {
                        MessageBox.Show(((CRaiseDeficit)_cRaiseDeficit[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        reader.Close();
                    }
                }
                Tr.Commit();
                return Out;
                
            }
            catch (SqlException Ex)
            {
                // This handler rolls back the open transaction.
                if (Tr != null)
                    Tr.Rollback();
                SqlClient.ExceptionMessage(Ex.Number, new byte[] { 10 });
                return false;
            }

        }
        /// <summary>
        /// EditId must already name the rows to remove; the result comes straight from
        /// SqlClient.DeleteMethod.
        /// </summary>
        public Boolean Delete()
        {
            return SqlClient.DeleteMethod(PayManagementDatabase.ConnectionString, "spPersonnelRaiseDeficitDelete", new string[] { "@PersonnelId", "@Criteria1" }, new object[] { EditId[0], EditId[1]}, ref EditId);
        }

        #endregion
    }


   
}
