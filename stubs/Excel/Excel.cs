// Stands in for Microsoft.Office.Interop.Excel as BaseTools.Excel and PayManagementBll.COutput use
// it: Application.Workbooks.Add(xlWBATWorksheet), Worksheets[1] / get_Item(1), get_Range("A1","C1"),
// Range.Value2 (single value or 1-D array across the range) / Formula / Merge / styling properties,
// Workbook.SaveCopyAs / Close, Application.Quit. No Excel: the workbook keeps the cells the code
// writes, and saving writes them to the given file - a minimal .xlsx package when the name ends in
// .xlsx (the callers' save dialogs ask for .xlsx), otherwise CSV (UTF-8 with BOM). Styling is kept
// but not written; merged ranges and right-to-left sheets are written to .xlsx.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum XlHAlign { xlHAlignCenter = -4108 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; private set; }
        public bool UserControl { get; set; }

        public void Quit() { Workbooks.Items.Clear(); }
    }

    public class Workbooks
    {
        internal readonly List<_Workbook> Items = new List<_Workbook>();

        /// <summary>A new workbook with one empty worksheet (the template argument is not used further).</summary>
        public _Workbook Add(object Template)
        {
            _Workbook wb = new _Workbook(this);
            Items.Add(wb);
            return wb;
        }
    }

    public class _Workbook
    {
        private readonly Workbooks owner;

        internal _Workbook(Workbooks owner)
        {
            this.owner = owner;
            Worksheets = new Sheets();
            Worksheets.Items.Add(new _Worksheet());
        }

        public Sheets Worksheets { get; private set; }
        public bool Saved { get; set; }

        /// <summary>Writes the workbook to Filename: .xlsx package, or CSV of the first sheet for other names.</summary>
        public void SaveCopyAs(object Filename)
        {
            string path = Convert.ToString(Filename);
            _Worksheet ws = Worksheets.Items[0];
            if (string.Equals(Path.GetExtension(path), ".xlsx", StringComparison.OrdinalIgnoreCase))
                ws.WriteXlsx(path);
            else
                ws.WriteCsv(path);
        }

        /// <summary>Saves to Filename first only when SaveChanges is true; then the workbook is gone.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // Nothing is saved unless Filename is a string; Excel would save an unsaved workbook
            // under its own name or ask for one. RouteWorkbook is ignored.
            if (SaveChanges is bool && (bool)SaveChanges && Filename is string) SaveCopyAs(Filename);
            owner.Items.Remove(this);
        }
    }

    public class Sheets
    {
        internal readonly List<_Worksheet> Items = new List<_Worksheet>();

        /// <summary>1-based index, as in Excel (accessor renamed so get_Item can be a method).</summary>
        [System.Runtime.CompilerServices.IndexerName("Sheet")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            return Items[Convert.ToInt32(Index) - 1];
        }
    }

    public class _Worksheet
    {
        internal readonly Dictionary<(int Row, int Col), object> Cells = new Dictionary<(int, int), object>();
        internal readonly List<Range> Merged = new List<Range>();

        /// <summary>Non-zero shows the sheet right to left (the callers set 1 or -1).</summary>
        public int _DisplayRightToLeft { get; set; }

        /// <summary>get_Range("A1", "C1"), get_Range("B3", "B3") or get_Range("A1:C1", Type.Missing).</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string from = Convert.ToString(Cell1), to = Cell2 as string ?? from;
            int colon = from.IndexOf(':');
            if (colon > 0) { to = from.Substring(colon + 1); from = from.Substring(0, colon); }
            int r1, c1, r2, c2;
            ParseRef(from, out r1, out c1);
            ParseRef(to, out r2, out c2);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        private static void ParseRef(string a1, out int row, out int col)
        {
            string s = a1.Replace("$", "").Trim().ToUpperInvariant();
            int i = 0;
            col = 0;
            while (i < s.Length && s[i] >= 'A' && s[i] <= 'Z') col = col * 26 + (s[i++] - 'A' + 1);
            if (col == 0 || i == s.Length) throw new ArgumentException("Bad cell reference: " + a1);
            row = int.Parse(s.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture);
        }

        internal static string ColumnName(int col)
        {
            string name = "";
            for (; col > 0; col = (col - 1) / 26) name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }

        private static string Text(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private void Bounds(out int rows, out int cols)
        {
            rows = 0; cols = 0;
            foreach (var key in Cells.Keys) { rows = Math.Max(rows, key.Row); cols = Math.Max(cols, key.Col); }
        }

        internal void WriteCsv(string path)
        {
            int rows, cols;
            Bounds(out rows, out cols);
            using (StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(true)))
                for (int r = 1; r <= rows; r++)
                {
                    string[] line = new string[cols];
                    for (int c = 1; c <= cols; c++)
                    {
                        object v;
                        string s = Cells.TryGetValue((r, c), out v) ? Text(v) : "";
                        line[c - 1] = s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
                    }
                    w.WriteLine(string.Join(",", line));
                }
        }

        internal void WriteXlsx(string path)
        {
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            const string pkg = "http://schemas.openxmlformats.org/package/2006/";
            int rows, cols;
            Bounds(out rows, out cols);
            StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"" + main + "\"><sheetViews><sheetView workbookViewId=\"0\""
                + (_DisplayRightToLeft != 0 ? " rightToLeft=\"1\"" : "") + "/></sheetViews><sheetData>");
            for (int r = 1; r <= rows; r++)
            {
                sheet.Append("<row r=\"" + r + "\">");
                for (int c = 1; c <= cols; c++)
                {
                    object v;
                    if (!Cells.TryGetValue((r, c), out v) || v == null || v is DBNull) continue;
                    string at = "<c r=\"" + ColumnName(c) + r + "\"", s = Text(v);
                    // Only numbers become numeric cells and only strings starting with "=" become
                    // formulas. DateTime and bool values are written as inline text. Excel would
                    // store a date as a serial number and a bool as a logical cell.
                    if (s.StartsWith("=") && v is string)
                        sheet.Append(at + "><f>" + SecurityElement.Escape(s.Substring(1)) + "</f></c>");
                    else if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint
                             || v is long || v is ulong || v is float || v is double || v is decimal)
                        sheet.Append(at + "><v>" + s + "</v></c>");
                    else
                        sheet.Append(at + " t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(s) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData>");
            if (Merged.Count > 0)
            {
                sheet.Append("<mergeCells count=\"" + Merged.Count + "\">");
                foreach (Range m in Merged) sheet.Append("<mergeCell ref=\"" + m.Address + "\"/>");
                sheet.Append("</mergeCells>");
            }
            sheet.Append("</worksheet>");

            var parts = new Dictionary<string, string>
            {
                { "[Content_Types].xml", "<Types xmlns=\"" + pkg + "content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
                { "_rels/.rels", "<Relationships xmlns=\"" + pkg + "relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
                { "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets><calcPr fullCalcOnLoad=\"1\"/></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + pkg + "relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                { "xl/worksheets/sheet1.xml", sheet.ToString() },
            };
            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + part.Value);
        }
    }

    /// <summary>A rectangle of cells (1-based rows and columns) on a worksheet.</summary>
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly int r1, c1, r2, c2;
        private bool merged;

        internal Range(_Worksheet sheet, int r1, int c1, int r2, int c2)
        {
            this.sheet = sheet; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
            Font = new Font(); Interior = new Interior(); Borders = new Borders();
        }

        internal string Address
        {
            get { return _Worksheet.ColumnName(c1) + r1 + ":" + _Worksheet.ColumnName(c2) + r2; }
        }

        /// <summary>
        /// A single value goes to every cell (to the first cell only after Merge); an array is spread
        /// over the cells row by row (1-D) or by its own rows and columns (2-D).
        /// </summary>
        public object Value2
        {
            // Only the top-left cell's value is returned, even for a multi-cell range; Excel
            // returns a 2-D object array for such a range.
            get { object v; return sheet.Cells.TryGetValue((r1, c1), out v) ? v : null; }
            set
            {
                Array a = value as Array;
                int k = 0;
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                    {
                        // A 1-D array is spread over the whole range row after row, so a 3-element
                        // array on A1:C2 fills A1:C1 only. Excel repeats the array in every row.
                        // Cells that a smaller 2-D array does not reach keep their old content;
                        // Excel would write #N/A there.
                        if (a == null) { if (!merged || (r == r1 && c == c1)) sheet.Cells[(r, c)] = value; }
                        else if (a.Rank == 2)
                        {
                            int i = r - r1 + a.GetLowerBound(0), j = c - c1 + a.GetLowerBound(1);
                            if (i <= a.GetUpperBound(0) && j <= a.GetUpperBound(1)) sheet.Cells[(r, c)] = a.GetValue(i, j);
                        }
                        else if (k < a.Length) sheet.Cells[(r, c)] = a.GetValue(a.GetLowerBound(0) + k++);
                    }
            }
        }

        /// <summary>"=SUM(C3:C7)" - kept as the cell's content; .xlsx writes it as a formula.</summary>
        public object Formula
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        public void Merge(object Across)
        {
            // Across is ignored, so the range is always merged as one block; Excel merges each row
            // separately when it is true. Values already stored in cells other than the top-left
            // one are kept; Excel clears them on Merge.
            merged = true;
            sheet.Merged.Add(this);
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, c1, 1048576, c2); }
        }

        public object ColumnWidth { get; set; }
        public object NumberFormat { get; set; }
        public object HorizontalAlignment { get; set; }
        public Font Font { get; private set; }
        public Interior Interior { get; private set; }
        public Borders Borders { get; private set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Borders
    {
        public object ColorIndex { get; set; }
    }
}
