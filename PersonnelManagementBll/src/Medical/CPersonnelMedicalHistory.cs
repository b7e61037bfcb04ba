/*
 * Lists every entry of the general medical-history table for one person and marks which of them
 * the person has recorded. Fetch runs one parameterized query on SqlClient.sqlCon and turns each
 * row into a CPersonnelMedicalHistory, returned in a CCollection sorted by description.
 */
using BaseInformationManagementBll;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PersonnelManagementBll.Medical
{
    public class CPersonnelMedicalHistory
    {
        /// <summary>
        /// Holds the person's matching medicalhistory value when one is recorded and an empty
        /// string otherwise, so a non-empty Accept marks the entry as chosen.
        /// </summary>
        private string _Accept;
        public string Accept
        {
            get { return _Accept; }
            set { _Accept = value; }
        }
        private string _MedicalHistoryId;
        public string MedicalHistoryId
        {
            get { return _MedicalHistoryId; }
            set { _MedicalHistoryId = value; }

        }
        private string _MedicalHistory;
        public string MedicalHistory
        {
            get { return _MedicalHistory; }
            set { _MedicalHistory = value; }
        }
        private string _Comment;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        public CCollection Fetch(string PersonnelId)
        {
            // Each subquery must yield a single value per medical-history row, so the person may
            // have at most one matching row per entry or SQL Server raises an error; with no
            // match, Accept and Comment come back NULL.
            string _vSql = " Select Id,Description as MedicalHistory," +
                           "(SELECT medicalhistory   From   tblPersonnelMedicalHistory   Where  PersonnelId=@PersonnelId" +
                           " And    medicalhistory = m.id) As Accept," +
                           "(SELECT Comment  FROM  tblPersonnelMedicalHistory  Where PersonnelId=@PersonnelId" +
                           " And  medicalhistory = m.id) As Comment" + " FROM dbGeneralData.dbo.tblMedicalHistory m" +
                           " Order by m.Description";
            SqlCommand _vSqlCommand = new SqlCommand(_vSql,BaseTools.SqlClient.sqlCon);
            _vSqlCommand.Parameters.AddWithValue("@PersonnelId", PersonnelId);
            SqlDataReader _vSqlDataReader = _vSqlCommand.ExecuteReader();
            CCollection _cCollection = new CCollection();
            while (_vSqlDataReader.Read())
            {
                CPersonnelMedicalHistory _cPersonnelMedicalHistory = new CPersonnelMedicalHistory();
                // ToString turns DBNull into an empty string: an entry the person lacks gives
                // Accept "", while one recorded with id 7 gives "7".
                _cPersonnelMedicalHistory._Accept = _vSqlDataReader["Accept"].ToString();
                _cPersonnelMedicalHistory._MedicalHistoryId = _vSqlDataReader["Id"].ToString();
                _cPersonnelMedicalHistory._MedicalHistory = _vSqlDataReader["MedicalHistory"].ToString();
                _cPersonnelMedicalHistory._Comment = _vSqlDataReader["Comment"].ToString();
                _cCollection.Add(_cPersonnelMedicalHistory);
            }
            _vSqlDataReader.Close();
            return _cCollection;
        }
    }
}
