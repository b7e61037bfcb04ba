/*
 * Runs a payroll calculation for a filtered group of personnel as one database transaction on the
 * shared connection, and reads back calculation dates. Calculation first deletes the earlier run
 * named by EditId[0] and stores the group title and its filters. It then asks the database for a
 * statement count and for time-table warnings, and a zero count or any warning rolls the
 * transaction back. Otherwise it runs a fixed chain of stored procedures, reports each stage
 * through ProgressEvent, and commits. The private Id field carries the new group id from the title
 * insert to every later step, including Warnings, while CWarning separately lists personnel
 * returned by a new-month view.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Resources;
using System.Drawing;
using System.Reflection;
using FarsiLibrary.Utils;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Reports;
using PersonnelManagementBll.Personnel;
namespace PayManagementBll
{
    /// <summary>
    /// Instances play two roles: the object that runs Calculation, and, as built by Warnings, a row
    /// holding one person's identity fields plus a warning text.
    /// </summary>
    public class CCalculation : CGroup
    {

        private string _PersonnelNumber;
        private string _Name;
        private string _LastName;
        private string _IdentificationNumber;
        private string _Warning;
        private int Id;
        ///<remarks >برای نشان دادن فعالیت ثبت حساب</remarks>
        public delegate void PrgHandler(int i, string message, System.Drawing.Color foreColor);

        /// <summary>
        /// Raised by OnProgressEvent at each stage of Calculation. Every stage passes 6 as the
        /// number, and the finally block passes -100 when the run ends.
        /// </summary>
        public event PrgHandler ProgressEvent;
        /// <summary>
        /// Two-element key, of which only EditId[0] is read here: it is the criteria for deleting
        /// an earlier calculation and the filter id in calculationDate.
        /// </summary>
        public object[] EditId = new object[] { "", "" };
        /// <summary>
        /// Looks up progress and warning texts by key from the assembly's resources.
        /// </summary>
        ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Replaced by Calculation with the warnings found before any results are produced. It is
        /// assigned before the rollback, so it still holds them when Calculation returns false.
        /// </summary>
        public CCollection ccWarning = new CCollection();

        /// <remarks> تعداد محاسبات</remarks>
        public int StatementCount;

        /// <summary>
        /// PersonnelNumber, Name, LastName and IdentificationNumber are filled per row by Warnings;
        /// Calculation itself does not read them.
        /// </summary>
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


        /// <summary>
        /// Holds one of two resource messages, chosen in Warnings from the row's Error column.
        /// </summary>
        public string Warning
        {
            get { return _Warning; }
            set { _Warning = value; }
        }

        private DateTime _RunDate;
        public DateTime RunDate
        {
            get { return _RunDate; }
            set { _RunDate = value; }
        }

        /// <param name="Id">فیلتز محاسبات</param>
        /// <returns>تاریخ محاسبه در فیلتر داده شده</returns>
        /// <remarks>برمیگرداند</remarks>
        public DateTime dateFetch(long Id)
        {
            // Grouping by Date yields each distinct date of the filter once, and ExecuteScalar
            // takes the first. The command uses the shared connection without opening it, so that
            // connection must already be open.
            string sqlCommand = " Select Date From   tblCalculationSummary  Where  FilterId=" + Id + " Group by Date";
            SqlCommand sqlcom = new SqlCommand(sqlCommand, BaseTools.SqlClient.sqlCon);

            try
            {
                // With no matching row, ExecuteScalar gives null, which Convert.ToDateTime turns
                // into DateTime.MinValue, the same value returned after a reported SqlException.
                return Convert.ToDateTime(sqlcom.ExecuteScalar());
            }
            catch (SqlException exp) { BaseTools.SqlClient.ExceptionMessage(exp.Number, exp.State); return DateTime.MinValue; }
        }

        /// <param name="i">آیتم انتخاب شده</param>
        /// <param name="message">پیغام</param>
        private void OnProgressEvent(int i, string message, Color foreColor)
        {
            // Checks for subscribers first, so raising with no handler attached does nothing.
            if (ProgressEvent != null)
                ProgressEvent(i, message, Color.Black);
        }
        /// <summary>
        /// پر کردن داده های هشدار
        /// </summary>
        /// <param name="sqlCon">فراخوانی ابزارسازنده پایگاه داده</param>
        /// <param name="sqlCom">فراخوانی ابزارسازنده پرس و جوی انجام کار</param>
        /// <returns>آرایه ای حاوی داده های هشدار</returns>
        private CCollection Warnings(SqlConnection sqlCon, SqlCommand sqlCom)
        {

            // Works on the caller's command. The group id comes from the Id field, so Calculation
            // must have stored the title before calling this.
            BaseTools.SqlClient.MakeProcedure(sqlCom, "spTimeTablesWarning", new string[] { "@Id" }, new object[] { Id });
            SqlDataReader dr = sqlCom.ExecuteReader();
            CCollection ccCalculation = new CCollection();
            while (dr.Read())
            {
                CCalculation cCalculation = new CCalculation();
                cCalculation._PersonnelNumber = dr["PersonnelNumber"].ToString();
                cCalculation._Name = dr["Name"].ToString();
                cCalculation._LastName = dr["LastName"].ToString();
                cCalculation._IdentificationNumber = dr["IdentificationNumber"].ToString();
                // A row whose Error column is exactly "TimeTable" gets msgCalculationWarning2; any
                // other value, empty included, gets msgCalculationWarning1.
                if (dr["Error"].ToString() == "TimeTable")
                    cCalculation._Warning = rm.GetString("msgCalculationWarning2");
                else
                    cCalculation._Warning = rm.GetString("msgCalculationWarning1");
                ccCalculation.Add(cCalculation);
            }
            // Closed before returning because Calculation goes on to run further statements on the
            // same connection and command.
            dr.Close();

            return ccCalculation;
        }

        /// <summary>
        /// انتخاب ماه بعد 
        /// </summary>
        /// <returns>تاریخ ماه بعد</returns>
        private DateTime NextDate()
        {
            // The Persian date string is read as yyyy/MM/dd: the year from characters 0–3, the
            // month from 5–6 and the day from 8–9.
            string persianDate = BaseTools.Date.PersianDate(CSystemSetting.SystemDate);
            int Year = Convert.ToInt32(persianDate.Substring(0, 4));
            int Month = Convert.ToInt32(persianDate.Substring(5, 2));
            int Day = Convert.ToInt32(persianDate.Substring(8, 2));
            // Builds the first day of the following Persian month. Month 12 of year Y gives
            // Y+1/01/01, and month 5 of year Y gives Y/06/01 with the month zero-padded; the
            // result is converted to a Gregorian date with the time removed.
            if (Month == 12)
                persianDate = (Year + 1) + "/01/01";
            else
                persianDate = Year + "/" + (Month + 1).ToString().PadLeft(2, '0') + "/01";
            return PersianDateConverter.ToGregorianDateTime(persianDate).Date;
        }
        /// <returns>برمیگرداند </returns>
        /// <remarks> محاسبات جدید را یخواند 
        /// <br>3-انجام محاسبات و دخیره خودکار آنها</br>
        /// <br>2-محاسبات جدید را</br>
        /// <br>1-حذف محاسبات قبلی</br>
        ///</remarks>
        public bool Calculation()
        {
            // Uses the shared connection, which must already be open because BeginTransaction is
            // called on it directly.
            SqlCommand sqlCom = new SqlCommand("", BaseTools.SqlClient.sqlCon);
            try
            {
                sqlCom.CommandType = CommandType.StoredProcedure;
                SqlTransaction trans = BaseTools.SqlClient.sqlCon.BeginTransaction();
                sqlCom.Transaction = trans;
                // The earlier run for EditId[0] is deleted after the transaction has begun, before
                // the new title and filters are stored.
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spCalculationDelete", new string[] { "@Criteria" }, new object[] { EditId[0] });
                sqlCom.ExecuteNonQuery();
                //------------درج فرمول و فیلتر دلخواه محاسبات
                sqlCom = cGroupTitle.Insert(sqlCom, Id, 3);
                sqlCom.ExecuteNonQuery();
                // From here on, Id holds the group id returned by the title insert, which was sent
                // with type 3.
                Id = Convert.ToInt32(sqlCom.Parameters["@Id"].Value);
                for (int i = 0; i < cGroupFilter.Count; i++)
                {

                    // Filters are stored in collection order with sub ids starting at 1, all under
                    // filter group 1.
                    sqlCom = ((CGroupFilter)cGroupFilter[i]).Insert(sqlCom, i + 1, Id, 1);
                    sqlCom.ExecuteNonQuery();
                }

                //------------پر کردن دیتا های خالی کارت زمانی
                OnProgressEvent(6, rm.GetString("ControlData"), Color.Pink);

                // Built by hand because @Id must be InputOutput: it goes in as the group id and
                // comes back holding the statement count.
                sqlCom.CommandText = "spStatementWarning";
                sqlCom.Parameters.Clear();
                SqlParameter sp = new SqlParameter();
                sp.ParameterName = "@Id";
                sp.SqlDbType = SqlDbType.Int;
                sp.Value = Id;
                sp.Direction = ParameterDirection.InputOutput;
                sqlCom.Parameters.Add(sp);
                sqlCom.Parameters.Add("@FilterGroup", SqlDbType.Int).Value = 1;
                sqlCom.ExecuteNonQuery();
                StatementCount = Convert.ToInt32(sqlCom.Parameters["@Id"].Value);
                //------------بازگرداندن محاسبات در صورت عدم وجود محاسبه مورد نظر-----------------
                if (StatementCount == 0)
                {
                    // A count of zero means there is nothing to calculate, so the transaction
                    // begun above is rolled back and false is returned.
                    trans.Rollback();
                    return false;
                }
                //-----------بازگرداندن محاسبات در صورت موجود بودن هشدار----------
                ccWarning = Warnings(BaseTools.SqlClient.sqlCon, sqlCom);
                if (ccWarning.Count > 0)
                {
                    trans.Rollback();
                    return false;
                }


                //-----------ایجاد رکورد جدید سال جدید در صورت فرا رسیدن سال جدید---------------
                string sDate = BaseTools.Date.PersianDate(CSystemSetting.SystemDate).Substring(0, 4).ToString() + "/01/01";

                // sDate is the first day of the current Persian year, so year Y gives Y/01/01,
                // converted to a Gregorian date for @NewYear.
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spSystemSettingNewYear", new string[] { "@NewYear" }, new object[] { PersianDateConverter.ToGregorianDateTime(sDate).Date });
                sqlCom.ExecuteNonQuery();


                //--------رکورد جدید سال جدید در تنظیمات ساعتی در صورت فرا رسیدن سال جدید---------
                if (Convert.ToInt32(BaseTools.Date.PersianDate(CSystemSetting.SystemDate).Substring(5, 2)) == 1)
                {
                    // Runs only when the system date falls in the first Persian month.
                    BaseTools.SqlClient.MakeProcedure(sqlCom, "spTimeTableSettingNewYear", new string[] { "@filterId" }, new object[] { Id });
                    sqlCom.ExecuteNonQuery();
                }


                //-------------کپی کردن حقوق قبل اصلاح-------------
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spCopyOfMonthlyData", new string[] { "@filterId" }, new object[] { Id });
                // Runs ahead of all the calculation procedures that follow, in this fixed order.
                sqlCom.ExecuteNonQuery();


                //------------محاسبه عیدی و سنوات-----------
                OnProgressEvent(6, rm.GetString("YearlyWorkCalculation"), Color.Blue);
                // Here @NewYear is the current Persian month number, for example 1 in the first
                // month, not a date as in spSystemSettingNewYear.
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spYearlyWorkCalculation", new string[] { "@filterId", "@NewYear" }, new object[] { Id, Convert.ToInt32(BaseTools.Date.PersianDate(CSystemSetting.SystemDate).Substring(5, 2)) });
                sqlCom.ExecuteNonQuery();


                //------------کارکد پیوسته----------
                OnProgressEvent(6, rm.GetString("ContinuumCalculation"), Color.Green);
                // Each stage from here receives the group id and runs in order on the same
                // command. A SqlException at any step jumps to the catch, which rolls the
                // transaction back.
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spContinuumCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //------------کارکد ناپیوسته---------------
                OnProgressEvent(6, rm.GetString("NonContinuumCalculation"), Color.Yellow);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spNonContinuumCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //-------------محاسبات کارت زمانی---------------
                OnProgressEvent(6, rm.GetString("TimeTableCalculation"), Color.Purple);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spTimeTableCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //--------------بازپرداختها------------------
                OnProgressEvent(6, rm.GetString("LoanCalculation"), Color.Brown);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spLoanCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //------------آیتم های ماهانه نامستمر----------
                OnProgressEvent(6, rm.GetString("NonStatementCalculation"), Color.Red);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spNonStatementCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //------------محاسبات پرداخت عقب-----------------
                OnProgressEvent(6, rm.GetString("PayUpCalculation"), Color.Chocolate);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spPayUpCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();
                OnProgressEvent(6, rm.GetString("TimeTableSettingPayUpCalculation"), Color.Cornsilk);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spTimeTableSettingPayUpCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();
                OnProgressEvent(6, rm.GetString("PayItemPayUpCalculation"), Color.Gold);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spPayItemPayUpCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //---------------محاسبه بیمه---------------
                OnProgressEvent(6, rm.GetString("InsuranceCalculation"), Color.Orange);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spInsuranceCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //------------محاسبه مالیات---------------
                OnProgressEvent(6, rm.GetString("TaxCalculation"), Color.Peru);
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spTaxCalculation", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();


                //-------------کارکد گرد شده------------
                OnProgressEvent(6, rm.GetString("RoundingCalculation"), Color.SeaGreen);
                // Rounding receives the first day of the next Persian month, from NextDate, as
                // @Date.
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spRoundingCalculation", new string[] { "@filterId", "@Date" }, new object[] { Id, NextDate() });
                sqlCom.ExecuteNonQuery();


                //-------------درج در مجموع و خلاصه-------------
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spCalculationInsert", new string[] { "@filterId" }, new object[] { Id });
                // Summary insert, update and the system-setting step run last, after every
                // per-item stage.
                sqlCom.ExecuteNonQuery();

                //-------------بروز رسانی---------------
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spCalculationUpdate", new string[] { "@filterId" }, new object[] { Id });
                sqlCom.ExecuteNonQuery();

                //------------بروزرسانی آخرین تاریخ محاسبات سیستم---------
                BaseTools.SqlClient.MakeProcedure(sqlCom, "spSystemSetting", new string[] { }, new object[] { });
                // spSystemSetting is called with no parameters.
                sqlCom.ExecuteNonQuery();


                // Reached only when no step threw, and only then is true returned.
                trans.Commit();
                return true;
            }
            catch (SqlException exp)
            {
                //---------------بازگرداندن  تغییرات در صورت بروز خطا---
                sqlCom.Transaction.Rollback();
                // Only SqlException is caught here. Any other exception propagates after the
                // finally block runs.
                BaseTools.SqlClient.ExceptionMessage(exp.Number, exp.State);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the two early false returns.
                OnProgressEvent(-100, "", Color.Peru);
                // این قسمت مقدار پوشه پیشرفت را برابر -100 قرار میدهد تا بدرد تا کار به پایان رسیده و برنماید
            }
        }

        /// <summary>
        /// حذف یک محاسبه
        /// </summary>
        /// <remarks>پارامترهای ماجول به این تابع داده می شود</remarks>
        /// <returns>در صورت عدم بروز خطا مقدار صحیح</returns>
        public bool Delete()
        {
            // Uses the stored connection string instead of the shared connection. EditId is passed
            // by reference, so DeleteMethod may change its contents.
            string sqlConnectionString = PayManagementDatabase.ConnectionString;

            return BaseTools.SqlClient.DeleteMethod(sqlConnectionString, "spCalculationDelete", new string[] { "@Criteria" }, new object[] { EditId[0] }, ref EditId);
        }

        /// <summary>
        /// برگرداندن آخرین تاریخ محاسبات
        /// </summary>
        /// <remarks>
        /// از جمع و خلاصه می گیرد
        /// </remarks>
        public DateTime calculationDate()
        {
            string sqlCommand = "select date from tblCalculationSummary where FilterId=@FilterId group by date";
            // Opens and closes its own connection, so it does not depend on the shared one being
            // open. The filter id is sent as a parameter, and a missing row gives
            // DateTime.MinValue.
            SqlConnection sqlCon = new SqlConnection(PayManagementDatabase.ConnectionString);
            SqlCommand sqlcom = new SqlCommand(sqlCommand, sqlCon);
            sqlcom.Parameters.AddWithValue("@FilterId", EditId[0]);
            try
            {
                sqlCon.Open();
                return Convert.ToDateTime(sqlcom.ExecuteScalar());
            }
            catch (SqlException exp) { BaseTools.SqlClient.ExceptionMessage(exp.Number, exp.State); return DateTime.MinValue; }
            finally
            { sqlCon.Close(); }
        }
    }

    /// <remarks> کلاس دادهای هشدار محاسبات</remarks>
    public class CWarning : CPersonnel
    {
        /// <summary>
        /// Supplies the msgWarning text given to every row.
        /// </summary>
        ResourceManager rm = new ResourceManager("PayManagementBll.Properties.PayManagementBll", Assembly.GetExecutingAssembly());
        private string _Warning;


        public string Warning
        {
            get { return _Warning; }
            set { _Warning = value; }
        }
           /// <summary>
           /// Replaces the caller's command text with a plain query on vwNewMonthWarning, so the
           /// command must be of text type and its connection open. It returns one CWarning per
           /// row, each carrying the same msgWarning text.
           /// </summary>
           public CCollection warning(SqlConnection sqlCon, SqlCommand sqlCom)
        {
            sqlCom.CommandText = "select * from vwNewMonthWarning";
            SqlDataReader dr = sqlCom.ExecuteReader();
            CCollection ccWarning = new CCollection();
            while (dr.Read())
            {
                CWarning cWarning = new CWarning();
                cWarning.PersonnelNumber = dr["PersonnelNumber"].ToString();
                cWarning.Name = dr["Name"].ToString();
                cWarning.LastName = dr["LastName"].ToString();
                cWarning.IdentificationNumber = dr["IdentificationNumber"].ToString();
                cWarning._Warning = rm.GetString("msgWarning");
                ccWarning.Add(cWarning);
            }
            dr.Close();

            return ccWarning;
        }

    }

}
