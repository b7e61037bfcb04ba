using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Reports
{
    /// <summary>
    /// The report settings of a report definition (tblReportTitle): the title printed on the
    /// report and its Orientation, "1" portrait or "2" landscape.
    /// </summary>
    public class CReportTitle
    {
        private string _ReportTitle = "";
        private string _Orientation = "1";

        public string ReportTitle
        {
            get { return _ReportTitle; }
            set { _ReportTitle = value; }
        }

        public string Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }

        /// <summary>
        /// Returns a new object with the settings of report Id, over the shared connection, which
        /// the caller has opened; an empty title and portrait when there is no row or the query
        /// fails.
        /// </summary>
        public CReportTitle Fetch(long Id)
        {
            CReportTitle cReportTitle = new CReportTitle();
            try
            {
                SqlCommand sqlCom = new SqlCommand("Select ReportTitle, Orientation From tblReportTitle Where Id=@Id", SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@Id", Id);
                SqlDataReader dataReader = sqlCom.ExecuteReader();
                try
                {
                    if (dataReader.Read())
                    {
                        cReportTitle._ReportTitle = dataReader["ReportTitle"].ToString();
                        cReportTitle._Orientation = dataReader["Orientation"].ToString();
                    }
                }
                finally
                {
                    dataReader.Close();
                }
            }
            catch (SqlException exp)
            {
                SqlClient.ExceptionMessage(exp.Number, new byte[] { exp.State });
            }
            return cReportTitle;
        }

        /// <summary>Builds the insert of the settings of report Id on the caller's command.</summary>
        public SqlCommand Insert(SqlCommand sqlCom, long Id)
        {
            return SqlClient.MakeProcedure(sqlCom, "spReportTitleInsert", new string[] { "@Id", "@ReportTitle", "@Orientation" },
                new object[] { Id, _ReportTitle, Methods.setValue(_Orientation, null) });
        }

        /// <summary>Builds the update of the settings of report Criteria on the caller's command.</summary>
        public SqlCommand Update(SqlCommand sqlCom, long Criteria)
        {
            return SqlClient.MakeProcedure(sqlCom, "spReportTitleUpdate", new string[] { "@ReportTitle", "@Orientation", "@Criteria" },
                new object[] { _ReportTitle, Methods.setValue(_Orientation, null), Criteria });
        }
    }
}
