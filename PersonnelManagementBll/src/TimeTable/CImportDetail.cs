/*
 * Describes the column-layout entries of a time-table import, each holding Start, Length, EqualId,
 * Equal and Format as text. Fetch lists all entries stored under one import key. Insert and Delete
 * only prepare a SqlCommand that the caller executes, so several entries with a running subId can
 * be saved in one transaction.
 */
using System.Data.SqlClient;
using BaseTools;
using BaseInformationManagementBll;

namespace PersonnelManagementBll.TimeTable
{
	public class CImportDetail
	{
		private string _Start;
		private string _Length;
		private string _EqualId;
		private string _Equal;
		private string _Format;

		public string Start
		{
			set
			{
				_Start=value;
			}
			get
			{
				return _Start;
			}
		}
		public string Length
		{
			set
			{
				_Length=value;
			}
			get
			{
				return _Length;
			}
		}
		public string EqualId
		{
			set
			{
				_EqualId=value;
			}
			get
			{
				return _EqualId;
			}
		}
		public string Equal
		{
			set
			{
				_Equal=value;
			}
			get
			{
				return _Equal;
			}
		}
		public string Format
		{
			set
			{
				_Format=value;
			}
			get
			{
				return _Format;
			}
		}

		/// <summary>
		/// Database errors are not caught here and go to the caller. Each matching row becomes one
		/// entry, and NULL columns become empty strings.
		/// </summary>
		public CCollection Fetch(long Id)
		{
			SqlCommand sqlCommand=new SqlCommand("Select * From vwImportTimeTableDetail"+
				" Where Id="+Id ,
				SqlClient.sqlCon);
			SqlDataReader sqlReader;
			sqlReader=sqlCommand.ExecuteReader();

			CCollection cfetcDetailedHead=new CCollection();
			while (sqlReader.Read())
			{
				CImportDetail cfetcDetailedHeadTemp=new CImportDetail();
				cfetcDetailedHeadTemp._Start=sqlReader["Start"].ToString();
				cfetcDetailedHeadTemp._Length=sqlReader["Length"].ToString();
				cfetcDetailedHeadTemp._EqualId=sqlReader["EqualId"].ToString();
				cfetcDetailedHeadTemp._Equal=sqlReader["Equal"].ToString();
				cfetcDetailedHeadTemp._Format=sqlReader["Format"].ToString();
				cfetcDetailedHead.Add(cfetcDetailedHeadTemp);
			}
			sqlReader.Close();
			return cfetcDetailedHead;
		}
		public SqlCommand Insert(SqlCommand sqlcom,long Id,int subId)
		{
			// subId numbers the entry within import Id. The @Equal parameter receives EqualId,
			// while Fetch fills Equal from the Equal column; the Equal property itself is not
			// sent.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spImportTimeTableDetailInsert", new string[] {"@Id","@SubId","@Start","@Length","@Equal","@Format"}, new object[] {Id,subId,_Start,_Length,_EqualId,_Format});
		}
		public SqlCommand Delete(SqlCommand sqlcom, long Id)
		{
			// Removes every detail row under Id through the generic spDelete with the table name.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spDelete", new string[] {"@TableName","@Criteria"}, new object[] {"tblImportTimeTableDetail",Id});
		}
	}
}
