/*
 * Lets the user build a report as a list of grid rows and turns those rows into SQL text and
 * report data tables. FillCombo loads the lookup tables into ds over the shared connection, and
 * FillField copies one group's field definitions into fields, which FindField and EditorRow
 * search. EditorRow packs the editor controls into one array in the order of Columns: Add appends
 * that array as a new grid row, and Update writes it cell by cell over the current row.
 * CreateSelect walks every grid row to build a four-part query array. CreateReport and setReport
 * run those queries through Fill and register the Header, Report and Total tables. The calls run
 * in this order: FillCombo, then FillField, then editing, then CreateSelect, then one of the two
 * report methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Stimulsoft.Report;

namespace BaseTools
{
    /// <summary>
    /// کنترل گزارش
    /// The report editor of PersonnelManagement.frmReports: the report's title fields (title,
    /// description, number, date, orientation) and its rows, each a field of the report's filter
    /// group (tblFilterFields) with an optional condition (as in Filter) and how it is reported:
    /// Column, Show, Group, Sort, Sum, Size and Font. The form fills the grid with AddItem in the
    /// column order Start, FieldId, Field, ConditionId, Condition, FilterValueId, FilterValue,
    /// OperatorId, Operator, End, Column, Show, Group1, SortId, Sort, FieldType, MainField, Select,
    /// MainOperator, Sum, Size, Font, HasFarsiField and reads the cells by key. CreateSelect turns
    /// the rows into the report's query, and CreateReport / setReport into a report (the Stimulsoft
    /// stand-in shows its data tables).
    /// </summary>
    public class Report : UserControl
    {
        private TableLayoutPanel tlpReport;
        private GroupBox grpTitle;
        private TableLayoutPanel tlpTitle;
        private Label lblTitle;
        private TextBox txtTitle;
        private RadioButton rdoPortrait;
        private RadioButton rdoLandscape;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblNumber;
        private TextBox txtNumber;
        private Label lblDate;
        private FADatePicker fdpDate;
        private GroupBox grpFilter;
        private TableLayoutPanel tlpFilter;
        private Label lblStart;
        private TextBox txtStart;
        private Label lblField;
        private ComboBox cmbField;
        private Label lblCondition;
        private ComboBox cmbCondition;
        private Label lblFilterValue;
        private Panel pnlFilterValue;
        /// <summary>
        /// txtFilterValue, cmbFilterValue and fdpFilterValue sit together in pnlFilterValue. The
        /// Filter helpers ShowValueEditor, EditorValue and ClearEditor always receive all three at
        /// once.
        /// </summary>
        private TextBox txtFilterValue;
        private ComboBox cmbFilterValue;
        private FADatePicker fdpFilterValue;
        private Label lblEnd;
        private TextBox txtEnd;
        private Label lblOperator;
        private ComboBox cmbOperator;
        private Label lblSort;
        private ComboBox cmbSort;
        private Label lblColumn;
        /// <summary>
        /// An integer editor limited to three characters. EditorRow casts its value to short when
        /// it stores the Column cell.
        /// </summary>
        private NumericEditBox txtColumn;
        private CheckBox chkShow;
        private CheckBox chkGroup;
        private CheckBox chkSum;
        private Label lblSize;
        private TextBox txtSize;
        private Label lblFont;
        private TextBox txtFont;
        private Button btnAdd;
        private Button btnUpdate;
        /// <summary>
        /// An unbound grid, so rows enter only through AddItem and SetValue. Every cell is read
        /// back by the keys listed in Columns.
        /// </summary>
        private GridEX grdReportFilter;

        /// <summary>The field definitions of every filter group, And/Or, sorts and comparisons.</summary>
        private DataSet ds;
        /// <summary>The field definitions of the group FillField chose.</summary>
        private DataRow[] fields = new DataRow[0];
        /// <summary>
        /// setReport joins StartupPath, this value and ReportName as plain strings. No separator is
        /// added, so the value must carry its own leading and trailing backslashes.
        /// </summary>
        private string _ReportPath = @"\Reports\";
        private string _ReportName = "";

        private IContainer components = null;

        /// <summary>The grid's columns: key, shown [, type].</summary>
        private static readonly object[][] Columns =
        {
            new object[] { "Start", true }, new object[] { "FieldId", false }, new object[] { "Field", true },
            new object[] { "ConditionId", false }, new object[] { "Condition", true }, new object[] { "FilterValueId", false },
            new object[] { "FilterValue", true }, new object[] { "OperatorId", false }, new object[] { "Operator", true },
            new object[] { "End", true }, new object[] { "Column", true }, new object[] { "Show", true, "Boolean" },
            new object[] { "Group1", true, "Boolean" }, new object[] { "SortId", false }, new object[] { "Sort", true },
            new object[] { "FieldType", false }, new object[] { "MainField", false }, new object[] { "Select", false },
            new object[] { "MainOperator", false }, new object[] { "Sum", true, "Boolean" }, new object[] { "Size", true },
            new object[] { "Font", true }, new object[] { "HasFarsiField", false }
        };

        #region properties

        /// <summary>
        /// These properties return the controls themselves, not their text. The form can therefore
        /// read, fill or reset them directly.
        /// </summary>
        public TextBox Title
        {
            get { return txtTitle; }
        }

        public TextBox Description
        {
            get { return txtDescription; }
        }

        public TextBox Number
        {
            get { return txtNumber; }
        }

        public FADatePicker Date
        {
            get { return fdpDate; }
        }

        public RadioButton Portrait
        {
            get { return rdoPortrait; }
        }

        public RadioButton Landscape
        {
            get { return rdoLandscape; }
        }

        public ComboBox Field
        {
            get { return cmbField; }
        }

        /// <summary>
        /// The form fills this grid with AddItem, using positional arrays in the order of Columns.
        /// </summary>
        public GridEX grdFilter
        {
            get { return grdReportFilter; }
        }

        /// <summary>The folder of the report templates, under the program's folder.</summary>
        public string ReportPath
        {
            get { return _ReportPath; }
            set { _ReportPath = value; }
        }

        /// <summary>A report template (.mrt) that setReport fills; "" when the report is built from the rows.</summary>
        public string ReportName
        {
            get { return _ReportName; }
            set { _ReportName = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls. The combos stay empty until FillCombo and FillField run.
        /// </summary>
        public Report()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region public methods

        /// <summary>
        /// Loads the field definitions of every filter group, And/Or, sorts and comparisons over
        /// the shared connection, which the caller has opened.
        /// </summary>
        public void FillCombo()
        {
            // The table indexes matter: 0 holds the fields, 1 the operators, 2 the sorts and 3 the
            // conditions. The Select calls below and FillField all rely on these positions.
            ds = SqlClient.setData(new string[] { "Select * From tblFilterFields", "Select * From dbGeneralData.dbo.tblOperator",
                "Select * From dbGeneralData.dbo.tblSort", "Select * From dbGeneralData.dbo.tblCondition" });
            // When no data set comes back, ds stays null and the combos are left as they were.
            // FillField then does nothing.
            if (ds == null)
                return;
            // The language choice applies to operators and sorts only. Conditions always show
            // Description.
            string column = Filter.IsFarsi ? "FarsiDescription" : "Description";
            Methods.setCombo(cmbOperator, -1, ds.Tables[1].Select(), "Id", column);
            Methods.setCombo(cmbSort, -1, ds.Tables[2].Select(), "Id", column);
            Methods.setCombo(cmbCondition, -1, ds.Tables[3].Select(), "Id", "Description");
        }

        /// <summary>Offers the fields of FilterGroup, sorted by SortField (the column shown); needs FillCombo first.</summary>
        public void FillField(short FilterGroup, string SortField)
        {
            if (ds == null)
                return;
            // Builds a DataTable.Select filter with SortField as the sort order; for example group
            // 3 gives "FilterGroup=3". The fields array is replaced, so FindField sees only this
            // group.
            fields = ds.Tables[0].Select("FilterGroup=" + FilterGroup, SortField);
            Methods.setCombo(cmbField, -1, fields, "Id", SortField);
        }

        /// <summary>Shows the value editor of the chosen field (its list read over connectionString).</summary>
        public void comboSelectionChangeCommitted(string connectionString)
        {
            DataRow field = FindField(cmbField.SelectedValue);
            // The result is null when nothing is chosen or the Id has no match. In that case the
            // value editor keeps whatever it showed before.
            if (field != null)
                Filter.ShowValueEditor(field, connectionString, txtFilterValue, cmbFilterValue, fdpFilterValue);
        }

        /// <summary>Loads the current grid row into the editor, so Update can write it back.</summary>
        public void gridSelectionChanged(string connectionString)
        {
            GridEXRow row = grdReportFilter.CurrentRow;
            // A row with an empty FieldId is ignored, and the editor is left untouched.
            if (row == null || row.Cells["FieldId"].Value == null)
                return;
            txtStart.Text = Convert.ToString(row.Cells["Start"].Value);
            Filter.SelectValue(cmbField, row.Cells["FieldId"].Value);
            Filter.SelectValue(cmbCondition, row.Cells["ConditionId"].Value);
            Filter.ShowValueEditor(row, connectionString, txtFilterValue, cmbFilterValue, fdpFilterValue);
            txtEnd.Text = Convert.ToString(row.Cells["End"].Value);
            Filter.SelectValue(cmbOperator, row.Cells["OperatorId"].Value);
            txtColumn.Text = Convert.ToString(row.Cells["Column"].Value);
            chkShow.Checked = Filter.ToBool(row.Cells["Show"].Value);
            chkGroup.Checked = Filter.ToBool(row.Cells["Group1"].Value);
            Filter.SelectValue(cmbSort, row.Cells["SortId"].Value);
            chkSum.Checked = Filter.ToBool(row.Cells["Sum"].Value);
            txtSize.Text = Convert.ToString(row.Cells["Size"].Value);
            txtFont.Text = Convert.ToString(row.Cells["Font"].Value);
        }

        /// <summary>
        /// The report's queries over tableName, from the rows: 0 selects FieldName and then the
        /// shown fields in Column order (a lookup field as the text of its table, named by the
        /// field), with the rows' conditions (Filter.CreateWhere) and order (grouped fields
        /// first, then the sorted ones), or "" when no field is shown; 1 is the WHERE clause, or
        /// null; 2 selects every column of tableName with the WHERE clause; 3 holds the order
        /// terms, or null. The query runs on the connection that connectionString names, which
        /// CreateReport and setReport take again.
        /// </summary>
        public object[] CreateSelect(string connectionString, string tableName, params string[] FieldName)
        {
            List<GridEXRow> shown = new List<GridEXRow>();
            List<object[]> conditions = new List<object[]>();
            List<string> groups = new List<string>(), sorts = new List<string>();
            // Every row adds a condition, whether or not it is shown. Only rows with Show checked
            // become select columns.
            for (int i = 0; i < grdReportFilter.RowCount; i++)
            {
                GridEXRow row = grdReportFilter.GetRow(i);
                string mainField = Convert.ToString(row.Cells["MainField"].Value).Trim();
                if (Filter.ToBool(row.Cells["Show"].Value))
                    shown.Add(row);
                // The seven items go to Filter.CreateWhere in this fixed order: Start, MainField,
                // the condition's text, FilterValueId, FieldType, End and OperatorId.
                conditions.Add(new object[] { row.Cells["Start"].Value, mainField, row.Cells["Condition"].Value,
                    row.Cells["FilterValueId"].Value, row.Cells["FieldType"].Value, row.Cells["End"].Value, row.Cells["OperatorId"].Value });
                if (Filter.ToBool(row.Cells["Group1"].Value))
                    groups.Add(mainField);
                string sortId = Convert.ToString(row.Cells["SortId"].Value).Trim();
                // SortId "1" means ascending and "2" descending; any other value adds no order
                // term. For example, MainField "Age" with SortId "2" gives "Age DESC".
                if (sortId == "1" || sortId == "2")
                    sorts.Add(mainField + (sortId == "1" ? " ASC" : " DESC"));
            }
            // A stable sort on Column: rows with the same number keep their grid order.
            List<GridEXRow> ordered = new List<GridEXRow>();
            foreach (GridEXRow row in shown)
            {
                // Walks back from the end only past rows with a strictly larger Column. For
                // Columns 3, 1, 3, 2 the list grows as [3], [1,3], [1,3,3] and then [1,2,3,3],
                // with the two 3s kept in their grid order.
                int at = ordered.Count;
                while (at > 0 && ColumnOf(ordered[at - 1]) > ColumnOf(row))
                    at--;
                ordered.Insert(at, row);
            }
            // The caller's FieldName entries come first; a null params array adds none.
            List<string> select = new List<string>(FieldName ?? new string[0]);
            foreach (GridEXRow row in ordered)
            {
                string mainField = Convert.ToString(row.Cells["MainField"].Value).Trim();
                string fieldType = Convert.ToString(row.Cells["FieldType"].Value).Trim();
                // Field types "2" and "8" are lookups: a subquery reads the Description text (or
                // FarsiDescription) from the table in the Select cell. The alias keeps the field's
                // own name, so CreateReport can find the column. For example, CityId with Select
                // "tblCity" gives "(Select Description From tblCity Where Id=CityId) as CityId".
                if (fieldType == "2" || fieldType == "8")
                    select.Add("(Select " + (Filter.IsFarsi && Filter.ToBool(row.Cells["HasFarsiField"].Value) ? "FarsiDescription" : "Description") +
                        " From " + Convert.ToString(row.Cells["Select"].Value) + " Where Id=" + mainField + ") as " + mainField);
                else
                    select.Add(mainField);
            }
            // A sort term is appended unless its field is already grouped; grouped fields keep the
            // default direction. With groups [Dept] and sorts [Dept DESC, Age ASC], "Dept DESC"
            // starts with "Dept " and is dropped, giving "Order By Dept, Age ASC".
            foreach (string sort in sorts)
                if (!groups.Exists(g => sort.StartsWith(g + " ")))
                    groups.Add(sort);
            string where = Filter.CreateWhere(conditions);
            string order = groups.Count == 0 ? "" : " Order By " + string.Join(", ", groups.ToArray());
            object[] result = new object[4];
            // Each part starts with a space so it can be appended to other text. When no row is
            // shown the result is "", which makes CreateReport fall back to query 2.
            result[0] = ordered.Count == 0 ? "" : " Select " + string.Join(", ", select.ToArray()) + " From " + tableName + where + order;
            result[1] = where == "" ? null : where;
            result[2] = " Select * From " + tableName + where;
            // The array holds the grouped fields followed by the sort terms that were added after
            // them.
            result[3] = groups.Count == 0 ? null : groups.ToArray();
            return result;
        }

        /// <summary>
        /// Builds the report from the rows: its data ("Report": the rows of query 0 of strSelect,
        /// columns named as the rows show their fields), a heading ("Header": company, title,
        /// description, number, date, orientation) and, when a shown field is summed, the totals
        /// ("Total"). The stand-in report has no picture, so the logo is not placed.
        /// </summary>
        public StiReport CreateReport(string connectionString, object[] strSelect, string companyName, byte[] companyLogo)
        {
            StiReport report = new StiReport();
            // Header is registered before the query runs, so even a failed query returns a report
            // that has the heading.
            report.RegData("Header", Header(companyName));
            // Uses query 0 when it is not empty; otherwise query 2, which returns every column.
            DataTable data = Fill(connectionString, Convert.ToString(strSelect[0]) != "" ? strSelect[0] : strSelect[2]);
            if (data == null)
                return report;
            DataTable total = new DataTable("Total");
            // Renaming and totals happen only when query 0 ran. With query 2 the columns keep
            // their database names and nothing is summed.
            for (int i = 0; i < grdReportFilter.RowCount && Convert.ToString(strSelect[0]) != ""; i++)
            {
                GridEXRow row = grdReportFilter.GetRow(i);
                string mainField = Convert.ToString(row.Cells["MainField"].Value).Trim();
                // Skips hidden rows and rows whose MainField is not, or is no longer, a column of
                // the result. An earlier row with the same MainField may already have renamed that
                // column.
                if (!Filter.ToBool(row.Cells["Show"].Value) || !data.Columns.Contains(mainField))
                    continue;
                string caption = Convert.ToString(row.Cells["Field"].Value).Trim();
                // Falls back to MainField when the caption is empty or already names another
                // column. This keeps ColumnName from colliding with an existing column.
                if (caption == "" || data.Columns.Contains(caption) && caption != mainField)
                    caption = mainField;
                // Each caption gets one total. Cells that don't parse as decimal, such as null or
                // text, are skipped: the values 10, "" and 5.5 sum to 15.5.
                if (Filter.ToBool(row.Cells["Sum"].Value) && !total.Columns.Contains(caption))
                {
                    decimal sum = 0, value;
                    foreach (DataRow dataRow in data.Rows)
                        if (decimal.TryParse(Convert.ToString(dataRow[mainField]), out value))
                            sum += value;
                    total.Columns.Add(caption, typeof(decimal));
                    // A single row holds every total, one column per summed field.
                    if (total.Rows.Count == 0)
                        total.Rows.Add(total.NewRow());
                    total.Rows[0][caption] = sum;
                }
                // The rename happens after summing, because the sum reads the column by its
                // MainField name.
                data.Columns[mainField].ColumnName = caption;
            }
            report.RegData("Report", data);
            // Total is registered only when at least one field was summed.
            if (total.Columns.Count > 0)
                report.RegData("Total", total);
            return report;
        }

        /// <summary>
        /// Fills the template ReportName (in ReportPath) with every column of the view under the
        /// rows' conditions (query 2 of strSelect) and the heading. The stand-in report has no
        /// template engine: it shows the data, and the heading names the template.
        /// </summary>
        public StiReport setReport(string connectionString, object[] strSelect, string companyName, byte[] companyLogo)
        {
            StiReport report = new StiReport();
            DataTable header = Header(companyName);
            header.Columns.Add("Template");
            // The full template path is stored as a heading value; the file is not opened or
            // checked here.
            header.Rows[0]["Template"] = Application.StartupPath + _ReportPath + _ReportName;
            report.RegData("Header", header);
            // Query 2 ignores the Show, Column, Group and Sort settings and keeps only the WHERE
            // clause.
            DataTable data = Fill(connectionString, strSelect[2]);
            if (data != null)
                report.RegData("Report", data);
            return report;
        }

        #endregion

        #region private methods

        private DataRow FindField(object id)
        {
            // Both sides are compared as strings, so an int 5 and the string "5" match. A null id
            // never matches.
            foreach (DataRow field in fields)
                if (id != null && Convert.ToString(field["Id"]) == Convert.ToString(id))
                    return field;
            return null;
        }

        private static int ColumnOf(GridEXRow row)
        {
            int column;
            // An empty or non-numeric Column counts as 0, which sorts that row before the numbered
            // ones.
            return int.TryParse(Convert.ToString(row.Cells["Column"].Value), out column) ? column : 0;
        }

        private DataTable Header(string companyName)
        {
            DataTable header = new DataTable("Header");
            foreach (string column in new[] { "Company", "Title", "Description", "Number", "Date", "Orientation" })
                header.Columns.Add(column);
            // Orientation stores the Text of the checked radio button, set in InitializeComponent.
            // All other values are trimmed.
            header.Rows.Add(companyName, txtTitle.Text.Trim(), txtDescription.Text.Trim(), txtNumber.Text.Trim(),
                fdpDate.Text.Trim(), rdoLandscape.Checked ? rdoLandscape.Text : rdoPortrait.Text);
            return header;
        }

        /// <summary>The rows of one query, over the shared connection (opened on connectionString when closed).</summary>
        private static DataTable Fill(string connectionString, object query)
        {
            string[] queries = { Convert.ToString(query) };
            // Reuses the shared connection when it is already open; otherwise it uses the overload
            // that takes connectionString.
            DataSet data = SqlClient.sqlCon.State == ConnectionState.Open
                ? SqlClient.setData(queries) : SqlClient.setData(connectionString, queries);
            if (data == null)
                return null;
            // Renames the result to "Report", the name under which both report methods register
            // it.
            data.Tables[0].TableName = "Report";
            return data.Tables[0];
        }

        /// <summary>The editor as a grid row, or null when it holds no field to show, sort or filter by.</summary>
        private object[] EditorRow()
        {
            DataRow field = FindField(cmbField.SelectedValue);
            object[] value = Filter.EditorValue(txtFilterValue, cmbFilterValue, fdpFilterValue);
            // A field is required, plus at least one reason to keep the row: Show checked, a sort
            // chosen, or a condition together with a value.
            if (field == null || !(chkShow.Checked || cmbSort.SelectedValue != null || (cmbCondition.SelectedValue != null && value[0] != null)))
                return null;
            int column;
            // A blank, zero or negative Column becomes RowCount + 1; for example, with four rows
            // it becomes 5. Update does the same, so it does not keep the row's earlier number.
            if (!int.TryParse(txtColumn.Text.Trim(), out column) || column <= 0)
                column = grdReportFilter.RowCount + 1;
            // Item i must match Columns[i], since AddItem is positional and Update pairs row[i]
            // with Columns[i][0]. MainOperator is " Or " for operator Id "2", " And " for any
            // other operator, and "" for none. HasFarsiField is stored as the string "True" or
            // "False".
            return new object[] { txtStart.Text.Trim(), cmbField.SelectedValue, cmbField.Text.Trim(),
                cmbCondition.SelectedValue, cmbCondition.SelectedValue == null ? "" : cmbCondition.Text.Trim(), value[0], value[1],
                cmbOperator.SelectedValue, cmbOperator.SelectedValue == null ? "" : cmbOperator.Text.Trim(), txtEnd.Text.Trim(),
                (short)column, chkShow.Checked, chkGroup.Checked, cmbSort.SelectedValue, cmbSort.SelectedValue == null ? "" : cmbSort.Text.Trim(),
                Convert.ToString(field["FieldType"]), Convert.ToString(field["Field"]), Convert.ToString(field["TableName"]),
                cmbOperator.SelectedValue == null ? "" : Convert.ToString(cmbOperator.SelectedValue) == "2" ? " Or " : " And ",
                chkSum.Checked, txtSize.Text.Trim(), txtFont.Text.Trim(), Filter.ToBool(field["HasFarsiField"]).ToString() };
        }

        #endregion

        #region Event

        private void btnAdd_Click(object sender, EventArgs e)
        {
            object[] row = EditorRow();
            if (row == null)
                return;
            // The row is added first and the editor is then cleared, ready for the next row.
            grdReportFilter.AddItem(row);
            EmptyEditor();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            object[] row = EditorRow();
            // Nothing is written when the editor is incomplete or the grid has no current row
            // position.
            if (row == null || grdReportFilter.Row < 0)
                return;
            for (int i = 0; i < Columns.Length; i++)
                grdReportFilter.SetValue((string)Columns[i][0], row[i]);
            // Commits the SetValue changes to the current row.
            grdReportFilter.UpdateData();
            EmptyEditor();
        }

        private void EmptyEditor()
        {
            txtStart.Text = "";
            cmbField.SelectedIndex = -1;
            cmbCondition.SelectedIndex = -1;
            Filter.ClearEditor(txtFilterValue, cmbFilterValue, fdpFilterValue);
            txtEnd.Text = "";
            cmbOperator.SelectedIndex = -1;
            txtColumn.Text = "";
            chkShow.Checked = false;
            chkGroup.Checked = false;
            cmbSort.SelectedIndex = -1;
            chkSum.Checked = false;
            txtSize.Text = "";
            txtFont.Text = "";
            // Puts the cursor back on Start, the first editor field of a row.
            txtStart.Focus();
        }

        private void keyDown(object sender, KeyEventArgs e)
        {
            // A DropDownList combo cannot be typed into, so Delete is the key that clears a field,
            // condition, operator or sort.
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
                ((ComboBox)sender).SelectedIndex = -1;
        }

        private void txtStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            Filter.BracketKeyPress(sender, e, '(');
        }

        private void txtEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            Filter.BracketKeyPress(sender, e, ')');
        }

        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            BaseTools.Date.keyDown(sender, e);
        }

        private void Date_keyPress(object sender, KeyPressEventArgs e)
        {
            // When checkDate returns true, the key is marked handled and not entered.
            e.Handled = BaseTools.Date.checkDate(e.KeyChar);
        }

        private void FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Runs for each row as it loads, so rows added by AddItem and SetValue are formatted
            // too.
            Filter.FormatDate(e.Row);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The parallel arrays below must stay the same length as their control arrays: 14 labels,
        /// 7 text boxes, 5 combos and 3 check boxes. TabIndex values are relative to each control's
        /// parent layout panel. The grid's columns come from Filter.Layout(Columns), so a column
        /// added there is also added to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpReport = new TableLayoutPanel();
            this.grpTitle = new GroupBox();
            this.tlpTitle = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.rdoPortrait = new RadioButton();
            this.rdoLandscape = new RadioButton();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblNumber = new Label();
            this.txtNumber = new TextBox();
            this.lblDate = new Label();
            this.fdpDate = new FADatePicker();
            this.grpFilter = new GroupBox();
            this.tlpFilter = new TableLayoutPanel();
            this.lblStart = new Label();
            this.txtStart = new TextBox();
            this.lblField = new Label();
            this.cmbField = new ComboBox();
            this.lblCondition = new Label();
            this.cmbCondition = new ComboBox();
            this.lblFilterValue = new Label();
            this.pnlFilterValue = new Panel();
            this.txtFilterValue = new TextBox();
            this.cmbFilterValue = new ComboBox();
            this.fdpFilterValue = new FADatePicker();
            this.lblEnd = new Label();
            this.txtEnd = new TextBox();
            this.lblOperator = new Label();
            this.cmbOperator = new ComboBox();
            this.lblSort = new Label();
            this.cmbSort = new ComboBox();
            this.lblColumn = new Label();
            this.txtColumn = new NumericEditBox();
            this.chkShow = new CheckBox();
            this.chkGroup = new CheckBox();
            this.chkSum = new CheckBox();
            this.lblSize = new Label();
            this.txtSize = new TextBox();
            this.lblFont = new Label();
            this.txtFont = new TextBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.grdReportFilter = new GridEX();
            this.tlpReport.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.pnlFilterValue.SuspendLayout();
            ((ISupportInitialize)(this.grdReportFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpReport: the title fields over the rows
            // 
            this.tlpReport.ColumnCount = 1;
            this.tlpReport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpReport.Controls.Add(this.grpTitle, 0, 0);
            this.tlpReport.Controls.Add(this.grpFilter, 0, 1);
            this.tlpReport.Dock = DockStyle.Fill;
            this.tlpReport.Margin = new Padding(0);
            this.tlpReport.Name = "tlpReport";
            this.tlpReport.RowCount = 2;
            this.tlpReport.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            this.tlpReport.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpReport.TabIndex = 0;
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.tlpTitle);
            this.grpTitle.Dock = DockStyle.Fill;
            this.grpTitle.Margin = new Padding(0);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Padding = new Padding(3, 0, 3, 3);
            this.grpTitle.TabIndex = 0;
            this.grpTitle.TabStop = false;
            // 
            // tlpTitle
            // 
            this.tlpTitle.ColumnCount = 7;
            foreach (float width in new float[] { 75F, 180F, 55F, 100F, 70F, 170F })
                this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            // The rest of the width, so that the last column keeps its own (as in tlpFilter).
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTitle.Controls.Add(this.lblTitle, 0, 0);
            this.tlpTitle.Controls.Add(this.txtTitle, 1, 0);
            this.tlpTitle.SetColumnSpan(this.txtTitle, 3);
            this.tlpTitle.Controls.Add(this.rdoPortrait, 4, 0);
            this.tlpTitle.Controls.Add(this.rdoLandscape, 5, 0);
            this.tlpTitle.Controls.Add(this.lblDescription, 0, 1);
            this.tlpTitle.Controls.Add(this.txtDescription, 1, 1);
            this.tlpTitle.Controls.Add(this.lblNumber, 2, 1);
            this.tlpTitle.Controls.Add(this.txtNumber, 3, 1);
            this.tlpTitle.Controls.Add(this.lblDate, 4, 1);
            this.tlpTitle.Controls.Add(this.fdpDate, 5, 1);
            this.tlpTitle.Dock = DockStyle.Fill;
            this.tlpTitle.Margin = new Padding(0);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 2;
            this.tlpTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpTitle.TabIndex = 0;
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.tlpFilter);
            this.grpFilter.Dock = DockStyle.Fill;
            this.grpFilter.Margin = new Padding(0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Padding = new Padding(3, 0, 3, 3);
            this.grpFilter.TabIndex = 1;
            this.grpFilter.TabStop = false;
            // 
            // tlpFilter: three editor lines over the grid
            // 
            this.tlpFilter.ColumnCount = 9;
            foreach (float width in new float[] { 60F, 60F, 45F, 130F, 60F, 90F, 50F, 130F })
                this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            // The rest of the width, so that the value editor and the buttons keep their own.
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblStart, 0, 0);
            this.tlpFilter.Controls.Add(this.txtStart, 1, 0);
            this.tlpFilter.Controls.Add(this.lblField, 2, 0);
            this.tlpFilter.Controls.Add(this.cmbField, 3, 0);
            this.tlpFilter.Controls.Add(this.lblCondition, 4, 0);
            this.tlpFilter.Controls.Add(this.cmbCondition, 5, 0);
            this.tlpFilter.Controls.Add(this.lblFilterValue, 6, 0);
            this.tlpFilter.Controls.Add(this.pnlFilterValue, 7, 0);
            this.tlpFilter.Controls.Add(this.lblEnd, 0, 1);
            this.tlpFilter.Controls.Add(this.txtEnd, 1, 1);
            this.tlpFilter.Controls.Add(this.lblOperator, 2, 1);
            this.tlpFilter.Controls.Add(this.cmbOperator, 3, 1);
            this.tlpFilter.Controls.Add(this.lblSort, 4, 1);
            this.tlpFilter.Controls.Add(this.cmbSort, 5, 1);
            this.tlpFilter.Controls.Add(this.lblColumn, 6, 1);
            this.tlpFilter.Controls.Add(this.txtColumn, 7, 1);
            this.tlpFilter.Controls.Add(this.chkShow, 0, 2);
            this.tlpFilter.Controls.Add(this.chkGroup, 1, 2);
            this.tlpFilter.Controls.Add(this.chkSum, 2, 2);
            this.tlpFilter.Controls.Add(this.lblSize, 3, 2);
            this.tlpFilter.Controls.Add(this.txtSize, 4, 2);
            this.tlpFilter.Controls.Add(this.lblFont, 5, 2);
            this.tlpFilter.Controls.Add(this.txtFont, 6, 2);
            this.tlpFilter.Controls.Add(this.btnAdd, 7, 2);
            this.tlpFilter.Controls.Add(this.btnUpdate, 7, 3);
            this.tlpFilter.Controls.Add(this.grdReportFilter, 0, 4);
            this.tlpFilter.SetColumnSpan(this.grdReportFilter, 9);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Margin = new Padding(0);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 5;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            // The buttons' lines: Mono draws no text on a button under 23 pixels high.
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.TabIndex = 0;
            // 
            // labels
            // 
            Label[] labels = { this.lblTitle, this.lblDescription, this.lblNumber, this.lblDate, this.lblStart, this.lblField,
                               this.lblCondition, this.lblFilterValue, this.lblEnd, this.lblOperator, this.lblSort, this.lblColumn,
                               this.lblSize, this.lblFont };
            string[] names = { "lblTitle", "lblDescription", "lblNumber", "lblDate", "lblStart", "lblField", "lblCondition",
                               "lblFilterValue", "lblEnd", "lblOperator", "lblSort", "lblColumn", "lblSize", "lblFont" };
            string[] texts = { "Title", "Description", "Number", "Date", "Start", "Field", "Condition", "Value", "End", "And/Or",
                               "Sort", "Column", "Size", "Font" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Dock = DockStyle.Fill;
                labels[i].Name = names[i];
                labels[i].Padding = new Padding(0, 5, 0, 0);
                labels[i].Text = texts[i];
            }
            // 
            // text boxes (Start and End take brackets only)
            // 
            TextBox[] boxes = { this.txtTitle, this.txtDescription, this.txtNumber, this.txtStart, this.txtEnd, this.txtSize, this.txtFont };
            string[] boxNames = { "txtTitle", "txtDescription", "txtNumber", "txtStart", "txtEnd", "txtSize", "txtFont" };
            int[] boxLengths = { 100, 50, 15, 5, 5, 10, 20 };
            int[] boxTabs = { 0, 3, 4, 0, 4, 10, 11 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Dock = DockStyle.Fill;
                boxes[i].MaxLength = boxLengths[i];
                boxes[i].Name = boxNames[i];
                boxes[i].TabIndex = boxTabs[i];
            }
            this.txtStart.KeyPress += new KeyPressEventHandler(this.txtStart_KeyPress);
            this.txtEnd.KeyPress += new KeyPressEventHandler(this.txtEnd_KeyPress);
            // 
            // rdoPortrait, rdoLandscape
            // 
            this.rdoPortrait.AutoSize = true;
            this.rdoPortrait.Checked = true;
            this.rdoPortrait.Name = "rdoPortrait";
            this.rdoPortrait.TabIndex = 1;
            this.rdoPortrait.TabStop = true;
            this.rdoPortrait.Text = "Portrait";
            this.rdoPortrait.UseVisualStyleBackColor = true;
            this.rdoLandscape.AutoSize = true;
            this.rdoLandscape.Name = "rdoLandscape";
            this.rdoLandscape.TabIndex = 2;
            this.rdoLandscape.Text = "Landscape";
            this.rdoLandscape.UseVisualStyleBackColor = true;
            // 
            // fdpDate, fdpFilterValue
            // 
            foreach (FADatePicker date in new[] { this.fdpDate, this.fdpFilterValue })
            {
                date.Dock = DockStyle.Fill;
                date.MaxLength = 10;
                date.RightToLeft = RightToLeft.No;
                date.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
                date.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
                date.KeyPress += new KeyPressEventHandler(this.Date_keyPress);
                date.KeyDown += new KeyEventHandler(this.Date_keyDown);
            }
            this.fdpDate.Name = "fdpDate";
            this.fdpDate.TabIndex = 5;
            this.fdpFilterValue.Name = "fdpFilterValue";
            this.fdpFilterValue.TabIndex = 2;
            this.fdpFilterValue.Visible = false;
            // 
            // combos
            // 
            ComboBox[] combos = { this.cmbField, this.cmbCondition, this.cmbFilterValue, this.cmbOperator, this.cmbSort };
            string[] comboNames = { "cmbField", "cmbCondition", "cmbFilterValue", "cmbOperator", "cmbSort" };
            int[] comboTabs = { 1, 2, 1, 5, 6 };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].Dock = DockStyle.Fill;
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].FormattingEnabled = true;
                combos[i].Name = comboNames[i];
                combos[i].TabIndex = comboTabs[i];
                combos[i].KeyDown += new KeyEventHandler(this.keyDown);
            }
            this.cmbFilterValue.Visible = false;
            // 
            // pnlFilterValue: one of the three value editors shows, by the field's type
            // 
            this.pnlFilterValue.Controls.Add(this.txtFilterValue);
            this.pnlFilterValue.Controls.Add(this.cmbFilterValue);
            this.pnlFilterValue.Controls.Add(this.fdpFilterValue);
            this.pnlFilterValue.Dock = DockStyle.Fill;
            this.pnlFilterValue.Margin = new Padding(0);
            this.pnlFilterValue.Name = "pnlFilterValue";
            this.pnlFilterValue.TabIndex = 3;
            this.txtFilterValue.Dock = DockStyle.Fill;
            this.txtFilterValue.MaxLength = 100;
            this.txtFilterValue.Name = "txtFilterValue";
            this.txtFilterValue.TabIndex = 0;
            // 
            // txtColumn
            // 
            this.txtColumn.DecimalDigits = 0;
            this.txtColumn.Dock = DockStyle.Fill;
            this.txtColumn.EditMode = NumericEditMode.Integer;
            this.txtColumn.FormatMask = NumericEditFormatMask.General;
            this.txtColumn.MaxLength = 3;
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.TabIndex = 7;
            this.txtColumn.Text = "";
            // 
            // check boxes
            // 
            CheckBox[] checks = { this.chkShow, this.chkGroup, this.chkSum };
            string[] checkNames = { "chkShow", "chkGroup", "chkSum" };
            string[] checkTexts = { "Show", "Group", "Sum" };
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].AutoSize = true;
                checks[i].Dock = DockStyle.Fill;
                checks[i].Name = checkNames[i];
                checks[i].TabIndex = 8 + i;
                checks[i].Text = checkTexts[i];
                checks[i].UseVisualStyleBackColor = true;
            }
            // 
            // btnAdd, btnUpdate
            // 
            this.btnAdd.Dock = DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUpdate.Dock = DockStyle.Fill;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // grdReportFilter: the rows; Delete removes the selected one
            // 
            this.grdReportFilter.AllowDelete = InheritableBoolean.True;
            this.grdReportFilter.AllowEdit = InheritableBoolean.False;
            this.grdReportFilter.BoundMode = BoundMode.Unbound;
            this.grdReportFilter.DesignTimeLayout = Filter.Layout(Columns);
            this.grdReportFilter.Dock = DockStyle.Fill;
            this.grdReportFilter.GroupByBoxVisible = false;
            this.grdReportFilter.Margin = new Padding(0);
            this.grdReportFilter.Name = "grdReportFilter";
            this.grdReportFilter.RowHeaders = InheritableBoolean.True;
            this.grdReportFilter.TabIndex = 14;
            this.grdReportFilter.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
            this.grdReportFilter.TabStop = false;
            this.grdReportFilter.FormattingRow += new RowLoadEventHandler(this.FormattingRow);
            // 
            // Report
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpReport);
            this.Margin = new Padding(0);
            this.Name = "Report";
            this.Size = new Size(655, 376);
            this.tlpReport.ResumeLayout(false);
            this.grpTitle.ResumeLayout(false);
            this.tlpTitle.ResumeLayout(false);
            this.tlpTitle.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            this.pnlFilterValue.ResumeLayout(false);
            ((ISupportInitialize)(this.grdReportFilter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
