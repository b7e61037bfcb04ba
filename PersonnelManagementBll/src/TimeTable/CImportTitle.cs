/*
 * Holds the header of a time-table import: file path, column and line separators, and run date.
 * Fetch reads it back from tblImportTimeTableTitle by key. Insert, Update and Delete only fill a
 * caller's SqlCommand for a stored procedure, so they can join a wider transaction.
 */
namespace PersonnelManagementBll.TimeTable
{
	public class CImportTitle
	{
		private string _FilePath;
		private string _ColumnSeparator;
		private string _LineSeparator;
		private System.DateTime _RunDate;

		public string FilePath
		{
			set
			{
				_FilePath = value;
			}
			get
			{
				return _FilePath;
			}
		}
		public string ColumnSeparator
		{
			set
			{
				_ColumnSeparator = value;
			}
			get
			{
				return _ColumnSeparator;
			}
		}
		public string LineSeparator
		{
			set
			{
				_LineSeparator = value;
			}
			get
			{
				return _LineSeparator;
			}
		}
		public System.DateTime RunDate
		{
			set
			{
				_RunDate = value;
			}
			get
			{
				return _RunDate;
			}
		}

		/// <summary>
		/// Returns a single object. With no row found its members keep their defaults; with several
		/// rows the last one wins.
		/// </summary>
		public CImportTitle Fetch(long Id)
		{
			SqlCommand sqlCommand=new SqlCommand("Select "+
				" RunDate,ColumnSeparator,LineSeparator,FilePath"+
				" From " +
				" tblImportTimeTableTitle Where Id="+Id,
				BaseTools.SqlClient.sqlCon);
			SqlDataReader sqlReader;
			// ExecuteReader runs before the try, so an error it raises goes straight to the
			// caller. Once the reader is open, the finally closes it on every path.
			sqlReader=sqlCommand.ExecuteReader();

			try
			{
				CImportTitle cfetcImportTitle=new CImportTitle();
				while (sqlReader.Read())
				{
					cfetcImportTitle.RunDate=System.Convert.ToDateTime(sqlReader["RunDate"]);
					cfetcImportTitle.ColumnSeparator=sqlReader["ColumnSeparator"].ToString();
					cfetcImportTitle.LineSeparator=sqlReader["LineSeparator"].ToString();
					cfetcImportTitle.FilePath=sqlReader["FilePath"].ToString();
				}
				return cfetcImportTitle;
			}
			catch (SqlException se)
			{
				BaseTools.SqlClient.ExceptionMessage(se.Number,se.State);
				return null;
			}
			finally
			{
				sqlReader.Close();
			}
		}
		public SqlCommand Insert(SqlCommand sqlcom,long Id)
		{
			// The caller supplies Id as the title key, whereas Update matches its row by Criteria.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spImportTimeTableTitleInsert", new string[] {"@Id","@RunDate","@ColumnSeparator","@LineSeparator" ,"@FilePath"}, new object[] {Id,_RunDate,_ColumnSeparator,_LineSeparator,_FilePath});
		}
		public SqlCommand Update(SqlCommand sqlcom, long Criteria)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spImportTimeTableTitleUpdate", new string[] {"@RunDate","@ColumnSeparator","@LineSeparator","@FilePath","@Criteria"}, new object[] {_RunDate,_ColumnSeparator,_LineSeparator,_FilePath,Criteria});
		}
		public SqlCommand Delete(SqlCommand sqlcom, long Id)
		{
			// Removes the title row through the generic spDelete with the table name.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spDelete", new string[] {"@TableName","@Criteria"}, new object[] {"tblImportTimeTableTitle",Id});
		}
	}
}
