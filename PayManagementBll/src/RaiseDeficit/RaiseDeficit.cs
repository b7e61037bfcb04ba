/*
 * Saves and loads raise and deficit adjustments, both per person and for whole groups, through
 * BaseTools.SqlClient.sqlCon. CGroupRaiseDeficit writes a group title and filters from its CGroup
 * base, then each CGroupRaiseDeficitDetail in cDetail. All of it runs inside one transaction that
 * is committed only when at least one detail's PayItem exists in dbGeneralData.dbo.tblPayItems.
 * Each detail builds its own two insert commands, and CRaiseDeficit.Fetch and
 * CGroupRaiseDeficitDetail.Fetch read stored rows back. Update and both Delete overloads need
 * EditId[0] to hold the group key.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace PayManagementBll.RaiseDeficit
{
    public class CGroupRaiseDeficit : CGroup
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
        /// Group key for Update and both Delete overloads. Update converts it with Convert.ToInt32,
        /// so it must hold a number before Update runs.
        /// </summary>
        public Object[] EditId = { "" };
        #endregion

        #region Defenition Resource
        System.Resources.ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());                         
        #endregion

        public CGroupRaiseDeficit()
            : base()
        {
            _cDetail = new CCollection();
        }

        /// <summary>
        /// Each rejected pay item gets one message box and is skipped. The result is true only when
        /// some detail was written and committed, and false after a rollback or a SqlException.
        /// </summary>
        public bool Insert()
        {
            SqlCommand sqlComInsert = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlCommand sqlComRead = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDataReader;
            bool flag = false;
            try
            {
                sqlComInsert.CommandType = CommandType.StoredProcedure;
                // Both commands are enlisted because SqlClient will not run a command on a
                // connection with a pending local transaction unless that command carries the
                // transaction.
                SqlTransaction sqlTran = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlComInsert.Transaction = sqlTran;
                sqlComRead.Transaction = sqlTran;

                sqlComInsert = base.cGroupTitle.Insert(sqlComInsert, Id, 1); // 1 : RaiseDeficit 
                sqlComInsert.ExecuteNonQuery();
                // The output value is read only after execution, since it is set once the title
                // procedure has run.
                Id = Convert.ToInt32(sqlComInsert.Parameters["@Id"].Value);
                for (int i = 0; i < base.cGroupFilter.Count; i++)
                {
                    sqlComInsert = ((CGroupFilter)base.cGroupFilter[i]).Insert(sqlComInsert, i + 1, Id, 1);
                    sqlComInsert.ExecuteNonQuery();
                }
                for (int i = 0; i < _cDetail.Count; i++)
                {
                    sqlComRead.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItemId";
                    sqlComRead.Parameters.Clear();
                    sqlComRead.Parameters.AddWithValue("@PayItemId", (object)((CGroupRaiseDeficitDetail)_cDetail[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlComRead.ExecuteReader();
                    // The reader is closed on both branches before the next ExecuteNonQuery,
                    // because a connection without MARS allows only one open reader.
                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        sqlComInsert = ((CGroupRaiseDeficitDetail)_cDetail[i]).Insert(sqlComInsert, Id);
                        sqlComInsert.ExecuteNonQuery();
                        sqlComInsert = ((CGroupRaiseDeficitDetail)_cDetail[i]).GroupInsert(sqlComInsert, Id, 1);
                        sqlComInsert.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupRaiseDeficitDetail)_cDetail[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        sqlDataReader.Close();
                    }
                }
                if (flag)
                    sqlTran.Commit();
                else
                    sqlTran.Rollback();
                return flag;
            }
            catch (SqlException e)
            {
                sqlComInsert.Transaction.Rollback();
                BaseTools.SqlClient.ExceptionMessage(e.Number, new byte[] { });
                return false;
            }
        }

        /// <summary>
        /// Updates the title by EditId[0], clears the group's per-person rows through
        /// Delete(SqlCommand), then reinserts filters and details under the same key. Like Insert,
        /// it rolls everything back, including the title update, when no detail has a known pay
        /// item.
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

                // The delete is prepared on the transaction's command, so it rolls back with the
                // rest if a later step fails.
                sqlComInsert = Delete(sqlComInsert);
                sqlComInsert.ExecuteNonQuery();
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
                    sqlComRead.Parameters.AddWithValue("@PayItemId", (object)((CGroupRaiseDeficitDetail)_cDetail[i]).PayItem ?? DBNull.Value);
                    sqlDataReader = sqlComRead.ExecuteReader();

                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        sqlComInsert = ((CGroupRaiseDeficitDetail)_cDetail[i]).Insert(sqlComInsert, Convert.ToInt32(EditId[0]));
                        sqlComInsert.ExecuteNonQuery();
                        sqlComInsert = ((CGroupRaiseDeficitDetail)_cDetail[i]).GroupInsert(sqlComInsert, Convert.ToInt32(EditId[0]), 1);
                        sqlComInsert.ExecuteNonQuery();
                        flag = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupRaiseDeficitDetail)_cDetail[i]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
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
        /// Deletes the group through DeleteMethod with PayManagementDatabase.ConnectionString,
        /// outside any transaction started in this class. It uses a different procedure from
        /// Delete(SqlCommand).
        /// </summary>
        public bool Delete()
        {
            return BaseTools.SqlClient.DeleteMethod(PayManagementDatabase.ConnectionString, "spGroupRaiseDeficitDelete", new string[] { "@Criteria" }, new Object[] { EditId[0] }, ref EditId);
        }
        public SqlCommand Delete(SqlCommand sqlCom)
        {
            return BaseTools.SqlClient.MakeProcedure(sqlCom, "spGroupPersonnelRaiseDeficitDelete", new string[] { "@Criteria" }, new Object[] { EditId[0] });
        }

    }

    /// <summary>
    /// One adjustment in a person's run: a pay item, an optional adjust date, and a value and time
    /// kept as text. PayItemDesc is used only in rejection messages and is not set by either Fetch.
    /// </summary>
    public class CRaiseDeficit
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

        DateTime _AdjustDate;
        public DateTime AdjustDate
        {
            get { return _AdjustDate; }
            set { _AdjustDate = value; }
        }

        string _Value;
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        string _Time;
        public string Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        #endregion

        /// <summary>
        /// Returns the rows matching PersonnelId and the date part of runDate. It returns an empty
        /// collection when none match, and null after reporting a SqlException.
        /// </summary>
        public CCollection Fetch(string MainKey, DateTime runDate)
        {
            try
            {
                // The date is written as year/month/day without zero padding, so only the date
                // part of runDate takes part in the match.
                SqlCommand sqlCom = new SqlCommand(" Select * From tblPersonnelRaiseDeficit  Where PersonnelId=@PersonnelId" +
                                                    " And   RunDate='" + runDate.Year + "/" + runDate.Month + "/" + runDate.Day + "'",
                                                    BaseTools.SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@PersonnelId", (object)MainKey ?? DBNull.Value);
                SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
                CCollection cCol = new CCollection();
                while (sqlDataReader.Read())
                {
                    CRaiseDeficit PR = new CRaiseDeficit();
                    PR._PayItem = sqlDataReader["PayItem"].ToString();
                    // A NULL AdjustDate leaves the field at DateTime.MinValue, the default, which
                    // callers must read as no date.
                    if (!(sqlDataReader["AdjustDate"] is System.DBNull))
                        PR._AdjustDate = Convert.ToDateTime(sqlDataReader["AdjustDate"]);
                    PR._Value = sqlDataReader["Value"].ToString();
                    PR._Time = sqlDataReader["Time"].ToString();

                    cCol.Add(PR);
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
    /// Group detail row: the inherited adjustment plus its own RunDate, written with the group key
    /// by Insert and GroupInsert.
    /// </summary>
    public class CGroupRaiseDeficitDetail : CRaiseDeficit
    {
        #region Properties ...

        DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }
        #endregion

        /// <summary>
        /// Loads every detail of one group. Unlike the other loads it has no SqlException handler,
        /// so database errors reach the caller. Id is an Int64, so concatenating it puts only
        /// digits and a possible minus sign into the query text.
        /// </summary>
        public CCollection Fetch(Int64 Id)
        {
            SqlCommand sqlCom = new SqlCommand("Select * From tblGroupRaiseDeficitDetail where Id=" + Id, BaseTools.SqlClient.sqlCon);
            SqlDataReader sqlDataReader = sqlCom.ExecuteReader();

            CCollection cGroupDet = new CCollection();
            while (sqlDataReader.Read())
            {
                CGroupRaiseDeficitDetail grD = new CGroupRaiseDeficitDetail();
                grD._RunDate = Convert.ToDateTime(sqlDataReader["RunDate"]);
                grD.PayItem = sqlDataReader["PayItem"].ToString();
                if (!(sqlDataReader["AdjustDate"] is System.DBNull))
                    grD.AdjustDate = Convert.ToDateTime(sqlDataReader["AdjustDate"]);
                grD.Value = sqlDataReader["Value"].ToString();
                grD.Time = sqlDataReader["Time"].ToString();

                cGroupDet.Add(grD);
            }
            sqlDataReader.Close();

            return cGroupDet;
        }
        /// <summary>
        /// Prepares spGroupRaiseDeficitDetailInsert on the given command without running it; the
        /// caller executes it inside its own transaction.
        /// </summary>
        public SqlCommand Insert(SqlCommand sqlCom, Int64 Id)
        {
            return BaseTools.SqlClient.MakeProcedure(sqlCom,
           "spGroupRaiseDeficitDetailInsert",
           new string[] { "@Id", "@PayItem", "@RunDate", "@AdjustDate", "@Value", "@Time" },
           new Object[] { Id, PayItem, _RunDate, BaseTools.Methods.setValue(AdjustDate, null), BaseTools.Methods.setValue(Value, 0), Time });
        }
        /// <summary>
        /// Prepares spGroupRaiseDeficitInsert for the same detail, adding FilterGroup and placing
        /// RunDate last. The name and value arrays line up by position, so reorder both together.
        /// </summary>
        public SqlCommand GroupInsert(SqlCommand sqlCom, Int64 Id, Int16 FilterGroup)
        {            
            return BaseTools.SqlClient.MakeProcedure(sqlCom,
           "spGroupRaiseDeficitInsert",
           new string[] { "@FilterGroup", "@Id", "@PayItem", "@AdjustDate", "@Value", "@Time", "@RunDate" },
           new Object[] { FilterGroup, Id, PayItem, BaseTools.Methods.setValue(AdjustDate, null), BaseTools.Methods.setValue(Value, 0), Time, _RunDate });
        }
    }
}
