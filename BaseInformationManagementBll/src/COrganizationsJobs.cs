/*
 * Stores one organization's job codes through stored procedures. Insert runs
 * spOrganizationsJobsInsert once for each CJobsCode in cJobsCode, all inside one transaction on
 * the shared connection. Update first runs spOrganizationsJobsDelete with EditId[0], then
 * reinserts the whole collection in the same transaction, so the stored set is replaced. Delete
 * instead passes a connection string to SqlClient.deleteMethod. Callers set Organization and fill
 * cJobsCode, for example from CJobsCode.Fetch. For Update or Delete they also set EditId[0].
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Organization
{
    public class COrganizationsJobs
    {
        #region Private variable :
        private String _Organization;
        #endregion
        #region Public Variable :
        public String Organization
        {
            get { return _Organization; }
            set { _Organization = value; }
        }

        /// <summary>
        /// Starts as an empty collection, so Insert with no items commits an empty transaction and
        /// returns true.
        /// </summary>
        private CCollection _cJobsCode = new CCollection();
        public CCollection cJobsCode
        {
            get { return _cJobsCode; }
            set { _cJobsCode = value; }
        }

        #endregion
        #region Insert,Update,Delete
        public bool Insert()
        {
            SqlCommand cmd = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                //Declare SP type
                cmd.CommandType = CommandType.StoredProcedure;

                //Declare Transaction
                SqlTransaction trans;
                trans = SqlClient.sqlCon.BeginTransaction();
                cmd.Transaction = trans;

                for (int i = 0; i < _cJobsCode.Count; i++)
                {
                    string[] parameter ={ "@Organization", "@Job", "@JobCode" };
                    // Each item is cast to CJobsCode, and its JobId and JobCode are passed
                    // unchanged next to the shared organization.
                    object[] parameterValue ={ _Organization, ((CJobsCode)_cJobsCode[i]).JobId, ((CJobsCode)_cJobsCode[i]).JobCode };
                    // cmd is replaced by the command MakeProcedure returns, and the catch block
                    // rolls back through that command's Transaction.
                    cmd = SqlClient.MakeProcedure(cmd, "spOrganizationsJobsInsert", parameter, parameterValue);
                    //Declare Read Database & Execute
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
                return true;
            }
            catch (SqlException ex)
            {
                // Rolling back undoes the rows already inserted in this call, so either all items
                // are stored or none are. Only SqlException is caught here, and any other
                // exception propagates with the transaction left open.
                cmd.Transaction.Rollback();
                // The error number is passed on for reporting, and false tells the caller nothing
                // was saved.
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
        }
        /// <summary>
        /// Holds the criteria value for spOrganizationsJobsDelete and defaults to "". It is passed
        /// by ref to deleteMethod, which may change it.
        /// </summary>
        public object[] EditId = new object[1] { "" };

        public bool Update()
        {
            SqlCommand cmd = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                //Declare SP type
                cmd.CommandType = CommandType.StoredProcedure;

                //Declare Transaction
                SqlTransaction trans;
                trans = SqlClient.sqlCon.BeginTransaction();
                cmd.Transaction = trans;

                //Delete Old Data
                string[] parameter1 ={ "@Criteria" };
                // The delete runs before the inserts in the same transaction, so a failed insert
                // also rolls back the delete.
                object[] parameterValue1 ={ EditId[0] };
                cmd = SqlClient.MakeProcedure(cmd, "spOrganizationsJobsDelete", parameter1, parameterValue1);
                //Declare Read Database & Execute
                cmd.ExecuteNonQuery();


                for (int i = 0; i < _cJobsCode.Count; i++)
                {
                    string[] parameter ={ "@Organization", "@Job", "@JobCode" };
                    object[] parameterValue ={ _Organization, ((CJobsCode)_cJobsCode[i]).JobId, ((CJobsCode)_cJobsCode[i]).JobCode };
                    cmd = SqlClient.MakeProcedure(cmd, "spOrganizationsJobsInsert", parameter, parameterValue);
                    //Declare Read Database & Execute
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
                return true;
            }
            catch (SqlException ex)
            {
                cmd.Transaction.Rollback();
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
        }
        public bool Delete()
        {
            // Unlike Insert and Update, Delete uses a connection string rather than
            // SqlClient.sqlCon and opens no transaction here.
            string strConnection = BaseInformationManagementDatabase.ConnectionString;
            string strSP = "spOrganizationsJobsDelete";
            string[] parameter ={ "@Criteria" };
            object[] parameterValue ={ EditId[0] };
            return SqlClient.deleteMethod(strConnection, strSP, parameter, parameterValue, ref EditId);
        }
        #endregion
    }
}
