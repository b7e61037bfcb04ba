/*
 * A group filter control: it edits one filter row at a time, keeps the rows in an unbound grid and
 * turns such rows into a SQL WHERE clause. FillCombo must run first, because it fills the field
 * list and the `fields` array that FindField searches. Choosing a field shows its value editor
 * through ShowValueEditor and ShowEditor, and list types read their values through FillValues. Add
 * and Update read EditorValue and write the thirteen cells in the order of Columns, and
 * gridSelectionChanged loads a row back into the editor. CreateWhere and the internal static
 * helpers keep no state of the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;

namespace BaseTools
{
    /// <summary>
    /// کنترل فیلتر گروهی
    /// The filter of the group screens: an editor of one row (Start brackets, field, condition,
    /// value, End brackets, And/Or) over the fields of one filter group (tblFilterFields of the
    /// database the connection is on) and the unbound grid of the rows. The screens read the grid's
    /// cells by key and fill it with AddItem in the column order Start, FieldId, Field,
    /// ConditionId, Condition, FilterValueId, FilterValue, End, OperatorId, Operator, FieldType,
    /// Select, HasFarsiField; they wire cmbField.SelectionChangeCommitted to
    /// comboSelectionChangeCommitted and the grid's SelectionChanged and Click to
    /// gridSelectionChanged. A field's type picks the value editor: 1, 4, 5 text, 2 and 8 a list of
    /// the field's table, 3 a date.
    /// </summary>
    public class Filter : UserControl
    {
        private GroupBox grpFilter;
        private TableLayoutPanel tlpFilter;
        private Label lblStart;
        private TextBox txtStart;
        private Label lblField;
        private ComboBox cmbFilterField;
        private Label lblCondition;
        private ComboBox cmbCondition;
        private Label lblFilterValue;
        /// <summary>
        /// Holds the text, list and date editors stacked in one cell; ShowEditor keeps just one of
        /// them visible.
        /// </summary>
        private Panel pnlFilterValue;
        private TextBox txtFilterValue;
        private ComboBox cmbFilterValue;
        private FADatePicker fdpFilterValue;
        private Label lblEnd;
        private TextBox txtEnd;
        private Label lblOperator;
        private ComboBox cmbOperator;
        private Button btnAdd;
        private Button btnUpdate;
        private GridEX grdGroupFilter;

        /// <summary>The field definitions of the filter group that FillCombo loaded.</summary>
        private DataRow[] fields = new DataRow[0];

        /// <summary>
        /// InitializeComponent never assigns this, so the check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>The grid's columns: key, shown.</summary>
        private static readonly object[][] Columns =
        {
            new object[] { "Start", true }, new object[] { "FieldId", false }, new object[] { "Field", true },
            new object[] { "ConditionId", false }, new object[] { "Condition", true }, new object[] { "FilterValueId", false },
            new object[] { "FilterValue", true }, new object[] { "End", true }, new object[] { "OperatorId", false },
            new object[] { "Operator", true }, new object[] { "FieldType", false }, new object[] { "Select", false },
            new object[] { "HasFarsiField", false }
        };

        /// <summary>The comparisons that a filter writes into SQL (dbGeneralData.tblCondition).</summary>
        private static readonly string[] Comparisons = { "=", "<>", ">", "<", ">=", "<=", "Like", "Not Like" };

        #region properties

        /// <summary>
        /// The grid's Name is "grdFilter" as well; screens read its cells by the keys in Columns.
        /// </summary>
        public GridEX grdFilter
        {
            get { return grdGroupFilter; }
        }

        /// <summary>
        /// The combo's Name is "cmbField"; screens hook its SelectionChangeCommitted to
        /// comboSelectionChangeCommitted.
        /// </summary>
        public ComboBox cmbField
        {
            get { return cmbFilterField; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; the combos stay empty until FillCombo.
        /// </summary>
        public Filter()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region public methods

        /// <summary>
        /// Loads the field definitions, And/Or and comparisons over the shared connection, which
        /// the caller has opened, and offers the fields of FilterGroup sorted by SortField (the
        /// column shown: Description, or FarsiDescription under a right-to-left culture).
        /// </summary>
        public void FillCombo(short FilterGroup, string SortField)
        {
            // The tables come back in the order of the queries: 0 fields, 1 And/Or, 2 comparisons.
            // tblFilterFields is unqualified, so it is read from the connection's current
            // database.
            DataSet ds = SqlClient.setData(new string[] { "Select * From tblFilterFields",
                "Select * From dbGeneralData.dbo.tblOperator", "Select * From dbGeneralData.dbo.tblCondition" });
            // setData returns null when a query fails; the combos and `fields` then keep what they
            // had.
            if (ds == null)
                return;
            // A filter such as "FilterGroup=3", sorted by SortField; the rows are kept for
            // FindField and btnAdd.
            fields = ds.Tables[0].Select("FilterGroup=" + FilterGroup, SortField);
            Methods.setCombo(cmbFilterField, -1, fields, "Id", SortField);
            // The And/Or captions follow the culture, but the comparisons always show Description,
            // because CreateWhere matches that text against Comparisons.
            Methods.setCombo(cmbOperator, -1, ds.Tables[1].Select(), "Id", IsFarsi ? "FarsiDescription" : "Description");
            Methods.setCombo(cmbCondition, -1, ds.Tables[2].Select(), "Id", "Description");
        }

        /// <summary>Shows the value editor of the chosen field (its list read over connectionString).</summary>
        public void comboSelectionChangeCommitted(string connectionString)
        {
            // Null when no field is chosen or FillCombo has not run, and then the editor is left
            // as it is.
            DataRow field = FindField(cmbFilterField.SelectedValue);
            if (field != null)
                ShowValueEditor(field, connectionString, txtFilterValue, cmbFilterValue, fdpFilterValue);
        }

        /// <summary>Loads the current grid row into the editor, so Update can write it back.</summary>
        public void gridSelectionChanged(string connectionString)
        {
            GridEXRow row = grdGroupFilter.CurrentRow;
            // CurrentRow is null on an empty grid; a row with no FieldId is left out so the editor
            // is not emptied.
            if (row == null || row.Cells["FieldId"].Value == null)
                return;
            txtStart.Text = Convert.ToString(row.Cells["Start"].Value);
            // SelectValue matches by text, so an Id stored as the string "5" still finds the combo
            // item whose value is the integer 5.
            SelectValue(cmbFilterField, row.Cells["FieldId"].Value);
            SelectValue(cmbCondition, row.Cells["ConditionId"].Value);
            // This overload takes the type from the FieldType cell, the table from the Select
            // cell, and restores the saved value.
            ShowValueEditor(row, connectionString, txtFilterValue, cmbFilterValue, fdpFilterValue);
            txtEnd.Text = Convert.ToString(row.Cells["End"].Value);
            SelectValue(cmbOperator, row.Cells["OperatorId"].Value);
        }

        /// <summary>
        /// The WHERE clause (" Where ...", or "" when no row has a condition) of filter rows, each
        /// given as { Start, field column, comparison text, value, field type, End, And/Or Id }: the
        /// field, comparison and value between the row's brackets, joined to the next row by Or
        /// when its And/Or Id is 2, otherwise by And. Values become literals (a text quoted, a
        /// lookup Id as a number, a date as 'yyyy-MM-dd', Like / Not Like matching anywhere);
        /// rows without a comparison or value, or with one not in tblCondition, are left out, and
        /// brackets are kept balanced.
        /// </summary>
        public static string CreateWhere(IEnumerable<object[]> rows)
        {
            StringBuilder where = new StringBuilder();
            string joiner = "";
            int depth = 0;
            foreach (object[] row in rows)
            {
                string field = Convert.ToString(row[1]).Trim();
                // The case-insensitive match returns the spelling in Comparisons, so "like"
                // becomes "Like" and Literal's checks still hold. Any other text gives null and
                // the row is dropped.
                string comparison = Array.Find(Comparisons, c => string.Equals(c, Convert.ToString(row[2]).Trim(), StringComparison.OrdinalIgnoreCase));
                int fieldType;
                // Text that does not parse leaves 0, which Literal treats as plain text.
                int.TryParse(Convert.ToString(row[4]).Trim(), out fieldType);
                string literal = Literal(row[3], fieldType, comparison);
                // A dropped row changes neither depth nor joiner, so the next kept row is joined
                // by the last kept row's And/Or.
                if (field == "" || comparison == null || literal == null)
                    continue;
                // Counts every '(' in Start: "((" splits into 3 parts, giving 2.
                int open = Convert.ToString(row[0]).Split('(').Length - 1;
                // Closing is capped at what is open. With depth 0, open 0 and End "))", close is 0
                // and no bracket is written.
                int close = Math.Min(Convert.ToString(row[5]).Split(')').Length - 1, depth + open);
                depth += open - close;
                where.Append(joiner).Append('(', open).Append(field).Append(' ').Append(comparison).Append(' ')
                     .Append(literal).Append(')', close);
                // Set after the row is appended, so the last row's And/Or is never used.
                joiner = Convert.ToString(row[6]).Trim() == "2" ? " Or " : " And ";
            }
            // Rows {"((", "Name", "Like", "ab", 1, "", 2} and {"", "Age", ">", "3", 1, ")", 1}
            // leave depth 2, then 1, giving " Where ((Name Like N'%ab%' Or Age > N'3'))".
            return where.Length == 0 ? "" : " Where " + where.Append(')', depth);
        }

        #endregion

        #region shared with Report

        /// <summary>
        /// True under a right-to-left culture such as fa-IR; it picks FarsiDescription columns and
        /// Persian date display.
        /// </summary>
        internal static bool IsFarsi
        {
            get { return Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft; }
        }

        /// <summary>A grid layout of unbound columns: { key, shown [, data type] }.</summary>
        internal static GridEXLayout Layout(object[][] columns)
        {
            // Column 0 {"Start", true} becomes <Column0
            // ID="Start"><Key>Start</Key><Caption>Start</Caption><Position>0</Position><Visible>True</Visible></Column0>;
            // the key is also the caption.
            StringBuilder xml = new StringBuilder("<GridEXLayoutData><RootTable><Columns Collection=\"true\">");
            for (int i = 0; i < columns.Length; i++)
                xml.AppendFormat("<Column{0} ID=\"{1}\"><Key>{1}</Key><Caption>{1}</Caption><Position>{0}</Position>" +
                                 "<Visible>{2}</Visible>{3}</Column{0}>", i, columns[i][0], (bool)columns[i][1] ? "True" : "False",
                                 columns[i].Length > 2 ? "<DataTypeCode>" + columns[i][2] + "</DataTypeCode>" : "");
            xml.Append("</Columns></RootTable></GridEXLayoutData>");
            GridEXLayout layout = new GridEXLayout();
            // InitializeComponent assigns this layout as the grid's DesignTimeLayout.
            layout.LayoutString = xml.ToString();
            return layout;
        }

        /// <summary>Selects the item whose value has the same text as value (none when there is none).</summary>
        internal static void SelectValue(ComboBox combo, object value)
        {
            string text = Convert.ToString(value);
            for (int i = 0; i < combo.Items.Count; i++)
            {
                object item = combo.Items[i];
                // An item's value is its ValueMember column when the combo is bound to a DataView,
                // else the property of that name (found ignoring case), else the item itself.
                DataRowView row = item as DataRowView;
                PropertyDescriptor property = row != null ? null : TypeDescriptor.GetProperties(item).Find(combo.ValueMember, true);
                object itemValue = row != null ? row[combo.ValueMember] : property != null ? property.GetValue(item) : item;
                // Empty text never matches, so a null value clears the selection.
                if (text != "" && Convert.ToString(itemValue) == text)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
            combo.SelectedIndex = -1;
        }

        /// <summary>Shows the value editor of a field definition (tblFilterFields row), or of a grid row with its value.</summary>
        internal static void ShowValueEditor(DataRow field, string connectionString, TextBox text, ComboBox list, FADatePicker date)
        {
            // The definition row's FieldType is converted directly, while the grid-row overload
            // parses the text that btnAdd stored.
            int fieldType = Convert.ToInt32(field["FieldType"]);
            ShowEditor(fieldType, text, list, date);
            // Only list types read values, from the definition's TableName.
            if (fieldType == 2 || fieldType == 8)
                FillValues(list, Convert.ToString(field["TableName"]), ToBool(field["HasFarsiField"]), connectionString);
        }

        internal static void ShowValueEditor(GridEXRow row, string connectionString, TextBox text, ComboBox list, FADatePicker date)
        {
            int fieldType;
            // Text that does not parse gives 0 and shows the text editor.
            int.TryParse(Convert.ToString(row.Cells["FieldType"].Value).Trim(), out fieldType);
            ShowEditor(fieldType, text, list, date);
            object value = row.Cells["FilterValueId"].Value;
            DateTime selected;
            if (fieldType == 2 || fieldType == 8)
            {
                // The Select cell holds the TableName that btnAdd stored, so the list is read from
                // the same table.
                FillValues(list, Convert.ToString(row.Cells["Select"].Value), ToBool(row.Cells["HasFarsiField"].Value), connectionString);
                // Must follow FillValues, because the list has no items to match before it is
                // filled.
                SelectValue(list, value);
            }
            else if (fieldType == 3)
                date.SelectedDateTime = TryDate(value, out selected) ? selected : DateTime.MinValue;
            else
                text.Text = Convert.ToString(value);
        }

        /// <summary>The form a date value is kept in (Gregorian), whatever the culture.</summary>
        internal const string DateFormat = "yyyy/MM/dd";

        /// <summary>The value of the shown editor: { stored value (a date as DateFormat text), shown value }.</summary>
        internal static object[] EditorValue(TextBox text, ComboBox list, FADatePicker date)
        {
            // The stored value is SelectedValue; the shown text is "" when nothing is chosen.
            if (list.Visible)
                return new object[] { list.SelectedValue, list.SelectedValue == null ? "" : list.Text.Trim() };
            // MinValue or empty text means no date. Otherwise the stored form is DateFormat text
            // written with the invariant (Gregorian) culture, and the shown value is the date
            // itself.
            if (date.Visible)
                return date.SelectedDateTime == DateTime.MinValue || date.Text.Trim() == "" ? new object[] { null, "" }
                    : new object[] { date.SelectedDateTime.ToString(DateFormat, CultureInfo.InvariantCulture), date.SelectedDateTime.Date };
            // A blank entry is stored as null, which Add and Update reject.
            return new object[] { text.Text.Trim() == "" ? null : text.Text.Trim(), text.Text.Trim() };
        }

        /// <summary>Empties the editors and shows the text one.</summary>
        internal static void ClearEditor(TextBox text, ComboBox list, FADatePicker date)
        {
            text.Text = "";
            // Unbinding empties the list; the next list field refills it.
            list.DataSource = null;
            date.SelectedDateTime = DateTime.MinValue;
            // Type 1 shows the text editor and hides the other two.
            ShowEditor(1, text, list, date);
        }

        internal static bool ToBool(object value)
        {
            bool flag;
            decimal number;
            string text = Convert.ToString(value).Trim();
            // "True" and "false" parse as booleans; otherwise a nonzero number is true ("1" true,
            // "0" false). Null, "" and any other text are false.
            return bool.TryParse(text, out flag) ? flag : decimal.TryParse(text, out number) && number != 0;
        }

        /// <summary>A date value: a DateTime, or its text in DateFormat, the database's form or the current culture.</summary>
        internal static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return true;
            }
            string text = Convert.ToString(value).Trim();
            // The fixed formats come first with the invariant culture, so DateFormat text and
            // SQL-style text read the same under any culture. The current culture and then the
            // invariant one are tried after them.
            return DateTime.TryParseExact(text, new[] { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>Shows a date value in the Persian calendar under a right-to-left culture.</summary>
        internal static void FormatDate(GridEXRow row)
        {
            DateTime date;
            // Only the cell's Text changes; its Value keeps the stored form that TryDate and
            // CreateWhere read.
            if (Convert.ToString(row.Cells["FieldType"].Value).Trim() == "3" && TryDate(row.Cells["FilterValue"].Value, out date))
                row.Cells["FilterValue"].Text = IsFarsi ? Date.PersianDate(date) : Date.DefaultDate(date);
        }

        /// <summary>Start takes only '(' and End only ')' (and backspace).</summary>
        internal static void BracketKeyPress(object sender, KeyPressEventArgs e, char bracket)
        {
            // Handled drops the key, so typing 'a' into Start does nothing; (char)8 lets backspace
            // through. MaxLength limits each box to five brackets.
            e.Handled = e.KeyChar != bracket && e.KeyChar != (char)8;
        }

        private static void ShowEditor(int fieldType, TextBox text, ComboBox list, FADatePicker date)
        {
            // 2 and 8 show the list and 3 the date; any other type, 0 included, shows the text
            // box.
            list.Visible = fieldType == 2 || fieldType == 8;
            date.Visible = fieldType == 3;
            text.Visible = !list.Visible && !date.Visible;
        }

        /// <summary>
        /// Fills the list with the rows of a lookup table (their FarsiDescription under a
        /// right-to-left culture when it has one), over the shared connection when it is open,
        /// otherwise opening it on connectionString for the read.
        /// </summary>
        private static void FillValues(ComboBox list, string table, bool hasFarsiField, string connectionString)
        {
            string column = IsFarsi && hasFarsiField ? "FarsiDescription" : "Description";
            // Remembers whether the shared connection was already open, so only a connection
            // opened here is closed again.
            bool open = SqlClient.sqlCon.State == ConnectionState.Open;
            if (!open)
                SqlClient.OpenConnection(connectionString);
            try
            {
                // The query is "(Select Id,<column> From <table>) as table1", with Id and the
                // chosen column as the fields it reads.
                Methods.setCombo(list, -1, "(Select Id," + column + " From " + table + ") as table1", new string[] { "Id", column });
            }
            finally
            {
                // In finally, so a connection opened here is closed even when setCombo throws.
                if (!open)
                    SqlClient.CloseConnection();
            }
        }

        private static string Literal(object value, int fieldType, string comparison)
        {
            // Null, DBNull and blank values give a null literal, and CreateWhere then drops the
            // row.
            string text = value == null || value is DBNull ? "" : Convert.ToString(value).Trim();
            DateTime date;
            decimal number;
            if (text == "")
                return null;
            // Checked before the type, so even a date or lookup value is matched as text: "ab"
            // becomes N'%ab%'.
            if (comparison == "Like" || comparison == "Not Like")
                return Quote("%" + text + "%");
            if (fieldType == 3)
                return TryDate(value, out date) ? "'" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'" : null;
            // For list types, integer text such as "12" is written bare as 12; any other text
            // falls through to a quoted literal.
            if ((fieldType == 2 || fieldType == 8) && decimal.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return Quote(text);
        }

        private static string Quote(string text)
        {
            // Single quotes are doubled, so "it's" becomes N'it''s' and stays one literal; N makes
            // it a Unicode literal.
            return "N'" + text.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        #endregion

        #region Event

        /// <summary>
        /// Compares as text, so an integer Id matches the same value held as a string.
        /// </summary>
        private DataRow FindField(object id)
        {
            foreach (DataRow field in fields)
                if (id != null && Convert.ToString(field["Id"]) == Convert.ToString(id))
                    return field;
            return null;
        }

        /// <summary>Adds the edited row when it has a field, a condition and a value.</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow field = FindField(cmbFilterField.SelectedValue);
            object[] value = EditorValue(txtFilterValue, cmbFilterValue, fdpFilterValue);
            // A field, a condition and a stored value are needed; And/Or may be empty.
            if (field == null || cmbCondition.SelectedValue == null || value[0] == null)
                return;
            // The arguments follow the order of Columns. TableName goes into the Select cell, and
            // HasFarsiField is stored as "True" or "False" text for ToBool to read back.
            grdGroupFilter.AddItem(txtStart.Text.Trim(), cmbFilterField.SelectedValue, cmbFilterField.Text.Trim(),
                cmbCondition.SelectedValue, cmbCondition.Text.Trim(), value[0], value[1], txtEnd.Text.Trim(),
                cmbOperator.SelectedValue, cmbOperator.SelectedValue == null ? "" : cmbOperator.Text.Trim(),
                Convert.ToString(field["FieldType"]), Convert.ToString(field["TableName"]), ToBool(field["HasFarsiField"]).ToString());
            EmptyEditor();
        }

        /// <summary>Writes the editor back into the current grid row.</summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DataRow field = FindField(cmbFilterField.SelectedValue);
            object[] value = EditorValue(txtFilterValue, cmbFilterValue, fdpFilterValue);
            // Row is below zero when the grid has no current row.
            if (grdGroupFilter.Row < 0 || field == null || cmbCondition.SelectedValue == null || value[0] == null)
                return;
            object[] cells = { txtStart.Text.Trim(), cmbFilterField.SelectedValue, cmbFilterField.Text.Trim(),
                cmbCondition.SelectedValue, cmbCondition.Text.Trim(), value[0], value[1], txtEnd.Text.Trim(),
                cmbOperator.SelectedValue, cmbOperator.SelectedValue == null ? "" : cmbOperator.Text.Trim(),
                Convert.ToString(field["FieldType"]), Convert.ToString(field["TableName"]), ToBool(field["HasFarsiField"]).ToString() };
            // The cells array must keep the order of Columns, because each value is written under
            // the key at the same index.
            for (int i = 0; i < Columns.Length; i++)
                grdGroupFilter.SetValue((string)Columns[i][0], cells[i]);
            // Commits the set values to the current row.
            grdGroupFilter.UpdateData();
            EmptyEditor();
        }

        private void EmptyEditor()
        {
            txtStart.Text = "";
            cmbFilterField.SelectedIndex = -1;
            cmbCondition.SelectedIndex = -1;
            ClearEditor(txtFilterValue, cmbFilterValue, fdpFilterValue);
            txtEnd.Text = "";
            cmbOperator.SelectedIndex = -1;
            // Focus returns to Start, ready for the next row.
            txtStart.Focus();
        }

        private void keyDown(object sender, KeyEventArgs e)
        {
            // Delete clears any combo that has this handler, which DropDownList combos otherwise
            // have no way to do.
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
                ((ComboBox)sender).SelectedIndex = -1;
        }

        private void txtStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            BracketKeyPress(sender, e, '(');
        }

        private void txtEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            BracketKeyPress(sender, e, ')');
        }

        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        private void Date_keyPress(object sender, KeyPressEventArgs e)
        {
            // A true result from Date.checkDate drops the key.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        private void FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Runs as each row is formatted, so date values show in the culture's calendar.
            FormatDate(e.Row);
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
        /// Builds a grid of nine columns (eight fixed widths and one taking the rest) and three
        /// rows: two editor lines over the filter grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFilter = new GroupBox();
            this.tlpFilter = new TableLayoutPanel();
            this.lblStart = new Label();
            this.txtStart = new TextBox();
            this.lblField = new Label();
            this.cmbFilterField = new ComboBox();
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
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.grdGroupFilter = new GridEX();
            this.grpFilter.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.pnlFilterValue.SuspendLayout();
            ((ISupportInitialize)(this.grdGroupFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.tlpFilter);
            this.grpFilter.Dock = DockStyle.Fill;
            this.grpFilter.Margin = new Padding(0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Padding = new Padding(3, 0, 3, 3);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            // 
            // tlpFilter: two editor lines over the grid
            // 
            this.tlpFilter.ColumnCount = 9;
            foreach (float width in new float[] { 60F, 45F, 45F, 160F, 60F, 100F, 60F, 160F })
                this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            // The rest of the width, so that the value editor keeps its own.
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblStart, 0, 0);
            this.tlpFilter.Controls.Add(this.txtStart, 1, 0);
            this.tlpFilter.Controls.Add(this.lblField, 2, 0);
            this.tlpFilter.Controls.Add(this.cmbFilterField, 3, 0);
            this.tlpFilter.Controls.Add(this.lblCondition, 4, 0);
            this.tlpFilter.Controls.Add(this.cmbCondition, 5, 0);
            this.tlpFilter.Controls.Add(this.lblFilterValue, 6, 0);
            this.tlpFilter.Controls.Add(this.pnlFilterValue, 7, 0);
            this.tlpFilter.Controls.Add(this.lblEnd, 0, 1);
            this.tlpFilter.Controls.Add(this.txtEnd, 1, 1);
            this.tlpFilter.Controls.Add(this.lblOperator, 2, 1);
            this.tlpFilter.Controls.Add(this.cmbOperator, 3, 1);
            this.tlpFilter.Controls.Add(this.btnAdd, 4, 1);
            this.tlpFilter.Controls.Add(this.btnUpdate, 5, 1);
            this.tlpFilter.Controls.Add(this.grdGroupFilter, 0, 2);
            this.tlpFilter.SetColumnSpan(this.grdGroupFilter, 9);
            this.tlpFilter.Dock = DockStyle.Fill;
            this.tlpFilter.Margin = new Padding(0);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 3;
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFilter.TabIndex = 0;
            // 
            // labels
            // 
            Label[] labels = { this.lblStart, this.lblField, this.lblCondition, this.lblFilterValue, this.lblEnd, this.lblOperator };
            string[] names = { "lblStart", "lblField", "lblCondition", "lblFilterValue", "lblEnd", "lblOperator" };
            string[] texts = { "Start", "Field", "Condition", "Value", "End", "And/Or" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Dock = DockStyle.Fill;
                labels[i].Name = names[i];
                labels[i].Padding = new Padding(0, 5, 0, 0);
                labels[i].Text = texts[i];
            }
            // 
            // txtStart, txtEnd: brackets only
            // 
            this.txtStart.Dock = DockStyle.Fill;
            this.txtStart.MaxLength = 5;
            this.txtStart.Name = "txtStart";
            this.txtStart.TabIndex = 0;
            this.txtStart.KeyPress += new KeyPressEventHandler(this.txtStart_KeyPress);
            this.txtEnd.Dock = DockStyle.Fill;
            this.txtEnd.MaxLength = 5;
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.TabIndex = 4;
            this.txtEnd.KeyPress += new KeyPressEventHandler(this.txtEnd_KeyPress);
            // 
            // combos
            // 
            ComboBox[] combos = { this.cmbFilterField, this.cmbCondition, this.cmbOperator };
            string[] comboNames = { "cmbField", "cmbCondition", "cmbOperator" };
            int[] tabs = { 1, 2, 5 };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].Dock = DockStyle.Fill;
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].FormattingEnabled = true;
                combos[i].Name = comboNames[i];
                combos[i].TabIndex = tabs[i];
                combos[i].KeyDown += new KeyEventHandler(this.keyDown);
            }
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
            this.cmbFilterValue.Dock = DockStyle.Fill;
            this.cmbFilterValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilterValue.FormattingEnabled = true;
            this.cmbFilterValue.Name = "cmbFilterValue";
            this.cmbFilterValue.TabIndex = 1;
            this.cmbFilterValue.Visible = false;
            this.cmbFilterValue.KeyDown += new KeyEventHandler(this.keyDown);
            this.fdpFilterValue.Dock = DockStyle.Fill;
            this.fdpFilterValue.MaxLength = 10;
            this.fdpFilterValue.Name = "fdpFilterValue";
            this.fdpFilterValue.RightToLeft = RightToLeft.No;
            this.fdpFilterValue.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpFilterValue.TabIndex = 2;
            this.fdpFilterValue.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpFilterValue.Visible = false;
            this.fdpFilterValue.KeyPress += new KeyPressEventHandler(this.Date_keyPress);
            this.fdpFilterValue.KeyDown += new KeyEventHandler(this.Date_keyDown);
            // 
            // btnAdd, btnUpdate
            // 
            this.btnAdd.Dock = DockStyle.Fill;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUpdate.Dock = DockStyle.Fill;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // grdGroupFilter: the rows; Delete removes the selected one
            // 
            this.grdGroupFilter.AllowDelete = InheritableBoolean.True;
            this.grdGroupFilter.AllowEdit = InheritableBoolean.False;
            this.grdGroupFilter.BoundMode = BoundMode.Unbound;
            this.grdGroupFilter.DesignTimeLayout = Layout(Columns);
            this.grdGroupFilter.Dock = DockStyle.Fill;
            this.grdGroupFilter.GroupByBoxVisible = false;
            this.grdGroupFilter.Margin = new Padding(0);
            this.grdGroupFilter.Name = "grdFilter";
            this.grdGroupFilter.RowHeaders = InheritableBoolean.True;
            this.grdGroupFilter.TabIndex = 8;
            this.grdGroupFilter.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
            this.grdGroupFilter.TabStop = false;
            this.grdGroupFilter.FormattingRow += new RowLoadEventHandler(this.FormattingRow);
            // 
            // Filter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpFilter);
            this.Margin = new Padding(0);
            this.Name = "Filter";
            this.Size = new Size(713, 166);
            this.grpFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            this.pnlFilterValue.ResumeLayout(false);
            ((ISupportInitialize)(this.grdGroupFilter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
