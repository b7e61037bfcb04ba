/*
 * Maintains the list of training courses, each with its institute, dates and times, teacher,
 * diploma, tuition and notes. Fetch reads every row of vwTraining into a CCollection of CTraining
 * objects, and Insert, Update and Delete send the fields to stored procedures through SqlClient
 * helpers. Update and Delete select the record by EditId[0], which the caller sets beforehand;
 * Delete uses the generic spDelete with the table name tblTraining. Insert and Update use the
 * shared SqlClient.sqlCon, Delete the database connection string.
 */
using System;
using System.Data.SqlClient;
using BaseTools;
using BaseInformationManagementBll;
namespace PersonnelManagementBll.Training
{
    public class CTraining
    {        
            public object[] EditId = { "" };
          
            private string _Id;
            public string Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            private string _TrainingCourse;
            public string TrainingCourse
            {
                get { return _TrainingCourse; }
                set { _TrainingCourse = value; }
            }
            private string _Institute;
            public string Institute
            {
                get { return _Institute; }
                set { _Institute = value; }
            }
            private string _InstituteName;
            public string InstituteName
            {
                get { return _InstituteName; }
                set { _InstituteName = value; }
            }
            private string _InstituteAddress;
            public string InstituteAddress
            {
                get { return _InstituteAddress; }
                set { _InstituteAddress = value; }
            }
            /// <summary>
            /// StartDate and EndDate are DateTime values, so an unset date is DateTime.MinValue
            /// rather than null.
            /// </summary>
            private DateTime _StartDate;
            public DateTime StartDate
            {
                get { return _StartDate; }
                set { _StartDate = value; }
            }
            private DateTime _EndDate;
            public DateTime EndDate
            {
                get { return _EndDate; }
                set { _EndDate = value; }
            }
            /// <summary>
            /// StartTime and EndTime are kept as text, read with ToString and sent unchanged, so no
            /// time format is checked here.
            /// </summary>
            private string _StartTime;
            public string StartTime
            {
                get { return _StartTime; }
                set { _StartTime = value; }
            }
            private string _EndTime;
            public string EndTime
            {
                get { return _EndTime; }
                set { _EndTime = value; }
            }
            private string _Teacher;
            public string Teacher
            {
                get { return _Teacher; }
                set { _Teacher = value; }
            }
            private string _Diploma;
            public string Diploma
            {
                get { return _Diploma; }
                set { _Diploma = value; }
            }
            private string _Tuition;
            public string Tuition
            {
                get { return _Tuition; }
                set { _Tuition = value; }
            }
            private string _Contain;
            public string Contain
            {
                get { return _Contain; }
                set { _Contain = value; }
            }
            private string _Comment;
            public string Comment
            {
                get { return _Comment; }
                set { _Comment = value; }
            }
 
            /// <summary>
            /// Takes no filter: all rows of the view are returned, in whatever order the database
            /// gives since the query has no ORDER BY.
            /// </summary>
            public CCollection Fetch()
            {
                try
                {
                    // Select * means the view must provide every column read below; a missing name
                    // makes the reader's indexer throw IndexOutOfRangeException, which the
                    // SqlException handler does not catch.
                    String _vSql = "Select * from vwTraining";
                    SqlCommand _vSqlCommand = new SqlCommand(_vSql, SqlClient.sqlCon);
                    SqlDataReader _vSqlDataReader = _vSqlCommand.ExecuteReader();
                    CCollection _CCollection = new CCollection();
                    while (_vSqlDataReader.Read())
                    {
                        CTraining _cTraining = new CTraining();
                        _cTraining._Id = _vSqlDataReader["Id"].ToString();
                        // The view's Description column fills TrainingCourse, which Insert and
                        // Update send back as @TrainingCourse.
                        _cTraining._TrainingCourse = _vSqlDataReader["Description"].ToString();
                        _cTraining._Institute = _vSqlDataReader["Institute"].ToString();
                        _cTraining._InstituteName = _vSqlDataReader["Institutename"].ToString();
                        _cTraining._InstituteAddress = _vSqlDataReader["InstituteAddress"].ToString();
                        // A NULL StartDate leaves StartDate at DateTime.MinValue.
                        if (!(_vSqlDataReader["StartDate"] is DBNull))
                            _cTraining._StartDate = Convert.ToDateTime(_vSqlDataReader["StartDate"]);
                        if (!(_vSqlDataReader["EndDate"] is DBNull))
                            _cTraining._EndDate = Convert.ToDateTime(_vSqlDataReader["EndDate"]);
                        // Text columns that are NULL come back as empty strings through ToString.
                        _cTraining._StartTime = _vSqlDataReader["StartTime"].ToString();
                        _cTraining._EndTime = _vSqlDataReader["EndTime"].ToString();
                        _cTraining._Teacher = _vSqlDataReader["Teacher"].ToString();
                        _cTraining._Diploma = _vSqlDataReader["Diploma"].ToString();
                        _cTraining._Tuition = _vSqlDataReader["Tuition"].ToString();
                        _cTraining._Contain = _vSqlDataReader["Contain"].ToString();
                        _cTraining._Comment = _vSqlDataReader["Comment"].ToString();
                        _CCollection.Add(_cTraining);
                    }
                    _vSqlDataReader.Close();
                    return _CCollection;

                }
                catch (SqlException _vSqlException)
                {
                    // Reports the error number and state and returns null, so callers must check
                    // for null before using the collection.
                    SqlClient.ExceptionMessage(_vSqlException.Number, new byte[] { _vSqlException.State });
                    return null;
                }
            }
            public bool Insert()
            {
                SqlConnection _vSqlConnection = SqlClient.sqlCon;
                string _vNameSp = "SpTrainingInsert";
                string[] _vNameParameter = { "@TrainingCourse","@Institute","@InstituteName",
                                            "@InstituteAddress","@StartDate","@EndDate",
                                            "@StartTime","@EndTime","@Teacher","@Diploma", 
                                             "@Tuition","@Contain","@Comment"};
                // StartDate, EndDate and Diploma go through Methods.setValue with null as the
                // second argument and Tuition with 0; the other values are sent as they are, in
                // the order of the names above.
                object[] _vValueParameter = { _TrainingCourse,_Institute,_InstituteName,
                                              _InstituteAddress,Methods.setValue(_StartDate,null),Methods.setValue(_EndDate,null),
                                              _StartTime,_EndTime,_Teacher,Methods.setValue(_Diploma,null),
                                              Methods.setValue(_Tuition,0),_Contain,_Comment};

                return SqlClient.ExecuteProcedure(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter);
            }
            public bool Update()
            {
                SqlConnection _vSqlConnection = SqlClient.sqlCon;
                string _vNameSp = "spTrainingUpdate";
                string[] _vNameParameter = { "@TrainingCourse","@Institute","@InstituteName",
                                                "@InstituteAddress","@StartDate","@EndDate",
                                                "@StartTime","@EndTime","@Teacher","@Diploma", 
                                                 "@Tuition","@Contain","@Comment","@Criteria"};
                // Follows Insert's order with EditId[0] added for @Criteria; here StartDate is
                // passed as it is, not through Methods.setValue.
                object[] _vValueParameter = { _TrainingCourse,_Institute,_InstituteName,
                                              _InstituteAddress,_StartDate,Methods.setValue(_EndDate,null),
                                              _StartTime,_EndTime,_Teacher,Methods.setValue(_Diploma,null),
                                              Methods.setValue(_Tuition,0),_Contain,_Comment,EditId[0]};
                // EditId is passed by ref, so UpdateMethod may reassign it.
                return SqlClient.UpdateMethod(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter,ref EditId);
            }
            public bool Delete()
            {
                string _vConnectionString = PersonnelManagementDatabase.ConnectionString;
                // The generic procedure receives the table name as data, with EditId[0] as the
                // criteria; no other field is read.
                string _NameSp = "spDelete";
                string[] _vNameParameter = { "@TableName", "@Criteria"};
                object[] _vValueParameter = { "tblTraining", EditId[0]};
                // Uses deleteMethod on the connection string, not the shared connection, and
                // passes EditId by ref so the helper may reassign it.
                return SqlClient.deleteMethod(_vConnectionString, _NameSp, _vNameParameter, _vValueParameter, ref EditId);

            }
    }

}
