/*
 * Holds a training request (company, workshop, department, course, request date and number)
 * together with the collection of personnel it covers, and stores it as one row per person through
 * stored procedures. Fetch() lists request headers from the vwTrainingRequest view, and
 * Fetch(Object[]) loads the personnel list for a three-part key that EditId then carries into
 * Update and Delete. Insert and Update run inside one transaction on SqlClient.sqlCon, so after a
 * SqlException the rows written so far in that call are rolled back.
 */
using System;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using System.Data.SqlClient;

namespace PersonnelManagementBll.Training
{
    public class CTrainingRequest
    {
        #region Member Field
        private String _Company;
        public String Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        private String _Workshop;
        public String Workshop
        {
            get { return _Workshop; }
            set { _Workshop = value; }
        }
        private String _Department;
        public String Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        private String _TrainingCourse;
        public String TrainingCourse
        {
            get { return _TrainingCourse; }
            set { _TrainingCourse = value; }
        }
        private DateTime _RequestDate;
        public DateTime RequestDate
        {
            get { return _RequestDate; }
            set { _RequestDate = value; }
        }
        private String _RequestNumber;
        public String RequestNumber
        {
            get { return _RequestNumber; }
            set { _RequestNumber = value; }
        }
        private CCollection _cPersonnelRequest;
        public CCollection cPersonnelRequest
        {
            get { return _cPersonnelRequest; }
            set { _cPersonnelRequest = value; }
        }
        #endregion
        public object[] EditId = new object[] { "", "", "" };

        #region Constructors
        /// <summary>
        /// Creating the collection here means Insert and Update can read _cPersonnelRequest.Count
        /// on a fresh object without a null check.
        /// </summary>
        public CTrainingRequest()
        {
            _cPersonnelRequest = new CCollection();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns one new CTrainingRequest per view row, with only the header fields filled; each
        /// one's personnel collection stays the empty one made by the constructor. ExecuteReader
        /// needs SqlClient.sqlCon to be open already.
        /// </summary>
        public CCollection Fetch()
        {
            try
            {
                SqlCommand myCommand = new SqlCommand("Select * From vwTrainingRequest", SqlClient.sqlCon);

                SqlDataReader myReader = myCommand.ExecuteReader();
                CCollection _cTrainingRequests = new CCollection();

                while (myReader.Read())
                {
                    CTrainingRequest _cTrainingRequest = new CTrainingRequest();
                    CPersonnelRequest _cPersonnelRequest = new CPersonnelRequest();
                    _cTrainingRequest._Company = myReader["Company"].ToString();
                    _cTrainingRequest._Workshop = myReader["Workshop"].ToString();
                    _cTrainingRequest._Department = myReader["Department"].ToString();
                    _cTrainingRequest._TrainingCourse = myReader["TrainingCourse"].ToString();
                    // RequestDate is converted without a DBNull check, so every view row is
                    // expected to carry a date.
                    _cTrainingRequest._RequestDate = Convert.ToDateTime(myReader["RequestDate"]);
                    _cTrainingRequest._RequestNumber = myReader["RequestNumber"].ToString();
                    _cTrainingRequests.Add(_cTrainingRequest);
                }
                myReader.Close();
                return _cTrainingRequests;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
        }
        /// <summary>
        /// Builds a request whose personnel collection comes from CPersonnelRequest.Fetch with the
        /// shared connection and the given key. The same array reference is stored in EditId, so a
        /// later Update or Delete on the result targets that key; the header fields stay at their
        /// defaults.
        /// </summary>
        public CTrainingRequest Fetch(Object[] EditId)
        {
            try
            {
                CTrainingRequest _cTrainingRequest = new CTrainingRequest();
                CPersonnelRequest _cPersonnelRequest = new CPersonnelRequest();
                _cTrainingRequest._cPersonnelRequest = _cPersonnelRequest.Fetch(SqlClient.sqlCon, EditId);
                _cTrainingRequest.EditId = EditId;
                return _cTrainingRequest;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
        }
        public Boolean Insert()
        {
            SqlCommand myCommand = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // BeginTransaction needs sqlCon open, and the command must be enlisted in the
                // transaction, because ADO.NET refuses to run a command on a connection with a
                // pending local transaction unless the command belongs to it.
                SqlTransaction myRequestDetailTransaction = SqlClient.sqlCon.BeginTransaction();
                myCommand.Transaction = myRequestDetailTransaction;
                // One procedure call is made per person, and every row shares the header values.
                // For example, three people give three calls with the same department, course,
                // date and number. An empty collection commits with no calls and returns true.
                for (int i = 0; i < _cPersonnelRequest.Count; i++)
                {
                    myCommand = myCommand.MakeProcedure("spTrainingRequestInsert"
                       , new String[] 
                       {
                           "@Department"
                           , "@PersonnelId" 
                           , "@TrainingCourse" 
                           , "@RequestDate"
                           , "@RequestNumber"
                       }
                       , new Object[] 
                       {  
                           _Department
                           , ((CPersonnelRequest)_cPersonnelRequest[i]).PersonnelId
                           , _TrainingCourse
                           , _RequestDate
                           , _RequestNumber
                       }
                    );
                    myCommand.ExecuteNonQuery();
                }
                myRequestDetailTransaction.Commit();
                return true;
            }
            catch (SqlException ex)
            {
                // Rolling back undoes every row this call had already inserted, so a failure
                // partway through the list leaves none of its rows behind.
                myCommand.Transaction.Rollback();
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
        }
        /// <summary>
        /// Replaces the stored request: within one transaction it first deletes every row matching
        /// the three EditId parts, then inserts one row per person in the collection. With an empty
        /// collection, all rows for that key are removed and none are added.
        /// </summary>
        public Boolean Update()
        {
            SqlCommand myCommand = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlTransaction myRequestDetailTransaction = SqlClient.sqlCon.BeginTransaction();
                myCommand.Transaction = myRequestDetailTransaction;
                myCommand = myCommand.MakeProcedure("spTrainingRequestDelete"
                   , new String[] 
                   {
                       "@Criteria1"
                       , "@Criteria2"
                       , "@Criteria3"
                   }
                   , new Object[] 
                   { 
                       EditId[0]
                       , EditId[1]
                       , EditId[2]
                   }
                );
                myCommand.ExecuteNonQuery();
                for (int i = 0; i < _cPersonnelRequest.Count; i++)
                {
                    myCommand = myCommand.MakeProcedure("spTrainingRequestInsert"
                       , new String[] 
                       {
                           "@Department"
                           , "@PersonnelId" 
                           , "@TrainingCourse" 
                           , "@RequestDate"
                           , "@RequestNumber"
                       }
                       , new Object[] 
                       {  
                           _Department
                           , ((CPersonnelRequest)_cPersonnelRequest[i]).PersonnelId
                           , _TrainingCourse
                           , _RequestDate
                           , _RequestNumber
                       }
                    );
                    myCommand.ExecuteNonQuery();
                }
                myRequestDetailTransaction.Commit();
                return true;
            }
            catch (SqlException ex)
            {
                myCommand.Transaction.Rollback();
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
        }
        /// <summary>
        /// Passes the three key parts to SqlClient.DeleteMethod with this module's connection
        /// string and returns its result; EditId goes by ref so the helper can change the caller's
        /// key array.
        /// </summary>
        public Boolean Delete()
        {
            String ConnectionString = PersonnelManagementDatabase.ConnectionString;
            String strProcedure = "spTrainingRequestDelete";
            String[] strParmeter = { "Criteria1", "Criteria2", "Criteria3" };
            Object[] Value = { EditId[0], EditId[1], EditId[2] };
            return SqlClient.DeleteMethod(ConnectionString, strProcedure, strParmeter, Value, ref EditId);
        }

        #endregion
    }
}
