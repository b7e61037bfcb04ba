using System;
using System.Data;
using System.Data.SqlClient;
using BaseTools;

namespace BaseInformationManagementBll
{
    /// <summary>
    /// One row of a lookup table (Id and Description) that BaseTools.Methods puts into combos, list
    /// boxes, tree nodes and grid value lists. It lives in BaseTools because Methods uses it and
    /// every other part references BaseTools.
    /// </summary>
    public class CBaseInformation
    {
        public object Id { get; set; }

        public string Description { get; set; }

        /// <summary>A table, view or "(Select ...) as table1" that the rows are read from.</summary>
        public string TableName { get; set; }

        /// <summary>
        /// Reads Fields[0] as the Id and Fields[1] as the Description of each row of TableName over
        /// the shared connection, as SqlClient.setData does; null when the query fails. Without
        /// field names the lookup table's own Id and Description are read.
        /// </summary>
        public CCollection Fetch(params string[] Fields)
        {
            if (Fields.Length == 0)
                Fields = new[] { "Id", "Description" };
            try
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(new SqlCommand("Select " + Fields[0] + ", " + Fields[1] + " From " + TableName,
                    SqlClient.sqlCon)).Fill(dt);
                CCollection result = new CCollection();
                foreach (DataRow row in dt.Rows)
                    result.Add(new CBaseInformation
                    {
                        Id = row[0],
                        Description = Convert.ToString(row[1]),
                        TableName = TableName
                    });
                return result;
            }
            catch (SqlException ex)
            {
                SqlClient.ExceptionMessage(ex.Number, ex.State);
                return null;
            }
        }
    }
}
