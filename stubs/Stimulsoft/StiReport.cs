// Stands in for Stimulsoft.Report.StiReport and Stimulsoft.Report.Render.StiPreviewControl as
// PersonnelManagement.frmReportView uses them (preview.Report, ShowPrint, ThumbsPanelEnabled, Close
// event). No report layout engine: the report is the data registered with RegData, and the preview
// shows it as plain tables (one tab per table) that can be saved as CSV.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Stimulsoft.Report.Render;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        private readonly List<DataTable> tables = new List<DataTable>();

        /// <summary>The registered data, one table per data source.</summary>
        internal IList<DataTable> Tables { get { return tables; } }

        /// <summary>Registers a DataSet (all its tables), DataTable or DataView under the given name.</summary>
        public void RegData(string name, object data)
        {
            DataSet ds = data as DataSet;
            if (ds != null) { foreach (DataTable t in ds.Tables) tables.Add(t); return; }
            DataView dv = data as DataView;
            DataTable dt = dv != null ? dv.ToTable(name) : data as DataTable;
            if (dt == null) throw new ArgumentException("Only DataSet, DataTable or DataView data is supported.", "data");
            if (string.IsNullOrEmpty(dt.TableName)) dt.TableName = name;
            tables.Add(dt);
        }

        public void RegData(DataSet dataSet)
        {
            RegData(dataSet.DataSetName, dataSet);
        }

        /// <summary>Opens a window with the report's data.</summary>
        public void Show()
        {
            Form form = new Form { Text = "Report", Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen };
            StiPreviewControl preview = new StiPreviewControl { Dock = DockStyle.Fill, Report = this };
            preview.Close += (s, e) => form.Close();
            form.Controls.Add(preview);
            form.Show();
        }

        /// <summary>Writes every table as CSV (UTF-8 with BOM), tables separated by a blank line.</summary>
        internal void WriteCsv(string path)
        {
            using (StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(true)))
                foreach (DataTable t in tables)
                {
                    if (t != tables[0]) w.WriteLine();
                    List<string> cells = new List<string>();
                    foreach (DataColumn c in t.Columns) cells.Add(Csv(c.Caption));
                    w.WriteLine(string.Join(",", cells));
                    foreach (DataRow r in t.Rows)
                    {
                        cells.Clear();
                        foreach (object v in r.ItemArray) cells.Add(Csv(Text(v)));
                        w.WriteLine(string.Join(",", cells));
                    }
                }
        }

        private static string Text(object v)
        {
            if (!(v is DateTime)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            DateTime d = (DateTime)v;
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string Csv(string s)
        {
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}

namespace Stimulsoft.Report.Render
{
    /// <summary>Shows a report's data tables; "Save" (CSV, shown while ShowPrint) and "Close" buttons.</summary>
    public class StiPreviewControl : UserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripButton save = new ToolStripButton("Save as CSV...");
        private StiReport report;

        public event EventHandler Close;

        public StiPreviewControl()
        {
            ToolStrip bar = new ToolStrip();
            bar.Items.Add(save);
            bar.Items.Add(new ToolStripButton("Close", null, (s, e) => { if (Close != null) Close(this, EventArgs.Empty); }));
            save.Click += (s, e) => SaveCsv();
            Controls.Add(tabs);
            Controls.Add(bar);
        }

        public StiReport Report
        {
            get { return report; }
            set
            {
                report = value;
                tabs.TabPages.Clear();
                if (report == null) return;
                foreach (DataTable t in report.Tables)
                {
                    TabPage page = new TabPage(t.TableName);
                    page.Controls.Add(new DataGridView
                    {
                        Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false,
                        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
                    });
                    tabs.TabPages.Add(page);
                }
            }
        }

        /// <summary>The stand-in's only output path (no printing engine), so it follows the print permission.</summary>
        public bool ShowPrint
        {
            get { return save.Available; }
            set { save.Available = value; }
        }

        /// <summary>Kept for the designer code; there are no page thumbnails.</summary>
        public bool ThumbsPanelEnabled { get; set; }

        private void SaveCsv()
        {
            if (report == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", DefaultExt = "csv" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    report.WriteCsv(dlg.FileName);
        }
    }
}
