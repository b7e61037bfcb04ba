/*
 * Holds the file path and the column and line separators of one output file definition. It loads
 * them from tblOutputFiles by id and prepares insert, update and delete commands on a caller's
 * command for the caller to execute.
 */
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Resources;


namespace PayManagementBll
{
    public class COutputTitle
    {
        private string _ColumnSeparator;
        private string _LineSeparator;
        private string _FilePath;
        
        public string ColumnSeparator
        {
            get { return _ColumnSeparator; }
            set { _ColumnSeparator = value; }
        }

        public string LineSeparator
        {
            get { return _LineSeparator; }
            set { _LineSeparator = value; }
        }

        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        public COutputTitle Fetch(long Id)
        {
            // Reads on the shared connection, which must already be open. With no matching row,
            // the returned object has all three fields null; if several rows match, the last one
            // read wins.
            SqlCommand sqlCommand = new SqlCommand("Select  FilePath,ColumnSeparator,LineSeparator From    tblOutputFiles Where   Id=" + Id, BaseTools.SqlClient.sqlCon);

            SqlDataReader dr = sqlCommand.ExecuteReader();

            try
            {
                COutputTitle cOutputTitle = new COutputTitle();
                while (dr.Read())
                {
                    cOutputTitle._ColumnSeparator = dr["ColumnSeparator"].ToString();
                    cOutputTitle._LineSeparator = dr["LineSeparator"].ToString();
                    cOutputTitle._FilePath = dr["FilePath"].ToString();
                }
                return cOutputTitle;
            }
            catch (SqlException exp)
            {
                BaseTools.SqlClient.ExceptionMessage(exp.Number, exp.State);
                return null;
            }
            finally { dr.Close(); }

        }

        public SqlCommand Insert(SqlCommand sqlcom, long Id)
        {
            sqlcom = BaseTools.SqlClient.MakeProcedure(sqlcom, "spOutputFilesInsert", new string[] { "@Id", "@FilePath", "@ColumnSeparator", "@LineSeparator" }, new object[] { Id, _FilePath, _ColumnSeparator, _LineSeparator });
            return sqlcom;
        }

        public SqlCommand Update(SqlCommand sqlcom, long Criteria)
        {
            sqlcom = BaseTools.SqlClient.MakeProcedure(sqlcom, "spOutputFilesUpdate", new string[] { "@FilePath", "@ColumnSeparator", "@LineSeparator", "@Criteria" }, new object[] { _FilePath, _ColumnSeparator, _LineSeparator, Criteria });
            return sqlcom;
        }
        public SqlCommand Delete(SqlCommand sqlcom, long Id)
        {
            // Deletes through the generic spDelete, passing the table name as a parameter.
            sqlcom = BaseTools.SqlClient.MakeProcedure(sqlcom, "spDelete", new string[] { "@TableName", "@Criteria" }, new object[] { "tblOutputFiles", Id });
            return sqlcom;
        }

    }
}
