/*
 * Saves one person's set of medical-history entries as a batch. Insert runs
 * spPersonnelMedicalHistoryInsert once per item of cPersonnelMedicalHistory, Update first runs
 * spPersonnelMedicalHistoryDelete with EditId[0] and then reinserts the whole collection, and
 * Delete only runs the delete procedure. Insert and Update each use one transaction on
 * SqlClient.sqlCon, so a batch is stored completely or rolled back. Callers set PersonnelId, fill
 * the collection and set EditId[0] before Update or Delete.
 */
using System.Data;
using BaseInformationManagementBll;
using System.Data.SqlClient;
using BaseTools;
namespace PersonnelManagementBll.Medical
{
    public class CPersonnelMedical
    {
        public object[] EditId = {""};

        /// <summary>
        /// Items are cast to CPersonnelMedicalHistory when saved, so an item of another type throws
        /// InvalidCastException, which the SqlException handlers do not catch.
        /// </summary>
        private CCollection _cPersonnelMedicalHistory= new CCollection();
        public CCollection cPersonnelMedicalHistory
        {
            get { return _cPersonnelMedicalHistory; }
            set { _cPersonnelMedicalHistory = value; }
        }
        private string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
     
        public bool Insert()
        {
            SqlCommand _vSqlCommand = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                _vSqlCommand.CommandType = CommandType.StoredProcedure;
                // Every insert below runs on this transaction; an empty collection commits nothing
                // and Insert still returns true.
                SqlTransaction _vSqlTransaction = SqlClient.sqlCon.BeginTransaction();
                _vSqlCommand.Transaction = _vSqlTransaction;

                for (int _i = 0; _i < _cPersonnelMedicalHistory.Count; _i++)
                {
                    string _vNameSp = "spPersonnelMedicalHistoryInsert";
                    string[] _vNameParameter = { "@PersonnelId", "@MedicalHistory", "@Comment" };
                    object[] _vValueParameter = { _PersonnelId, ((CPersonnelMedicalHistory)_cPersonnelMedicalHistory[_i]).MedicalHistoryId,((CPersonnelMedicalHistory)_cPersonnelMedicalHistory[_i]).Comment };
                    // The command returned by MakeProcedure replaces the local one and is handed
                    // back on the next pass, so every item goes through one command bound to the
                    // transaction.
                    _vSqlCommand = SqlClient.MakeProcedure(_vSqlCommand, _vNameSp, _vNameParameter, _vValueParameter);
                    _vSqlCommand.ExecuteNonQuery();                    
                }
                _vSqlTransaction.Commit();
                return true;
            }
            catch (SqlException _vSqlException)
            {
                // Undoes any rows already inserted in this batch before reporting the error
                // number; the caller gets false.
                _vSqlCommand.Transaction.Rollback();
                SqlClient.ExceptionMessage(_vSqlException.Number, new byte[0]);
                return false;
            }
        }        
        public bool Update()
        {
            SqlCommand _vSqlCommand = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                _vSqlCommand.CommandType = CommandType.StoredProcedure;
                SqlTransaction _vSqlTransaction = SqlClient.sqlCon.BeginTransaction();
                _vSqlCommand.Transaction = _vSqlTransaction;

                // Removing the rows matched by EditId[0] first makes Update replace them with the
                // current collection rather than add to it; both steps share one transaction, so a
                // failed insert also restores the deleted rows.
                string _vNameSp = "spPersonnelMedicalHistoryDelete";
                string[] _vNameParameter = { "@Criteria"};
                object[] _vValueParameter = { EditId[0].ToString() };

                _vSqlCommand = SqlClient.MakeProcedure(_vSqlCommand, _vNameSp, _vNameParameter, _vValueParameter);
                _vSqlCommand.ExecuteNonQuery();

                for (int _i = 0; _i < _cPersonnelMedicalHistory.Count; _i++)
                {
                     _vNameSp = "spPersonnelMedicalHistoryInsert";
                     _vNameParameter = new string[]{ "@PersonnelId", "@MedicalHistory", "@Comment" };
                     _vValueParameter = new object[]{ _PersonnelId, ((CPersonnelMedicalHistory)_cPersonnelMedicalHistory[_i]).MedicalHistoryId,((CPersonnelMedicalHistory)_cPersonnelMedicalHistory[_i]).Comment };
                    _vSqlCommand = SqlClient.MakeProcedure(_vSqlCommand, _vNameSp, _vNameParameter, _vValueParameter);
                    _vSqlCommand.ExecuteNonQuery();
                }
                _vSqlTransaction.Commit();
                return true;
            }
            catch (SqlException _vSqlException)
            {
                _vSqlCommand.Transaction.Rollback();
                SqlClient.ExceptionMessage(_vSqlException.Number, new byte[0]);
                return false;
            }
        }
        public bool Delete()
        {
            string _vConnectionString = PersonnelManagementDatabase.ConnectionString;
            string _NameSp = "spPersonnelMedicalHistoryDelete";
            string[] _vNameParameter = { "@Criteria"};
            object[] _vValueParameter = { EditId[0]};
            // EditId is passed by ref, so the helper may reassign it.
            return SqlClient.deleteMethod(_vConnectionString, _NameSp, _vNameParameter, _vValueParameter, ref EditId);
        }

    }
}
