/*
 * Keeps a person's time-table settings: the dates from which they apply and the monthly, daily and
 * yearly work amounts, all stored as text. Fetch lists every setting of one person, newest RunDate
 * first. Insert, Update and Delete run their stored procedures immediately through the
 * BaseTools.SqlClient helpers. Update and Delete find their row through the two-part key in
 * EditId, which the caller fills first. CGroupTimeTableSettingDetail derives from this class and
 * reuses its members.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.TimeTable
{
	public class CPersonnelTimeTableSetting
	{
		private string _PersonnelId;
		private DateTime _RunDate;
		private DateTime _AdjustFromDate;
		private string _MonthlyWorkTimes;
		private string _DailyWorkTimes;
		private string _YearlyWorkMonths;
		private string _YearlyWorkDays;
		private string _YearlyWorkTimes;
		private string _YearlyWorkDeficitTimes;
		private string _Calculation;

		public string PersonnelId
		{
			set{_PersonnelId=value;}
			get{return _PersonnelId;}
		}
		public DateTime RunDate
		{
			set{_RunDate=value;}
			get{return _RunDate;}
		}
		public DateTime AdjustFromDate
		{
			set{_AdjustFromDate=value;}
			get{return _AdjustFromDate;}
		}
		public string MonthlyWorkTimes
		{
			set{_MonthlyWorkTimes=value;}
			get{return _MonthlyWorkTimes;}
		}
		public string DailyWorkTimes
		{
			set{_DailyWorkTimes=value;}
			get{return _DailyWorkTimes;}
		}
		public string YearlyWorkMonths
		{
			set{_YearlyWorkMonths=value;}
			get{return _YearlyWorkMonths;}
		}
		public string YearlyWorkDays
		{
			set{_YearlyWorkDays=value;}
			get{return _YearlyWorkDays;}
		}
		public string YearlyWorkTimes
		{
			set{_YearlyWorkTimes=value;}
			get{return _YearlyWorkTimes;}
		}
		public string YearlyWorkDeficitTimes
		{
			set{_YearlyWorkDeficitTimes=value;}
			get{return _YearlyWorkDeficitTimes;}
		}
		public string Calculation
		{
			set{_Calculation=value;}
			get{return _Calculation;}
		}

		public object[] EditId=new object[] {"",""};

		/// <summary>
		/// MainKey is the person's id. Rows come back ordered by RunDate descending, so the first
		/// item is the latest setting.
		/// </summary>
		public CCollection Fetch(string MainKey)
		{
			try
			{
				SqlCommand sqlCommand=new SqlCommand("Select * From tblPersonnelTimeTableSetting"+
					" Where PersonnelId=@PersonnelId Order by RunDate Desc",
					BaseTools.SqlClient.sqlCon);
				// A null MainKey is turned into DBNull, because AddWithValue would otherwise leave
				// the parameter unsent.
				sqlCommand.Parameters.AddWithValue("@PersonnelId",(object)MainKey ?? DBNull.Value);
				SqlDataReader sqlReader;
				sqlReader=sqlCommand.ExecuteReader();

				CCollection cfetcMonthlyWorkHeadSub=new CCollection();
				// This inner finally closes the reader even when reading a row fails, before the
				// outer handler deals with a SqlException.
				try
				{
				while (sqlReader.Read())
				{
					CPersonnelTimeTableSetting cfetcMonthlyWorkHeadSubTemp=new CPersonnelTimeTableSetting();
					cfetcMonthlyWorkHeadSubTemp._PersonnelId=sqlReader["PersonnelId"].ToString();
					// NULL dates are skipped and keep DateTime.MinValue. Text columns that are
					// NULL become empty strings through ToString.
					if (!sqlReader["RunDate"].Equals(System.DBNull.Value))cfetcMonthlyWorkHeadSubTemp._RunDate=Convert.ToDateTime(sqlReader["RunDate"]);
					if (!sqlReader["AdjustDate"].Equals(System.DBNull.Value))cfetcMonthlyWorkHeadSubTemp._AdjustFromDate=Convert.ToDateTime(sqlReader["AdjustDate"]);
					cfetcMonthlyWorkHeadSubTemp._MonthlyWorkTimes=sqlReader["MonthlyWorkTimes"].ToString();
					cfetcMonthlyWorkHeadSubTemp._DailyWorkTimes=sqlReader["DailyWorkTimes"].ToString();
					cfetcMonthlyWorkHeadSubTemp._YearlyWorkMonths=sqlReader["YearlyWorkMonths"].ToString();
					cfetcMonthlyWorkHeadSubTemp._YearlyWorkDays=sqlReader["YearlyWorkDays"].ToString();
					cfetcMonthlyWorkHeadSubTemp._YearlyWorkTimes=sqlReader["YearlyWorkTimes"].ToString();
					cfetcMonthlyWorkHeadSubTemp._YearlyWorkDeficitTimes=sqlReader["YearlyWorkDeficitTimes"].ToString();
					cfetcMonthlyWorkHeadSubTemp._Calculation=sqlReader["Calculation"].ToString();
					cfetcMonthlyWorkHeadSub.Add(cfetcMonthlyWorkHeadSubTemp);
				}
				}
				finally
				{
					sqlReader.Close();
				}

				return cfetcMonthlyWorkHeadSub;
			}
			catch (SqlException se)
			{
				SqlClient.ExceptionMessage(se.Number,se.State);
				return null;
			}
		}
		public bool Insert()
		{	
			// Calculation is not among the values sent. AdjustFromDate goes through setValue with
			// null, and the other fields are sent as they stand.
			return BaseTools.SqlClient.ExecuteProcedure(SqlClient.sqlCon,"spPersonnelTimeTableSettingInsert", new string[] {"@PersonnelId","@RunDate","@AdjustDate","@MonthlyWorkTimes","@DailyWorkTimes","@YearlyWorkMonths","@YearlyWorkDays","@YearlyWorkTimes","@YearlyWorkDeficitTimes"}, new object[] {_PersonnelId,_RunDate,BaseTools.Methods.setValue(_AdjustFromDate,null),_MonthlyWorkTimes,_DailyWorkTimes,_YearlyWorkMonths,_YearlyWorkDays,_YearlyWorkTimes,_YearlyWorkDeficitTimes});   	
		}
		public bool Update()
		{	
			// PersonnelId is not sent as a value. The row is matched by EditId[0] and EditId[1].
			return BaseTools.SqlClient.UpdateMethod(SqlClient.sqlCon,"spPersonnelTimeTableSettingUpdate", new string[] {"@RunDate","@AdjustDate","@MonthlyWorkTimes","@DailyWorkTimes","@YearlyWorkMonths","@YearlyWorkDays","@YearlyWorkTimes","@YearlyWorkDeficitTimes","@Criteria1","@Criteria2"}, new object[] {_RunDate,BaseTools.Methods.setValue(_AdjustFromDate,null),_MonthlyWorkTimes,_DailyWorkTimes,_YearlyWorkMonths,_YearlyWorkDays,_YearlyWorkTimes,_YearlyWorkDeficitTimes,EditId[0],EditId[1]}, ref EditId);  	
		}
		public bool Delete()
		{
			// Gets the connection string rather than the shared open connection, and matches the
			// row by both parts of EditId.
			return BaseTools.SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString,"spPersonnelTimeTableSettingDelete", new string[] {"@Criteria1","@Criteria2"}, new object[] {EditId[0],EditId[1]}, ref EditId);   	
		}
	}
}
