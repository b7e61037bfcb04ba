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
	}
}
