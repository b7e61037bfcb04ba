/*
 * Exports an array of DataRows to a new Excel workbook through COM interop, with a settings grid
 * choosing the layout. Each grid row describes one candidate column by its Show, Field, Size,
 * FieldType and Sum cells. A first pass over the grid sizes the arrays, and a second pass fills in
 * header text, width, number format and sum flag. The sheet gets a merged title in row 1, headers
 * in row 2 and data from row 3, and summed numeric columns get a SUM formula beneath the data. The
 * current culture is set to en-US for the work and is restored in the finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using MsExcel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;

namespace BaseTools
{
    public class Excel
    {
        public static void CreateExcelFile(string title, string filePath, GridEX grid, DataRow[] dr)
        {
            MsExcel.Application app = new Microsoft.Office.Interop.Excel.Application();//Create new excel application
            CultureInfo saveCultureInfo = Thread.CurrentThread.CurrentCulture;
            try
            {
                MsExcel.Workbooks wbs = app.Workbooks;

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                MsExcel._Workbook wb = wbs.Add(MsExcel.XlWBATemplate.xlWBATWorksheet);
                MsExcel.Sheets wss = wb.Worksheets;
                MsExcel._Worksheet ws = (MsExcel._Worksheet)wss[1];
                // Displays the sheet right to left.
                ws._DisplayRightToLeft = 1;

                GridEXRow gr;
                int i = 0;

                // This first pass only counts the visible columns (i), so that the four arrays
                // below can be sized exactly.
                for (int row = 0; row < grid.RowCount; row++)
                {
                    gr = grid.GetRow(row);
                    if (Convert.ToBoolean(gr.Cells["Show"].Text))
                        i++;
                }

                string[] title1 = new string[i];
                int[] width1 = new int[i];
                string[] format = new string[i];
                bool[] sum = new bool[i];

                int j = 0;
                for (int row = 0; row < grid.RowCount; row++)
                {
                    gr = grid.GetRow(row);
                    if (Convert.ToBoolean(gr.Cells["Show"].Text))
                    {
                        title1[j] = gr.Cells["Field"].Text;
                        // A Size of 0 falls back to width 20, while a Size of 15 gives width 15;
                        // FieldType 3 gets a date format and 4 gets a thousands format.
                        width1[j] = Convert.ToInt16(gr.Cells["Size"].Text) == 0 ? 20 : Convert.ToInt16(gr.Cells["Size"].Text);
                        if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 3)
                            format[j] = "yyyy/mm/dd";
                        else if (Convert.ToInt16(gr.Cells["FieldType"].Text) == 4)
                            format[j] = "##,##0";
                        else
                            format[j] = "";
                        sum[j] = Convert.ToBoolean(gr.Cells["Sum"].Value);
                        j++;
                    }
                }

                // Column letters are built as single characters from 64 + i, so i = 3 gives 'C'
                // and the range A1:C1; this reaches only columns A to Z.
                MsExcel.Range r = ws.get_Range("A1", Convert.ToChar(64 + i).ToString() + "1");
                for (int k = 0; k < i; k++)
                    ws.get_Range(Convert.ToChar(65 + k).ToString() + "1", Convert.ToChar(65 + k).ToString() + "1").ColumnWidth = width1[k];
                r.Merge(i);
                r.Value2 = title;
                r.Font.Bold = true;
                r.Font.Size = 14;
                r.HorizontalAlignment = MsExcel.XlHAlign.xlHAlignCenter;
                r.Interior.ColorIndex = 35;
                r.Borders.ColorIndex = 1;

                r = ws.get_Range("A2", Convert.ToChar(64 + i).ToString() + "2");
                r.Value2 = title1;
                r.Font.Bold = true;
                r.Font.Size = 12;
                r.Interior.ColorIndex = 35;
                r.Borders.ColorIndex = 1;

                for (int row = 0; row < dr.Length; row++)
                {                  
                    // Sheet column j takes ItemArray[j], so the visible grid rows must match the
                    // first i DataRow fields by position.
                    for (j = 0; j < i; j++)
                    {
                        // row = 0 and j = 1 address cell B3.
                        r = ws.get_Range(Convert.ToChar(65 + j).ToString() + Convert.ToString(row + 3), Convert.ToChar(65 + j).ToString() + Convert.ToString(row + 3));
                        r.Value2 = dr[row].ItemArray[j];
                        r.Borders.ColorIndex = 1;
                    }
                }

                r = ws.get_Range("A1", "A1000");

                if (dr.Length > 0)
                {
                    for (j = 0; j < format.Length; j++)
                    {
                        r = ws.get_Range(Convert.ToChar(65 + j).ToString() + 3, Convert.ToChar(65 + j).ToString() + dr.Length);
                        // The format is applied to the whole column, not just this range.
                        r.EntireColumn.NumberFormat = format[j];
                        if (sum[j] && format[j] == "##,##0")
                        {
                            // With 5 rows, data fills rows 3 to 7, and this puts =SUM(B3:B7) into
                            // row 8 for column B.
                            r = ws.get_Range(Convert.ToChar(65 + j).ToString() + (dr.Length + 3), Convert.ToChar(65 + j).ToString() + (dr.Length + 3));
                            r.Formula = "=SUM(" + Convert.ToChar(65 + j).ToString() + "3:" + Convert.ToChar(65 + j).ToString() + (dr.Length + 2) + ")";
                            r.Font.Size = 12;
                            r.Font.Bold = true;
                        }
                    }
                }

                // Marking the workbook saved and then writing a copy lets Close(false) discard it
                // without a prompt.
                wb.Saved = true;
                wb.SaveCopyAs(filePath);
                wb.Close(false, Type.Missing, Type.Missing);
                app.UserControl = false;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saveCultureInfo;
                // Quit runs in finally, so Excel is told to exit even when an earlier step throws.
                app.Quit();
            }
        }
    }
}
