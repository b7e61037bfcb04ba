namespace BaseTools
{
    /// <summary>
    /// The instance-call forms in which callers use Methods.setValue and SqlClient.MakeProcedure
    /// (for example <c>_HairColor.setValue()</c> and <c>myCommand.MakeProcedure(...)</c>): each
    /// hands on to the static method as written.
    /// </summary>
    public static class MethodsExtensions
    {
        /// <summary>
        /// The field, or DBNull when it is empty, so that a SqlParameter sends NULL (a null value
        /// would leave the parameter unsent on SQL Server).
        /// </summary>
        public static object setValue(this object field)
        {
            return Methods.setValue(field, System.DBNull.Value);
        }

        public static object setValue(this object field, object val)
        {
            return Methods.setValue(field, val);
        }

        public static SqlCommand MakeProcedure(this SqlCommand sqlCom, string ProcedureName,
            string[] paramName, object[] value)
        {
            return SqlClient.MakeProcedure(sqlCom, ProcedureName, paramName, value);
        }
    }
}
