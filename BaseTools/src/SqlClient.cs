/*
 * Wraps SQL Server access in static helpers that share one SqlConnection field, sqlCon. Most
 * methods that take a connection string set it on that field, open it, run a stored procedure or
 * query, and close it in a finally block. Overloads taking a SqlConnection neither open nor close
 * anything and need an open connection. A caught SqlException becomes a localized error box
 * through ExceptionMessage and is reported as false, null or 0. The delete and update wrappers add
 * a confirmation and clear the caller's edit keys on success, and the last region reads single
 * values out of a connection string.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Data;
using System.Threading;

namespace BaseTools
{
    public class SqlClient
    {

        #region Definition
        /// <summary>
        /// ExceptionMessage sets this to 1 for error numbers 208 and 2812; nothing in this class
        /// resets it.
        /// </summary>
        public static int msgNumber = 0;
        /// <summary>
        /// The one connection every method here shares. Its connection string can only be replaced
        /// while it is closed, so each open through OpenConnection has to be matched by a close
        /// before the next one.
        /// </summary>
        public static SqlConnection sqlCon = new SqlConnection();
        /// <summary>
        /// Resource set from which all message and caption texts here are looked up by key.
        /// </summary>
        public static ResourceManager rm = new ResourceManager("BaseTools.Properties.BaseTools", Assembly.GetExecutingAssembly());
        public static int MaxValue = 0;
        #endregion

        #region public

        public static void CloseConnection()
        {
            sqlCon.Close();
        }
        /// <summary>
        /// Asks for confirmation through Methods.deleteMessage and runs the procedure only on Yes.
        /// ExecuteProcedure succeeds whenever no SqlException occurs, and on success every element
        /// of EditId is set to an empty string.
        /// </summary>
        public static bool DeleteMethod(string connectionString,
            string ProcedureName, string[] paramName, object[] value,ref object[] EditId)
        {
            if (Methods.deleteMessage() == DialogResult.Yes)
                if (ExecuteProcedure(connectionString, ProcedureName, paramName, value))
                {
                    for (int i = 0; i < EditId.Length; i++)//Edit==""
                        EditId[i] = "";
                    return true;
                }
                else
                    return false;
            else
                return false;
        }
        /// <summary>
        /// Same flow as DeleteMethod, but it runs executeProcedure. That call fails when the
        /// procedure returns any rows, so the edit keys are cleared only when the result set is
        /// empty.
        /// </summary>
        public static bool deleteMethod(string connectionString,
            string ProcedureName,string[] paramName,object[] value, ref object[] EditId)
        {
            if (Methods.deleteMessage() == DialogResult.Yes)
                if (executeProcedure(connectionString, ProcedureName, paramName, value))
                {
                    for (int i = 0; i < EditId.Length; i++)//Edit==""
                        EditId[i] = "";
                    return true;
                }
                else
                    return false;
            else
                return false;
        }
        
        /// <summary>
        /// Variant for the already open static connection; it goes through the SqlConnection
        /// overload of executeProcedure and neither opens nor closes anything.
        /// </summary>
        public static bool deleteMethod(SqlConnection sqlCon,
           string ProcedureName, string[] paramName, object[] value, ref object[] EditId)
        {
            if (Methods.deleteMessage() == DialogResult.Yes)
                if (executeProcedure(sqlCon, ProcedureName, paramName, value))
                {
                    for (int i = 0; i < EditId.Length; i++)//Edit==""
                        EditId[i] = "";
                    return true;
                }
                else
                    return false;
            else
                return false;
        }
        /// <summary>
        /// Maps a SQL Server error number to a resource key and shows that text in an error box.
        /// Error 50000, the number SQL Server gives to user messages raised in procedure code, is
        /// split further by the first state byte. States 10 to 70 pick specific keys, and any other
        /// state falls back to the delete-conflict text.
        /// </summary>
        public static void ExceptionMessage(int exceptionNumber, params byte[] exceptionState)
        {
            // Makes resource key lookups case-sensitive.
            rm.IgnoreCase = false;

            string msg="";
            switch (exceptionNumber)
            {
                case 2627:
                    msg = "msgDoplicate";
                    break;
                case 547:
                    msg = "msgDeleteConflict";
                    break;
                case 4060:
                    msg = "msgOpenDatabase";
                    break;
                case 102:
                case 537:
                case 8134:
                    msg = "msgFormula";
                    break;
                case 1:
                    msg = "msgLoanDuplicate";
                    break;
                case 2:
                    msg = "msgAssessment";
                    break;
                case 3:
                    msg = "msgPayItemDuplicate";
                    break;
                case 4:
                    msg = "msgMainInsurance";
                    break;
                case 5:
                    msg = "msgAssociationDuplicate";
                    break;
                case 2812:
                case 208: //invalid object name
                    msg = "msgUpdateDatabase";
                    // Leaves msgNumber at 1 as a flag that can be read after the message box
                    // closes.
                    SqlClient.msgNumber = 1;
                    break;
                case 156: //incorrect syntax near the keyword '%.ls'
                case 207: //invalid column name
                    msg = "msgFormula";
                    break;
                case 170: //incorrect syntax near %
                    msg = "msgCriteria";
                    break;
                case 50000:
                    // Only the first state byte is read; the catch blocks that pass ex.State
                    // supply it here.
                    switch (exceptionState[0])
                    {
                        case 10:
                            msg = "msgCalculation";
                            break;
                        case 20:
                            msg = "msgCalculation1";
                            break;
                        case 30:
                            msg = "msgTime";
                            break;
                        case 40:
                            msg = "msgValue";
                            break;
                        case 50:
                            msg = "msgYearlyMonthNumber";
                            break;
                        case 60:
                            msg = "DuplicateInsureNumber";
                            break;
                        case 70:
                            msg = "msgInsurance";
                            break;
                        default:
                            msg = "msgDeleteConflict";
                            break;
                    }
                    break;
            }
            MessageBox.Show(rm.GetString(msg), rm.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Adds parameters by index from the two parallel arrays, so value needs at least as many
        /// items as paramName. It then opens the shared connection with connectionString and runs
        /// the procedure, discarding any scalar result. The finally closes the connection after
        /// success, after a handled SqlException, and after any other exception, which still
        /// reaches the caller.
        /// </summary>
        public static bool ExecuteProcedure(string connectionString,
            string ProcedureName, string[] paramName, object[] value)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand(ProcedureName, sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < paramName.Length; i++)
                {
                    SqlParameter sqlParam = new SqlParameter();
                    sqlParam.ParameterName = paramName[i];
                    sqlParam.Value = value[i];
                    sqlCom.Parameters.Add(sqlParam);
                }
                // Opening comes after the parameters are built. An error while building them still
                // reaches the finally, where Close on a closed connection is allowed.
                OpenConnection(connectionString);
                sqlCom.ExecuteScalar();
                return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return false;
            }
            finally
            {
                CloseConnection();
            }
        }
        
        /// <summary>
        /// Binds the command to the static sqlCon field, which must already be open; nothing here
        /// opens or closes it.
        /// </summary>
        public static bool ExecuteProcedure(SqlConnection sqlCon,
            string ProcedureName, string[] paramName, object[] value)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand(ProcedureName, SqlClient.sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < paramName.Length; i++)
                {
                    SqlParameter sqlParam = new SqlParameter();
                    sqlParam.ParameterName = paramName[i];
                    sqlParam.Value = value[i];
                    sqlCom.Parameters.Add(sqlParam);
                }
                sqlCom.ExecuteScalar();
                return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return false;
            }
        }


        /// <summary>
        /// Treats any row the procedure returns as a reason to refuse. The TablePersianName values
        /// are listed one per line between the msgDelete1 and msgDelete2 texts, a caution box is
        /// shown, and false is returned; an empty result returns true.
        /// </summary>
        public static bool executeProcedure(string connectionString,
            string ProcedureName, string[] paramName, object[] value)
        {
            try
            {
                SqlCommand sqlCom = new SqlCommand(ProcedureName, sqlCon);
                sqlCom.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < paramName.Length; i++)
                {
                    SqlParameter sqlParam = new SqlParameter();
                    sqlParam.ParameterName = paramName[i];
                    sqlParam.Value = value[i];
                    sqlCom.Parameters.Add(sqlParam);
                }
                OpenConnection(connectionString);
                SqlDataReader sqlRead = sqlCom.ExecuteReader();
                string msg = "";
                if (sqlRead.HasRows)
                {
                    while (sqlRead.Read())
                    {
                        // With rows "A" and "B" the list becomes "A\nB\n". The final text is
                        // msgDelete1, a blank line, that list, a newline and msgDelete2.
                        msg = msg + (string)sqlRead["TablePersianName"] + "\n";
                    }
                    sqlRead.Close();
                    msg = rm.GetString("msgDelete1") + "\n\n" + msg + "\n" + rm.GetString("msgDelete2");
                    MessageBox.Show(msg, rm.GetString("msgCaution"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                    return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return false;
            }
            finally
            {
                CloseConnection();
            }
        }
        
        /// <summary>
        /// Same check on the open static connection, but the listed column follows the current
        /// thread culture: TablePersianName for a right-to-left culture and TableEnglishName
        /// otherwise. ExecuteReader runs before the try, so an error it raises reaches the caller
        /// without a message box. The finally closes only the reader and leaves the connection
        /// open.
        /// </summary>
        public static bool executeProcedure(SqlConnection sqlCon,
            string ProcedureName, string[] paramName, object[] value)
        {
            SqlCommand sqlCom = new SqlCommand(ProcedureName, SqlClient.sqlCon);
            sqlCom.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < paramName.Length; i++)
            {
                SqlParameter sqlParam = new SqlParameter();
                sqlParam.ParameterName = paramName[i];
                sqlParam.Value = value[i];
                sqlCom.Parameters.Add(sqlParam);
            }
            SqlDataReader sqlRead = sqlCom.ExecuteReader();
            string msg = "";
            try
            {
                if (sqlRead.HasRows)
                {
                    while (sqlRead.Read())
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                            msg = msg + (string)sqlRead["TablePersianName"] + "\n";
                        else
                            msg = msg + (string)sqlRead["TableEnglishName"] + "\n";
                    msg = rm.GetString("msgDelete1") + "\n\n" + msg + "\n" + rm.GetString("msgDelete2");
                    MessageBox.Show(msg, rm.GetString("msgCaution"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                    return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return false;
            }
            finally
            {
                sqlRead.Close();
            }
        }
        /// <summary>
        /// Treats each entry as command text and fills one table per entry, named Table0, Table1
        /// and so on in array order. It uses the shared connection in whatever state it is in:
        /// SqlDataAdapter.Fill opens a closed connection for the call and closes it again, and
        /// leaves an open one open. On a SqlException the message is shown and null is returned,
        /// even if earlier tables were filled.
        /// </summary>
        public static DataSet setData(string[] tableName)
        {
            try
            {
                DataSet ds = new DataSet();
                SqlCommand[] sqlCom = new SqlCommand[tableName.Length];
                for (int i = 0; i < tableName.Length; i++)
                {
                    sqlCom[i] = new SqlCommand(tableName[i], sqlCon);
                    SqlDataAdapter sqlDa = new SqlDataAdapter(sqlCom[i]);
                    sqlDa.Fill(ds, "Table" + i.ToString());
                }
                return ds;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
        }
        
        /// <summary>
        /// Opens the shared connection once so all fills reuse it, and closes it in the finally.
        /// </summary>
        public static DataSet setData(string connectionString,string[] tableName)
        {
            try
            {
                OpenConnection(connectionString);
                DataSet ds = new DataSet();
                SqlCommand[] sqlCom = new SqlCommand[tableName.Length];
                for (int i = 0; i < tableName.Length; i++)
                {
                    sqlCom[i] = new SqlCommand(tableName[i], sqlCon);
                    SqlDataAdapter sqlDa = new SqlDataAdapter(sqlCom[i]);
                    sqlDa.Fill(ds, "Table" + i.ToString());
                }
                return ds;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
            finally
            {
                CloseConnection();
            }
        }
        
        /// <summary>
        /// Returns the largest Id in TableName, or 0 in three cases: the name contains a sequence
        /// IsSafeSqlText rejects, the table has no rows (MAX gives NULL), or a SqlException occurs.
        /// The table name is joined into the query text, not passed as a parameter.
        /// </summary>
        public static long MaxVal(string connectionString, string TableName)
        {
            if (!IsSafeSqlText(TableName))
                return 0;
            try
            {
                SqlCommand sqlCom = new SqlCommand(@" Select Max(Id) From " + TableName, sqlCon);
                OpenConnection(connectionString);
                long MaxVal;
                // When a value exists the query runs twice, once for the NULL test and once for
                // the conversion.
                if (Convert.IsDBNull(sqlCom.ExecuteScalar()))
                    MaxVal = 0;
                else
                    MaxVal = Convert.ToInt64(sqlCom.ExecuteScalar());
                return MaxVal;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return 0;
            }
            finally
            {
                CloseConnection();
            }
        }
        
        /// <summary>
        /// Same as the Id version but for any FieldName. The explicit CloseConnection before
        /// returning and the one in the finally both run, and a second Close on a closed connection
        /// is allowed.
        /// </summary>
        public static long MaxVal(string connectionString, string TableName, string FieldName)
        {
            if (!IsSafeSqlText(TableName) || !IsSafeSqlText(FieldName))
                return 0;
            try
            {
                SqlCommand sqlCom = new SqlCommand(@" Select Max(" + FieldName + ") From " + TableName, sqlCon);
                OpenConnection(connectionString);
                long MaxVal;
                if (Convert.IsDBNull(sqlCom.ExecuteScalar()))
                    MaxVal = 0;
                else
                    MaxVal = Convert.ToInt64(sqlCom.ExecuteScalar());
                CloseConnection();
                return MaxVal;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return 0;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Uses the passed connection, which must already be open, and leaves it open; the error
        /// box here gets no state bytes.
        /// </summary>
        public static long MaxVal(SqlConnection sqlCon, string TableName, string FieldName)
        {
            if (!IsSafeSqlText(TableName) || !IsSafeSqlText(FieldName))
                return 0;
            try
            {
                SqlCommand sqlCom = new SqlCommand(@" Select Max(" + FieldName + ") From " + TableName, sqlCon);
                if (Convert.IsDBNull(sqlCom.ExecuteScalar()))
                    return 0;
                else
                    return Convert.ToInt64(sqlCom.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number);
                return 0;
            }
        }

        private static bool IsSafeSqlText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return true;
            return text.IndexOf(';') < 0 && text.IndexOf('\'') < 0 &&
                text.IndexOf("--") < 0 && text.IndexOf("/*") < 0;
        }
        
        /// <summary>
        /// Reuses the given command: it replaces the text, drops the old parameters and adds new
        /// ones by index from the parallel arrays. CommandType and Connection stay as the caller
        /// set them, and the same instance is returned.
        /// </summary>
        public static SqlCommand MakeProcedure(SqlCommand sqlCom, string ProcedureName,
            string[] paramName, object[] value)
        {
            sqlCom.CommandText = ProcedureName;
            sqlCom.Parameters.Clear();
            for (int i = 0; i < paramName.Length; i++)
            {
                SqlParameter sqlParam = new SqlParameter();
                sqlParam.ParameterName = paramName[i];
                sqlParam.Value = value[i];
                sqlCom.Parameters.Add(sqlParam);
            }
            return sqlCom;
        }
        /// <summary>
        /// SqlConnection accepts a new connection string only while closed, so this throws
        /// InvalidOperationException if the shared connection is still open from an earlier call.
        /// </summary>
        public static void OpenConnection(string ConnectionString)
        {
            sqlCon.ConnectionString = ConnectionString;
            sqlCon.Open();
        }
        
        /// <summary>
        /// Tests a connection string by opening and closing the shared connection. A SqlException
        /// shows the mapped message and returns false, while other exceptions reach the caller.
        /// </summary>
        public static bool checkDatabase(string ConnectionString)
        {
            try
            {
                sqlCon.ConnectionString = ConnectionString;
                sqlCon.Open();
                sqlCon.Close();
                return true;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number);
                return false;
            }
        }
        /// <summary>
        /// Runs the procedure through ExecuteProcedure with no confirmation, and on success sets
        /// every element of EditId to an empty string.
        /// </summary>
        public static bool UpdateMethod(string connectionString, string ProcedureName,
            string[] paramName, object[] value, ref object[] EditId)
        {
            if (ExecuteProcedure(connectionString, ProcedureName, paramName, value))
            {
                for (int i = 0; i < EditId.Length; i++)//Edit==""
                    EditId[i] = "";
                return true;
            }
            else
                return false;
        }
        
        /// <summary>
        /// Same flow, on the already open static connection.
        /// </summary>
        public static bool UpdateMethod(SqlConnection sqlCon, string ProcedureName,
            string[] paramName, object[] value, ref object[] EditId)
        {
            if (ExecuteProcedure(sqlCon, ProcedureName, paramName, value))
            {
                for (int i = 0; i < EditId.Length; i++)//Edit==""
                    EditId[i] = "";
                return true;
            }
            else
                return false;
        }
        #endregion

        #region GetConnectionText

        /// <summary>
        /// Returns the text between "Source=" and the next ';' or the end. For "Data
        /// Source=srv1;Initial Catalog=Pay;" the key sits at 5, so the value starts at 12 and runs
        /// to the ';' at 16, giving "srv1".
        /// </summary>
        public static string DataSource(string connectionString)
        {
            int firstIndex = 0, lastIndex = 0;
                firstIndex = connectionString.IndexOf("Source=", 0);
                if (firstIndex > 0)
                {
                    lastIndex = connectionString.IndexOf(";", firstIndex);
                    if (lastIndex < 0) lastIndex = connectionString.Length;
                    return connectionString.Substring(firstIndex + 7, lastIndex - (firstIndex + 7));
                }
                else
                {
                    // Reached when "Source=" is missing or starts the string. The value is then
                    // read from position 7 up to the first ';', so the string needs a ';' after
                    // that point.
                    lastIndex = connectionString.IndexOf(";", 0);
                    return connectionString.Substring(7, lastIndex - 7);
                }
        }

        /// <summary>
        /// Looks for "Initial Catalog=" (16 characters) first and falls back to "Database=" (9
        /// characters). For "Data Source=srv1;Database=Pay", the fallback key is at 17, so the
        /// value starts at 26 and runs to the end at 29, giving "Pay".
        /// </summary>
        public static string Database(string connectionString)
        {
            int firstIndex = 0, lastIndex = 0;
                firstIndex = connectionString.IndexOf("Initial Catalog=", 0);
                if (firstIndex >= 0)
                {
                    lastIndex = connectionString.IndexOf(";", firstIndex);
                    if (lastIndex < 0) lastIndex = connectionString.Length;
                    return connectionString.Substring(firstIndex + 16, lastIndex - (firstIndex + 16));
                }
                else
                {
                    firstIndex = connectionString.IndexOf("Database=", 0);
                    lastIndex = connectionString.IndexOf(";", firstIndex);
                    if (lastIndex < 0) lastIndex = connectionString.Length;
                    return connectionString.Substring(firstIndex + 9, lastIndex - (firstIndex + 9));
                }
        }
        /// <summary>
        /// The key match is case-sensitive, so only a lowercase "uid=" is found. The value runs to
        /// the next ';' or the end.
        /// </summary>
        public static string UserName(string connectionString)
        {
            int firstIndex = 0, lastIndex = 0;
            firstIndex = connectionString.IndexOf("uid=", 0);
            if (firstIndex >= 0)
            {
                    lastIndex = connectionString.IndexOf(";", firstIndex);
                    if (lastIndex < 0) lastIndex = connectionString.Length;
                    // 4 is the length of "uid=", so the value starts right after the key.
                    return connectionString.Substring(firstIndex + 4, lastIndex - (firstIndex + 4));
            }
            else
                return "";
        }
        /// <summary>
        /// Matches only a lowercase "password=" (9 characters), and the value runs to the next ';'
        /// or the end, so "uid=u;password=x1" gives "x1". Returns an empty string when the key is
        /// absent.
        /// </summary>
        public static string Password(string connectionString)
        {
            int firstIndex = 0, lastIndex = 0;
            firstIndex = connectionString.IndexOf("password=", 0);
            if (firstIndex >= 0)
            {
                    lastIndex = connectionString.IndexOf(";", firstIndex);
                    if (lastIndex > 0)
                        return connectionString.Substring(firstIndex + 9, lastIndex - (firstIndex + 9));
                    else
                        return connectionString.Substring(firstIndex + 9);
            }
            else
                return "";
        }
        #endregion

    }
}
