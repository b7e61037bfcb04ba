/*
 * Loads, adds, changes and removes a person's address and contact records. Fetch runs a
 * parameterized query on the shared connection in SqlClient and turns each row into a new CAddress
 * inside a CCollection. Insert, Update and Delete hand the private fields to stored-procedure
 * helpers in BaseTools.SqlClient. Update and Delete pick their row through EditId[0], which the
 * caller must set first, while Insert uses only the field values.
 */
using System;
using System.Data.SqlClient;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.Personnel
{
	public class CAddress
	{
		private string _Id;
		private string _PersonnelId;
		private string _Housing;
		private string _Address;
		private string _PostCode;
		private string _HomePhone;
		private string _WorkPhone;
		private string _Fax;
		private string _Mobile;
		private string _E_Mail;
		private string _WebPage;

		public string Id
		{
			set{_Id=value;}
			get{return _Id;}
		}
		public string PersonnelId
		{
			set{_PersonnelId=value;}
			get{return _PersonnelId;}
		}
		public string Housing
		{
			set{_Housing=value;}
			get{return _Housing;}
		}
		public string Address
		{
			set{_Address=value;}
			get{return _Address;}
		}
		public string PostCode
		{
			set{_PostCode=value;}
			get{return _PostCode;}
		}
		public string HomePhone
		{
			set{_HomePhone=value;}
			get{return _HomePhone;}
		}
		public string WorkPhone
		{
			set{_WorkPhone=value;}
			get{return _WorkPhone;}
		}
		public string Fax
		{
			set{_Fax=value;}
			get{return _Fax;}
		}
		public string Mobile
		{
			set{_Mobile=value;}
			get{return _Mobile;}
		}
		public string E_Mail
		{
			set{_E_Mail=value;}
			get{return _E_Mail;}
		}
		public string WebPage
		{
			set{_WebPage=value;}
			get{return _WebPage;}
		}
		/// <summary>
		/// EditId[0] is the key of the row that Update and Delete act on. It starts as an empty
		/// string, and the array is passed by ref so the helper can write back into it.
		/// </summary>
		public object[] EditId=new object[] {""};

		public CCollection Fetch(string PersonnelId)
		{
			try
			{
				SqlCommand sqlCommand=new SqlCommand(" Select * From vwPersonnelAddress"+
					" Where PersonnelId=@PersonnelId",
					SqlClient.sqlCon);
				// AddWithValue with a null value would leave the parameter unsent, so a null
				// PersonnelId is turned into DBNull instead.
				sqlCommand.Parameters.AddWithValue("@PersonnelId",(object)PersonnelId ?? DBNull.Value);
				SqlDataReader sqlReader;
				sqlReader=sqlCommand.ExecuteReader();
		
				CCollection cfetcCompanyAddress=new CCollection();
				while (sqlReader.Read())
				{
					CAddress cfetcCompanyAddressTemp=new CAddress();
					// Each column is read by name and converted with ToString, so a NULL column
					// becomes an empty string rather than null.
					cfetcCompanyAddressTemp._Id=sqlReader["Id"].ToString();
					cfetcCompanyAddressTemp._PersonnelId=sqlReader["PersonnelId"].ToString();
					cfetcCompanyAddressTemp._Housing=sqlReader["Housing"].ToString();
					cfetcCompanyAddressTemp._Address=sqlReader["Address"].ToString();
					cfetcCompanyAddressTemp._PostCode=sqlReader["PostCode"].ToString();
					cfetcCompanyAddressTemp._HomePhone=sqlReader["HomePhone"].ToString();
					cfetcCompanyAddressTemp._WorkPhone=sqlReader["WorkPhone"].ToString();
					cfetcCompanyAddressTemp._Fax=sqlReader["Fax"].ToString();
					cfetcCompanyAddressTemp._Mobile=sqlReader["Mobile"].ToString();
					cfetcCompanyAddressTemp._E_Mail=sqlReader["E_Mail"].ToString();
					cfetcCompanyAddressTemp._WebPage=sqlReader["WebPage"].ToString();
					cfetcCompanyAddress.Add(cfetcCompanyAddressTemp);
				}
				// The reader is closed before returning because the shared connection can hold
				// only one open reader at a time unless MARS is enabled.
				sqlReader.Close();
				return cfetcCompanyAddress;
			}
			catch (SqlException se)
			{	
				// On a database error the message goes through ExceptionMessage and null is
				// returned, so callers must tell null (failure) apart from an empty collection (no
				// rows).
				SqlClient.ExceptionMessage(se.Number,se.State);
				return null;
			}
		}
		public bool Insert()
		{	
			// Id is not sent. Only Housing goes through setValue with null; the other fields are
			// passed as they stand.
			return BaseTools.SqlClient.ExecuteProcedure(SqlClient.sqlCon,"spPersonnelAddressInsert", new string[] {"@PersonnelId","@Housing","@Address","@PostCode","@HomePhone","@WorkPhone","@Fax","@Mobile","@E_Mail","@WebPage"}, new object[] {_PersonnelId,BaseTools.Methods.setValue(_Housing,null),_Address,_PostCode,_HomePhone,_WorkPhone,_Fax,_Mobile,_E_Mail,_WebPage});   	
		}
		public bool Update()
		{	
			// @Criteria takes EditId[0], the key of the row being edited. PersonnelId is not sent,
			// so an update keeps the address with the same person.
			return BaseTools.SqlClient.UpdateMethod(SqlClient.sqlCon,"spPersonnelAddressUpdate", new string[] {"@Housing","@Address","@PostCode","@HomePhone","@WorkPhone","@Fax","@Mobile","@E_Mail","@WebPage","@Criteria"}, new object[] {_Housing,_Address,_PostCode,_HomePhone,_WorkPhone,_Fax,_Mobile,_E_Mail,_WebPage,EditId[0]}, ref EditId);
		}
		public bool Delete()
		{
			// Uses the generic spDelete with the table name and EditId[0], and gets the connection
			// string rather than the shared open connection used by the other members.
			return BaseTools.SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString,"spDelete", new string[] {"@TableName","@Criteria"}, new object[] {"tblPersonnelAddress",EditId[0]}, ref EditId);   	
		}
	}
}
