namespace BaseInformationManagementBll
{
    /// <summary>
    /// Process-wide settings of the base information (dbGeneralData), set once by the program and
    /// read by the data classes that open their own connection (the deletes).
    /// </summary>
    public class BaseInformationManagementDatabase
    {
        public static string ConnectionString;
    }
}
