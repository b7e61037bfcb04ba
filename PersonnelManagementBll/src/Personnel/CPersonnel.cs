/*
 * Reads and writes personnel records in SQL Server and carries one record's values as a CPersonnel
 * instance. The three Fetch overloads read rows (a sorted title list, a single record by Id, or
 * any table on a given connection string) and copy columns into new CPersonnel objects. Insert and
 * Update send the current instance's fields to stored procedures. Update and Delete locate the
 * target row through EditId[0], which a caller must set first. Most methods run on the shared
 * BaseTools.SqlClient.sqlCon. A SqlException is reported through
 * BaseTools.SqlClient.ExceptionMessage and returned to the caller as null or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PersonnelManagementBll.Personnel
{
	public class CPersonnel
	{
        /// <summary>
        /// These five members are public fields and also sit behind public properties, so a caller
        /// can write either the field or the property and reach the same storage.
        /// </summary>
        public string _PersonnelNumber;
        private string _Id;
        private byte[] _Picture;
        public string _Name;
        public string _LastName;
        public string _IdentificationNumber;
        public string _FatherName;
        /// <summary>
        /// DateTime fields cannot hold null, so when a date column is NULL the Fetch methods skip
        /// it and the field keeps default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime _BirthDate;
        private string _BirthPlace;
        private string _BirthDepartment;
        private string _IssuePlace;
        private DateTime _IssueDate;
        private string _NationalNumber;
        private string _Sex;
        private string _Religion;
        private string _Nationality;
        private string _Marriage;
        private DateTime _MarriageDate;
        private string _PersonnelStatus;
        /// <summary>
        /// Holds the criteria value used by Update and by Delete. Insert and a successful Update
        /// reset it to an empty string. Delete passes the array by ref, so deleteMethod can replace
        /// it.
        /// </summary>
        public object[] EditId=new object[]{""};

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public byte[] Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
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
        public string FatherName
        {
            get { return _FatherName; }
            set { _FatherName = value; }
        }
        public DateTime BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }
        public string BirthPlace
        {
            get { return _BirthPlace; }
            set { _BirthPlace = value; }
        }
        public string BirthDepartment
        {
            get { return _BirthDepartment; }
            set { _BirthDepartment = value; }
        }
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { _IssuePlace = value; }
        }
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { _IssueDate = value; }
        }
        public string NationalNumber
        {
            get { return _NationalNumber; }
            set { _NationalNumber = value; }
        }
        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        public string Religion
        {
            get { return _Religion; }
            set { _Religion = value; }
        }
        public string Nationality
        {
            get { return _Nationality; }
            set { _Nationality = value; }
        }
        public string Marriage
        {
            get { return _Marriage; }
            set { _Marriage = value; }
        }
        public DateTime MarriageDate
        {
            get { return _MarriageDate; }
            set { _MarriageDate = value; }
        }
        public string PersonnelStatus
        {
            get { return _PersonnelStatus; }
            set { _PersonnelStatus = value; }
        }

        /// <summary>
        /// Builds one CPersonnel per row of vwPersonnelTitle, ordered by status and then by
        /// personnel number. Only the listed columns are copied. Picture, BirthDepartment,
        /// IssuePlace, IssueDate, Religion and Nationality keep their defaults on these list
        /// objects.
        /// </summary>
        public BaseInformationManagementBll.CCollection Fetch()
        {

            try
            {

                SqlCommand sqlCmd = new SqlCommand
                    (" SELECT * FROM dbPersonnel.dbo.vwPersonnelTitle "+
                     " ORDER BY PersonnelStatus,PersonnelNumber",BaseTools.SqlClient.sqlCon);
                
                // The shared connection must already be open here, because ExecuteReader is called
                // without opening it.
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                try
                {

                    BaseInformationManagementBll.CCollection personnelCol = 
                        new BaseInformationManagementBll.CCollection();

                    while (sqlReader.Read())
                    {

                        CPersonnel personnel = new CPersonnel();
                        personnel._Id = sqlReader["Id"].ToString();
                        personnel._PersonnelNumber = sqlReader["PersonnelNumber"].ToString();
                        personnel._Name = sqlReader["Name"].ToString();
                        personnel._LastName = sqlReader["LastName"].ToString();
                        personnel._IdentificationNumber = sqlReader["IdentificationNumber"].ToString();
                        personnel._NationalNumber = sqlReader["NationalNumber"].ToString();
                        personnel._FatherName = sqlReader["FatherName"].ToString();
                        // The date is converted only when the column is not DBNull. Otherwise
                        // BirthDate stays at DateTime.MinValue.
                        if (!(sqlReader["BirthDate"] is System.DBNull))
                        {
                            personnel.BirthDate = System.Convert.ToDateTime(sqlReader["BirthDate"]);
                        }
                        personnel._BirthPlace = sqlReader["BirthPlace"].ToString();
                        personnel._Marriage = sqlReader["Marriage"].ToString();
                        personnel._Sex = sqlReader["Sex"].ToString();
                        // Under a right-to-left culture the status text comes from the
                        // FarsiPersonnelStatus column, and otherwise from PersonnelStatus. With a
                        // left-to-right culture, for example, the PersonnelStatus value is stored.
                        if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
                        {
                            personnel._PersonnelStatus = sqlReader["FarsiPersonnelStatus"].ToString();
                        }
                        else
                        {
                            personnel._PersonnelStatus = sqlReader["PersonnelStatus"].ToString();
                        }
                        personnelCol.Add(personnel);

                    }

                    return personnelCol;

                }
                catch (SqlException SQLex)
                {
                    BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                    // A failure while reading rows discards the partly filled collection. The
                    // caller gets null, not a shorter list.
                    return null;
                }
                finally
                {

                    // The finally closes the reader on both the normal and the error path, so the
                    // shared connection is not left with an open reader.
                    sqlReader.Close();

                }
            }
            catch (SqlException SQLex)
            {
                // This outer catch handles failures that happen before the inner try begins, such
                // as an error raised by ExecuteReader itself.
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                return null;
            }

        }
        
		/// <summary>
		/// Loads the full record, including the picture, whose Id equals PersonnelId. The value is
		/// passed as a parameter, not spliced into the SQL. PersonnelStatus is not read by this
		/// overload.
		/// </summary>
		public CPersonnel Fetch(string PersonnelId)
		{
			
            try
            {
                SqlCommand sqlCmd = new SqlCommand(" Select * From tblPersonnel Where Id=@Id", BaseTools.SqlClient.sqlCon);
                sqlCmd.Parameters.AddWithValue("@Id", PersonnelId);
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                // The object is created before reading, so when no row matches, the method still
                // returns a CPersonnel. Its strings are null and its dates are DateTime.MinValue,
                // not null.
                CPersonnel personnel = new CPersonnel();
                // If several rows matched, each pass overwrites the same object and the last row's
                // values remain.
                while (sqlReader.Read())
                {
                    if (!(sqlReader["Picture"] is System.DBNull))
                    {

                        // MemoryStream.ToArray returns a new array, so _Picture ends up holding a
                        // copy of the bytes read from the column.
                        System.IO.MemoryStream stream= new System.IO.MemoryStream((byte[])(sqlReader["Picture"]));
                        personnel._Picture = stream.ToArray();
                    }
                    personnel._Id = sqlReader["Id"].ToString();
                    personnel._PersonnelNumber = sqlReader["PersonnelNumber"].ToString();
                    personnel._Name = sqlReader["Name"].ToString();
                    personnel._LastName = sqlReader["LastName"].ToString();
                    personnel._IdentificationNumber = sqlReader["IdentificationNumber"].ToString();
                    personnel._FatherName = sqlReader["FatherName"].ToString();
                    if (!(sqlReader["BirthDate"] is System.DBNull))
                    {
                        personnel._BirthDate = System.Convert.ToDateTime(sqlReader["BirthDate"]);
                    }
                    personnel._BirthPlace = sqlReader["BirthPlace"].ToString();
                    personnel._BirthDepartment = sqlReader["BirthDepartment"].ToString();
                    personnel._IssuePlace = sqlReader["IssuePlace"].ToString();
                    if (!(sqlReader["IssueDate"] is System.DBNull))
                    {
                        personnel._IssueDate = System.Convert.ToDateTime(sqlReader["IssueDate"]);
                    }
                    personnel._NationalNumber = sqlReader["NationalNumber"].ToString();
                    personnel._Sex = sqlReader["Sex"].ToString();
                    personnel._Religion = sqlReader["Religion"].ToString();
                    personnel._Nationality = sqlReader["Nationality"].ToString();
                    personnel._Marriage = sqlReader["Marriage"].ToString();
                    if (!(sqlReader["MarriageDate"] is System.DBNull))
                    {
                        personnel._MarriageDate = System.Convert.ToDateTime(sqlReader["MarriageDate"]);
                    }

                }
                sqlReader.Close();
                return personnel;

            }
            catch (SqlException SQLex)
            {
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                return null;
            }

		}

		/// <summary>
		/// Reads every row of the table named by tblName and fills the same subset of columns as
		/// the list overload, without PersonnelStatus. The table must therefore have Id,
		/// PersonnelNumber, Name, LastName, IdentificationNumber, NationalNumber, FatherName,
		/// BirthDate, BirthPlace, Marriage and Sex columns.
		/// </summary>
		public BaseInformationManagementBll.CCollection Fetch(string connectionString, string tblName)
		{
			
            try
            {
                SqlCommand sqlCmd = new SqlCommand(" Select * From "+tblName, BaseTools.SqlClient.sqlCon);
                // The command is bound to the shared connection object before OpenConnection is
                // called with the given string. It executes only after that call.
                BaseTools.SqlClient.OpenConnection(connectionString);
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();

                BaseInformationManagementBll.CCollection personnelCol = new BaseInformationManagementBll.CCollection();
                
                while (sqlReader.Read())
                {

                    CPersonnel personnel = new CPersonnel();
                    personnel._Id = sqlReader["Id"].ToString();
                    personnel._PersonnelNumber = sqlReader["PersonnelNumber"].ToString();
                    personnel._Name = sqlReader["Name"].ToString();
                    personnel._LastName = sqlReader["LastName"].ToString();
                    personnel._IdentificationNumber = sqlReader["IdentificationNumber"].ToString();
                    personnel._NationalNumber = sqlReader["NationalNumber"].ToString();
                    personnel._FatherName = sqlReader["FatherName"].ToString();
                    if (!(sqlReader["BirthDate"] is System.DBNull))
                    {
                        personnel.BirthDate = System.Convert.ToDateTime(sqlReader["BirthDate"]);
                    }
                    personnel._BirthPlace = sqlReader["BirthPlace"].ToString();
                    personnel._Marriage = sqlReader["Marriage"].ToString();
                    personnel._Sex = sqlReader["Sex"].ToString();
                    personnelCol.Add(personnel);

                }
                
                sqlReader.Close();
                return personnelCol;

            }
            catch (SqlException SQLex)
            {
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number, (new byte[] { SQLex.State }));
                return null;
            }
            finally
            {
                // CloseConnection runs on every exit, whether the method returns the collection or
                // null. Unlike the other Fetch overloads, this one leaves the shared connection
                // closed afterwards.
                BaseTools.SqlClient.CloseConnection();
            }

		}

        /// <summary>
        /// Inserts the current field values through spPersonnelInsert. It returns true when the
        /// procedure runs, and false after reporting a SqlException.
        /// </summary>
        public virtual bool Insert()
        {
            
            try
            {

                SqlCommand sqlCmd = new SqlCommand("spPersonnelInsert", BaseTools.SqlClient.sqlCon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                sqlCmd.Parameters.Add("@Picture", System.Data.SqlDbType.Image).Value = _Picture;
                sqlCmd.Parameters.Add("@PersonnelNumber", System.Data.SqlDbType.BigInt, 8).Value = _PersonnelNumber;
                sqlCmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar, 50).Value = _Name;
                sqlCmd.Parameters.Add("@LastName", System.Data.SqlDbType.NVarChar, 50).Value = _LastName;
                sqlCmd.Parameters.Add("@IdentificationNumber", System.Data.SqlDbType.NVarChar, 15).Value = _IdentificationNumber;
                sqlCmd.Parameters.Add("@FatherName", System.Data.SqlDbType.NVarChar, 15).Value = _FatherName;
                // Dates and the string fields bound to Int parameters go through
                // BaseTools.Methods.setValue with null as the second argument, and its result
                // becomes the parameter value.
                sqlCmd.Parameters.Add("@BirthDate", System.Data.SqlDbType.DateTime, 8).Value = 
                    BaseTools.Methods.setValue(_BirthDate,null);
                sqlCmd.Parameters.Add("@BirthPlace", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_BirthPlace,null);
                sqlCmd.Parameters.Add("@BirthDepartment", System.Data.SqlDbType.NVarChar, 50).Value = _BirthDepartment;
                sqlCmd.Parameters.Add("@IssuePlace", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_IssuePlace, null);
                sqlCmd.Parameters.Add("@IssueDate", System.Data.SqlDbType.DateTime, 8).Value = 
                    BaseTools.Methods.setValue(_IssueDate, null);
                sqlCmd.Parameters.Add("@NationalNumber", System.Data.SqlDbType.NVarChar, 10).Value = _NationalNumber;
                sqlCmd.Parameters.Add("@Sex", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Sex, null);
                sqlCmd.Parameters.Add("@Religion", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Religion, null);
                sqlCmd.Parameters.Add("@Nationality", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Nationality, null);
                sqlCmd.Parameters.Add("@Marriage", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Marriage, null);
                sqlCmd.Parameters.Add("@MarriageDate", System.Data.SqlDbType.DateTime, 8).Value = 
                                        BaseTools.Methods.setValue(_MarriageDate, null);
                
                sqlCmd.ExecuteNonQuery();
                // After a successful insert EditId[0] is cleared, so no stale criteria is left for
                // a later Update or Delete.
                EditId[0] = "";
                return true;

            }
            catch (SqlException SQLex)
            {
                // This overload of ExceptionMessage receives only the error number, without the
                // state byte that the Fetch methods pass.
                BaseTools.SqlClient.ExceptionMessage(SQLex.Number);
                return false;
            }
           
        }

        public virtual bool Update()
        {

            try
            {

                SqlCommand sqlCmd = new SqlCommand("spPersonnelUpdate", BaseTools.SqlClient.sqlCon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                sqlCmd.Parameters.Add("@Picture", System.Data.SqlDbType.Image).Value = _Picture;
                sqlCmd.Parameters.Add("@PersonnelNumber", System.Data.SqlDbType.BigInt, 8).Value = _PersonnelNumber;
                sqlCmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar, 50).Value = _Name;
                sqlCmd.Parameters.Add("@LastName", System.Data.SqlDbType.NVarChar, 50).Value = _LastName;
                sqlCmd.Parameters.Add("@IdentificationNumber", System.Data.SqlDbType.NVarChar, 15).Value = _IdentificationNumber;
                sqlCmd.Parameters.Add("@FatherName", System.Data.SqlDbType.NVarChar, 15).Value = _FatherName;
                sqlCmd.Parameters.Add("@BirthDate", System.Data.SqlDbType.DateTime, 8).Value =
                    BaseTools.Methods.setValue(_BirthDate, null);
                sqlCmd.Parameters.Add("@BirthPlace", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_BirthPlace, null);
                sqlCmd.Parameters.Add("@BirthDepartment", System.Data.SqlDbType.NVarChar, 50).Value = _BirthDepartment;
                sqlCmd.Parameters.Add("@IssuePlace", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_IssuePlace, null);
                sqlCmd.Parameters.Add("@IssueDate", System.Data.SqlDbType.DateTime, 8).Value =
                    BaseTools.Methods.setValue(_IssueDate, null);
                sqlCmd.Parameters.Add("@NationalNumber", System.Data.SqlDbType.NVarChar, 10).Value = _NationalNumber;
                sqlCmd.Parameters.Add("@Sex", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Sex, null);
                sqlCmd.Parameters.Add("@Religion", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Religion, null);
                sqlCmd.Parameters.Add("@Nationality", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Nationality, null);
                sqlCmd.Parameters.Add("@Marriage", System.Data.SqlDbType.Int, 4).Value =
                    BaseTools.Methods.setValue(_Marriage, null);
                sqlCmd.Parameters.Add("@MarriageDate", System.Data.SqlDbType.DateTime, 8).Value =
                                        BaseTools.Methods.setValue(_MarriageDate, null);
                // @Criteria is typed Int, so EditId[0] must hold a value convertible to an integer
                // when the command executes.
                sqlCmd.Parameters.Add("@Criteria", System.Data.SqlDbType.Int,4).Value = EditId[0];
                
                sqlCmd.ExecuteNonQuery();
                // On success EditId[0] is reset to an empty string, so each Update needs it set
                // again. After a SqlException it keeps its value, so a retry targets the same row.
                EditId[0] = "";
                return true;

            }
            catch (SqlException SQLex)
            {

                BaseTools.SqlClient.ExceptionMessage(SQLex.Number);
                return false;

            }

        }

        public virtual bool Delete()
        {
			// Delete runs the generic spDelete with tblPersonnel as @TableName and EditId[0] as
			// @Criteria. It uses the configured connection string rather than sqlCon and returns
			// deleteMethod's result. The ref argument lets deleteMethod change EditId.
			return BaseTools.SqlClient.deleteMethod(
				PersonnelManagementDatabase.ConnectionString,
				"spDelete", new string[]{ "@TableName","@Criteria"},
				new object[]{ "tblPersonnel", EditId[0] }, ref EditId);
        }

	}

}
