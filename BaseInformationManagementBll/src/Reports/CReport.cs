using System;
using System.Data;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Reports
{
    /// <summary>
    /// A report definition of PersonnelManagement.frmReports: a group title whose GroupType is the
    /// report's filter group, its report settings (cReportTitle) and its rows (cReportFilter, of
    /// CReportFilter), saved together in one transaction on the shared connection, which the
    /// caller has opened.
    /// </summary>
    public class CReport : CGroup
    {
        private CReportTitle _cReportTitle = new CReportTitle();
        private CCollection _cReportFilter = new CCollection();

        public CReportTitle cReportTitle
        {
            get { return _cReportTitle; }
            set { _cReportTitle = value; }
        }

        public CCollection cReportFilter
        {
            get { return _cReportFilter; }
            set { _cReportFilter = value; }
        }

        /// <summary>Saves a new definition; its rows are numbered from 1 in list order.</summary>
        public bool Insert(byte FilterGroup)
        {
            return Save(FilterGroup, false);
        }

        /// <summary>Rewrites definition EditId[0]: title and settings updated, rows replaced.</summary>
        public bool Update(byte FilterGroup)
        {
            return Save(FilterGroup, true);
        }

        /// <summary>Asks, then deletes definition EditId[0] with its rows; EditId is cleared on success.</summary>
        public bool Delete(string connectionString)
        {
            return SqlClient.DeleteMethod(connectionString, "spReportDelete", new string[] { "@Criteria" }, new object[] { EditId[0] }, ref EditId);
        }

        private bool Save(byte FilterGroup, bool update)
        {
            SqlCommand sqlCom = new SqlCommand("", SqlClient.sqlCon);
            SqlTransaction trans = null;
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;
                trans = SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = trans;
                long Id;
                if (update)
                {
                    Id = Convert.ToInt64(EditId[0]);
                    cGroupTitle.Update(sqlCom, Id.ToString()).ExecuteNonQuery();
                    _cReportTitle.Update(sqlCom, Id).ExecuteNonQuery();
                    new CGroupFilter().Delete(sqlCom, Id.ToString()).ExecuteNonQuery();
                }
                else
                {
                    cGroupTitle.Insert(sqlCom, 0, FilterGroup).ExecuteNonQuery();
                    Id = Convert.ToInt64(sqlCom.Parameters["@Id"].Value);
                    _cReportTitle.Insert(sqlCom, Id).ExecuteNonQuery();
                }
                for (int i = 0; i < _cReportFilter.Count; i++)
                    ((CReportFilter)_cReportFilter[i]).Insert(sqlCom, i + 1, Id, FilterGroup).ExecuteNonQuery();
                trans.Commit();
                return true;
            }
            catch (SqlException exp)
            {
                if (trans != null)
                    trans.Rollback();
                SqlClient.ExceptionMessage(exp.Number, new byte[] { exp.State });
                return false;
            }
        }

        /// <summary>
        /// The company the reports name (dbGeneralData.tblCompanyInformation), one object[] per row:
        /// the name and the logo's bytes (null when there is none); over the shared connection,
        /// which the caller has opened. Null when the query fails.
        /// </summary>
        public static CCollection companyInformation()
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand("Select Name, Logo From dbGeneralData.dbo.tblCompanyInformation Order By Id", SqlClient.sqlCon);
                SqlDataReader dataReader = sqlCom.ExecuteReader();
                try
                {
                    CCollection ccCompany = new CCollection();
                    while (dataReader.Read())
                        ccCompany.Add(new object[] { dataReader["Name"].ToString(), dataReader["Logo"] as byte[] });
                    return ccCompany;
                }
                finally
                {
                    dataReader.Close();
                }
            }
            catch (SqlException exp)
            {
                SqlClient.ExceptionMessage(exp.Number, new byte[] { exp.State });
                return null;
            }
        }
    }
}
