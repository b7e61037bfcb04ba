/*
 * Reads and writes a person's training records, each with an evaluation, mark, graduation date,
 * costs and a report flag. Fetch reads all rows of vwPersonnelTraining for one person into
 * CpersonnelTraining objects; Insert, Update and Delete pass the fields to stored procedures
 * through SqlClient helpers. Update and Delete locate the row by the two values in EditId, set by
 * the caller beforehand, and Update does not send PersonnelId, so it changes the details but not
 * the person.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.Training
{
    public class CpersonnelTraining
    {
        public object[] EditId={"",""};

        private string _PersonnelId;
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }

        /// <summary>
        /// Insert and Update send this id as the training parameter, while Training holds the
        /// view's Training column read by Fetch.
        /// </summary>
        private string _TrainingId;
        public string TrainingId
        {
            get { return _TrainingId; }
            set { _TrainingId = value; }
        }
        private string _Training;
        public string Training
        {
            get { return _Training; }
            set { _Training = value; }
        }
        private string _Evaluation;
        public string Evaluation
        {
            get { return _Evaluation; }
            set { _Evaluation = value; }
        }
        private string _Mark;
        public string Mark
        {
            get { return _Mark; }
            set { _Mark = value; }
        }
        private DateTime _GraduationDate;
        public DateTime GraduationDate
        {
            get { return _GraduationDate; }
            set { _GraduationDate = value; }
        }
        private string _Tuition;
        public string Tuition
        {
            get { return _Tuition; }
            set { _Tuition = value; }
        }
        private string _MissionValue;
        public string MissionValue
        {
            get { return _MissionValue; }
            set { _MissionValue = value; }
        }
        private string _TransportValue;
        public string TransportValue
        {
            get { return _TransportValue; }
            set { _TransportValue = value; }
        }
        private bool _Report;
        public bool Report
        {
            get { return _Report; }
            set { _Report = value; }
        }

        public CCollection Fetch(object EditId)
        {
            try
            {
                String _vSql = "Select * From vwPersonnelTraining Where PersonnelId=@PersonnelId";
                SqlCommand _vSqlCommand = new SqlCommand(_vSql, SqlClient.sqlCon);
                _vSqlCommand.Parameters.AddWithValue("@PersonnelId", EditId);
                SqlDataReader _vSqlDataReader = _vSqlCommand.ExecuteReader();
                CCollection _CCollection = new CCollection();
                while (_vSqlDataReader.Read())
                {
                    CpersonnelTraining _cTraining = new CpersonnelTraining();
                    _cTraining._PersonnelId = _vSqlDataReader["PersonnelId"].ToString();
                    _cTraining._TrainingId = _vSqlDataReader["TrainingId"].ToString();
                    _cTraining._Training = _vSqlDataReader["Training"].ToString();
                     _cTraining._Evaluation = _vSqlDataReader["Evaluation"].ToString();
                    _cTraining._Mark = _vSqlDataReader["Mark"].ToString();
                    // A NULL GraduationDate leaves DateTime.MinValue instead of making
                    // Convert.ToDateTime throw.
                    if (!(_vSqlDataReader["GraduationDate"] is DBNull))
                        _cTraining._GraduationDate = Convert.ToDateTime(_vSqlDataReader["GraduationDate"]);
                    _cTraining._Tuition = _vSqlDataReader["Tuition"].ToString();
                    _cTraining._MissionValue = _vSqlDataReader["MissionValue"].ToString();
                    _cTraining._TransportValue = _vSqlDataReader["TransportValue"].ToString();
                    // Report must not be NULL in the view: Convert.ToBoolean on DBNull throws
                    // InvalidCastException, which the SqlException handler below does not catch.
                    _cTraining._Report = Convert.ToBoolean(_vSqlDataReader["Report"]);
                    _CCollection.Add(_cTraining);
                }
                _vSqlDataReader.Close();
                return _CCollection;

            }
            catch (SqlException _vSqlException)
            {
                // Returns null on a database error, so an empty collection means the person has no
                // training rows while null means the read failed.
                SqlClient.ExceptionMessage(_vSqlException.Number, new byte[] { _vSqlException.State });
                return null;
            }
        }
        public bool Insert()
        {
            SqlConnection _vSqlConnection = SqlClient.sqlCon;
            string _vNameSp = "spPersonnelTrainingInsert";
            string[] _vNameParameter = { "PersonnelId","Training","Evaluation","Mark","GraduationDate",
                                       "Tuition","MissionValue","TransportValue","Report"};
            // Mark, Tuition, MissionValue and TransportValue go through Methods.setValue with 0 as
            // the second argument and GraduationDate with null; the texts and Report go as they
            // are.
            object[] _vValueParameter = { PersonnelId,_TrainingId,_Evaluation,Methods.setValue(_Mark,0),Methods.setValue(_GraduationDate,null),
                                         Methods.setValue(_Tuition,0),Methods.setValue(_MissionValue,0),Methods.setValue(_TransportValue,0),
                                         _Report};
            return SqlClient.ExecuteProcedure(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter);
        }
        public bool Update()
        {
            SqlConnection _vSqlConnection = SqlClient.sqlCon;
            string _vNameSp = "spPersonnelTrainingUpdate";
            string[] _vNameParameter = { "@Training", "@Evaluation", "@Mark", "@GraduationDate",
                                       "@Tuition", "@MissionValue", "@TransportValue", "@Report",
                                       "@Criteria1","@Criteria2"};
            // Same values and order as Insert without PersonnelId, followed by EditId[0] and
            // EditId[1] for the two criteria.
            object[] _vValueParameter = { _TrainingId, _Evaluation,Methods.setValue(_Mark,0),Methods.setValue(_GraduationDate,null),
                                         Methods.setValue(_Tuition,0),Methods.setValue(_MissionValue,0),Methods.setValue(_TransportValue,0),
                                         _Report,EditId[0], EditId[1]};
            // EditId is passed by ref, so UpdateMethod may reassign it.
            return SqlClient.UpdateMethod(_vSqlConnection, _vNameSp, _vNameParameter, _vValueParameter, ref EditId);
        }
        public bool Delete()
        {
            string _vConnectionString = PersonnelManagementDatabase.ConnectionString;
            string _NameSp = "spPersonnelTrainingDelete";
            string[] _vNameParameter = { "@Criteria1","Criteria2" };
            // Only the two criteria are sent; no field of the record itself is read.
            object[] _vValueParameter = {EditId[0], EditId[1]};
            return SqlClient.DeleteMethod(_vConnectionString, _NameSp, _vNameParameter, _vValueParameter, ref EditId);
        }


    }
}
