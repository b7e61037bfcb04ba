namespace PersonnelManagementBll
{
	/// <summary>
	/// Process-wide settings shared as static fields. They are set once and read by every data
	/// class.
	/// </summary>
	public class PersonnelManagementDatabase
	{
        public static string ConnectionString;
        public static string ConnectionStringForDataCenter;
        public static int mLimitationCount;
        public static string sProfile;
        public static string enProductEdition;
        /// <summary>
        /// The shared connection of BaseTools.SqlClient (CPersonnelLoan.Update runs on it, open, as
        /// its Insert and duplicate check do).
        /// </summary>
        public static SqlConnection Connection
        {
            get { return BaseTools.SqlClient.sqlCon; }
        }
	}
}
