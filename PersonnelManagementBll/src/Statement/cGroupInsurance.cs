/*
 * Saves a group insurance definition: a group title, its filter conditions and one insurance
 * detail, which is then applied to the group's personnel. Insert and Update pass one SqlCommand
 * through the helper objects, run each prepared procedure in turn, and wrap the whole sequence in
 * a transaction on the shared connection. On any SqlException the transaction is rolled back,
 * ExceptionMessage reports the error, and the method returns false. Delete goes through
 * SqlClient.DeleteMethod with its own connection string instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BaseInformationManagementBll;

using BaseTools;
namespace PersonnelManagementBll.Statement
{
	/// <summary>
	/// Summary description for cGroupInsurance.
	/// </summary>
	public class CGroupInsurance:CGroup
	{ 
		private CGroupInsuranceDetail _cGroupInsuranceDetail;
		public CGroupInsuranceDetail cGroupInsuranceDetail{get{return _cGroupInsuranceDetail;}set{_cGroupInsuranceDetail=value;}}

		/// <summary>
		/// Element 0 holds the key of the group being edited or deleted. Update converts it with
		/// Convert.ToInt32, so it must be numeric there. DeleteMethod receives the array by ref.
		/// </summary>
		public object[] EditId = {""};
		private long Id;//PK of Table
		public CGroupInsurance()
		{
			_cGroupInsuranceDetail= new CGroupInsuranceDetail();
		}

		public Boolean Insert()
		{
			//Insurance Insertion
			SqlCommand sqlCom=new SqlCommand( "",BaseTools.SqlClient.sqlCon);
			try
			{
				sqlCom.CommandType=CommandType.StoredProcedure;
				SqlTransaction Trans=BaseTools.SqlClient.sqlCon.BeginTransaction();
				sqlCom.Transaction=Trans;
				//Insert In Group Title
				sqlCom=cGroupTitle.Insert(sqlCom,Id,(Byte)4);
				sqlCom.ExecuteNonQuery();
				// The @Id value produced by the title insert becomes the key that links the filter
				// rows, the detail row and the personnel rows written next.
				Id=Convert.ToInt32(sqlCom.Parameters["@Id"].Value);

				//Insert In Group Condition
				for(int i=0;i<cGroupFilter.Count;i++)
				{
					// Filters are numbered from 1 in list order, and all of them use filter group
					// 1.
					sqlCom=((CGroupFilter)cGroupFilter[i]).Insert(sqlCom,i+1,Id,(Byte)1);
					sqlCom.ExecuteNonQuery();
				}

				// Insert in Table of tblGroupInsuranceDetail
				sqlCom=_cGroupInsuranceDetail.Insert(sqlCom,Id);
				sqlCom.ExecuteNonQuery();

				//Insert Group Personnel Insurance
				sqlCom=_cGroupInsuranceDetail.GroupInsert(sqlCom,Id,1);
				sqlCom.ExecuteNonQuery();


				// The commit happens only after all steps succeed, so a failure in any step leaves
				// none of them saved.
				Trans.Commit();
				return true;
			}
			catch(SqlException Ex)
			{
				sqlCom.Transaction.Rollback();
				//Operation Faild!
				int ErrorNumber=Ex.Number;
				byte[] Param={Ex.State};
				BaseTools.SqlClient.ExceptionMessage(ErrorNumber,Param);
				return false;
			}
		}

		public Boolean Update()
		{
			//Insurance Updation
			SqlCommand sqlCom=new SqlCommand( "",BaseTools.SqlClient.sqlCon);	
			// The transaction starts outside the try, so an exception from BeginTransaction goes
			// straight to the caller.
			SqlTransaction Trans=BaseTools.SqlClient.sqlCon.BeginTransaction();
			sqlCom.Transaction=Trans;
			try
			{
				sqlCom.CommandType=CommandType.StoredProcedure;
				//Update Title Table

				sqlCom=cGroupTitle.Update(sqlCom, EditId[0].ToString());
				sqlCom.ExecuteNonQuery();

				//Delete All Records Form CGroupCondition for Update
				CGroupFilter cGroupFilter1=new CGroupFilter();
				// Every stored filter row for the group is removed and the current list is
				// inserted again. Dropped filters therefore vanish, and the remaining ones are
				// renumbered from 1.
				sqlCom=cGroupFilter1.Delete(sqlCom,EditId[0].ToString());
				sqlCom.ExecuteNonQuery();
				//Insert In Group Condition
				for(short i=0;i<cGroupFilter.Count;i++)
				{
					sqlCom=((CGroupFilter)cGroupFilter[i]).Insert(sqlCom,(short)(i+1),Convert.ToInt32(EditId[0]),(Byte)1);
					sqlCom.ExecuteNonQuery();
				}
				//Update tblGroupInsuranceDetail
				sqlCom=(_cGroupInsuranceDetail as CGroupInsuranceDetail).Update(sqlCom,Convert.ToInt32(EditId[0]));
				sqlCom.ExecuteNonQuery();
				//Delete Group Personnel Insurance
				_cGroupInsuranceDetail.GroupDelete(sqlCom,Convert.ToInt32(EditId[0]));
				sqlCom.ExecuteNonQuery();

				//Insert Group Personnel Insurance
				sqlCom=_cGroupInsuranceDetail.GroupInsert(sqlCom,Convert.ToInt32(EditId[0]),1);
				sqlCom.ExecuteNonQuery();

				Trans.Commit();
				return true;
			}
			catch(SqlException Ex) 
			{  
				Trans.Rollback();
				//Operation Faild!
				int ErrorNumber=Ex.Number;
				byte[] Param={10 };
				BaseTools.SqlClient.ExceptionMessage(ErrorNumber,Param);
				return false;
			}
		}

		public Boolean Delete()
		{
			return  (SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString,"spGroupInsuranceDelete",new string[]{"@Criteria"},new object[]{EditId[0]},ref EditId));
		}

	}
}
