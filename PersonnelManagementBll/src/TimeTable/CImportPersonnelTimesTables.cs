/*
 * Builds stored-procedure commands that store and remove imported personnel time entries, reusing
 * PersonnelId, RunDate and the cPersonnelTimes list from CPersonnelTimesTables. Insert writes one
 * list entry per call, picked by index, so a caller loops over the list and executes each returned
 * command. Delete clears all entries under one filter id.
 */
using System.Data.SqlClient;
using BaseTools;

namespace PersonnelManagementBll.TimeTable
{
	public class CImportPersonnelTimesTables :CPersonnelTimesTables
	{
		public SqlCommand Insert(SqlCommand sqlCom,long Id,int index)
		{
			// index must lie within cPersonnelTimes. Each entry there is cast to CPersonnelTimes
			// for its AdjustDate, PayItem and Time.
			return SqlClient.MakeProcedure(sqlCom,"spPersonnelImportTimeTableInsert", new string[] {"@PersonnelId","@RunDate","@AdjustDate","@PayItem","@Time","@FilterId"}, new object[] {PersonnelId,RunDate,((CPersonnelTimes)cPersonnelTimes[index]).AdjustDate,((CPersonnelTimes)cPersonnelTimes[index]).PayItem,((CPersonnelTimes)cPersonnelTimes[index]).Time,Id});
		}
		public SqlCommand Delete(SqlCommand sqlcom,long Id)
		{
			return SqlClient.MakeProcedure(sqlcom,"spPersonnelImportTimeTableDelete", new string[] {"@FilterId"}, new object[] {Id});
		}
	}
}
