/*
 * Holds group-level insurance detail, building on CPersonnelInsurance. Fetch reads a group's row
 * from vwGroupInsuranceDetail. The other methods only prepare stored-procedure calls on a caller's
 * SqlCommand, which CGroupInsurance runs inside its transaction. Insert and Update write
 * tblGroupInsuranceDetail, while GroupInsert and GroupDelete add or remove the insurance for the
 * group's personnel.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using BaseTools;


namespace PersonnelManagementBll.Statement
{

	public class CGroupInsuranceDetail:CPersonnelInsurance
	{

		/// <summary>
		/// Always returns a new instance. If several rows match, the last row's values remain; if
		/// none match, the fields keep their defaults. Only SqlException is caught, in which case
		/// it is reported and null is returned; conversion errors from the casts reach the caller.
		/// </summary>
		public CGroupInsuranceDetail Fetch(long Id)
		{
			try
			{
				string strQuery=
					"Select * "+
					"From vwGroupInsuranceDetail"+
					" Where Id="+Id;

				SqlCommand sqlCom=new SqlCommand( strQuery,BaseTools.SqlClient.sqlCon);
				SqlDataReader dr=sqlCom.ExecuteReader(); 
				CGroupInsuranceDetail GroupInsuranceCollections=new CGroupInsuranceDetail();
				while(dr.Read())
				{
					GroupInsuranceCollections.RunDate=Convert.ToDateTime(dr["RunDate"]);
					GroupInsuranceCollections.Insurance=dr["Insurance"].ToString();
					GroupInsuranceCollections.Numbers=dr["Number"].ToString();
					//Check Language is Farsi?
					if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
						GroupInsuranceCollections.InsuranceStatus=dr["FarsiInsuranceStatus"].ToString();
					else
						GroupInsuranceCollections.InsuranceStatus=dr["InsuranceStatus"].ToString();
					GroupInsuranceCollections.MainInsurance=(Boolean)dr["MainInsurance"];
				}
				dr.Close();
				return GroupInsuranceCollections;
			}
			catch (SqlException ExSql)
			{
				int ErrorNumber=ExSql.Number;
				Byte[] Param={ExSql.State};
				BaseTools.SqlClient.ExceptionMessage(ErrorNumber,Param);
				return null;
			}
		}

		public SqlCommand Insert(SqlCommand sqlcom,long Id)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spGroupInsuranceDetailInsert",
				new string[]{"@Id","@RunDate","@Insurance","@Number","@InsuranceStatus","@MainInsurance"},
				new object[]{Id,RunDate,Insurance,Numbers,InsuranceStatus,MainInsurance});
		}

		public SqlCommand Update(SqlCommand sqlcom,long Id)
		{
			// Id is bound to @Criteria to pick the row to update.
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spGroupInsuranceDetailUpdate",
				new string[]{"@RunDate","@Insurance","@Number","@InsuranceStatus","@Criteria","@MainInsurance"},
				new object[]{RunDate,Insurance,Numbers,InsuranceStatus,Id,MainInsurance});
		}

		public SqlCommand Delete(SqlCommand sqlcom,string Id)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlcom,"spDelete",
				new string[]{"@Criteria","@tableName"},
				new object[]{Id,"tblGroupInsuranceDetail"});
		}

		/// <summary>
		/// FilterGroup chooses which filter group of the group defines the affected personnel.
		/// CGroupInsurance always passes 1.
		/// </summary>
		public SqlCommand GroupInsert(SqlCommand sqlCom,long Id,short FilterGroup)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spGroupPersonnelInsuranceInsert",
				new string[]{"@Id","@FilterGroup","@RunDate","@Insurance","@Number","@InsuranceStatus","@MainInsurance"},
				new object[]{Id,FilterGroup,RunDate,Insurance,Numbers,InsuranceStatus,MainInsurance});
		}
		public SqlCommand GroupDelete(SqlCommand sqlCom,long Id)
		{
			return BaseTools.SqlClient.MakeProcedure(sqlCom,"spGroupPersonnelInsuranceDelete",new string[]{"@Criteria"},new object[]{Id});
		}
	}
}
