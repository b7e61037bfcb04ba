/*
 * Reads the payroll settings in dbPay.dbo.tblSystemSetting, saves two of them back, and moves the
 * payroll's current system date forward or back one month. Fetch turns each row into a
 * CSystemSetting object. systemDate and taxCalculationType load values into static fields that
 * every caller shares. NextMonth and PreviousMonth get their target date from makeDate, which
 * starts from the static SystemDate, so that field should be loaded first; otherwise the step
 * starts from DateTime.MinValue. The database methods pass a SqlException to
 * SqlClient.ExceptionMessage and return a failure value instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;


namespace PayManagementBll
{
    public class CSystemSetting
    {       
        public object[] EditId = { "" };
        /// <summary>
        /// NextMonth fills this from CWarning; a non-empty collection means the date was not moved,
        /// so callers can read it after a false result.
        /// </summary>
        public CCollection ccWarning = new CCollection();
        /// <summary>
        /// Shared by all instances; DateTime.MinValue means it has not been loaded yet, which
        /// systemDate checks.
        /// </summary>
        public static DateTime SystemDate;
        /// <summary>
        /// Static copy set by taxCalculationType, separate from the instance TaxCalculation
        /// property.
        /// </summary>
        public static short TaxCalculationType;

        private DateTime _SysRunDate;           
        /// <summary>
        /// تاريخ اجراي سيستم حقوقي
        /// </summary>
        public DateTime SysRunDate
        {
            get
            {
                return _SysRunDate;
            }
            set
            {
                _SysRunDate = value;
            }
        }
        
        private DateTime _SysDate;        
        /// <summary>
        /// تاريخ جاري سيستم حقوقي
        /// </summary>
        public DateTime SysDate
        {
            get
            {
                return _SysDate;
            }
            set
            {
                _SysDate = value;
            }
        }

        private string _Calculation;        
        /// <summary>
        /// محاسبه حقوق، اقساط وام سالانه يا ماهيانه
        /// </summary>
        public string Calculation
        {
            get
            {
                return _Calculation;
            }
            set
            {
                _Calculation = value;
            }
        }

        private short _TaxCalculation;        

        public short TaxCalculation
        {
            get { return _TaxCalculation; }
            set { _TaxCalculation = value; }
        }

        /// <summary>
        /// Returns one CSystemSetting per table row, or null after a SqlException; it uses
        /// SqlClient.sqlCon as it is and does not open or close it.
        /// </summary>
        public CCollection Fetch()
        {
            var Command = new SqlCommand("Select * From dbPay.dbo.tblSystemSetting", SqlClient.sqlCon);
            try
            {
                using (var Reader = Command.ExecuteReader())
                {
                var Collection = new CCollection();
                while (Reader.Read())
                {
                    var setting = new CSystemSetting();
                    // A null date column leaves the field at DateTime.MinValue.
                    if (!(Reader["SystemRunDate"] is DBNull))
                        setting._SysRunDate = Convert.ToDateTime(Reader["SystemRunDate"]);
                    if (!(Reader["SystemDate"] is DBNull))
                        setting._SysDate = Convert.ToDateTime(Reader["SystemDate"]);
                    // A null Calculation becomes an empty string, because DBNull.ToString returns
                    // one.
                    setting._Calculation = Reader["Calculation"].ToString();
                    // The direct cast unboxes, so the column must hold a smallint; a null or other
                    // type throws InvalidCastException, which this handler does not catch.
                    setting._TaxCalculation = (Int16)Reader["TaxCalculation"];
                    Collection.Add(setting);

                }
                Reader.Close();
                return Collection;
                }
            }
            catch (SqlException E)
            {
                int Number = E.Number;
                // SqlException.State is a single byte, wrapped in a one-element array for
                // ExceptionMessage.
                var State = new byte[1];
                State[0] = E.State;
                SqlClient.ExceptionMessage(Number, State);
                return null;
            }
        }

        /// <summary>
        /// متغير عمومي كه در هر كلاسي با استفاده از اين نام ميتوان به تاريخ جاري دسترسي داشت
        /// </summary>
        public static void systemDate()
        {
            try
            {
                // The query runs only while the cache is empty; later calls keep the cached date
                // unless NextMonth or PreviousMonth change it. An empty table or null value makes
                // the cast throw an exception that is not a SqlException.
                if (SystemDate == DateTime.MinValue)
                {
                    var Command = new SqlCommand("Select SystemDate From dbPay.dbo.tblSystemSetting", SqlClient.sqlCon);
                    SystemDate = (DateTime)Command.ExecuteScalar();
                }
            }
            catch (SqlException E)
            {
                int Number = E.Number;
                var State = new byte[1];
                State[0] = E.State;
                SqlClient.ExceptionMessage(Number, State);
            }
        }

        /// <summary>
        /// متغير عمومي كه در هر كلاسي با استفاده از اين نام ميتوان به نوع محاسبه ماليات دسترسي داشت
        /// </summary>
        public static void taxCalculationType()
        {
            try
            {
                var Command = new SqlCommand("Select taxCalculation From dbPay.dbo.tblSystemSetting", SqlClient.sqlCon);
                // Unlike systemDate, this reads the table again on every call.
                TaxCalculationType = (Int16)Command.ExecuteScalar();
            }
            catch (SqlException E)
            {
                int Number = E.Number;
                var State = new byte[1];
                State[0] = E.State;
                SqlClient.ExceptionMessage(Number, State);
            }
        }

        /// <summary>
        /// Sends only SystemRunDate and TaxCalculation to spSystemSettingUpdate; SysDate and
        /// Calculation are not written.
        /// </summary>
        public Boolean Update()
        {
            return SqlClient.UpdateMethod(SqlClient.sqlCon, "spSystemSettingUpdate", new[] { "@SystemRunDate", "@TaxCalculation", "@Criteria" }, new object[] { _SysRunDate, _TaxCalculation, EditId[0] }, ref EditId);
        }

        /// <summary>
        /// تغيير تاريخ به ماه بعد
        /// </summary>
        /// <returns>در صورت موفقيت آميز بودن عمليات متد مقدار True و در صورت شكست مقدار False باز ميگرداند</returns>
        public Boolean NextMonth()
        {
            // The command has no text; CWarning.warning receives it together with the connection.
            var Command = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                var War = new CWarning();
                // Opens the connection for this method only; the finally block closes it on every
                // path.
                SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                ccWarning = War.warning(SqlClient.sqlCon, Command);
                // Any warning stops the method before the date changes.
                if (ccWarning.Count > 0)
                    return false;

                var NewDate = makeDate("New");

                // Status is sent as 0 and never read back, unlike in PreviousMonth.
                SqlClient.ExecuteProcedure(SqlClient.sqlCon, "spSystemDateUpdate", new[] { "@Status", "@Date", "@Act" }, new object[] { 0, NewDate, "New" });
                // The cache is updated only after the procedure returns, so the next makeDate call
                // steps from the new month.
                SystemDate = NewDate;
                return true;
            }
            catch (SqlException E)
            {
                int Number = E.Number;
                var State = new byte[1];
                State[0] = E.State;
                SqlClient.ExceptionMessage(Number, State);
                return false;
            }
            finally
            {
                SqlClient.CloseConnection();
            }
        }

        /// <summary>
        /// تغيير تاريخ به ماه قبل
        /// </summary>
        /// <returns>در صورت موفقيت آميز بودن عمليات متد مقدار صفر و در صورت شكست، يك باز ميگرداند</returns>
        public int PreviousMonth()
        {
            // The date is computed before the try block, and the connection is used as it is,
            // without being opened or closed here.
            var Date = makeDate("Previous");
            var Command = new SqlCommand("", SqlClient.sqlCon);
            try
            {
                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "spSystemDateUpdate";

                var Status = new SqlParameter();
                Status.ParameterName = "@status";
                Status.SqlDbType = SqlDbType.Int;
                Status.Value = 0;
                // InputOutput lets the procedure report its result; 0 means the date was changed.
                Status.Direction = ParameterDirection.InputOutput;
                Command.Parameters.Add(Status);

                Command.Parameters.Add("@date", SqlDbType.DateTime).Value = Date;
                Command.Parameters.Add("@act", SqlDbType.NVarChar, 10).Value = "Previous";
                Command.ExecuteNonQuery();

                var Va = Convert.ToInt32(Command.Parameters["@status"].Value);
                // Only status 0 updates the cached date; any other status is returned as is, and
                // -1 means a SqlException occurred.
                if (Va == 0)
                    SystemDate = Date;
                return Va;
            }
            catch (SqlException E)
            {
                int Number = E.Number;
                var State = new byte[1];
                State[0] = E.State;
                SqlClient.ExceptionMessage(Number, State);
                return -1;
            }
        }

        /// <summary>
        /// محاسبه تاريخ ماه بعد يا ماه قبل از تاريخ جاري
        /// </summary>
        /// <param name="Act">تشخيص اينكه تاريخ بعدي است يا تاريخ قبلي</param>
        private DateTime makeDate(string Act)
        {
            // Any Act other than "Previous" or "New" returns SystemDate unchanged.
            DateTime DateResult = SystemDate;
            int Month;
            int Year;
            switch (Act)
            {
                case "Previous":
                    // A right-to-left culture switches to Persian-calendar months, and the
                    // substrings expect BaseTools.Date.PersianDate to return the form yyyy/MM/dd.
                    if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                    {

                        var persianDate = BaseTools.Date.PersianDate(DateResult);
                        Year = Convert.ToInt32(persianDate.Substring(0, 4));
                        Month = Convert.ToInt32(persianDate.Substring(5, 2));
                        Convert.ToInt32(persianDate.Substring(8, 2));
                        // The result is always the first of the month; for example, 1402/01/15
                        // becomes 1401/12/01 and 1402/07/20 becomes 1402/06/01.
                        if (Month == 1)
                            persianDate = (Year - 1) + "/12/01";
                        else
                            persianDate = Year + "/" + (Month - 1).ToString().PadLeft(2, '0') + "/01";
                        DateResult = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(persianDate).Date;
                    }
                    else
                    {
                        // The Gregorian path keeps the day of the month; AddMonths clamps it, so
                        // March 31 becomes the last day of February.
                        DateResult = DateResult.AddMonths(-1);
                    }
                    break;
                case "New":
                    if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        var persianDate = BaseTools.Date.PersianDate(DateResult);
                        Year = Convert.ToInt32(persianDate.Substring(0, 4));
                        Month = Convert.ToInt32(persianDate.Substring(5, 2));
                        Convert.ToInt32(persianDate.Substring(8, 2));
                        // For example, 1402/12/20 rolls over to 1403/01/01, and 1402/05/20 becomes
                        // 1402/06/01.
                        if (Month == 12)
                            persianDate = (Year + 1) + "/01/01";
                        else
                            persianDate = Year + "/" + (Month + 1).ToString().PadLeft(2, '0') + "/01";
                        DateResult = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(persianDate).Date;
                    }
                    else
                    {
                        // Jan 31 plus one month gives Feb 28 or 29, and the day is not reset to
                        // the first as it is in the Persian path.
                        DateResult = DateResult.AddMonths(1);
                    }
                    break;
            }
            return DateResult;
        }
    }
}
