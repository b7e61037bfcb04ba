/*
 * Lists the people of one department as of a request date, each marked with whether a request for
 * a given training course already exists. Fetch runs one query on a connection the caller has
 * already opened and turns every row into a CPersonnelRequest in a CCollection. The other members
 * only hold the values of a row.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;

namespace PersonnelManagementBll.Training
{
    public class CPersonnelRequest
    {
        /// <summary>
        /// Every field is text, including the Id and the Accept marker.
        /// </summary>
        private string _PersonnelId;
        private string _PersonnelNumber;
        private string _Name;
        private string _LastName;
        private string _IdentificationNumber;
        private string _Accept;

        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }

        public string PersonnelNumber
        {
            get { return _PersonnelNumber; }
            set { _PersonnelNumber = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string IdentificationNumber
        {
            get { return _IdentificationNumber; }
            set { _IdentificationNumber = value; }
        }

        public string Accept
        {
            get { return _Accept; }
            set { _Accept = value; }
        }

        /// <summary>
        /// EditId must hold the department in slot 0, a value Convert.ToDateTime can read in slot 1
        /// and the training course in slot 2. The connection must already be open for
        /// ExecuteReader.
        /// </summary>
        public CCollection Fetch(SqlConnection sqlCon,object[] EditId)
        {
            // For each person, the subquery returns that person's own Id when tblTrainingRequest
            // has a row for the same department, date, course and person, and NULL otherwise. The
            // outer rows come from udf_MaxPersonnelStatement for the date and are limited to the
            // given department.
            string _SQL = " Select ps.PersonnelId,PersonnelNumber,Name,LastName,IdentificationNumber, " +
                          " (SELECT PersonnelId    From   tblTrainingRequest   Where  Department=@Department" +
                          "  And    RequestDate = @RequestDate  And    TrainingCourse= @TrainingCourse" +
                          "  And    PersonnelId= ps.PersonnelId) As Accept" +
                          " FROM  udf_MaxPersonnelStatement(@RequestDate) mps " +
                          " LEFT OUTER JOIN  tblPersonnelStatement ps ON mps.Id = ps.Id " +
                          " LEFT OUTER JOIN  tblPersonnel ON ps.PersonnelId = dbo.tblPersonnel.Id Where mps.Department=@Department";

            SqlCommand sqlCom = new SqlCommand(_SQL, sqlCon);
            sqlCom.Parameters.AddWithValue("@Department", EditId[0]);
            // The date is passed without its time part (as a date, not as a short date string,
            // which MariaDB does not read in the local format).
            sqlCom.Parameters.AddWithValue("@RequestDate", Convert.ToDateTime(EditId[1]).Date);
            sqlCom.Parameters.AddWithValue("@TrainingCourse", EditId[2]);
            SqlDataReader sqlDr = sqlCom.ExecuteReader();

            CCollection Col = new CCollection();
            while (sqlDr.Read())
            {
                CPersonnelRequest cPR = new CPersonnelRequest();

                cPR._PersonnelId = sqlDr["PersonnelId"].ToString();
                cPR._PersonnelNumber = sqlDr["PersonnelNumber"].ToString();
                cPR._Name = sqlDr["Name"].ToString();
                cPR._LastName = sqlDr["LastName"].ToString();
                cPR._IdentificationNumber = sqlDr["IdentificationNumber"].ToString();
                // A NULL Accept becomes an empty string through ToString, so a non-empty Accept
                // marks someone who already has the request.
                cPR._Accept = sqlDr["Accept"].ToString();

                Col.Add(cPR);
            }
            // The reader is closed before returning; the connection stays open and remains the
            // caller's to close.
            sqlDr.Close();

            return Col;
        }
    }
}
