/*
 * Maps company category rows to objects and back: Fetch reads each row of a view into a
 * CCollection of new instances, while Insert, Update and Delete send the current instance's fields
 * as stored-procedure parameters through SqlClient helpers. Update and Delete pick the target row
 * by EditId[0], so set it to the row's criteria first. On a SqlException, Fetch reports the error
 * number and state and returns null.
 */
using System;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll.Organization
{
	public class CCompanyCategory
	{
		private int _Id;
		private string _Description;
		private string _CompanyType;
		public CCompanyCategory()
		{
		}

		/// <summary>
		/// Starts as a one-element array holding an empty string; Update and Delete pass it by ref,
		/// so the helper can replace it.
		/// </summary>
		public object[] EditId ={""};

		#region Property Methods

		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public string CompanyType
		{
			get { return _CompanyType; }
			set { _CompanyType = value; }
		}

		#endregion
		#region CRUD

		public CCollection Fetch()
		{
			try
			{
				SqlCommand cmd;
				cmd = new SqlCommand("Select * From vwCompanyCategory",SqlClient.sqlCon);
				// The reader runs on the shared connection and is closed in the inner finally even
				// when a row conversion throws.
				SqlDataReader objDataReader = cmd.ExecuteReader();
				try
				{
					CCollection lstCompanyCategory = new CCollection();
					while(objDataReader.Read())
					{
						CCompanyCategory objCCompanyCategory = new CCompanyCategory();

						objCCompanyCategory._Id=Convert.ToInt32(objDataReader["Id"]);
						objCCompanyCategory._Description=objDataReader["Description"].ToString();
						objCCompanyCategory._CompanyType=objDataReader["CompanyType"].ToString();

						lstCompanyCategory.Add(objCCompanyCategory);
					}
					return lstCompanyCategory;
				}
				catch(SqlException exp)
				{
					int messageNumber = exp.Number;
					SqlClient.ExceptionMessage(messageNumber,new byte[]{exp.State});
					return null;
				}	
				finally
				{
					objDataReader.Close();
				}
			}
			catch(SqlException exp)
			{
				int messageNumber = exp.Number;
                SqlClient.ExceptionMessage(messageNumber,new byte[]{exp.State});
				return null;
			}
		}


		public bool Insert()
		{
			return SqlClient.ExecuteProcedure(SqlClient.sqlCon,"spCompanyCategoryInsert",new string[]{"@Id","@Description","@CompanyType"},new object[]{_Id,_Description,_CompanyType});
		}

		public bool Update()
		{
			return SqlClient.UpdateMethod(SqlClient.sqlCon,"spCompanyCategoryUpdate",new string[]{"@Id","@Description","@CompanyType","@Criteria"},new object[]{_Id,_Description,_CompanyType,EditId[0]},ref EditId);
		}

		public bool Delete()
		{
			// Unlike the other members, this passes a connection string rather than the shared
			// connection, and it names the table to a generic procedure.
			return SqlClient.deleteMethod(BaseInformationManagementDatabase.ConnectionString,"spDelete",new string[]{"@TableName","@Criteria"},new object[]{"tblCompanyCategory",EditId[0]},ref EditId);
		}

		#endregion
	}
}
