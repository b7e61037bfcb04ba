/*
 * Stores and loads the pay-item rows of a group statement. Fetch reads every
 * tblGroupStatementDetail row for one Id into a CCollection, with one new instance per row.
 * Insert, Delete and GroupInsert do not run anything: each fills the caller's SqlCommand with a
 * stored procedure and its parameters through MakeProcedure and returns it, so the caller runs it
 * and owns any transaction. PayItem and Value come from CStatementValue, and this class adds the
 * two addition fields.
 */
using System.Data.SqlClient;
using BaseTools;
using BaseInformationManagementBll;
using PersonnelManagementBll.Statement;

namespace PersonnelManagementBll.GroupStatement
{
	/// <summary>
	/// Summary description for cGroupStatementDetail.
	/// </summary>
	public class CGroupStatementDetail:CStatementValue
	{
		private string _AdditionPercent;
		private string _AdditionValue;
		public string AdditionPercent{get{return _AdditionPercent;}set{_AdditionPercent=value;}}
		public string AdditionValue{get{return _AdditionValue;}set{_AdditionValue=value;}}

		/// <summary>
		/// Uses the shared BaseTools.SqlClient.sqlCon, which must already be open. No matching rows
		/// gives an empty collection. Columns are read with ToString, so a DBNull value becomes an
		/// empty string.
		/// </summary>
		public CCollection Fetch(long Id)//CGroupStatementDetail
		{
			string strQuery=
				" Select *" +
				"  From   dbPersonnel.dbo.tblGroupStatementDetail"+
				"  Where  Id="+Id.ToString();

			SqlCommand sqlCom=new SqlCommand( strQuery,BaseTools.SqlClient.sqlCon);
			SqlDataReader dr=sqlCom.ExecuteReader(); 
			CCollection GroupStatementDetailCollections=new CCollection();
			while(dr.Read())
			{
				CGroupStatementDetail cGroupStatementDetailCollection=new CGroupStatementDetail();
				cGroupStatementDetailCollection.PayItem=dr["PayItem"].ToString();
				cGroupStatementDetailCollection.Value=dr["Value"].ToString();
				cGroupStatementDetailCollection._AdditionPercent=dr["AdditionPercent"].ToString();
				cGroupStatementDetailCollection._AdditionValue=dr["AdditionValue"].ToString();
				GroupStatementDetailCollections.Add(cGroupStatementDetailCollection);
			}
			// The reader is closed before returning so that the shared connection can run its next
			// command.
			dr.Close();
			return GroupStatementDetailCollections;
			
		}
		public SqlCommand Insert(SqlCommand sqlCom,long Id)
		{
			// Value and both addition fields go through Methods.setValue with 0 as its second
			// argument. PayItem is passed unchanged.
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spGroupStatementDetailInsert",
				new string[]{"@Id","@PayItem","@Value",
								"@AdditionPercent","@AdditionValue"},
				new object[]{Id,PayItem,Methods.setValue(Value,0),Methods.setValue(AdditionPercent,0),Methods.setValue(AdditionValue,0)});
		}
		public SqlCommand Delete(SqlCommand sqlCom,string EditId)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spDelete",
				new string[]{"@tableName","Criteria"},
				new object[]{"tblGroupStatementDetail",EditId});
		}


		/// <summary>
		/// Same parameter list and conversions as Insert, but it targets the group personnel
		/// procedure and takes an int Id.
		/// </summary>
		public SqlCommand GroupInsert(SqlCommand sqlCom,int Id)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spGroupPersonnelStatementValuesInsert",
				new string[]{"@Id","@PayItem","@Value",
								"@AdditionPercent","@AdditionValue"},
				new object[]{Id,PayItem,Methods.setValue(Value,0),Methods.setValue(AdditionPercent,0),Methods.setValue(AdditionValue,0)});
		}

	}
}
