/*
 * Writes personnel records to a data-center database and reads, adds, changes and removes the
 * job-history and education rows kept for each person. PersonnelDataCenter overrides the
 * CPersonnel Insert, Update and Delete using values from fields that are not declared in it. Its
 * write paths open the shared SqlClient connection with the data-center connection string and
 * close it again in finally. CJobHistory and CEducation turn view rows into CCollection items in
 * Fetch, and send their fields to stored procedures through SqlClient helpers as matching arrays
 * of names and values. Both keep the record being edited in a two-slot EditId array. Update and
 * Delete send those slots as @Criteria1 and @Criteria2 and pass the array by ref to the helper.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.Personnel
{
    //Class for Insert in Personnel DataCenter
    public class PersonnelDataCenter : CPersonnel
    {
        public override bool Insert()
        {
            try
            {
                // This private connection is separate from SqlClient.sqlCon and serves only the
                // MAX(Id) query; it is closed once the scalar has been read.
                SqlConnection sqlCon = new SqlConnection();
                int _PersonnelId=0;

                sqlCon.ConnectionString = PersonnelManagementDatabase.ConnectionString;
                SqlCommand sqlCmd = new SqlCommand("Select MAX(Id) from tblPersonnel",sqlCon);

                //Opening connection
                sqlCon.Open();

                // ExecuteScalar returns the single MAX value, which is turned into a string and
                // parsed; a highest Id of 1234 arrives here as 1234 and is sent unchanged as
                // @PersonnelId below.
                _PersonnelId = int.Parse(Convert.ToString(sqlCmd.ExecuteScalar()));

                //closing connection
                sqlCon.Close();
                
                // Only a nonzero Id goes on to the insert; 0 takes the else branch and returns
                // false with nothing sent to the data center.
                if (_PersonnelId != 0)
                {
                    // The command is built on the shared SqlClient.sqlCon, which is opened below
                    // with the data-center connection string, not the one used to read the Id.
                    sqlCmd = new SqlCommand("pr_InsertPersonnel", SqlClient.sqlCon);
                    sqlCmd.CommandType = CommandType.StoredProcedure;

                    //Parameters
                    sqlCmd.Parameters.Add("@PersonnelId", SqlDbType.BigInt, 8).Value = _PersonnelId;
                    // The rest of the values come from fields that are not declared in this class,
                    // so the caller must set them before calling Insert.
                    sqlCmd.Parameters.Add("@PersonnelNumber", SqlDbType.BigInt, 8).Value = _PersonnelNumber;
                    sqlCmd.Parameters.Add("@Name", SqlDbType.NVarChar, 50).Value = _Name;
                    sqlCmd.Parameters.Add("@LastName", SqlDbType.NVarChar, 50).Value = _LastName;
                    sqlCmd.Parameters.Add("@IdentificationNumber", SqlDbType.NVarChar, 15).Value = _IdentificationNumber;
                    sqlCmd.Parameters.Add("@FatherName", SqlDbType.NVarChar, 15).Value = _FatherName;

                    //Opening Connection
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionStringForDataCenter);

                    //Execute command
                    sqlCmd.ExecuteNonQuery();

                    //For allaying EditId
                    EditId[0] = "";
                    // Reached only after ExecuteNonQuery has succeeded and EditId[0] has been
                    // emptied; finally still closes the shared connection after this return.
                    return true;

                }
                else return false;
            }
            catch (SqlException Exc)
            {
                // Only SqlException is caught, and the caller gets false with no message. Other
                // exception types pass to the caller after finally has run.
                return false;
            }
            finally
            {
                //For closing connection
                SqlClient.CloseConnection();
            }
        }

        /// <summary>
        /// Sends the same field values to pr_UpdatePersonnel on the data-center database, finding
        /// the row by EditId[0], and empties EditId[0] once the command succeeds. A SqlException
        /// returns false before the clearing line, so EditId[0] keeps the selected row.
        /// </summary>
        public override bool Update()
        {
            try
            {
                SqlCommand sqlCmd = new SqlCommand("pr_UpdatePersonnel", SqlClient.sqlCon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                //Parameters
                sqlCmd.Parameters.Add("@PersonnelNumber", SqlDbType.BigInt, 8).Value = _PersonnelNumber;
                sqlCmd.Parameters.Add("@Name", SqlDbType.NVarChar, 50).Value = _Name;
                sqlCmd.Parameters.Add("@LastName", SqlDbType.NVarChar, 50).Value = _LastName;
                sqlCmd.Parameters.Add("@IdentificationNumber", SqlDbType.NVarChar, 15).Value = _IdentificationNumber;
                sqlCmd.Parameters.Add("@FatherName", SqlDbType.NVarChar, 15).Value = _FatherName;
                // EditId[0] must hold the numeric Id of the row chosen for editing, such as 57,
                // because it is sent as an Int parameter.
                sqlCmd.Parameters.Add("@PersonnelId", SqlDbType.Int, 4).Value = EditId[0];

                //Opening Connection
                SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionStringForDataCenter);

                //Execute command
                sqlCmd.ExecuteNonQuery();

                //For allaying EditId
                EditId[0] = "";
                return true;

            }
            catch (SqlException Exc)
            {
                return false;
            }
            finally
            {
                //For closing connection
                SqlClient.CloseConnection();
            }
        }

        /// <summary>
        /// Removes the personnel row whose Id is in EditId[0] through pr_DeletePersonnel on the
        /// data-center database, and empties EditId[0] on success. CloseConnection is called inside
        /// try and again in finally.
        /// </summary>
        public override bool Delete()
        {
            try
            {
                SqlCommand sqlCmd = new SqlCommand("pr_DeletePersonnel", SqlClient.sqlCon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                //Parameters
                sqlCmd.Parameters.Add("@PersonnelId", SqlDbType.Int, 4).Value = EditId[0];

                //Opening Connection
                SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionStringForDataCenter);

                //Execute command
                sqlCmd.ExecuteNonQuery();
                
                // Closing Connection
                SqlClient.CloseConnection();

                //For allaying EditId
                EditId[0] = "";
                return true;
            }
            catch (SqlException Exc)
            {
                // A failed delete returns before EditId[0] is cleared, so the selection stays set.
                return false;
            }
            finally
            {
                //For closing connection
                SqlClient.CloseConnection();
            }
        }
    }

    //Class for Personnel JobHistory
    public class CJobHistory
    {
        /// <summary>
        /// Fields mirror the columns of vwPersonnelJobHistory and the parameters of the job-history
        /// procedures; the person's Id is kept as a string.
        /// </summary>
        private string _PersonnelId;
        private string _CompanyName;
        private string _CompanyAddress;
        private string _CompanyPhone;
        private string _Position;
        private string _Employment;
        /// <summary>
        /// When Fetch reads a NULL date, the date fields keep DateTime's default value of the first
        /// day of year 1.
        /// </summary>
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _DayOfHistory;
        private string _DayOfInsurance;
        private string _LeaveReason;

        //For saving Identities of Record for Updated or Deleted
        public object[] EditId = new object[2]{"",""};

        public string PersonnelId { get => _PersonnelId; set => _PersonnelId = value; }
        public string CompanyName { get => _CompanyName; set => _CompanyName = value; }
        public string CompanyAddress { get => _CompanyAddress; set => _CompanyAddress = value; }
        public string CompanyPhone { get => _CompanyPhone; set => _CompanyPhone = value; }
        public string Position { get => _Position; set => _Position = value; }
        public string Employment { get => _Employment; set => _Employment = value; }
        public DateTime StartDate { get => _StartDate; set => _StartDate = value; }
        public DateTime EndDate { get => _EndDate; set => _EndDate = value; }
        public string DayOfHistory { get => _DayOfHistory; set => _DayOfHistory = value; }
        public string DayOfInsurance { get => _DayOfInsurance; set => _DayOfInsurance = value; }
        public string LeaveReason { get => _LeaveReason; set => _LeaveReason = value; }

        /// <summary>
        /// Runs a parameterized select on the shared SqlClient.sqlCon, which this method does not
        /// open, and builds one CJobHistory for each matching row of vwPersonnelJobHistory. No
        /// matching rows give an empty collection. A SqlException is reported through
        /// ExceptionMessage and gives null, so callers check for null before iterating.
        /// </summary>
        public CCollection Fetch(string PersonnelId)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand(" Select * From vwPersonnelJobHistory Where PersonnelId=@PersonnelId", SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@PersonnelId", PersonnelId);
                SqlDataReader sqlDr = sqlCom.ExecuteReader();

                CCollection Col = new CCollection();
                while (sqlDr.Read())
                {
                    CJobHistory cJobHistory = new CJobHistory();
                    // Text columns go through ToString, so a NULL column becomes an empty string
                    // rather than null.
                    cJobHistory._PersonnelId = sqlDr["PersonnelId"].ToString();
                    cJobHistory._CompanyName = sqlDr["CompanyName"].ToString();
                    cJobHistory._CompanyAddress = sqlDr["CompanyAddress"].ToString();
                    cJobHistory._CompanyPhone = sqlDr["CompanyPhone"].ToString();
                    cJobHistory._Position = sqlDr["Position"].ToString();
                    cJobHistory._Employment = sqlDr["Employment"].ToString();
                    cJobHistory._DayOfHistory = sqlDr["DayOfHistory"].ToString();
                    cJobHistory._DayOfInsurance = sqlDr["DayOfInsurance"].ToString();
                    cJobHistory._LeaveReason = sqlDr["LeaveReason"].ToString();

                    // Dates are converted only when present, because Convert.ToDateTime throws on
                    // DBNull; a NULL leaves the field at its default.
                    if (!(sqlDr["StartDate"] is DBNull))
                        cJobHistory._StartDate = Convert.ToDateTime(sqlDr["StartDate"]);
                    if (!(sqlDr["EndDate"] is DBNull))
                        cJobHistory._EndDate = Convert.ToDateTime(sqlDr["EndDate"]);
                   
                    Col.Add(cJobHistory);
                }
                // The reader is closed before returning, so the shared connection is free to run
                // its next command.
                sqlDr.Close();
                return Col;
            }
            catch (SqlException Exc)
            {
                // ExceptionMessage receives the server error number, with the error state packed
                // into a one-byte array.
                SqlClient.ExceptionMessage(Exc.Number, new byte[] { Exc.State});
                return null;
            }
        }

        /// <summary>
        /// Builds eleven parameter names and eleven values in the same order and passes them to
        /// ExecuteProcedure with spPersonnelJobHistoryInsert on the shared connection, returning
        /// its result unchanged. Position, Employment, both dates and the two day counts go through
        /// Methods.setValue with null or 0 as the second argument. The Id, the company fields and
        /// LeaveReason are sent as they are.
        /// </summary>
        public bool Insert()
        {
            string[] Parameter = new string[11]{"@PersonnelId", "@CompanyName", "@CompanyAddress", "@CompanyPhone", "@Position",
                                                "@Employment", "@StartDate", "@EndDate", "@DayOfHistory", "@DayOfInsurance", "@LeaveReason"};

            // Each Value entry pairs with the Parameter name at the same index, so adding or
            // moving a field means changing both arrays together.
            Object[] Value = new Object[11]{_PersonnelId, _CompanyName, _CompanyAddress, _CompanyPhone, Methods.setValue(_Position,null), 
                                            Methods.setValue(_Employment,null), Methods.setValue(_StartDate,null), Methods.setValue(_EndDate,null),
                                            Methods.setValue(_DayOfHistory,0), Methods.setValue(_DayOfInsurance,0), _LeaveReason};

            return BaseTools.SqlClient.ExecuteProcedure(SqlClient.sqlCon, "spPersonnelJobHistoryInsert", Parameter, Value);
        }

        public bool Update()
        {
            string[] Parameter = new string[13]{"@PersonnelId", "@CompanyName", "@CompanyAddress", "@CompanyPhone", "@Position", 
                                                "@Employment","@StartDate", "@EndDate", "@DayOfHistory", "@DayOfInsurance", "@LeaveReason",
                                                "@Criteria1","@Criteria2"};

            Object[] Value = new Object[13]{_PersonnelId, _CompanyName, _CompanyAddress, _CompanyPhone, Methods.setValue(_Position,null), 
                                            Methods.setValue(_Employment,null), Methods.setValue(_StartDate,null), Methods.setValue(_EndDate,null),
                                            Methods.setValue(_DayOfHistory,0), Methods.setValue(_DayOfInsurance,0), _LeaveReason,
                                            this.EditId[0], this.EditId[1]};

            return SqlClient.UpdateMethod(SqlClient.sqlCon, "spPersonnelJobHistoryUpdate", Parameter, Value, ref EditId);
        }

        /// <summary>
        /// Unlike Fetch, Insert and Update, this gives DeleteMethod a connection string instead of
        /// the shared connection, along with the person's Id and both EditId slots as criteria.
        /// </summary>
        public bool Delete()
        {
            string[] Parameter = new string[3] { "@PersonnelId", "@Criteria1", "@Criteria2" };
            Object[] Value = new object[3] { _PersonnelId, EditId[0], EditId[1] };

            string _strSqlConPer = PersonnelManagementDatabase.ConnectionString;
            return SqlClient.DeleteMethod(_strSqlConPer, "spPersonnelJobHistoryDelete", Parameter, Value, ref EditId);
        }

    }

    //Class for PersonnelEducation
    public class CEducation
    {
        /// <summary>
        /// Fields mirror the columns of vwPersonnelEducation; _Assessment is the flag that Insert
        /// and Update check through checkAssessment.
        /// </summary>
        private string _PersonnelId;
        private string _Institute;
        private string _InstituteName;
        private string _InstitutePlace;
        private string _InstituteAddress;
        private string _Certificate;
        private string _Course;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _Average;
        private bool _Assessment;

        //For saving Identities of Record for Updated or Deleted
        public object[] EditId = new object[2] { "", "" };

        public string PersonnelId { get => _PersonnelId; set => _PersonnelId = value; }
        public string Institute { get => _Institute; set => _Institute = value; }
        public string InstituteName { get => _InstituteName; set => _InstituteName = value; }
        public string InstitutePlace { get => _InstitutePlace; set => _InstitutePlace = value; }
        public string InstituteAddress { get => _InstituteAddress; set => _InstituteAddress = value; }
        public string Certificate { get => _Certificate; set => _Certificate = value; }
        public string Course { get => _Course; set => _Course = value; }
        public DateTime StartDate { get => _StartDate; set => _StartDate = value; }
        public DateTime EndDate { get => _EndDate; set => _EndDate = value; }
        public string Average { get => _Average; set => _Average = value; }
        public bool Assessment { get => _Assessment; set => _Assessment = value; }

        /// <summary>
        /// Follows the pattern of CJobHistory.Fetch against vwPersonnelEducation. It needs the
        /// shared connection already open, returns an empty collection when no rows match, and
        /// returns null after reporting a SqlException.
        /// </summary>
        public CCollection Fetch(string PersonnelId)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand(" Select * From vwPersonnelEducation Where PersonnelId=@PersonnelId", SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@PersonnelId", PersonnelId);
                SqlDataReader sqlDr = sqlCom.ExecuteReader();

                CCollection Col = new CCollection();
                while (sqlDr.Read())
                {
                    CEducation cEducation = new CEducation();
                    cEducation._PersonnelId = sqlDr["PersonnelId"].ToString();
                    cEducation._Certificate = sqlDr["Certificate"].ToString();
                    cEducation._Course = sqlDr["Course"].ToString();
                    if (!(sqlDr["StartDate"] is DBNull))
                        cEducation._StartDate = Convert.ToDateTime(sqlDr["StartDate"]);
                    if (!(sqlDr["EndDate"] is DBNull))
                        cEducation._EndDate = Convert.ToDateTime(sqlDr["EndDate"]);
                    cEducation._Average = sqlDr["Average"].ToString();
                    cEducation._Assessment = Convert.ToBoolean(sqlDr["Assessment"]);
                    cEducation._Institute = sqlDr["Institute"].ToString();
                    cEducation._InstituteName = sqlDr["InstituteName"].ToString();
                    cEducation._InstitutePlace = sqlDr["InstitutePlace"].ToString();
                    cEducation._InstituteAddress = sqlDr["InstituteAddress"].ToString();
                    Col.Add(cEducation);
                }
                sqlDr.Close();
                return Col;
            }
            catch (SqlException Exc)
            {
                SqlClient.ExceptionMessage(Exc.Number, new byte[] { Exc.State});
                return null;
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the test reads (count == 0 &amp;&amp;
        /// _Assessment) || !_Assessment. checkAssessment(0) runs first in every case, but its
        /// result matters only when _Assessment is true. For example, a count of 2 with _Assessment
        /// true takes the else branch, while _Assessment false inserts whatever the count is.
        /// </summary>
        public bool Insert()
        {
            if (checkAssessment(0)==0 && _Assessment || !_Assessment)
            {
                string[] Parameter = new string[11]{"@PersonnelId", "@Institute", "@InstituteName", "@InstitutePlace", "@InstituteAddress",
                                                    "@Certificate", "@Course", "@StartDate", "@EndDate", "@Average", "@Assessment"};

                Object[] Value = new Object[11]{_PersonnelId, Methods.setValue(_Institute,null), _InstituteName, Methods.setValue(_InstitutePlace,null), _InstituteAddress,
                                                Methods.setValue(_Certificate,null), Methods.setValue(_Course,null), Methods.setValue(_StartDate,null), Methods.setValue(_EndDate,null),
                                                Methods.setValue(_Average,0), _Assessment};

                // The eleven names and values line up by index, as in CJobHistory.Insert, and the
                // result of ExecuteProcedure is returned unchanged.
                return BaseTools.SqlClient.ExecuteProcedure(SqlClient.sqlCon, "spPersonnelEducationInsert", Parameter, Value);
            }
            else 
            {
                // A refused assessment is reported through ExceptionMessage with code 2 and an
                // empty state array, and nothing is written.
                SqlClient.ExceptionMessage(2, new byte[]{});
                return false;
            }
        }

        public bool Update()
        {
            if (checkAssessment(1) == 0 && _Assessment || !_Assessment)
            {
                string[] Parameter = new string[13]{"@PersonnelId", "@Institute", "@InstituteName", "@InstitutePlace", "@InstituteAddress",
                                                    "@Certificate", "@Course", "@StartDate", "@EndDate", "@Average", "@Assessment",
                                                    "@Criteria1", "@Criteria2"};

                Object[] Value = new Object[13]{_PersonnelId, Methods.setValue(_Institute, null), _InstituteName, Methods.setValue(_InstitutePlace, null), _InstituteAddress,
                                                Methods.setValue(_Certificate, null), Methods.setValue(_Course, null), Methods.setValue(_StartDate, null), Methods.setValue(_EndDate, null),
                                                Methods.setValue(_Average, 0), _Assessment, this.EditId[0], this.EditId[1]};

                return SqlClient.UpdateMethod(SqlClient.sqlCon, "spPersonnelEducationUpdate", Parameter, Value, ref EditId);
            }
            else
            {
                SqlClient.ExceptionMessage(2, new byte[] { });
                return false;
            }
        }

        /// <summary>
        /// Deletes through DeleteMethod with the connection string, the person's Id and both EditId
        /// slots, as CJobHistory.Delete does.
        /// </summary>
        public bool Delete()
        {
            string[] Parameter = new string[3] { "@PersonnelId", "@Criteria1", "@Criteria2" };
            Object[] Value = new object[3] { _PersonnelId, EditId[0], EditId[1] };

            string _strSqlConPer = PersonnelManagementDatabase.ConnectionString;
            return SqlClient.DeleteMethod(_strSqlConPer, "spPersonnelEducationDelete", Parameter, Value, ref EditId);
        }

        int checkAssessment(int Operation)//operation=0>>> Insert    , Operation=1>>>> Update
        {   
            try
            {
                SqlCommand sqlCmd = new SqlCommand("spPersonnelEducationAssessment", SqlClient.sqlCon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // MakeProcedure is given the four names and values first; @Count is added to the
                // command afterwards.
                SqlClient.MakeProcedure(sqlCmd, "spPersonnelEducationAssessment", new string[]{"@PersonnelId","@Certificate","@Course","@Operation"}, new object[]{_PersonnelId, EditId[0], EditId[1],Operation});

                SqlParameter Count = new SqlParameter();
                Count.ParameterName = "@Count";
                Count.SqlDbType = SqlDbType.Int;
                Count.Value = 0;
                // InputOutput lets the procedure receive the 0 set here and also write back the
                // count that is read below.
                Count.Direction = ParameterDirection.InputOutput;
                // Inserting at index 0 puts @Count ahead of the others; a stored-procedure call
                // matches parameters by name, so their position does not change the call.
                sqlCmd.Parameters.Insert(0, Count);
                sqlCmd.ExecuteNonQuery();

                // The output is read by name after ExecuteNonQuery. Convert.ToInt16 throws
                // OverflowException for a count above 32767, and the SqlException handler does not
                // catch that.
                return Convert.ToInt16(sqlCmd.Parameters["@Count"].Value);

            }
            catch (SqlException Exc)
            {
                SqlClient.ExceptionMessage(Exc.Number, new byte[] {Exc.State});
                return 1;
            }
        }
    }
}
