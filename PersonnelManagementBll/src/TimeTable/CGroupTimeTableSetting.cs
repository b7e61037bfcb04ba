/*
 * Saves a group time-table setting as one unit across several tables: a title from the base
 * CGroup, its list of filters, and a detail row of dates and work times held in cGroupDetail.
 * Insert and Update run every step on one SqlCommand inside one transaction on the shared
 * connection. Each helper fills the command before it is executed, and the method commits all
 * steps or rolls back on a SqlException. The title step must run first because its key ties the
 * filter and detail rows to it.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using BaseInformationManagementBll;
using BaseTools;

namespace PersonnelManagementBll.TimeTable
{
	public class CGroupTimeTableSetting : CGroup
	{
		private CGroupTimeTableSettingDetail _cGroupDetail;

		public CGroupTimeTableSettingDetail cGroupDetail
		{
			set{_cGroupDetail=value;}
			get{return _cGroupDetail;}
		}

		long Id;
		public object[] EditId=new object[] {""};

		public CGroupTimeTableSetting()
		{
			// Created here so cGroupDetail is not null when Insert or Update use it, unless a
			// caller assigns null afterwards.
			_cGroupDetail=new CGroupTimeTableSettingDetail();
		}

		public bool Insert()
		{	
			SqlCommand sqlCom = new SqlCommand("",SqlClient.sqlCon);			
			try
			{
				sqlCom.CommandType = CommandType.StoredProcedure;
				SqlTransaction	sqlTran = SqlClient.sqlCon.BeginTransaction() ;
				sqlCom.Transaction=sqlTran;

				// The title insert gets the current Id and the fixed code 5. After it runs, the
				// value left in @Id becomes the key for every following step.
				sqlCom=base.cGroupTitle.Insert(sqlCom,Id,(byte)5);
				sqlCom.ExecuteNonQuery();	
				Id= Convert.ToInt32(sqlCom.Parameters["@Id"].Value);

				// Filters are numbered from 1, so with three filters the numbers sent are 1, 2 and
				// 3, each with group number 1.
				for (int i=0;i<base.cGroupFilter.Count;i++)
				{
					sqlCom=((CGroupFilter)base.cGroupFilter[i]).Insert(sqlCom,i+1,Id,1);
					sqlCom.ExecuteNonQuery();
				}
				sqlCom=_cGroupDetail.Insert(sqlCom,Id);
				sqlCom.ExecuteNonQuery();
				// GroupInsert sends the same detail values again, this time under the new key as
				// filter id with filter group 1.
				sqlCom=_cGroupDetail.GroupInsert(sqlCom,Id,1);
				sqlCom.ExecuteNonQuery();

				sqlTran.Commit() ;
				return true;
			}	
			catch (SqlException SQLErr)
			{
				// Rolls back through the command's transaction so that no title, filter or detail
				// rows from this call stay saved.
				sqlCom.Transaction.Rollback();
				SqlClient.ExceptionMessage(SQLErr.Number);
				return false;
			}		
		}
		public bool Update()
		{
			SqlCommand sqlCom = new SqlCommand("",SqlClient.sqlCon);
			SqlTransaction	sqlTran = SqlClient.sqlCon.BeginTransaction() ;			
			try
			{
				
				sqlCom.CommandType = CommandType.StoredProcedure;
				sqlCom.Transaction=sqlTran;
				// EditId[0] must hold a numeric key, because the filter and detail steps below
				// convert it to Int32 and Int64.
				sqlCom=base.cGroupTitle.Update(sqlCom,EditId[0].ToString());
				sqlCom.ExecuteNonQuery();		

				// All stored filters of the group are deleted first and the current list is
				// inserted again. Filters removed in memory therefore disappear, and numbering
				// restarts at 1.
				CGroupFilter cDelGroupFilter = new CGroupFilter();
				sqlCom=cDelGroupFilter.Delete(sqlCom,EditId[0].ToString());
				sqlCom.ExecuteNonQuery();
				for (short i=0;i<base.cGroupFilter.Count;i++)
				{
					sqlCom=((CGroupFilter)base.cGroupFilter[i]).Insert(sqlCom,i+1,Convert.ToInt32(EditId[0]),1);
					sqlCom.ExecuteNonQuery();
				}
				sqlCom=_cGroupDetail.Update(sqlCom,Convert.ToInt64(EditId[0]));
				sqlCom.ExecuteNonQuery();

				sqlCom=_cGroupDetail.GroupInsert(sqlCom,Convert.ToInt64(EditId[0]),1);
				sqlCom.ExecuteNonQuery();

				sqlTran.Commit();
				return true;
			}	
			catch (SqlException SQLErr)
			{
				sqlTran.Rollback();
				SqlClient.ExceptionMessage(SQLErr.Number,10);
				return false;
			}
		}		
		public bool Delete()
		{
			// Removal of the related rows is left to spGroupTimeTableSettingDelete, keyed by
			// EditId[0].
			return SqlClient.DeleteMethod(PersonnelManagementDatabase.ConnectionString,"spGroupTimeTableSettingDelete", new string[] {"@Criteria"}, new object[] {EditId[0]},ref EditId);   	
		}
	}
}
