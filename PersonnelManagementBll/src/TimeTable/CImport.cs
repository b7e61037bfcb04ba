/*
 * Saves, replaces and removes a time-table import made of a group title, an import title, numbered
 * detail rows and per-person time rows. Insert and Update run all of their statements through one
 * SqlCommand inside a single transaction on the shared BaseTools.SqlClient.sqlCon. Each child's
 * Insert, Update or Delete is handed that command, and the command is then executed. Update
 * replaces the detail and time rows by clearing them and inserting the current lists again. Delete
 * removes the import by EditId[0] through a single procedure call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.TimeTable
{
    public class CImport:CGroup
    {
        /// <summary>
        /// Holds the key read back from the group-title insert; on a new object it is passed in as
        /// 0 and then reused for every child row.
        /// </summary>
        private long Id;
        private CGroupTitle _cGroupTitle;
        private CImportTitle _cImportTitle;
        private CCollection _cImportDetail;
        private CCollection _cImportPersonnelTimesTables;

        public CGroupTitle cGroupTitle { get => _cGroupTitle; set => _cGroupTitle = value; }
        public CImportTitle cImportTitle { get => _cImportTitle; set => _cImportTitle = value; }
        public CCollection cImportDetail { get => _cImportDetail; set => _cImportDetail = value; }
        public CCollection cImportPersonnelTimesTables { get => _cImportPersonnelTimesTables; set => _cImportPersonnelTimesTables = value; }

        /// <summary>
        /// Starts with empty titles and collections, so an import with no detail or time rows still
        /// runs its loops without work.
        /// </summary>
        public CImport()
        {
            _cGroupTitle = new CGroupTitle();
            _cImportTitle = new CImportTitle();
            _cImportDetail = new CCollection();
            _cImportPersonnelTimesTables = new CCollection();
        }

        //---------------------------------------- Insert Function ------------------------------//
        public bool Insert()
        {
            // BeginTransaction below needs sqlCon to be open already; Insert does not open it.
            SqlCommand sqlCom = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;

                SqlTransaction sqlTrans = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = sqlTrans;

                // The group title goes first because its output @Id, read on the next line, is the
                // key that every later row is written with.
                sqlCom = _cGroupTitle.Insert(sqlCom, Id, 90);//Insert Into tblGroupTitle
                sqlCom.ExecuteNonQuery();
                Id = Convert.ToInt32(sqlCom.Parameters["@Id"].Value);

                sqlCom = _cImportTitle.Insert(sqlCom, Id);   //Insert Into tblImportTitle;
                sqlCom.ExecuteNonQuery();

                for (int i = 0; i < _cImportDetail.Count; i++)
                {
                    // Detail rows are numbered from 1, so the third item in the list gets 3.
                    sqlCom = ((CImportDetail)_cImportDetail[i]).Insert(sqlCom, Id, i + 1);   //Import tblImportDetail;
                    sqlCom.ExecuteNonQuery();
                }

                // For each time-table item, the inner loop calls its Insert once per entry in its
                // cPersonnelTimes with the 0-based index. An item with 3 entries runs 3 inserts
                // with k = 0, 1 and 2.
                for (int j = 0; j < _cImportPersonnelTimesTables.Count; j++)
                    for(int k=0; k<((CImportPersonnelTimesTables)_cImportPersonnelTimesTables[j]).cPersonnelTimes.Count; k++)
                    {
                        sqlCom = ((CImportPersonnelTimesTables)_cImportPersonnelTimesTables[j]).Insert(sqlCom, Id, k);
                        sqlCom.ExecuteNonQuery();
                    }//Insert Into tblImportPersinnelTimesTable;
                
                sqlTrans.Commit();
                return true;
            }
            catch (SqlException Exc)
            {
                // Rollback goes through the command's Transaction, so the command returned by the
                // children must still carry sqlTrans.
                sqlCom.Transaction.Rollback();
                BaseTools.SqlClient.ExceptionMessage(Exc.Number, new byte[0] );
                return false;
            }
        }
        //---------------------------------------- Update Function ------------------------------//

        public bool Update()
        {
            SqlCommand sqlCom = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            // The transaction begins before try, so a failure to begin it goes straight to the
            // caller; everything after this point is covered by the rollback handlers.
            SqlTransaction sqlTrans = BaseTools.SqlClient.sqlCon.BeginTransaction();

            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;
                sqlCom.Transaction = sqlTrans;

                // EditId[0] holds the key of the import being edited, and it is passed as a
                // string, a long or an int depending on the child that takes it.
                sqlCom = cGroupTitle.Update(sqlCom, EditId[0].ToString());
                sqlCom.ExecuteNonQuery();

                sqlCom = _cImportTitle.Update(sqlCom, Convert.ToInt64(EditId[0]));
                sqlCom.ExecuteNonQuery();

                ((CImportDetail)_cImportDetail[0]).Delete(sqlCom, Convert.ToInt64(EditId[0]));
                // Executes the command after the first detail item's Delete has been called with
                // it, so the detail collection needs at least one item.
                sqlCom.ExecuteNonQuery();
                for (int i = 0; i < _cImportDetail.Count; i++)
                {
                    sqlCom = ((CImportDetail)_cImportDetail[i]).Insert(sqlCom, Convert.ToInt32(EditId[0]), i + 1);
                    sqlCom.ExecuteNonQuery();
                }

                ((CImportPersonnelTimesTables)_cImportPersonnelTimesTables[0]).Delete(sqlCom, Convert.ToInt64(EditId[0]));
                sqlCom.ExecuteNonQuery();
                // The per-person times are cleared and inserted again in the same way, with
                // 0-based indexes as in Insert.
                for (int i = 0; i < _cImportPersonnelTimesTables.Count; i++)
                    for (int j = 0; j < ((CImportPersonnelTimesTables)_cImportPersonnelTimesTables[i]).cPersonnelTimes.Count; j++)
                    {
                        sqlCom = ((CImportPersonnelTimesTables)_cImportPersonnelTimesTables[i]).Insert(sqlCom, Convert.ToInt64(EditId[0]), j);
                        sqlCom.ExecuteNonQuery();
                    }

                sqlTrans.Commit();

                return true;
            }
            catch (SqlException Exc)
            {
                // A SqlException rolls back and reports its error number with a fixed state byte
                // of 10.
                sqlTrans.Rollback();
                BaseTools.SqlClient.ExceptionMessage(Exc.Number, new byte[] { 10 });
                return false;
            }
            catch (Exception)
            {
                // Any other exception also rolls back before being rethrown, so no partial update
                // is committed.
                sqlTrans.Rollback();
                throw;
            }
        }
        //---------------------------------------- Delete Function ------------------------------//
        public bool Delete()
        {
            // Delete runs outside any transaction and passes only EditId[0] as @Criteria; EditId
            // goes by ref, so DeleteMethod can change it.
            string _strSqlConPer = PersonnelManagementDatabase.ConnectionString;
            return BaseTools.SqlClient.DeleteMethod(
                                                 _strSqlConPer,
                                                 "spImportTimeTableDelete",
                                                 new string[]{"@Criteria"}, 
                                                 new object[]{EditId[0] }, ref EditId);
        }
    }
}
