/*
 * Stores and loads a person's non-statement continuum items, and group-wide versions of them,
 * through the shared connection BaseTools.SqlClient.sqlCon. CPersonnelNonStatementContinuums holds
 * one person and run date plus a collection of CNonStatementContinuums items. Its Insert and
 * Update walk that collection inside one transaction, and each item's PayItem must exist in
 * dbGeneralData.dbo.tblPayItems before the insert procedure runs for it.
 * CGroupNonStatementContinuums does the same for a group: it writes the title and filters from its
 * CGroup base, then each detail, and commits only if some detail was written. EditId must hold the
 * keys of the existing rows before Update or Delete is called.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace PayManagementBll.NonStatementContinuums
{
    /// <summary>
    /// Holds one person's run. PersonnelId and RunDate identify the rows, and
    /// cNonStatementContinuums carries the items that Insert and Update write. Calculation is only
    /// read back by Fetch; Insert and Update do not send it.
    /// </summary>
    public class CPersonnelNonStatementContinuums
    {
        #region Properties ...

        string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }

        DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }

        CCollection _cNonStatementContinuums;
        public CCollection cNonStatementContinuums
        {
            get { return _cNonStatementContinuums; }
            set { _cNonStatementContinuums = value; }
        }
        string _Calculation;
        public string Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }
        #endregion

        #region Fields
        public Object[] EditId = { "", "" };
        #endregion

        #region Defenition Resource
        /// <summary>
        /// Resource lookup for user messages; msgPayItem1 is appended to the pay-item description
        /// when an item is rejected.
        /// </summary>
        System.Resources.ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());                         
        #endregion

        public CPersonnelNonStatementContinuums()
            : base()
        {
            // Starting with an empty collection lets Insert and Update run zero loop passes
            // instead of failing when no items were added.
            _cNonStatementContinuums = new CCollection();
        }

        /// <summary>
        /// Returns one entry per stored run of the person, newest first. It returns an empty
        /// collection when nothing matches, and null after reporting a SqlException, so callers
        /// must check for both.
        /// </summary>
        public CCollection Fetch(string MainKey)
        {
            try
            {
                // Grouping on all three columns with no aggregate gives one row per distinct
                // PersonnelId, RunDate and Calculation. For example, five item rows sharing one
                // run and one calculation yield a single entry.
                SqlCommand sqlCom = new SqlCommand(" Select PersonnelId,RunDate,Calculation  From   tblPersonnelNonStatementContinuums  Where  PersonnelId=@PersonnelId Group  by PersonnelId,RunDate,Calculation Order by RunDate Desc",
                                               BaseTools.SqlClient.sqlCon);
                // A null MainKey is sent as DBNull; under the default ANSI_NULLS setting an
                // equality test against NULL matches no rows, so the result is empty.
                sqlCom.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);
                SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
                CCollection cCol = new CCollection();
                while (sqlDataReader.Read())
                {
                    // Each result is a new instance whose item collection stays empty. Load its
                    // items with CNonStatementContinuums.Fetch, using the same PersonnelId and
                    // RunDate.
                    CPersonnelNonStatementContinuums pnr = new CPersonnelNonStatementContinuums();
                    pnr._PersonnelId = sqlDataReader["PersonnelId"].ToString();
                    // Convert.ToDateTime throws InvalidCastException on a NULL RunDate, and the
                    // SqlException handler below does not catch that.
                    pnr._RunDate = Convert.ToDateTime(sqlDataReader["RunDate"]);
                    pnr._Calculation =sqlDataReader["Calculation"].ToString();

                    cCol.Add(pnr);
                }
                sqlDataReader.Close();
                return cCol;
            }
            catch (SqlException e)
            {
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { e.State });
                return null;
            }
        }

        /// <summary>
        /// Writes every item that has a known pay item inside one transaction. It returns true when
        /// at least one item was inserted, and false when none were or a SqlException occurred.
        /// Rejected items get a message box and are skipped, and the transaction is committed even
        /// when every item was skipped.
        /// </summary>
        public bool Insert()
        {

            SqlCommand sqlStr = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlStrPayItem = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDataReader;
            bool flag = false;

            try
            {
                // Only sqlStr runs stored procedures; sqlStrPayItem stays a text command for the
                // pay-item lookup.
                sqlStr.CommandType = CommandType.StoredProcedure;
                // Both commands must carry this transaction, because SqlClient will not run a
                // command on a connection with a pending local transaction unless that command is
                // enlisted in it. The connection must already be open.
                SqlTransaction sqlTran = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlStr.Transaction = sqlTran;
                sqlStrPayItem.Transaction = sqlTran;

                for (int i = 0; i < _cNonStatementContinuums.Count; i++)
                {
                    sqlStrPayItem.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItemId";
                    // The same command is reused for every item, so its parameters are cleared
                    // each pass; otherwise a second @PayItemId would be added.
                    sqlStrPayItem.Parameters.Clear();
                    sqlStrPayItem.Parameters.AddWithValue("@PayItemId", (object)((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlStrPayItem.ExecuteReader();
                    // Only the existence of the row matters. The reader is closed before the
                    // procedure runs because a connection without MARS allows only one open
                    // reader.
                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        // Values line up by position with the names: PersonnelId and RunDate come
                        // from this object, and the rest come from the current item.
                        sqlStr = BaseTools.SqlClient.MakeProcedure(sqlStr,
                            "spPersonnelNonStatementContinuumsInsert",
                            new string[]
                            { "@PersonnelId", "@RunDate", "@PayItem",
                              "@SavingValue", "@PayValue", "@SavingPlus" },
                            new Object[] { _PersonnelId, _RunDate, 
                                   ((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItem, 
                                   BaseTools.Methods.setValue(((CNonStatementContinuums)_cNonStatementContinuums[i]).SavingValue, 0), 
                                   BaseTools.Methods.setValue(((CNonStatementContinuums)_cNonStatementContinuums[i]).PayValue, 0), 
                                   ((CNonStatementContinuums)_cNonStatementContinuums[i]).SavingPlus });
                        sqlStr.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        // MessageBox.Show is modal, so the transaction stays open until the user
                        // closes the box.
                        MessageBox.Show(((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }

                }
                sqlTran.Commit();
                return flag;
            }
            catch (SqlException e)
            {
                sqlStr.Transaction.Rollback();
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { });
                return false;
            }
        }
        /// <summary>
        /// Replaces the rows named by EditId in one transaction. It runs
        /// spPersonnelNonStatementContinuumsDelete with both criteria, then inserts the current
        /// items exactly as Insert does. The commit does not depend on flag, so the deletion is
        /// kept when every item is rejected; false then means no item was written.
        /// </summary>
        public bool Update()
        {
           
            SqlCommand sqlStr = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlStrPayItem = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDataReader;
            bool flag = false;

            try
            {
                sqlStr.CommandType = CommandType.StoredProcedure;
                SqlTransaction sqlTran = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlStr.Transaction = sqlTran;
                sqlStrPayItem.Transaction = sqlTran;

                // EditId must be set before this call; with its initial values both criteria are
                // empty strings.
                sqlStr = BaseTools.SqlClient.MakeProcedure(sqlStr,
                    "spPersonnelNonStatementContinuumsDelete",
                    new string[] { "@Criteria1", "@Criteria2" },
                    new Object[] { EditId[0], EditId[1] });
                sqlStr.ExecuteNonQuery();

                for (int i = 0; i < _cNonStatementContinuums.Count; i++)
                {
                    sqlStrPayItem.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItemId";
                    sqlStrPayItem.Parameters.Clear();
                    sqlStrPayItem.Parameters.AddWithValue("@PayItemId", (object)((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlStrPayItem.ExecuteReader();

                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        sqlStr = BaseTools.SqlClient.MakeProcedure(sqlStr,
                            "spPersonnelNonStatementContinuumsInsert",
                            new string[]
                            {  "@PersonnelId", "@RunDate", "@PayItem",
                               "@SavingValue", "@PayValue", "@SavingPlus"  },
                            new Object[] { _PersonnelId, _RunDate, 
                            ((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItem,
                            BaseTools.Methods.setValue(((CNonStatementContinuums)_cNonStatementContinuums[i]).SavingValue,0), 
                            BaseTools.Methods.setValue(((CNonStatementContinuums)_cNonStatementContinuums[i]).PayValue,0), 
                            ((CNonStatementContinuums)_cNonStatementContinuums[i]).SavingPlus });
                        sqlStr.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show(((CNonStatementContinuums)_cNonStatementContinuums[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }

                }
                sqlTran.Commit();
                return flag;
            }
            catch (SqlException e)
            {
                if (sqlStr.Transaction != null)
                    sqlStr.Transaction.Rollback();
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { 10 });
                return false;
            }           
        }
        /// <summary>
        /// Deletes outside any transaction begun here. It passes
        /// PayManagementDatabase.ConnectionString to DeleteMethod instead of using sqlCon, with the
        /// same two criteria as Update, and returns whatever DeleteMethod reports.
        /// </summary>
        public bool Delete()
        {
            return BaseTools.SqlClient.DeleteMethod(PayManagementDatabase.ConnectionString, "spPersonnelNonStatementContinuumsDelete", new string[] { "@Criteria1", "@Criteria2" }, new Object[] { EditId[0], EditId[1] }, ref EditId);
        }

    }

    /// <summary>
    /// One item of a person's run: a pay item, saving and pay amounts held as text, and a
    /// SavingPlus flag. PayItemDesc is used only in the rejection message and is not filled by
    /// Fetch.
    /// </summary>
    public class CNonStatementContinuums
    {
        #region Properties ...

        string _PayItem;
        public string PayItem
        {
            get { return _PayItem; }
            set { _PayItem = value; }
        }

        string _PayItemDesc;
        public string PayItemDesc
        {
            get { return _PayItemDesc; }
            set { _PayItemDesc = value; }
        }

        string _SavingValue;
        public string SavingValue
        {
            get { return _SavingValue; }
            set { _SavingValue = value; }
        }
        string _PayValue;
        public string PayValue
        {
            get { return _PayValue; }
            set { _PayValue = value; }
        }

        bool _SavingPlus;
        public bool SavingPlus
        {
            get { return _SavingPlus; }
            set { _SavingPlus = value; }
        }
        #endregion

        /// <summary>
        /// Loads the items stored for one person and run date. Like the person-level Fetch, it
        /// returns an empty collection when nothing matches and null after reporting a
        /// SqlException.
        /// </summary>
        public CCollection Fetch(string MainKey, DateTime runDate)
        {
            try
            {
                // The date is written as Year, Month and Day joined by slashes with no zero
                // padding, so the time of day is dropped. A fifth-month, ninth-day value appears
                // as year/5/9.
                SqlCommand sqlCom = new SqlCommand(" Select * From tblPersonnelNonStatementContinuums  Where PersonnelId=@PersonnelId" +
                                        " And   RunDate='" + runDate.Year + "/" + runDate.Month + "/" + runDate.Day + "'",
                                        BaseTools.SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);
                SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
                CCollection cCol = new CCollection();
                while (sqlDataReader.Read())
                {
                    CNonStatementContinuums NC = new CNonStatementContinuums();
                    NC._PayItem = sqlDataReader["PayItem"].ToString();
                    NC._SavingValue = sqlDataReader["SavingValue"].ToString();
                    NC._PayValue = sqlDataReader["PayValue"].ToString();
                    // Convert.ToBoolean throws on a NULL SavingPlus. The amounts above are kept as
                    // the columns' text form.
                    NC._SavingPlus = Convert.ToBoolean(sqlDataReader["SavingPlus"]);

                    cCol.Add(NC);
                }
                sqlDataReader.Close();
                return cCol;
            }
            catch (SqlException e)
            {
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { e.State });
                return null;
            }
        }
    }

    /// <summary>
    /// Group form of the feature: title and filters come from CGroup, and cDetail holds the
    /// CGroupNonStatementContinuumsDetail entries to write.
    /// </summary>
    public class CGroupNonStatementContinuums : BaseInformationManagementBll.CGroup
    {
        #region Properties ...

        CCollection _cDetail;
        public CCollection cDetail
        {
            get { return _cDetail; }
            set { _cDetail = value; }
        }

        #endregion

        #region Fields

        private int Id;
        /// <summary>
        /// EditId[0] is the group key for Update and both Delete overloads. Update converts it with
        /// Convert.ToInt32, so it must hold a number by then.
        /// </summary>
        public Object[] EditId = { "" };
        #endregion

        #region Defenition Resource
        System.Resources.ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());                         
        #endregion

        public CGroupNonStatementContinuums()
            : base()
        {
            _cDetail = new CCollection();
        }

        /// <summary>
        /// Writes title, filters, then details in one transaction, and keeps them only when at
        /// least one detail has a known pay item. Example: with three details, two of them with
        /// missing pay items, it shows two messages, writes one detail, commits and returns true.
        /// If all three are missing, it shows three messages, rolls back the title and filters too,
        /// and returns false.
        /// </summary>
        public bool Insert()
        {
            SqlCommand sqlComInsert = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlComRead = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            // Starting the transaction before the try lets the catch roll it back; the shared
            // connection must already be open.
            SqlTransaction sqlTran = BaseTools.SqlClient.sqlCon.BeginTransaction();
            SqlDataReader sqlDataReader;
            bool flag = false;
            try
            {
                sqlComInsert.CommandType = CommandType.StoredProcedure;
                sqlComInsert.Transaction = sqlTran;
                sqlComRead.Transaction = sqlTran;

                sqlComInsert = base.cGroupTitle.Insert(sqlComInsert, Id, 2); //2 : NonStatementContinuums 
                sqlComInsert.ExecuteNonQuery();
                // The title procedure returns the new key through @Id. Reading it after
                // ExecuteNonQuery gives the key used by the filter and detail rows below.
                Id = Convert.ToInt32(sqlComInsert.Parameters["@Id"].Value);
                for (int i = 0; i < base.cGroupFilter.Count; i++)
                {
                    // Filters are numbered from 1 in collection order through i + 1.
                    sqlComInsert = ((CGroupFilter)base.cGroupFilter[i]).Insert(sqlComInsert, i + 1, Id, 1);
                    sqlComInsert.ExecuteNonQuery();
                }
                for (int i = 0; i < _cDetail.Count; i++)
                {
                    sqlComRead.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItemId";
                    sqlComRead.Parameters.Clear();
                    sqlComRead.Parameters.AddWithValue("@PayItemId", (object)((CGroupNonStatementContinuumsDetail)_cDetail[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlComRead.ExecuteReader();

                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        // Each accepted detail needs two procedure calls, Insert then GroupInsert,
                        // both with the group key, on the same command and transaction.
                        sqlComInsert = ((CGroupNonStatementContinuumsDetail)_cDetail[i]).Insert(sqlComInsert, Id);
                        sqlComInsert.ExecuteNonQuery();
                        sqlComInsert = ((CGroupNonStatementContinuumsDetail)_cDetail[i]).GroupInsert(sqlComInsert, Id, 1);
                        sqlComInsert.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupNonStatementContinuumsDetail)_cDetail[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }
                }
                if(flag)
                    sqlTran.Commit();
                else
                    sqlTran.Rollback();
                return flag;
            }
            catch (SqlException e)
            {
                sqlTran.Rollback();
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { 10 });
                return false;
            }
        }
        /// <summary>
        /// Rewrites an existing group in one transaction. It updates the title by EditId[0],
        /// removes the group's per-person rows through Delete(SqlCommand), then reinserts filters
        /// and details under the same key. As in Insert, the commit happens only if some detail was
        /// written; otherwise the title update is rolled back as well.
        /// </summary>
        public bool Update()
        {
            SqlCommand sqlComInsert = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlComRead = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlTransaction sqlTran = BaseTools.SqlClient.sqlCon.BeginTransaction();
            SqlDataReader sqlDataReader;
            bool flag = false;
            try
            {
                sqlComInsert.CommandType = CommandType.StoredProcedure;
                sqlComInsert.Transaction = sqlTran;
                sqlComRead.Transaction = sqlTran;

                sqlComInsert = base.cGroupTitle.Update(sqlComInsert, EditId[0].ToString());
                sqlComInsert.ExecuteNonQuery();
                
                // This overload only prepares the delete on the transaction's command; the next
                // line executes it.
                sqlComInsert = Delete(sqlComInsert); 
                
                sqlComInsert.ExecuteNonQuery();
                for (int i = 0; i < base.cGroupFilter.Count; i++)
                {
                    sqlComInsert = ((CGroupFilter)base.cGroupFilter[i]).Insert(sqlComInsert, i + 1, Convert.ToInt32(EditId[0]), 1);
                    sqlComInsert.ExecuteNonQuery();
                }
                for (int i = 0; i < _cDetail.Count; i++)
                {
                    sqlComRead.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItemId";
                    sqlComRead.Parameters.Clear();
                    sqlComRead.Parameters.AddWithValue("@PayItemId", (object)((CGroupNonStatementContinuumsDetail)_cDetail[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlComRead.ExecuteReader();
                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        sqlComInsert = ((CGroupNonStatementContinuumsDetail)_cDetail[i]).Insert(sqlComInsert, Convert.ToInt32(EditId[0]));
                        sqlComInsert.ExecuteNonQuery();
                        sqlComInsert = ((CGroupNonStatementContinuumsDetail)_cDetail[i]).GroupInsert(sqlComInsert, Convert.ToInt32(EditId[0]), 1);
                        sqlComInsert.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupNonStatementContinuumsDetail)_cDetail[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }
                }
                if (flag)
                    sqlTran.Commit();
                else
                    sqlTran.Rollback();
                return flag;
            }
            catch (SqlException exception)
            {
                sqlTran.Rollback();
                BaseTools.SqlClient.ExceptionMessage(exception.Number, new byte[] { 10 });
                return false;
            }
        }
        /// <summary>
        /// Deletes the whole group by EditId[0] through DeleteMethod and
        /// PayManagementDatabase.ConnectionString, outside any transaction begun here. It uses a
        /// different procedure from the overload below.
        /// </summary>
        public bool Delete()
        {
            return BaseTools.SqlClient.DeleteMethod(PayManagementDatabase.ConnectionString, "spGroupNonStatementContinuumsDelete", new string[] { "@Criteria" }, new Object[] { EditId[0] }, ref EditId);
        }
        /// <summary>
        /// Returns a prepared command for the caller to execute, so the delete becomes part of the
        /// caller's transaction, as in Update.
        /// </summary>
        public SqlCommand Delete(SqlCommand sqlCom)
        {
            return BaseTools.SqlClient.MakeProcedure(sqlCom, "spGroupPersonnelNonStatementContinuumsDelete", new string[] { "@Criteria" }, new Object[] { EditId[0] });
        }
    }
}
