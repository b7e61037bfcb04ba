/*
 * Reads and writes one person's interview records. Fetch loads every interview row for a
 * PersonnelId from tblPersonnelInterview into a CCollection of CInterview objects, while Insert,
 * Update and Delete hand the field values to stored procedures through SqlClient helpers. Update
 * and Delete find the row through the three values in EditId, which the caller fills beforehand;
 * Insert and Update use the shared SqlClient.sqlCon, Delete the database connection string.
 */
using System;
using System.Data.SqlClient;
using BaseTools;
using BaseInformationManagementBll;
namespace PersonnelManagementBll.Personnel
{
    public class CInterview
    { 
        public string EditLastName;

        private string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
        public object[]EditId={"","",""};


        private string _Id;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _InterviewerName;
        public string InterviewerName
        {
            get { return _InterviewerName; }
            set { _InterviewerName = value; }
        }
        private string _InterviewerLastName;
        public string InterviewerLastName
        {
            get { return _InterviewerLastName; }
            set { _InterviewerLastName = value; }
        }
        private DateTime _InterviewDate;
        public DateTime InterviewDate
        {
            get { return _InterviewDate; }
            set { _InterviewDate = value; }
        }
        private string _Opinion;
        public string Opinion
        {
            get { return _Opinion; }
            set { _Opinion = value; }
        }        
        public CCollection Fetch(string PersonnelId)
        {
            try
            {
                // The query is parameterized, so PersonnelId is bound as a value and not spliced
                // into the SQL text.
                string _vSql = " Select * From tblPersonnelInterview Where PersonnelId=@PersonnelId";
                SqlCommand _vSqlCommand = new SqlCommand(_vSql,SqlClient.sqlCon);
                _vSqlCommand.Parameters.AddWithValue("@PersonnelId", PersonnelId);
                SqlDataReader _vSqlDataReader = _vSqlCommand.ExecuteReader();
                CCollection _cCollection = new CCollection();
                // Each row becomes a new CInterview; text columns that are NULL turn into empty
                // strings through ToString.
                while (_vSqlDataReader.Read())
                {
                    CInterview _cInterview = new CInterview();
                    _cInterview._PersonnelId = _vSqlDataReader["PersonnelId"].ToString();
                    _cInterview._InterviewerName = _vSqlDataReader["InterviewerName"].ToString();
                    _cInterview._InterviewerLastName = _vSqlDataReader["InterviewerLastName"].ToString();
                    _cInterview._Opinion = _vSqlDataReader["Opinion"].ToString();
                    // A NULL InterviewDate is skipped, leaving DateTime.MinValue instead of making
                    // Convert.ToDateTime throw.
                    if (!(_vSqlDataReader["InterviewDate"] is DBNull))
                        _cInterview._InterviewDate = Convert.ToDateTime(_vSqlDataReader["InterviewDate"]);

                    _cCollection.Add(_cInterview);
                }
                _vSqlDataReader.Close();
                return _cCollection;
            }
            catch (SqlException _vSqlException)
            {
                // Reports the error number and state, then returns null, so callers must tell a
                // failed read (null) from a person with no interviews (an empty collection).
                SqlClient.ExceptionMessage(_vSqlException.Number, new byte[] { _vSqlException.State });
                return null;
            }
        }
        public bool Insert()
        {
            SqlConnection _vSqlConnection = SqlClient.sqlCon;
            string _vNameSp = "spPersonnelInterviewInsert";
            string[] _vNameParameter = { "@PersonnelId", "@InterviewerName", "@InterviewerLastName",
                                             "@InterviewDate","@Opinion"};
            // InterviewDate goes through Methods.setValue with null as the second argument; the
            // other values are sent as they are.
            object[] _vValueParameter = { _PersonnelId, _InterviewerName, _InterviewerLastName,
                                             Methods.setValue(_InterviewDate,null),_Opinion};
            return SqlClient.ExecuteProcedure(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter);
        }

        public bool Update()
        {
            SqlConnection _vSqlConnection = SqlClient.sqlCon;
            string _vNameSp = "spPersonnelInterviewUpdate";
            string[] _vNameParameter = { "@PersonnelId", "@InterviewerName", "@InterviewerLastName",
                                             "@InterviewDate","@Opinion",
                                         "@Criteria1","@Criteria2","@Criteria3" };
             // The first five values match Insert; the last three are EditId in the order of
             // @Criteria1 to @Criteria3.
             object[] _vValueParameter = { _PersonnelId, _InterviewerName, _InterviewerLastName,
                                             Methods.setValue(_InterviewDate,null),_Opinion,
                                         EditId[0], EditId[1], EditId[2]};
            // EditId is passed by ref, so UpdateMethod may reassign it.
            return SqlClient.UpdateMethod(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter,ref EditId);            
        }
        public bool Delete()
        {
            string _vConnectionString = PersonnelManagementDatabase.ConnectionString;
            string _NameSp = "spPersonnelInterviewDelete";
            string[] _vNameParameter = { "@PersonnelId",
                                        "@Criteria1","@Criteria2","@Criteria3", };
            // Sends PersonnelId along with the three criteria; no other field is read.
            object[] _vValueParameter = { _PersonnelId,
                                          EditId[0],EditId[1],EditId[2]};
            return SqlClient.DeleteMethod(_vConnectionString, _NameSp, _vNameParameter, _vValueParameter, ref EditId);
        }

    } 
} 
