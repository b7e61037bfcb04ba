using System;
using System.Data;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll
{
    /// <summary>
    /// The title of a group (tblGroupTitle of the database the shared connection is on). GroupType
    /// says what the group is for: each group screen passes its own number (the pay screens 1
    /// raise/deficit, 2 non-statement continuums, 3 calculation; the personnel screens 1 group
    /// statement, 4 insurance, 5 time table setting, 90 imported time table) and a report or output
    /// file its filter group. The screens bind Fetch to their grid (columns Id, Description,
    /// Number, IssueDate, Calculation).
    /// </summary>
    public class CGroupTitle
    {
        private long _Id;
        private string _Description;
        private string _Number;
        private DateTime _IssueDate;
        private short _Calculation;

        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>DateTime.MinValue means no issue date (stored as NULL).</summary>
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { _IssueDate = value; }
        }

        /// <summary>How many pay calculations have used the group's rows; the screens shade a group above 0.</summary>
        public short Calculation
        {
            get { return _Calculation; }
            set { _Calculation = value; }
        }

        /// <summary>
        /// The titles of one GroupType, newest first (so a group just saved is row 0), over the
        /// shared connection, which the caller has opened; null when the query fails.
        /// </summary>
        public CCollection Fetch(byte GroupType)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand("Select Id, Description, Number, IssueDate, Calculation From tblGroupTitle " +
                    "Where GroupType=@GroupType Order By Id Desc", SqlClient.sqlCon);
                sqlCom.Parameters.AddWithValue("@GroupType", GroupType);
                SqlDataReader dataReader = sqlCom.ExecuteReader();
                try
                {
                    CCollection ccTitle = new CCollection();
                    while (dataReader.Read())
                    {
                        CGroupTitle cTitle = new CGroupTitle();
                        cTitle._Id = Convert.ToInt64(dataReader["Id"]);
                        cTitle._Description = dataReader["Description"].ToString();
                        cTitle._Number = dataReader["Number"].ToString();
                        cTitle._IssueDate = dataReader["IssueDate"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dataReader["IssueDate"]);
                        cTitle._Calculation = Convert.ToInt16(dataReader["Calculation"]);
                        ccTitle.Add(cTitle);
                    }
                    return ccTitle;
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

        /// <summary>
        /// Builds the insert of a new title on the caller's command (a stored-procedure command,
        /// usually in the caller's transaction); the caller runs it and reads the new key from
        /// the output parameter @Id. The Id passed in is not used.
        /// </summary>
        public SqlCommand Insert(SqlCommand sqlCom, long Id, byte GroupType)
        {
            sqlCom = SqlClient.MakeProcedure(sqlCom, "spGroupTitleInsert",
                new string[] { "@Id", "@GroupType", "@Description", "@Number", "@IssueDate" },
                new object[] { Id, GroupType, _Description, _Number, Methods.setValue(_IssueDate, null) });
            sqlCom.Parameters["@Id"].Direction = ParameterDirection.Output;
            return sqlCom;
        }

        /// <summary>Builds the update of the title whose Id is Criteria on the caller's command.</summary>
        public SqlCommand Update(SqlCommand sqlCom, string Criteria)
        {
            return SqlClient.MakeProcedure(sqlCom, "spGroupTitleUpdate",
                new string[] { "@Description", "@Number", "@IssueDate", "@Criteria" },
                new object[] { _Description, _Number, Methods.setValue(_IssueDate, null), Criteria });
        }
    }
}
