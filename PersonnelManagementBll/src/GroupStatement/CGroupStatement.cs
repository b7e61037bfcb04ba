/*
 * Saves and removes a group statement as one unit: a group title row, the statement title, the
 * filter rows inherited from CGroup, and a list of pay-item detail lines. Insert and Update open
 * one transaction on the shared SqlClient.sqlCon connection. They write the title first, then the
 * filters, then the group-wide statement, then each detail whose pay item exists in tblPayItems.
 * They commit only if at least one detail line was written. Update and Delete are keyed by
 * EditId[0].
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BaseInformationManagementBll;
using BaseTools;
using PersonnelManagementBll.Statement;

namespace PersonnelManagementBll.GroupStatement
{
    public class CGroupStatement : CGroup
    {
        #region Class Variable
        /// <summary>
        /// Key of the record being edited. Update passes element 0 as text for the title criteria
        /// and converts it to int for the child rows.
        /// </summary>
        public object[] EditId = { "" };
        public CGroupStatementTitle cGroupStatementTitle
        {
            get { return _cGroupStatementTitle; }
            set { _cGroupStatementTitle = value; }
        }
        public CCollection cGroupStatementDetail
        {
            get { return _cGroupStatementDetail; }
            set { _cGroupStatementDetail = value; }
        }
        private CGroupStatementTitle _cGroupStatementTitle;
        private CCollection _cGroupStatementDetail;
        int Id;
        private ResourceManager rm = new ResourceManager("PersonnelManagementBll.Properties.PersonnelManagementBll", Assembly.GetExecutingAssembly());

        #endregion

        public CGroupStatement()
            : base()
        {
            _cGroupStatementTitle = new CGroupStatementTitle();
            _cGroupStatementDetail = new CCollection();
        }
        /// <summary>
        /// Returns true only when the transaction committed. Example: with three detail lines where
        /// the second pay item is missing, one message is shown, the first and third lines are
        /// written, and the transaction commits. With an empty detail list the result stays false,
        /// so the title and filters above are rolled back.
        /// </summary>
        public bool Insert()
        {
            SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
            // A separate command runs the plain-text pay item lookup so sqlCom keeps
            // CommandType.StoredProcedure. Both commands need the transaction because commands on
            // a connection with a pending local transaction must carry it.
            SqlCommand sqlCom1 = new SqlCommand("", SqlClient.sqlCon);
            SqlDataReader dataReader;
            bool p_Result = false;
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;

                SqlTransaction trans = SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = trans;
                sqlCom1.Transaction = trans;

                sqlCom = base.cGroupTitle.Insert(sqlCom, Id, 1);
                sqlCom.ExecuteNonQuery();
                // The new group id must be read before any child insert, since every following row
                // is keyed on it.
                Id = Convert.ToInt32(sqlCom.Parameters["@Id"].Value);

                sqlCom = cGroupStatementTitle.Insert(sqlCom, Id, 1);
                sqlCom.ExecuteNonQuery();

                for (int i = 0; i < base.cGroupFilter.Count; i++)
                {
                    // Filters are numbered from 1 in collection order and tied to filter group 1.
                    sqlCom = ((CGroupFilter)base.cGroupFilter[i]).Insert(sqlCom, i + 1, Id, 1);
                    sqlCom.ExecuteNonQuery();
                }
                sqlCom = cGroupStatementTitle.GroupInsert(sqlCom, Id, 1);
                sqlCom.ExecuteNonQuery();

                for (int k = 0; k < cGroupStatementDetail.Count; k++)
                {
                    sqlCom1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                    sqlCom1.Parameters.Clear();
                    sqlCom1.Parameters.AddWithValue("@PayItem", (object)((CStatementValue)cGroupStatementDetail[k]).PayItem ?? DBNull.Value);
                    dataReader = sqlCom1.ExecuteReader();
                    if (dataReader.HasRows)
                    {
                        // The reader is closed before sqlCom runs on the same connection, which
                        // allows one open reader at a time.
                        dataReader.Close();
                        sqlCom = ((CGroupStatementDetail)cGroupStatementDetail[k]).Insert(sqlCom, Id);
                        sqlCom.ExecuteNonQuery();
                        sqlCom = ((CGroupStatementDetail)cGroupStatementDetail[k]).GroupInsert(sqlCom, Id);
                        sqlCom.ExecuteNonQuery();
                        p_Result = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupStatementDetail)cGroupStatementDetail[k]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        dataReader.Close();
                    }
                }
                if (p_Result == true)
                    trans.Commit();
                else
                    trans.Rollback();
                return p_Result;
            }
            catch (SqlException ex)
            {
                // Rolls back through the command's transaction, which is the one begun above.
                sqlCom.Transaction.Rollback();
                SqlClient.ExceptionMessage(ex.Number, new byte[]{ } );
                return false;
            }
        }
        /// <summary>
        /// Rewrites an existing group: the title is updated, the filter and detail rows for
        /// EditId[0] are deleted and reinserted from the current collections, and the group-wide
        /// statement is inserted again. It uses the same commit rule as Insert, so if no detail pay
        /// item is found, every step, including the deletes, is undone.
        /// </summary>
        public bool Update()
        {
            SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
            SqlCommand sqlCom1 = new SqlCommand("", SqlClient.sqlCon);
            // Begun before the try so both catch blocks can roll it back.
            SqlTransaction trans = SqlClient.sqlCon.BeginTransaction();
            SqlDataReader dataReader;
            bool p_Resault = false;
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;
                sqlCom.Transaction = trans;
                sqlCom1.Transaction = trans;

                sqlCom = cGroupTitle.Update(sqlCom, EditId[0].ToString());
                sqlCom.ExecuteNonQuery();

                // A fresh instance only builds the delete for every filter of this group before
                // the current list is reinserted.
                CGroupFilter cGroupFilter = new CGroupFilter();
                sqlCom = cGroupFilter.Delete(sqlCom, EditId[0].ToString());
                sqlCom.ExecuteNonQuery();

                for (short j = 0; j < base.cGroupFilter.Count; j++)
                {
                    sqlCom = ((CGroupFilter)base.cGroupFilter[j]).Insert(sqlCom, j + 1, Convert.ToInt32(EditId[0]), 1);
                    sqlCom.ExecuteNonQuery();
                }

                sqlCom = cGroupStatementTitle.Update(sqlCom, EditId[0].ToString(), 1);
                sqlCom.ExecuteNonQuery();

                sqlCom = cGroupStatementTitle.GroupInsert(sqlCom, Convert.ToInt32(EditId[0]), 1);
                sqlCom.ExecuteNonQuery();

                // The first detail object builds the delete for all detail lines of the group, so
                // the collection must hold at least one item.
                sqlCom = ((CGroupStatementDetail)cGroupStatementDetail[0]).Delete(sqlCom, EditId[0].ToString());
                sqlCom.ExecuteNonQuery();

                for (int k = 0; k < cGroupStatementDetail.Count; k++)
                {
                    sqlCom1.CommandText = "Select * From dbGeneralData.dbo.tblPayItems Where Id=@PayItem";
                    sqlCom1.Parameters.Clear();
                    sqlCom1.Parameters.AddWithValue("@PayItem", (object)((CStatementValue)cGroupStatementDetail[k]).PayItem ?? DBNull.Value);
                    dataReader = sqlCom1.ExecuteReader();
                    if (dataReader.HasRows)
                    {
                        dataReader.Close();
                        sqlCom = ((CGroupStatementDetail)cGroupStatementDetail[k]).Insert(sqlCom, Convert.ToInt32(EditId[0]));
                        sqlCom.ExecuteNonQuery();
                        sqlCom = ((CGroupStatementDetail)cGroupStatementDetail[k]).GroupInsert(sqlCom, Convert.ToInt32(EditId[0]));
                        sqlCom.ExecuteNonQuery();
                        p_Resault = true;
                    }
                    else
                    {
                        MessageBox.Show(((CGroupStatementDetail)cGroupStatementDetail[k]).PayItemDesc + " " + rm.GetString("msgPayItem1"));
                        dataReader.Close();
                    }
                }
                if (p_Resault == true)
                    trans.Commit();
                else
                    trans.Rollback();
                return p_Resault ;
            }
            catch (SqlException ex)
            {
                trans.Rollback();
                SqlClient.ExceptionMessage(ex.Number, 10);
                return false;
            }
            catch (Exception)
            {
                // Any other exception is rolled back and then rethrown unchanged.
                trans.Rollback();
                throw;
            }
        }   
        public bool Delete()
        {
            return SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString, "spGroupStatementDelete",
                                 new string[1] { "@Criteria" }
                               , new object[1] { EditId[0] }, ref EditId);
        }
    }    
}
