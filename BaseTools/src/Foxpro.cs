/*
 * Creates a FoxPro table named disk in the folder given by filePath over an ODBC connection. It
 * has one ten-character column for each grid row marked to show, and the method then builds a
 * unique index on its Row column.
 */
using System;
using System.Data.Odbc;

namespace BaseTools
{
    public class Foxpro
    {
        public static void CreateFoxPro(string filePath, Janus.Windows.GridEX.GridEX grid)
        {
            //
            //کانکشن دیتا بیسی که قرار هست نتایج در آن ذخیره شود
            //
            OdbcConnection myCon = new OdbcConnection();

            string connectionString = @"Provider=MSDASQL/SQLServer ODBC;Driver={Microsoft Visual FoxPro Driver};" +
                                      @"SourceType=DBF;SourceDB=" + filePath.Trim() + ";InternetTimeout=300000;Transact Updates=True";

            myCon.ConnectionString = connectionString;

            myCon.Open();

            OdbcCommand myCmd = new OdbcCommand("", myCon);

            String createTable;
            Janus.Windows.GridEX.GridEXRow myRow;
            createTable = "Create Table disk (";
            for (int i = 0; i < grid.RowCount; i++)
            {
                myRow = grid.GetRow(i);
                // The Show cell text goes through Convert.ToBoolean, so it must read "True" or
                // "False"; the MainField text becomes the column name.
                if (Convert.ToBoolean(myRow.Cells["Show"].Text))
                    createTable = createTable + myRow.Cells["MainField"].Text + " C(10) ,";
            }
            // Drops the comma left after the last column, then closes the column list.
            createTable = createTable.Substring(0, createTable.Length - 1) + ")";
            myCmd.CommandText = createTable;
            int affectedRows = myCmd.ExecuteNonQuery();
            OdbcCommand cmd2 = new OdbcCommand("INDEX ON Row TO disk.idx UNIQUE", myCon);
            affectedRows = cmd2.ExecuteNonQuery();
            myCon.Close();
        }
    }
}
