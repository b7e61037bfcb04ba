/*
 * Holds the detail part of a group time-table setting and reuses the RunDate, AdjustFromDate,
 * MonthlyWorkTimes and DailyWorkTimes members inherited from CPersonnelTimeTableSetting. Fetch
 * reads the detail back by key. Insert, Update and GroupInsert only fill a caller's SqlCommand for
 * a stored procedure; CGroupTimeTableSetting executes those commands inside its transaction. In
 * all three, AdjustFromDate goes through setValue with null before being sent.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.TimeTable
{
	public class CGroupTimeTableSettingDetail :CPersonnelTimeTableSetting
	{
		/// <summary>
		/// Returns one object, not a collection. With no matching row its members keep their
		/// defaults; with several rows the last one read wins. Returns null after a SqlException.
		/// </summary>
		public CGroupTimeTableSettingDetail Fetch(long Id)
		{
			try
			{
				SqlCommand sqlCommand=new SqlCommand("Select * From tblGroupTimeTableSettingDetail"+
					" Where Id="+Id,
					SqlClient.sqlCon);
				SqlDataReader sqlReader;
				sqlReader=sqlCommand.ExecuteReader();

				CGroupTimeTableSettingDetail cfetcMonthlyWorkHeadSubTemp=new CGroupTimeTableSettingDetail();
				while (sqlReader.Read())
				{
					// NULL dates are skipped, so the new object's default DateTime.MinValue stays
					// in place.
					if (!sqlReader["RunDate"].Equals(System.DBNull.Value))cfetcMonthlyWorkHeadSubTemp.RunDate=Convert.ToDateTime(sqlReader["RunDate"]);
					if (!sqlReader["AdjustDate"].Equals(System.DBNull.Value))cfetcMonthlyWorkHeadSubTemp.AdjustFromDate=Convert.ToDateTime(sqlReader["AdjustDate"]);
					cfetcMonthlyWorkHeadSubTemp.MonthlyWorkTimes=sqlReader["MonthlyWorkTimes"].ToString();
					cfetcMonthlyWorkHeadSubTemp.DailyWorkTimes=sqlReader["DailyWorkTimes"].ToString();
				}
				sqlReader.Close();
				return cfetcMonthlyWorkHeadSubTemp;
			}
			catch(SqlException se)
			{		
				SqlClient.ExceptionMessage(se.Number,se.State);
				return null;
			}
		}

		/// <summary>
		/// Id is the title key produced by the group insert. The caller executes the returned
		/// command.
		/// </summary>
		public SqlCommand Insert(SqlCommand sqlcom, long Id)
		{	
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spGroupTimeTableSettingDetailInsert", new string[] {"@Id","@RunDate","@AdjustDate","@MonthlyWorkTimes","@DailyWorkTimes"}, new object[] {Id,RunDate,BaseTools.Methods.setValue(AdjustFromDate,null),MonthlyWorkTimes,DailyWorkTimes});   	
		}
		public SqlCommand Update(SqlCommand sqlcom, long Id)
		{	
			// The detail row is matched by Id through @Criteria, and only the dates and work times
			// are changed.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spGroupTimeTableSettingDetailUpdate", new string[] {"@RunDate","@AdjustDate","@MonthlyWorkTimes","@DailyWorkTimes","@Criteria"}, new object[] {RunDate,BaseTools.Methods.setValue(AdjustFromDate,null),MonthlyWorkTimes,DailyWorkTimes,Id});   	
		}
		public SqlCommand GroupInsert(SqlCommand sqlCom,long Id,short FilterGroup)
		{
			// Id is sent as @FilterId. Both callers in CGroupTimeTableSetting pass 1 as
			// FilterGroup.
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spGroupPersonnelTimeTableSettingInsert", new string[] {"@FilterId","@FilterGroup","@RunDate","@AdjustDate","@MonthlyWorkTimes","@DailyWorkTimes"}, new object[] {Id,FilterGroup,RunDate,BaseTools.Methods.setValue(AdjustFromDate,null),MonthlyWorkTimes,DailyWorkTimes});	
		}
	}
}
