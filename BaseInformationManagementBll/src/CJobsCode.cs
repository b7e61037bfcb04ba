/*
 * Lists every job together with the code one organization has for it. Fetch runs one query over
 * tblJob, and a correlated subquery looks up the matching JobCode in tblOrganizationsJobs. Each
 * row becomes a new CJobsCode added to a CCollection. The query runs on the shared
 * SqlClient.sqlCon, which has to be open already for ExecuteReader to work.
 */
using System;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Organization
{
    public class CJobsCode
    {
        #region Private member variable
        private string _JobId;
        private string _Job;
        private string _JobCode;
        #endregion
        #region Property Member Variable
        public string JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                _JobId = value;
            }
        }
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                _Job = value;
            }
        }
        public string JobCode
        {
            get
            {
                return _JobCode;
            }
            set
            {
                _JobCode = value;
            }
        }

        #endregion
        #region Fetch
        public CCollection Fetch(string Organization)
        {
            // The subquery gives NULL for jobs the organization has no row for, so these jobs
            // still appear in the result.
            string querySQL = " SELECT j.Id JobId, j.Description Job,"+
                " (SELECT JobCode FROM tblOrganizationsJobs "+
                " WHERE organization=@Organization And Job=j.Id) JobCode FROM tblJob j";
            SqlCommand readCons = new SqlCommand(querySQL, SqlClient.sqlCon);
            // A null organization is sent as DBNull, and organization=NULL matches no row, so
            // every JobCode comes back empty.
            readCons.Parameters.AddWithValue("@Organization", (object)Organization ?? DBNull.Value);
            SqlDataReader data = readCons.ExecuteReader();
            CCollection temp = new CCollection();
            while (data.Read())
            {
                CJobsCode cTemp = new CJobsCode();
                cTemp._JobId = data["JobId"].ToString();
                cTemp._Job = data["Job"].ToString();
                // DBNull.ToString() returns an empty string, so a missing code becomes "" rather
                // than null.
                cTemp._JobCode = data["JobCode"].ToString();
                temp.Add(cTemp);
            }
            // The reader is closed before returning so the shared connection is free for the next
            // command.
            data.Close();
            return temp;
        }
        #endregion
    }
}
