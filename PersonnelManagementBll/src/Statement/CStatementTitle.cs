/*
 * Holds the header fields of a personnel statement and maps them to and from SQL Server. Two Fetch
 * overloads read vwPersonnelStatementTitle: one lists a person's statements with a handful of
 * columns, latest run date first, and the other loads every column of one statement. Insert,
 * Update and Delete execute nothing. Each fills the SqlCommand passed in with a stored procedure
 * name and parameters and returns it, so CStatement chooses the transaction and the order in which
 * the commands run.
 */
using System;
using BaseTools;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Globalization;
using System.Threading;


namespace PersonnelManagementBll.Statement
{
    public class CStatementTitle
    {
        /// <summary>
        /// _Id is filled only by the list Fetch; the single-statement Fetch leaves it and
        /// _PersonnelId unset.
        /// </summary>
        private string _Id;
        private string _PersonnelId;
        private string _StatementNumber;
        /// <summary>
        /// Date fields stay at DateTime.MinValue, their default, whenever the matching column is
        /// null or no row is found.
        /// </summary>
        private DateTime _IssueDate;
        private string _StatementDescription;
        private string _StatementId;
        private string _Statement;
        private string _Employment;
        private string _Contract;
        private DateTime _EmploymentDate;
        private DateTime _ContractEndDate;
        /// <summary>
        /// _Company and _Bank are filled by the single-statement Fetch but sent by neither Insert
        /// nor Update.
        /// </summary>
        private string _Company;
        private string _Workshop;
        private string _Department;
        private string _Position;
        private string _JobCategory;
        private string _Job;
        private string _Group;
        private string _Base;
        private string _ServiceYears;
        private string _TaxExemption;
        private string _CostCenter;
        private string _Project;
        private string _PayPlace;
        private string _Bank;
        private string _BankBranch;
        private string _BankAccount;
        private string _BankAccountNumber;
        private string _BankCardNumber;
        /// <summary>
        /// _PersonnelStatus and _PayPlace hold the text of either the Farsi column or the plain
        /// one, chosen by the reading thread's culture in the single-statement Fetch.
        /// </summary>
        private string _PersonnelStatus;
        private DateTime _RunDate;
        private DateTime _AdjustDate;
        private string _Calculation;
        private Boolean _Sick;
        private DateTime _LeavingWorkDate;

        /// <summary>
        /// The public properties below only read and write their backing fields, with no checks or
        /// conversions.
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string PersonnelId
        {
            get { return _PersonnelId; }
            set { _PersonnelId = value; }
        }
        public string StatementNumber
        {
            get { return _StatementNumber; }
            set { _StatementNumber = value; }
        }
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { _IssueDate = value; }
        }
        public string StatementDescription
        {
            get { return _StatementDescription; }
            set { _StatementDescription = value; }
        }
        public string StatementId
        {
            get { return _StatementId; }
            set { _StatementId = value; }
        }
        public string Statement
        {
            get { return _Statement; }
            set { _Statement = value; }
        }
        public string Employment
        {
            get { return _Employment; }
            set { _Employment = value; }
        }
        public string Contract
        {
            get { return _Contract; }
            set { _Contract = value; }
        }
        public DateTime EmploymentDate
        {
            get { return _EmploymentDate; }
            set { _EmploymentDate = value; }
        }
        public DateTime ContractEndDate
        {
            get { return _ContractEndDate; }
            set { _ContractEndDate = value; }
        }
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public string Workshop
        {
            get { return _Workshop; }
            set { _Workshop = value; }
        }
        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public string JobCategory
        {
            get { return _JobCategory; }
            set { _JobCategory = value; }
        }
        public string Job
        {
            get { return _Job; }
            set { _Job = value; }
        }
        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        public string Base
        {
            get { return _Base; }
            set { _Base = value; }
        }
        public string ServiceYears
        {
            get { return _ServiceYears; }
            set { _ServiceYears = value; }
        }
        public string TaxExemption
        {
            get { return _TaxExemption; }
            set { _TaxExemption = value; }
        }
        public string CostCenter
        {
            get { return _CostCenter; }
            set { _CostCenter = value; }
        }
        public string Project
        {
            get { return _Project; }
            set { _Project = value; }
        }
        public string PayPlace
        {
            get { return _PayPlace; }
            set { _PayPlace = value; }
        }
        public string Bank
        {
            get { return _Bank; }
            set { _Bank = value; }
        }
        public string BankBranch
        {
            get { return _BankBranch; }
            set { _BankBranch = value; }
        }
        public string BankAccount
        {
            get { return _BankAccount; }
            set { _BankAccount = value; }
        }
        public string BankAccountNumber
        {
            get { return _BankAccountNumber; }
            set { _BankAccountNumber = value; }
        }
        public string BankCardNumber
        {
            get { return _BankCardNumber; }
            set { _BankCardNumber = value; }
        }
        public string PersonnelStatus
        {
            get { return _PersonnelStatus; }
            set { _PersonnelStatus = value; }
        }
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }
        public DateTime AdjustDate
        {
            get { return _AdjustDate; }
            set { _AdjustDate = value; }
        }
        public string Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }
        public Boolean Sick
        {
            get { return _Sick; }
            set { _Sick = value; }
        }
        public DateTime LeavingWorkDate
        {
            get { return _LeavingWorkDate; }
            set { _LeavingWorkDate = value; }
        }
        
        /// <summary>
        /// Lists the statements of one person, newest RunDate first, as a collection of partly
        /// filled titles: only Id, Statement, Employment, Contract, EmploymentDate, RunDate and
        /// Calculation are set. With no matching rows the collection is empty. A SqlException is
        /// shown through SqlClient.ExceptionMessage and null is returned, so callers must tell an
        /// empty list from a failure.
        /// </summary>
        public BaseInformationManagementBll.CCollection Fetch(string PersonnelId)
        {
            try
            {
                // The view name is unqualified here, so it resolves in the connection's current
                // database, while the other Fetch names dbPersonnel.dbo explicitly.
                string sqlCommand = " Select * From vwPersonnelStatementTitle " +
                                    " where PersonnelId=@PersonnelId Order by RunDate Desc";
                SqlCommand sqlCom = new SqlCommand(
                    sqlCommand, SqlClient.sqlCon);
                // A null PersonnelId becomes DBNull, and PersonnelId=NULL matches no row, giving
                // an empty collection.
                sqlCom.Parameters.AddWithValue("@PersonnelId", (object)PersonnelId ?? DBNull.Value);
                SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
                BaseInformationManagementBll.CCollection objCCollection = new BaseInformationManagementBll.CCollection();
                // Each row becomes a new title added to the collection, keeping the view's
                // RunDate-descending order.
                while (sqlDataReader.Read())
                {
                    CStatementTitle model = new CStatementTitle();
                    model._Id = sqlDataReader["Id"].ToString();
                    model._Statement =sqlDataReader["Statement"].ToString();
                    model._Employment =sqlDataReader["Employment"].ToString();
                    model._Contract =sqlDataReader["Contract"].ToString();
                    // Null dates are skipped so Convert.ToDateTime never receives DBNull, which it
                    // cannot convert.
                    if (!(sqlDataReader["EmploymentDate"] is DBNull))
                    {
                        model._EmploymentDate = Convert.ToDateTime(sqlDataReader["EmploymentDate"]);
                    }
                    if (!(sqlDataReader["RunDate"] is DBNull))
                    {
                        model._RunDate = Convert.ToDateTime(sqlDataReader["RunDate"]);
                    }
                    model._Calculation = sqlDataReader["Calculation"].ToString();
                    objCCollection.Add(model);
                }
                // The reader must be closed before the shared connection can run another command.
                sqlDataReader.Close();
                return objCCollection;
            }
            catch (SqlException e)
            {
                SqlClient.ExceptionMessage(e.Number, new Byte[] { e.State});
                return null;
            }
        }
        /// <summary>
        /// Loads every column of the statement with the given Id into a new title. There is no
        /// catch here, so a failing query or conversion throws to the caller, CStatement.Fetch when
        /// called from there. The finally block still closes the reader if a column conversion
        /// throws partway through.
        /// </summary>
        public CStatementTitle Fetch(long Id)
        {
            string sqlCommand = " Select *  From   dbPersonnel.dbo.vwPersonnelStatementTitle " +
                                " Where  Id=@Id";
            SqlCommand sqlCom = new SqlCommand(sqlCommand, SqlClient.sqlCon);
            sqlCom.Parameters.AddWithValue("@Id", Id);
            SqlDataReader sqlDataReader = sqlCom.ExecuteReader();
            CStatementTitle model = new CStatementTitle();
            try
            {
            // Each row overwrites the same model, so with several matching rows the last one wins.
            // With none, a blank title comes back (null strings, MinValue dates, Sick false)
            // rather than null.
            while (sqlDataReader.Read())
            {
                model._StatementNumber = sqlDataReader["StatementNumber"].ToString();
                if (!(sqlDataReader["IssueDate"] is DBNull))
                {
                    model._IssueDate = Convert.ToDateTime(sqlDataReader["IssueDate"]);
                }
                model._StatementDescription = sqlDataReader["StatementDescription"].ToString();
                model._StatementId = sqlDataReader["StatementId"].ToString();
                model._Statement = sqlDataReader["Statement"].ToString();
                model._Employment = sqlDataReader["Employment"].ToString();
                model._Contract = sqlDataReader["Contract"].ToString();
                if (!(sqlDataReader["EmploymentDate"] is DBNull))
                {
                    model._EmploymentDate = Convert.ToDateTime(sqlDataReader["EmploymentDate"]);
                }
                if (!(sqlDataReader["ContractEndDate"] is DBNull))
                {
                    model._ContractEndDate = Convert.ToDateTime(sqlDataReader["ContractEndDate"]);
                }
                model._Company = sqlDataReader["Company"].ToString();
                model._Workshop = sqlDataReader["Workshop"].ToString();
                model._Department = sqlDataReader["Department"].ToString();
                model._Position = sqlDataReader["Position"].ToString();
                model._JobCategory = sqlDataReader["JobCategory"].ToString();
                model._Job = sqlDataReader["Job"].ToString();
                model._Group = sqlDataReader["Group"].ToString();
                model._Base = sqlDataReader["Base"].ToString();
                model._ServiceYears = sqlDataReader["ServiceYears"].ToString();
                model._TaxExemption = sqlDataReader["TaxExemption"].ToString();
                model._CostCenter = sqlDataReader["CostCenter"].ToString();
                model._Project = sqlDataReader["Project"].ToString();
                // A right-to-left culture on the calling thread, such as Persian, picks the Farsi
                // columns for pay place and personnel status; any other culture reads the plain
                // columns.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    model._PayPlace = sqlDataReader["FarsiPayPlace"].ToString();
                    model._PersonnelStatus = sqlDataReader["FarsiPersonnelStatus"].ToString();
                }
                else
                {
                    model._PayPlace = sqlDataReader["PayPlace"].ToString();
                    model._PersonnelStatus = sqlDataReader["PersonnelStatus"].ToString();
                }
                model._Bank = sqlDataReader["Bank"].ToString();
                model._BankBranch= sqlDataReader["BankBranch"].ToString();
                model._BankAccount = sqlDataReader["BankAccount"].ToString();
                model._BankAccountNumber= sqlDataReader["BankAccountNumber"].ToString();
                model._BankCardNumber = sqlDataReader["BankCardNumber"].ToString();
                if (!(sqlDataReader["RunDate"] is DBNull))
                {
                    model._RunDate = Convert.ToDateTime(sqlDataReader["RunDate"]);
                }
                if (!(sqlDataReader["AdjustDate"] is DBNull))
                {
                    model._AdjustDate = Convert.ToDateTime(sqlDataReader["AdjustDate"]);
                }
                // Unlike the dates, Sick has no DBNull check; Convert.ToBoolean of DBNull throws,
                // and the finally block still closes the reader.
                model._Sick = Convert.ToBoolean (sqlDataReader["Sick"]);
                if (!(sqlDataReader["LeavingWorkDate"] is DBNull))
                {
                    model._LeavingWorkDate = Convert.ToDateTime(sqlDataReader["LeavingWorkDate"]);
                }
                model._Calculation=sqlDataReader["Calculation"].ToString();
            }
            }
            finally
            {
                sqlDataReader.Close();
            }
            return model;
        }
        /// <summary>
        /// Holds a single empty string; Update and Delete take their own EditId parameter, which
        /// hides this field inside those methods.
        /// </summary>
        public object[] EditId = new object[] { "" };
        /// <summary>
        /// Fills sqlCom for spPersonnelStatementInsert and returns it without executing it; the
        /// caller sets CommandType and the transaction beforehand. Parameters are cleared first, so
        /// a command reused from an earlier step keeps none of its old parameters.
        /// </summary>
        public SqlCommand Insert(SqlCommand sqlCom, long Id)
        {
            sqlCom.CommandText = "spPersonnelStatementInsert";
            sqlCom.Parameters.Clear();
            // @Id is built by hand because it is InputOutput. It carries the caller's Id in and
            // the generated key out, and CStatement.Insert reads that key from sqlCom.Parameters
            // after execution.
            SqlParameter ParameterId = new SqlParameter();
            ParameterId.ParameterName = "@Id";
            ParameterId.SqlDbType = SqlDbType.BigInt;
            ParameterId.Value = Id;
            ParameterId.Direction = ParameterDirection.InputOutput;
            sqlCom.Parameters.Add(ParameterId);
            // @PersonnelId is BigInt, so _PersonnelId must convert to a 64-bit integer when the
            // command runs.
            sqlCom.Parameters.Add("@PersonnelId", SqlDbType.BigInt).Value = _PersonnelId;
            // For NVarChar parameters with a size, longer strings are cut to that size when sent:
            // a 20-character statement number arrives as its first 15 characters.
            sqlCom.Parameters.Add("@StatementNumber", SqlDbType.NVarChar, 15).Value = _StatementNumber;
            // Dates go through Methods.setValue with null as the second argument, as do most
            // optional key fields below.
            sqlCom.Parameters.Add("@IssueDate", SqlDbType.DateTime).Value = Methods.setValue(_IssueDate,null);
            sqlCom.Parameters.Add("@StatementDescription", SqlDbType.NVarChar, 50).Value = _StatementDescription;
            sqlCom.Parameters.Add("@Statement", SqlDbType.Int).Value = _Statement;
            sqlCom.Parameters.Add("@Employment", SqlDbType.Int).Value =Methods.setValue(_Employment,null);
            sqlCom.Parameters.Add("@Contract", SqlDbType.Int).Value =Methods.setValue(_Contract,null);
            sqlCom.Parameters.Add("@EmploymentDate", SqlDbType.DateTime).Value =Methods.setValue(_EmploymentDate,null);
            sqlCom.Parameters.Add("@ContractEndDate", SqlDbType.DateTime).Value =Methods.setValue(_ContractEndDate,null);
            sqlCom.Parameters.Add("@Workshop", SqlDbType.Int).Value =Methods.setValue(_Workshop,null);
            sqlCom.Parameters.Add("@Department", SqlDbType.Int).Value =Methods.setValue(_Department,null);
            sqlCom.Parameters.Add("@Position", SqlDbType.Int).Value =Methods.setValue(_Position,null);
            sqlCom.Parameters.Add("@JobCategory", SqlDbType.Int).Value =Methods.setValue(_JobCategory,null);
            sqlCom.Parameters.Add("@Job", SqlDbType.Int).Value =Methods.setValue(_Job,null);
            // _Group, _Base, _Statement and _ServiceYears go in without Methods.setValue, so each
            // must already hold text that converts to its integer type; ServiceYears, as SmallInt,
            // must lie between -32768 and 32767.
            sqlCom.Parameters.Add("@Group", SqlDbType.Int).Value = _Group;
            sqlCom.Parameters.Add("@Base", SqlDbType.Int).Value = _Base;
            sqlCom.Parameters.Add("@ServiceYears", SqlDbType.SmallInt).Value = _ServiceYears;
            sqlCom.Parameters.Add("@TaxExemption", SqlDbType.Int).Value =Methods.setValue(_TaxExemption,null);
            sqlCom.Parameters.Add("@CostCenter", SqlDbType.Int).Value =Methods.setValue(_CostCenter,null);
            sqlCom.Parameters.Add("@Project", SqlDbType.Int).Value =Methods.setValue(_Project,null);
            sqlCom.Parameters.Add("@PayPlace", SqlDbType.Int).Value =Methods.setValue(_PayPlace,null);
            sqlCom.Parameters.Add("@BankBranch", SqlDbType.Int).Value =Methods.setValue(_BankBranch,null);
            sqlCom.Parameters.Add("@BankAccount", SqlDbType.Int).Value =Methods.setValue(_BankAccount,null);
            sqlCom.Parameters.Add("@BankAccountNumber", SqlDbType.NVarChar, 24).Value = _BankAccountNumber;
            sqlCom.Parameters.Add("@BankCardNumber", SqlDbType.NVarChar, 15).Value = _BankCardNumber;
            // PersonnelStatus is the one field whose second argument to Methods.setValue is 1
            // rather than null; Update passes null for it.
            sqlCom.Parameters.Add("@PersonnelStatus", SqlDbType.Int).Value =Methods.setValue(_PersonnelStatus,1);
            sqlCom.Parameters.Add("@RunDate", SqlDbType.DateTime).Value =Methods.setValue(_RunDate,null);
            sqlCom.Parameters.Add("@AdjustDate", SqlDbType.DateTime).Value =Methods.setValue(_AdjustDate,null);
            // _Sick is a bool and goes to the Bit parameter directly.
            sqlCom.Parameters.Add("@Sick", SqlDbType.Bit).Value =_Sick;
            sqlCom.Parameters.Add("@LeavingWorkDate", SqlDbType.DateTime).Value =Methods.setValue(_LeavingWorkDate,null);
            return sqlCom;
        }
        public SqlCommand Update(SqlCommand sqlCom, string EditId)
        {
            // As in Insert, Company and Bank are not sent; Employment and Contract go in as raw
            // strings here, whereas Insert passes them through Methods.setValue.
            return SqlClient.MakeProcedure(sqlCom,"dbPersonnel.dbo.spPersonnelStatementUpdate", new string[] 
            {"@PersonnelId", "@StatementNumber", "@IssueDate", "@StatementDescription", "@Statement", "@Employment", "@Contract", "@EmploymentDate", "@ContractEndDate", "@WorkShop", "@Department", "@Position", "@JobCategory", "@Job", "@Group", "@Base", "@ServiceYears", "@TaxExemption", "@CostCenter", "@Project", "@PayPlace", "@BankBranch", "@BankAccount", "@BankAccountNumber", "@BankCardNumber", "@PersonnelStatus", "@RunDate", "@AdjustDate", "@Sick", "@LeavingWorkDate","@FilterId","@Criteria" },
            new object[] { _PersonnelId, _StatementNumber, Methods.setValue(_IssueDate,null), _StatementDescription, _Statement, _Employment, _Contract, Methods.setValue(_EmploymentDate,null), Methods.setValue(_ContractEndDate,null), Methods.setValue(_Workshop,null), Methods.setValue(_Department,null), Methods.setValue(_Position,null), Methods.setValue(_JobCategory,null), Methods.setValue(_Job,null), _Group, _Base, _ServiceYears, Methods.setValue(_TaxExemption,null), Methods.setValue(_CostCenter,null), Methods.setValue(_Project,null), Methods.setValue(_PayPlace,null), Methods.setValue(_BankBranch,null), Methods.setValue(_BankAccount,null), _BankAccountNumber, _BankCardNumber, Methods.setValue(_PersonnelStatus,null), Methods.setValue(_RunDate,null), Methods.setValue(_AdjustDate,null), _Sick, Methods.setValue(_LeavingWorkDate,null),0,EditId });
        }
        /// <summary>
        /// Builds a call to the shared spDelete procedure, naming tblPersonnelStatement as the
        /// table and EditId as the criteria; CStatement.Delete runs it only after the value rows
        /// are deleted.
        /// </summary>
        public SqlCommand Delete(SqlCommand sqlCom, string EditId)
        {
            return SqlClient.MakeProcedure(sqlCom, "spDelete", new string[] { "@tableName","@Criteria" }, new object[] { "tblPersonnelStatement", EditId });
        }





    }
}
