/*
 * Loads, saves and deletes a statement made of one title record and a collection of value rows,
 * all through the shared SqlClient.sqlCon connection. Fetch joins CStatementTitle.Fetch and
 * CStatementValue.Fetch for one Id. Insert and Update run in one transaction and reuse one
 * stored-procedure command that the title and each value object fill in turn, while a second
 * command checks every pay item against tblPayItems. Insert and Update need the connection already
 * open, whereas Delete opens and closes it itself.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BaseTools;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection;

namespace PersonnelManagementBll.Statement
{
    public class CStatement
    {
        /// <summary>
        /// Key of the statement to change or remove, passed as the criteria to the update and
        /// delete procedures; Update also runs it through Convert.ToInt64, so there it must hold a
        /// whole number.
        /// </summary>
        public string EditId = "";
        private CStatementTitle _cStatementTitle;
        ResourceManager rm = new ResourceManager("PersonnelManagementBll.Properties.PersonnelManagementBll", Assembly.GetExecutingAssembly());
        public CStatementTitle cStatementTitle
        {
            get { return _cStatementTitle; }
            set { _cStatementTitle = value; }
        }
        private BaseInformationManagementBll.CCollection _cStatementValue;
        public BaseInformationManagementBll.CCollection cStatementValue
        {
            get { return _cStatementValue; }
            set { _cStatementValue = value; }
        }
        long Id;
        public CStatement()
        {
            _cStatementTitle = new CStatementTitle();
            _cStatementValue = new BaseInformationManagementBll.CCollection();
        }
        public CStatement Fetch(long Id)
        {
            try
            {
                CStatement model = new CStatement();
                CStatementTitle objStatementTitle = new CStatementTitle();
                CStatementValue objStatementValue = new CStatementValue();
                model._cStatementTitle = objStatementTitle.Fetch(Id);
                model._cStatementValue = objStatementValue.Fetch(Id);
                return model;
            }
            catch (SqlException e)
            {
                // A SqlException is shown with its number and state, and null is returned rather
                // than a partial model.
                SqlClient.ExceptionMessage(e.Number, new byte[] { e.State});
                return null;
            }
        }
        /// <summary>
        /// Returns true only if at least one value row was written. With pay items A (found), B
        /// (missing) and C (found), B's description is shown with msgPayItem1, A and C are
        /// inserted, and the title and both rows commit.
        /// </summary>
        public bool Insert()
        {
            SqlCommand sqlCom = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlCommand=new SqlCommand("", SqlClient.sqlCon);
            SqlDataReader sqlDataReader;
            bool PayItemIsEmpty = false;
            SqlTransaction myTrans = null;
            try
            {
                sqlCom.CommandType = System.Data.CommandType.StoredProcedure;
                myTrans = SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = myTrans;
                sqlCommand.Transaction = myTrans;
                sqlCom = _cStatementTitle.Insert(sqlCom, Id);
                sqlCom.ExecuteNonQuery();
                Id = Convert.ToInt32(sqlCom.Parameters["@Id"].Value);
                for(int i=0; i<_cStatementValue.Count;i++)
                {
                    sqlCommand.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                    sqlCommand.Parameters.Clear();
                    // A null PayItem is sent as DBNull; Id=NULL matches no row, so that entry is
                    // reported as missing.
                    sqlCommand.Parameters.AddWithValue("@PayItem", (object)((CStatementValue)_cStatementValue[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlCommand.ExecuteReader();
                    if (sqlDataReader.HasRows)
                    {
                        // Closed before the next command runs, since a connection without multiple
                        // active result sets allows only one open reader.
                        sqlDataReader.Close();
                        sqlCom = ((CStatementValue)_cStatementValue[i]).Insert(sqlCom, Id);
                        sqlCom.ExecuteNonQuery();
                        PayItemIsEmpty = true;
                    }
                    else
                    {
                        MessageBox.Show(((CStatementValue)_cStatementValue[i]).PayItemDesc + " " +rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }
                }
                // With no value row inserted, the title row is rolled back as well.
                if (PayItemIsEmpty)
                {
                    myTrans.Commit();
                }
                else
                {
                    myTrans.Rollback();
                }
                return PayItemIsEmpty;
            }
            catch (SqlException e)
            {
                // A finished transaction reports a null Connection, so this check skips a second
                // Rollback.
                if (myTrans != null && myTrans.Connection != null)
                    myTrans.Rollback();
                SqlClient.ExceptionMessage(e.Number, new Byte[] { });
                return false;
            }
        }
        /// <summary>
        /// Rewrites the title, deletes every value row under EditId and re-inserts the current ones
        /// in one transaction. It commits even when all pay items are missing, which leaves no
        /// value rows, and then returns false.
        /// </summary>
        public bool Update()
        {
            SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
            SqlCommand sqlCommand = new SqlCommand("", SqlClient.sqlCon);
            SqlTransaction myTrans = SqlClient.sqlCon.BeginTransaction();
            SqlDataReader sqlDataReader;
            bool PayItemIsEmpty = false;
            try
            {
                sqlCom.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCom.Transaction = myTrans;
                sqlCommand.Transaction = myTrans;
                sqlCom = _cStatementTitle.Update(sqlCom, EditId);
                sqlCom.ExecuteNonQuery();
                    // The first value object builds the delete command, so the collection needs at
                    // least one entry here.
                    sqlCom = ((CStatementValue)_cStatementValue[0]).Delete(sqlCom, EditId);
                    sqlCom.ExecuteNonQuery();
                    for (int i = 0; i < _cStatementValue.Count; i++)
                    {
                        sqlCommand.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                        sqlCommand.Parameters.Clear();
                        sqlCommand.Parameters.AddWithValue("@PayItem", (object)((CStatementValue)_cStatementValue[i]).PayItem ?? DBNull.Value);
                        sqlDataReader = sqlCommand.ExecuteReader();
                        if (sqlDataReader.HasRows)
                        {
                            sqlDataReader.Close();
                            sqlCom = ((CStatementValue)_cStatementValue[i]).Insert(sqlCom, Convert.ToInt64(EditId));
                            sqlCom.ExecuteNonQuery();
                            PayItemIsEmpty = true;
                        }
                        else
                        {
                            MessageBox.Show(((CStatementValue)_cStatementValue[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                            sqlDataReader.Close();
                        }
                    }
                myTrans.Commit();
                return PayItemIsEmpty;
            }
            catch (SqlException e)
            {
                myTrans.Rollback();
                SqlClient.ExceptionMessage(e.Number, new byte[] { e.State});
                return false;
            }
        }
        /// <summary>
        /// Returns false when the user declines the confirmation or a SqlException occurs; the
        /// finally block closes the connection on every path.
        /// </summary>
        public bool Delete()
        {
            try
            {
                if (Methods.deleteMessage() == DialogResult.Yes)
                {
                    SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
                    sqlCom.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    SqlTransaction myTrans = SqlClient.sqlCon.BeginTransaction();
                    sqlCom.Transaction = myTrans;
                    // A fresh value object builds the delete command, so an empty value
                    // collection is allowed.
                    sqlCom = new CStatementValue().Delete(sqlCom, EditId);
                    sqlCom.ExecuteNonQuery();
                    // The title goes after its value rows, the reverse of Insert's order.
                    sqlCom = _cStatementTitle.Delete(sqlCom, EditId);
                    sqlCom.ExecuteNonQuery();
                    myTrans.Commit();
                    return true;
                }
                return false;
            }
            catch (SqlException e)
            {
                SqlClient.ExceptionMessage(e.Number, new byte[] { e.State});
                return false;
            }
            finally
            {
                SqlClient.CloseConnection();
            }
        }
    }
}
