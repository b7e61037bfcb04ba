/*
 * Edits a list of report filter rows in a grid, turns them into SQL text, runs that query and
 * writes the result as a delimited text, Excel or FoxPro file. FillCombo or the constructor that
 * takes a connection string loads the field definitions and lookup lists into ds, and FillField
 * narrows the field list to one filter group. The host then calls comboSelectionChangeCommitted
 * when a field is picked, btnAdd_Click or btnUpdate_Click stores the editors into a grid row, and
 * gridSelectionChanged loads a grid row back into the editors. CreateSelect reads every grid row
 * to build the query parts, and CreateFile runs the query and hands the rows to the chosen writer.
 * The field dr is shared: it holds field definitions while rows are being edited and the exported
 * data rows during export.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using BaseTools;
using System.Drawing;
using System.IO;
using Janus.Windows.GridEX;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using FarsiLibrary.Utils;

namespace PayManagement
{
    public partial class Output : UserControl
    {
        #region Properties
        /// <summary>
        /// Filled by FillCombo or the connection-string constructor with five tables in a fixed
        /// order: 0 filter fields, 1 operators, 2 sort kinds, 3 conditions, 4 date formats; every
        /// method indexes them by that position.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Shared scratch: after FillField it holds every field of the group, after a field lookup
        /// it holds one definition row, and after CreateFile it holds the exported data rows that
        /// CreateTextFile reads.
        /// </summary>
        DataRow[] dr;
        /// <summary>
        /// Field type code of the field read last; 1, 4 and 5 use the text box, 2 the plain combo,
        /// 8 the multi-column combo and 3 the date picker.
        /// </summary>
        int FieldType;
        /// <summary>
        /// Read from the definition row; 1 lets a right-to-left culture list FarsiDescription
        /// instead of Description in the value combo.
        /// </summary>
        short hasFarsiField;

        /// <summary>
        /// Kept as text so it can be pasted into DataTable.Select expressions, e.g. group 3 and
        /// field 12 give "FilterGroup=3 And Id=12".
        /// </summary>
        string filterGroup;
        /// <summary>
        /// Scratch row reused by the loops in CreateSelect and CreateTextFile; it holds only the
        /// row being read at that moment.
        /// </summary>
        GridEXRow gRow;

        /// <summary>
        /// Exposed through ReportPath; the default is a relative folder and the name starts empty.
        /// </summary>
        string _ReportPath = @"\Reports\";
        string _ReportName = "";
        #endregion

        #region Constructor
        /// <summary>
        /// With this constructor ds stays null until FillCombo runs, so FillCombo must come before
        /// FillField, the buttons or any field selection, all of which read ds.
        /// </summary>
        public Output()
        {
            InitializeComponent();
        }
        #endregion

        #region PrivateMethod

        #region Event

        /// <summary>
        /// Adds a filter row only when a field is picked and the row will be shown, sorted, or
        /// carries a condition with a value. Like btnUpdate_Click, it re-reads the picked field's
        /// definition first, because dr may hold other rows by now.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbField.Text != "")
            {
                // Filters the loaded definition table by group and field id, e.g. "FilterGroup=3
                // And Id=12"; dr[0] below throws if no row matches.
                dr = ds.Tables[0].Select("FilterGroup=" + filterGroup + " And Id=" + cmbField.SelectedValue.ToString());
                FieldType = Convert.ToInt16(dr[0]["FieldType"]);
                if (chkShow.Checked || cmbSort.Text != "" || (cmbCondition.Text != "" && (cmbFilterValue.Text != "" || multicmbFilterValue.Text != "" || txtFilterValue.Text != "" || fdpFilterValue.SelectedDateTime != DateTime.MinValue)))
                {
                    // FilterValueId keeps the key (lookup id, multi-column value, text or date)
                    // and FilterValue the text shown; a date row with no date picked keeps both
                    // empty. A blank Column box numbers the row after the last one, so with three
                    // rows it is 4. An operator id of 1 stores And, and any other id, including
                    // none, stores Or. CreateSelect still joins with And when no operator text is
                    // set.
                    grdReportFilter.AddItem(txtStart.Text.Trim(), cmbField.SelectedValue, cmbField.Text.Trim(), cmbCondition.SelectedValue, cmbCondition.Text.Trim(),
                   FieldType == 2 ? cmbFilterValue.SelectedValue : FieldType == 8 ? multicmbFilterValue.Value : (FieldType == 1 || FieldType == 4 || FieldType == 5) ? (object)txtFilterValue.Text.Trim() : fdpFilterValue.SelectedDateTime.Date != DateTime.MinValue ? (object)fdpFilterValue.SelectedDateTime.Date.ToString() : (object)"",
                   FieldType == 2 ? cmbFilterValue.Text.Trim() : FieldType == 8 ? multicmbFilterValue.Text.Trim() : (FieldType == 1 || FieldType == 4 || FieldType == 5) ? (object)txtFilterValue.Text.Trim() : fdpFilterValue.SelectedDateTime.Date != DateTime.MinValue ? (object)fdpFilterValue.SelectedDateTime.Date.ToString() : (object)"",
                   cmbFormat.SelectedValue, cmbFormat.Text.Trim(), cmbOperator.SelectedValue, cmbOperator.Text.Trim(), txtEnd.Text.Trim(),
                   txtColumn.Text.Trim() == "" ? Convert.ToInt16(grdReportFilter.RowCount + 1) : Convert.ToInt16(txtColumn.Text.Trim()),
                   chkShow.Checked, cmbSort.SelectedValue, cmbSort.Text.Trim(), FieldType, dr[0]["Field"], dr[0]["TableName"],
                    (Convert.ToInt16(cmbOperator.SelectedValue) == 1 ? " And " : " Or "), chkSum.Checked, txtSize.Text.Trim(), txtPrefix.Text,
                    dr[0]["HasFarsiField"]
                    );
                    // Clears every editor so the next row starts blank; Format is disabled again
                    // until a date field is picked.
                    txtStart.Text = "";
                    cmbField.SelectedIndex = -1;
                    cmbCondition.SelectedIndex = -1;
                    cmbFilterValue.SelectedIndex = -1;
                    multicmbFilterValue.SelectedIndex = -1;
                    txtFilterValue.Text = "";
                    fdpFilterValue.Text = "";
                    cmbFormat.SelectedIndex = -1;
                    cmbFormat.Enabled = false;
                    cmbOperator.SelectedIndex = -1;
                    txtEnd.Text = "";
                    txtColumn.Text = "";
                    chkShow.Checked = false;
                    cmbSort.SelectedIndex = -1;
                    chkSum.Checked = false;
                    txtSize.Text = "";
                    txtPrefix.Text = "";
                    txtStart.Focus();
                }
            }
        }

        
        /// <summary>
        /// Runs as the grid loads each row and tries to show FilterValue as a date; a value that
        /// does not convert throws, and the empty catch leaves that cell's text unchanged, which is
        /// how non-date rows pass through.
        /// </summary>
        private void FormattingRow(object sender, RowLoadEventArgs e)
        {
            try
            {
                // A right-to-left culture shows the date through Date.PersianDate; any other
                // culture uses Date.DefaultDate.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    e.Row.Cells["FilterValue"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["FilterValue"].Value));
                }
                else
                    e.Row.Cells["FilterValue"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["FilterValue"].Value));
            }
            catch
            {
            }

        }

        /// <summary>
        /// Shared by the drop-down lists: Delete sets SelectedIndex to -1, so a list that allows no
        /// typing can still be emptied.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                if (sender is ComboBox)
                    ((ComboBox)sender).SelectedIndex = -1;
        }

        /// <summary>
        /// Hands the key to Date.keyDown for both date pickers.
        /// </summary>
        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Whatever Date.checkDate returns becomes Handled, so a true result stops the character
        /// from reaching the picker.
        /// </summary>
        private void Date_keyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Only '(' and backspace (char 8) get through, so the box can hold only opening
        /// parentheses, e.g. "((", which CreateSelect puts before the field.
        /// </summary>
        private void txtStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '(' || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else e.Handled = true;
        }

        /// <summary>
        /// Mirror of txtStart_KeyPress: only ')' and backspace pass, so the box holds closing
        /// parentheses that CreateSelect puts after the value.
        /// </summary>
        private void txtEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ')' || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else e.Handled = true;
        }

        /// <summary>
        /// Writes the editors back into the grid's current row, under the same rule as btnAdd_Click
        /// for when a row is worth keeping.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Needs both a current grid row and a picked field; without either, nothing changes.
            if (grdReportFilter.Row > -1 && cmbField.SelectedValue != null)
            {
            // Reads the field definition again because dr may hold exported data or a whole group
            // by now.
            dr = ds.Tables[0].Select("FilterGroup=" + filterGroup + " And Id=" + cmbField.SelectedValue.ToString());
            FieldType = Convert.ToInt16(dr[0]["FieldType"]);

            if (cmbField.Text != "")
            {
                if (chkShow.Checked || cmbSort.Text != "" || (cmbCondition.Text != "" && (cmbFilterValue.Text != "" || multicmbFilterValue.Text != "" || txtFilterValue.Text != "" || fdpFilterValue.SelectedDateTime != DateTime.MinValue)))
                {
                    // SetValue writes into the grid's current row, the row that
                    // gridSelectionChanged loaded into the editors.
                    grdReportFilter.SetValue("Start", txtStart.Text.Trim());
                    grdReportFilter.SetValue("FieldId", cmbField.SelectedValue);
                    grdReportFilter.SetValue("Field", cmbField.Text.Trim());
                    grdReportFilter.SetValue("ConditionId", cmbCondition.SelectedValue);
                    grdReportFilter.SetValue("Condition", cmbCondition.Text.Trim());
                    // Same choice as in btnAdd_Click: the key goes into FilterValueId and the
                    // shown text into FilterValue, chosen by field type; a date with no pick
                    // stores "".
                    grdReportFilter.SetValue("FilterValueId", FieldType == 2 ? cmbFilterValue.SelectedValue : FieldType == 8 ? multicmbFilterValue.Value : (FieldType == 1 || FieldType == 4 || FieldType == 5) ? (object)txtFilterValue.Text.Trim() : fdpFilterValue.SelectedDateTime.Date != DateTime.MinValue ? (object)fdpFilterValue.SelectedDateTime.Date.ToString() : (object)"");
                    grdReportFilter.SetValue("FilterValue", FieldType == 2 ? cmbFilterValue.Text.Trim() : FieldType == 8 ? multicmbFilterValue.Text.Trim() : (FieldType == 1 || FieldType == 4 || FieldType == 5) ? (object)txtFilterValue.Text.Trim() : fdpFilterValue.SelectedDateTime.Date != DateTime.MinValue ? (object)fdpFilterValue.SelectedDateTime.Date.ToString() : (object)"");
                    grdReportFilter.SetValue("FormatId", cmbFormat.SelectedValue);
                    grdReportFilter.SetValue("Format", cmbFormat.Text.Trim());
                    grdReportFilter.SetValue("OperatorId", cmbOperator.SelectedValue);
                    grdReportFilter.SetValue("Operator", cmbOperator.Text.Trim());
                    grdReportFilter.SetValue("End", txtEnd.Text.Trim());
                    // A blank Column box numbers by row count, so with three rows an edited row
                    // gets 4 even though it is already in the grid.
                    grdReportFilter.SetValue("Column", txtColumn.Text == "" ? Convert.ToInt16(grdReportFilter.RowCount + 1) : Convert.ToInt16(txtColumn.Text.Trim()));
                    grdReportFilter.SetValue("Show", chkShow.Checked);
                    grdReportFilter.SetValue("SortId", cmbSort.SelectedValue);
                    grdReportFilter.SetValue("Sort", cmbSort.Text.Trim());
                    grdReportFilter.SetValue("FieldType", FieldType);
                    grdReportFilter.SetValue("MainField", dr[0]["Field"]);
                    grdReportFilter.SetValue("Select", dr[0]["TableName"]);
                    // Operator id 1 stores " And " and every other id stores " Or "; CreateSelect
                    // uses this only when the Operator text is not empty.
                    grdReportFilter.SetValue("MainOperator", Convert.ToInt16(cmbOperator.SelectedValue) == 1 ? " And " : " Or ");
                    grdReportFilter.SetValue("Sum", chkSum.Checked);
                    grdReportFilter.SetValue("Size", txtSize.Text.Trim());
                    grdReportFilter.SetValue("Prefix", txtPrefix.Text);
                    // Commits the values set above into the grid's row.
                    grdReportFilter.UpdateData();
                    txtStart.Text = "";
                    cmbField.SelectedIndex = -1;
                    cmbCondition.SelectedIndex = -1;
                    cmbFilterValue.SelectedIndex = -1;
                    multicmbFilterValue.SelectedIndex = -1;
                    txtFilterValue.Text = "";
                    fdpFilterValue.Text = "";
                    cmbFormat.SelectedIndex = -1;
                    cmbFormat.Enabled = false;
                    cmbOperator.SelectedIndex = -1;
                    txtEnd.Text = "";
                    txtColumn.Text = "";
                    chkShow.Checked = false;
                    cmbSort.SelectedIndex = -1;
                    chkSum.Checked = false;
                    txtSize.Text = "";
                    txtPrefix.Text = "";
                    txtStart.Focus();
                }
            }
            }
        }

        /// <summary>
        /// Control.Update repaints any part of the picker that is waiting to be drawn when focus
        /// leaves it.
        /// </summary>
        private void faDateFilterValue_Leave(object sender, EventArgs e)
        {
            fdpFilterValue.Update();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gives a Stimulsoft text component a one-unit solid black border on all four sides with
        /// no drop shadow; obj must be a StiText or the cast throws.
        /// </summary>
        private void setBorder(object obj)
        {
            ((StiText)obj).Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, Color.Black, 1, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Black));
        }

        /// <summary>
        /// Selects which axis setAlign centres; Both centres the two axes together.
        /// </summary>
        private enum Align
        {
            Vertical,
            Horizontal,
            Both
        }
        /// <summary>
        /// Centres a StiText vertically, horizontally or both; the other axis keeps its current
        /// setting.
        /// </summary>
        private void setAlign(object obj, Align align)
        {
            switch (align)
            {
                case Align.Vertical:
                    ((StiText)obj).VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                    break;
                case Align.Horizontal:
                    ((StiText)obj).HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                    break;
                case Align.Both:
                    ((StiText)obj).VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                    ((StiText)obj).HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                    break;
            }
        }

        /// <summary>
        /// Replaces the StiText font with Arial at the given size and style.
        /// </summary>
        private void setFont(object obj, float size, FontStyle style)
        {
            ((StiText)obj).Font = new System.Drawing.Font("Arial", size, style);
        }
        
        /// <summary>
        /// Pads a value on the left to a fixed width for the text export, e.g. field "42", size
        /// "5", prefix "0" give "00042".
        /// </summary>
        private string createField(string field, string size, string prefix)
        {
            // Both settings must be set; prefix must be exactly one character for Convert.ToChar,
            // and a value already as long as size or longer comes back unchanged.
            if (prefix != "" && size != "")
                return field.PadLeft(Convert.ToInt16(size), Convert.ToChar(prefix));
            else
                return field;
        }

        /// <summary>
        /// Writes the rows in dr as text: one line per data row, one column per grid row in grid
        /// order, and an optional first line that carries running sums.
        /// </summary>
        private void CreateTextFile(string filePath, string ColumnSeparator, string LineSeparator)
        {
            // Append is false, so an existing file is overwritten; Encoding.Unicode writes UTF-16
            // with a byte order mark.
            StreamWriter writer = new StreamWriter(filePath, false, Encoding.Unicode);
            string textString, title = "";
            // Running total kept across all data rows and all summed columns; the first line is
            // written only when it ends above zero.
            int j = 0;
            // Slot 0 is kept for the sums line and slots 1 to dr.Length for the data lines, so the
            // sums line comes first in the file.
            string[] stringLine = new string[dr.Length + 1];
            for (int i = 0; i < dr.Length; i++)
            {
                textString = "";
                title = "";
                // Each grid row is one output column; the column name comes from the row's
                // MainField cell.
                for (int k = 0; k < grdReportFilter.RowCount; k++)
                {
                    gRow = grdReportFilter.GetRow(k);
                    // Rows with Show unchecked add no value, but the separator below is still
                    // added for them.
                    if (Convert.ToBoolean(gRow.Cells["Show"].Text))
                    {
                        string field = dr[i][gRow.Cells["MainField"].Text].ToString();
                        string size = gRow.Cells["Size"].Text;
                        string prefix = gRow.Cells["Prefix"].Text;
                        // A date column writes the filter's own date, formatted by
                        // Methods.createDate with the Format text, into both lines rather than the
                        // data value; an empty FilterValue writes nothing.
                        if (Convert.ToInt16(gRow.Cells["FieldType"].Text) == 3)
                        {
                            if (gRow.Cells["FilterValue"].Text != "")
                            {
                                textString += Methods.createDate(Convert.ToDateTime(gRow.Cells["FilterValue"].Text), gRow.Cells["Format"].Text.Trim());
                                title += Methods.createDate(Convert.ToDateTime(gRow.Cells["FilterValue"].Text), gRow.Cells["Format"].Text.Trim());
                            }
                        } 
                        else if (Convert.ToInt16(gRow.Cells["FieldType"].Text) == 4)
                        { 
                            // Adds this row's value to the running total, e.g. values 100 and 250
                            // in two data rows give 350 on the final sums line; Convert.ToInt32
                            // throws on text that is not an integer.
                            if(Convert.ToBoolean(gRow.Cells["Sum"].Text))
                            {
                                    j+=Convert.ToInt32(field);
                                    title += createField(j.ToString(), size, prefix);
                                    textString += createField(field, size, prefix);
                            }
                            else
                            {
                                // An unsummed column of type 4 still shows the current running
                                // total on the sums line.
                                title += createField(j.ToString(), size, prefix);
                                textString += createField(field, size, prefix);
                            }
                        }
                        else
                        {
                            // Other column types put only padding on the sums line, e.g. size "3"
                            // with prefix " " gives three spaces, so its columns line up with the
                            // data.
                            title += createField("", size, prefix);
                            textString += createField(field, size, prefix);
                        }
                    }
                    // Added for every grid row, shown or not, so with separator "," and the middle
                    // of three rows hidden the line reads "a,,c".
                    textString += ColumnSeparator;
                    title += ColumnSeparator;
                }
                

                //end of one row, add end separator
                textString = textString.Substring(0, textString.Length - ColumnSeparator.Length);
                textString += LineSeparator;
                // Lets the user type escape text in the box, e.g. "\r\n" typed as four characters
                // becomes carriage return and line feed.
                textString = textString.Replace("\\n", "\n");
                textString = textString.Replace("\\r", "\r");

                title = title.Substring(0, title.Length - ColumnSeparator.Length);
                title += LineSeparator;
                title = title.Replace("\\n", "\n");
                title = title.Replace("\\r", "\r");

                // Data line i goes to slot i + 1 because slot 0 holds the sums line.
                stringLine[i + 1] = textString;
            }
            // The sums line from the last pass holds the final total; with no data rows it is ""
            // and j stays 0.
            stringLine[0] = title;

            for (int i = 0; i < stringLine.Length; i++)
            {
                // Every data line is written; the sums line is written only when the running total
                // is above zero.
                if (i > 0 || i == 0 && j > 0)
                    writer.Write(stringLine[i]);
            }
            // Flush then Close writes out the buffer and releases the file.
            writer.Flush();
            writer.Close();
        }
        
        #endregion

        #endregion

        #region PublicMethod
        #region Event
        /// <summary>
        /// Stores the group and fills the field list from ds; when ds is null only filterGroup
        /// changes, so FillCombo must run first.
        /// </summary>
        public void FillField(short FilterGroup, string SortField)
        {
            filterGroup = FilterGroup.ToString();
            if (ds != null)
            {
                // Select with a sort string orders the rows by SortField, and this row set becomes
                // the field list.
                dr = ds.Tables[0].Select("FilterGroup=" + FilterGroup, SortField);

                // A right-to-left culture lists FarsiDescription and any other uses Description;
                // Id is the value that the later lookups use.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                    Methods.setCombo(cmbField, cmbField.SelectedIndex, dr, "Id", "FarsiDescription");
                else
                    Methods.setCombo(cmbField, cmbField.SelectedIndex, dr, "Id", "Description");
            }
        }

        /// <summary>
        /// Needs a selected field and a prior FillField, and throws at dr[0] when the id is not in
        /// the group. It leaves dr holding that field's single definition row. It then shows the
        /// value editor for the field type; a date also enables Format.
        /// </summary>
        public void comboSelectionChangeCommitted(string connectionString)
        {
            dr = ds.Tables[0].Select("FilterGroup=" + filterGroup + " And Id=" + cmbField.SelectedValue.ToString());
            FieldType = Convert.ToInt16(dr[0]["FieldType"]);
            hasFarsiField = Convert.ToInt16(dr[0]["HasFarsiField"]);

            // Types 1, 4 and 5 show the text box; each branch hides the other value editors so
            // only one is visible.
            if (FieldType == 1 || FieldType == 4 || FieldType == 5)
            {
                txtFilterValue.Visible = true;
                cmbFilterValue.Visible = false;
                multicmbFilterValue.Visible = false;
                fdpFilterValue.Visible = false;
            }
            else if (FieldType == 2)
            {
                txtFilterValue.Visible = false;
                fdpFilterValue.Visible = false;
                multicmbFilterValue.Visible = false;
                cmbFilterValue.Visible = true;
                // Type 2 loads the value list from the table named in the definition row's
                // TableName, with the connection open only while setCombo runs.
                BaseTools.SqlClient.OpenConnection(connectionString);
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft && hasFarsiField == 1)
                    Methods.setCombo(cmbFilterValue, -1, "(Select Id,FarsiDescription From " + Convert.ToString(dr[0]["TableName"]) + ") as table1", new string[] { "Id", "FarsiDescription" });
                else
                    Methods.setCombo(cmbFilterValue, -1, "(Select Id,Description From " + Convert.ToString(dr[0]["TableName"]) + ") as table1", new string[] { "Id", "Description" });
                BaseTools.SqlClient.CloseConnection();
            }
            else if (FieldType == 8)
            {
                txtFilterValue.Visible = false;
                fdpFilterValue.Visible = false;
                cmbFilterValue.Visible = false;
                multicmbFilterValue.Visible = true;
                BaseTools.SqlClient.OpenConnection(connectionString);
                // A right-to-left culture with a Farsi field fills the plain combo, which stays
                // hidden in this branch, while the workshop field binds the multi-column combo
                // instead.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft && hasFarsiField == 1)
                    Methods.setCombo(cmbFilterValue, -1, "(Select Id,FarsiDescription From " + Convert.ToString(dr[0]["TableName"]) + ") as table1", new string[] { "Id", "FarsiDescription" });
                else if (Convert.ToString(dr[0]["Field"]) == "WorkshopId")
                {
                    BaseInformationManagementBll.Organization.CWorkshop Workshop = new BaseInformationManagementBll.Organization.CWorkshop();
                    // Binds the multi-column combo to the rows returned by CWorkshop.Fetch, keyed
                    // by Id.
                    multicmbFilterValue.DataSource = Workshop.Fetch();
                    multicmbFilterValue.DisplayMember = "Workshop";
                    multicmbFilterValue.ValueMember = "Id";
                    // Of the two DisplayMember assignments the last one counts, so the combo shows
                    // the Description column.
                    multicmbFilterValue.DisplayMember = "Description";
                }
                BaseTools.SqlClient.CloseConnection();
            }
            else if (FieldType == 3)
            {
                txtFilterValue.Visible = false;
                cmbFilterValue.Visible = false;
                multicmbFilterValue.Visible = false;
                fdpFilterValue.Visible = true;
                // Only a date field enables Format; the add and update buttons disable it again
                // after storing a row.
                cmbFormat.Enabled = true;
            }
        }
        
        /// <summary>
        /// Copies the grid's current row back into the editors so btnUpdate_Click can save changes;
        /// the host passes a connection string for the lookup lists.
        /// </summary>
        public void gridSelectionChanged(string connectionString)
        {
            if (grdReportFilter.CurrentRow != null)
            {
                txtStart.Text = grdReportFilter.CurrentRow.Cells["Start"].Value.ToString();
                // Setting SelectedValue picks the field whose Id matches the stored FieldId text.
                cmbField.SelectedValue = grdReportFilter.CurrentRow.Cells["FieldId"].Value.ToString();
                // An empty ConditionId sets SelectedValue to -1 rather than leaving the previous
                // pick.
                if (Convert.ToString(grdReportFilter.CurrentRow.Cells["ConditionId"].Value) != "")
                {
                    cmbCondition.SelectedValue = grdReportFilter.CurrentRow.Cells["ConditionId"].Value.ToString();
                }
                else
                    cmbCondition.SelectedValue = -1;

                if (Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 1 || Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 4 || Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 5)
                {
                    txtFilterValue.Visible = true;
                    cmbFilterValue.Visible = false;
                    multicmbFilterValue.Visible = false;
                    fdpFilterValue.Visible = false;
                    txtFilterValue.Text = grdReportFilter.CurrentRow.Cells["FilterValue"].Value.ToString();
                }
                else if (Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 2)
                {
                    txtFilterValue.Visible = false;
                    multicmbFilterValue.Visible = false;
                    fdpFilterValue.Visible = false;
                    cmbFilterValue.Visible = true;
                    BaseTools.SqlClient.OpenConnection(connectionString);
                    // grdFilter returns grdReportFilter, so these cells come from the same current
                    // row; Select holds the lookup table name that btnAdd_Click stored.
                    if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft && Convert.ToBoolean(grdFilter.CurrentRow.Cells["HasFarsiField"].Value))
                        Methods.setCombo(cmbFilterValue, -1, "(Select Id,FarsiDescription From " + grdFilter.CurrentRow.Cells["Select"].Value + ") as table1", new string[] { "Id", "FarsiDescription" });
                    else
                    {
                        Methods.setCombo(cmbFilterValue, -1, "(Select Id,Description From " + grdFilter.CurrentRow.Cells["Select"].Value + ") as table1", new string[] { "Id", "Description" });
                        // In this branch the stored text is put back into the combo after its list
                        // is loaded.
                        cmbFilterValue.Text = grdReportFilter.CurrentRow.Cells["FilterValue"].Value.ToString();
                    }

                    BaseTools.SqlClient.CloseConnection();

                }
                else if (Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 8)
                {
                    multicmbFilterValue.Visible = true;
                    txtFilterValue.Visible = false;
                    cmbFilterValue.Visible = false;
                    fdpFilterValue.Visible = false;

                    BaseTools.SqlClient.OpenConnection(connectionString);
                    if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft && Convert.ToBoolean(grdFilter.CurrentRow.Cells["HasFarsiField"].Value))
                        Methods.setCombo(cmbFilterValue, -1, "(Select Id,FarsiDescription From " + grdFilter.CurrentRow.Cells["Select"].Value + ") as table1", new string[] { "Id", "FarsiDescription" });
                    else if (grdReportFilter.CurrentRow.Cells["MainField"].Value.ToString() == "WorkshopId")
                    {
                        BaseInformationManagementBll.Organization.CWorkshop Workshop = new BaseInformationManagementBll.Organization.CWorkshop();
                        multicmbFilterValue.DataSource = Workshop.Fetch();
                        multicmbFilterValue.DisplayMember = "Workshop";
                        multicmbFilterValue.ValueMember = "Id";
                        multicmbFilterValue.DisplayMember = "Description";
                        // The stored key and text are restored only for the workshop field, after
                        // its list is bound.
                        multicmbFilterValue.Value = grdReportFilter.CurrentRow.Cells["FilterValueId"].Value.ToString();
                        multicmbFilterValue.Text = grdReportFilter.CurrentRow.Cells["FilterValue"].Value.ToString();
                    }
                    BaseTools.SqlClient.CloseConnection();
                }
                else if (Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 3)
                {
                    txtFilterValue.Visible = false;
                    cmbFilterValue.Visible = false;
                    multicmbFilterValue.Visible = false;
                    fdpFilterValue.Visible = true;
                    // The picker text comes from the cell's shown text, which FormattingRow may
                    // have turned into a date string.
                    fdpFilterValue.Text = grdReportFilter.CurrentRow.Cells["FilterValue"].Text;
                    // FilterValueId holds the date text saved by the add or update, and it sets
                    // the picked date when present.
                    if (grdReportFilter.CurrentRow.Cells["FilterValueId"].Value != "")
                        fdpFilterValue.SelectedDateTime = Convert.ToDateTime(grdReportFilter.CurrentRow.Cells["FilterValueId"].Value);
                }

                #region Format
                // A stored format enables the list and selects it; a date row with no format
                // enables the list empty; any other row disables it and clears it.
                if (Convert.ToString(grdReportFilter.CurrentRow.Cells["FormatId"].Value) != "")
                {
                    cmbFormat.Enabled = true;
                    cmbFormat.SelectedValue = grdReportFilter.CurrentRow.Cells["FormatId"].Value.ToString();
                }
                else if (Convert.ToInt16(grdReportFilter.CurrentRow.Cells["FieldType"].Value) == 3)
                {
                    cmbFormat.Enabled = true;
                }
                else
                {
                    cmbFormat.Enabled = false;
                    cmbFormat.SelectedValue = -1;
                }
                #endregion

                #region Operator
                // The operator list is restored from OperatorId, or set to -1 when the row has
                // none.
                if (Convert.ToString(grdReportFilter.CurrentRow.Cells["OperatorId"].Value) != "")
                    cmbOperator.SelectedValue = grdReportFilter.CurrentRow.Cells["OperatorId"].Value.ToString();
                else
                    cmbOperator.SelectedValue = -1;

                #endregion
                txtEnd.Text = grdReportFilter.CurrentRow.Cells["End"].Value.ToString();
                // Column, Show, Sum, Size and Prefix go back to their editors as stored, so an
                // update keeps them unless edited.
                txtColumn.Text = grdReportFilter.CurrentRow.Cells["Column"].Value.ToString();
                chkShow.Checked = Convert.ToBoolean(grdReportFilter.CurrentRow.Cells["Show"].Value);

                #region Sort
                // SortId 1 and 2 are the values CreateSelect reads as ascending and descending.
                if (Convert.ToString(grdReportFilter.CurrentRow.Cells["SortId"].Value) != "")
                    cmbSort.SelectedValue = grdReportFilter.CurrentRow.Cells["SortId"].Value.ToString();
                else
                    cmbSort.SelectedValue = -1;
                #endregion
                chkSum.Checked = Convert.ToBoolean(grdReportFilter.CurrentRow.Cells["Sum"].Value);
                txtSize.Text = grdReportFilter.CurrentRow.Cells["Size"].Value.ToString();
                txtPrefix.Text = grdReportFilter.CurrentRow.Cells["Prefix"].Value.ToString();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Runs the five queries on the given connection into ds, in the table order the other
        /// methods rely on, then fills the operator, sort, condition and format lists.
        /// </summary>
        public void FillCombo(string conectionString)
        {
            // Operator, sort, condition and date-format tables are read from the dbGeneralData
            // database; the filter field table has no database prefix.
            ds = BaseTools.SqlClient.setData(conectionString, new string[] { "Select * From tblFilterFields ", "Select * From dbGeneralData.dbo.tblOperator", "Select * From dbGeneralData.dbo.tblSort", "Select * From dbGeneralData.dbo.tblCondition", "Select * From dbGeneralData.dbo.tblDateType" });
            if (ds != null)
            {
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "FarsiDescription");
                    Methods.setCombo(cmbSort, cmbOperator.SelectedIndex, ds.Tables[2], "Id", "FarsiDescription");
                }
                else
                {
                    Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "Description");
                    Methods.setCombo(cmbSort, cmbSort.SelectedIndex, ds.Tables[2], "Id", "Description");
                }
                // Condition and Format always list Description, whatever the culture.
                Methods.setCombo(cmbCondition, cmbCondition.SelectedIndex, ds.Tables[3], "Id", "Description");
                Methods.setCombo(cmbFormat, cmbFormat.SelectedIndex, ds.Tables[4], "Id", "Description");
            }
        }
        /// <summary>
        /// Same as FillCombo(string) but calls the setData overload that takes no connection
        /// string.
        /// </summary>
        public void FillCombo()
        {
            ds = BaseTools.SqlClient.setData(new string[] { "Select * From tblFilterFields ", "Select * From dbGeneralData.dbo.tblOperator", "Select * From dbGeneralData.dbo.tblSort", "Select * From dbGeneralData.dbo.tblCondition", "Select * From dbGeneralData.dbo.tblDateType" });
            if (ds != null)
            {
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "FarsiDescription");
                    Methods.setCombo(cmbSort, cmbOperator.SelectedIndex, ds.Tables[2], "Id", "FarsiDescription");
                }
                else
                {
                    Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "Description");
                    Methods.setCombo(cmbSort, cmbSort.SelectedIndex, ds.Tables[2], "Id", "Description");
                }
                Methods.setCombo(cmbCondition, cmbCondition.SelectedIndex, ds.Tables[3], "Id", "Description");
                Methods.setCombo(cmbFormat, cmbFormat.SelectedIndex, ds.Tables[4], "Id", "Description");
            }

        }

        /// <summary>
        /// Static resource manager for the base name BaseTools.Properties.CalviTro in the running
        /// assembly; the connection-string constructor passes it to Methods.setText.
        /// </summary>
        public static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("BaseTools.Properties.CalviTro", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Builds the control and loads ds at once, so FillCombo is not needed first with this
        /// constructor.
        /// </summary>
        public Output(string conectionString)
        {
            InitializeComponent();
            // this.Controls holds only tlpSelection, so the loop passes setText that single
            // control.
            foreach (Control component in this.Controls)
            {
                Methods.setText(rm, component);
            }
            
            // These queries use table names with no database prefix, unlike FillCombo, and ds is
            // used below with no null check.
            ds = BaseTools.SqlClient.setData(conectionString, new string[] { "Select * From tblFilterFields ", "Select * From tblOperator", "Select * From tblSort", "Select * From tblCondition", "Select * From tblDateType" });

            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "FarsiDescription");
                Methods.setCombo(cmbSort, cmbOperator.SelectedIndex, ds.Tables[2], "Id", "FarsiDescription");
            }
            else
            {
                Methods.setCombo(cmbOperator, cmbOperator.SelectedIndex, ds.Tables[1], "Id", "Description");
                Methods.setCombo(cmbSort, cmbOperator.SelectedIndex, ds.Tables[2], "Id", "Description");
            }
            Methods.setCombo(cmbCondition, cmbCondition.SelectedIndex, ds.Tables[3], "Id", "Description");
            Methods.setCombo(cmbFormat, cmbFormat.SelectedIndex, ds.Tables[4], "Id", "Description");
        }

        /// <summary>
        /// Folder and file name of a report, kept for the host; nothing in this control reads them.
        /// </summary>
        public string ReportPath
        {
            get
            {
                return _ReportPath;
            }
            set
            {
                _ReportPath = value;
            }
        }

        public string ReportName
        {
            get
            {
                return _ReportName;
            }
            set
            {
                _ReportName = value;
            }
        }
        /// <summary>
        /// The properties from here on hand the inner controls to the host so it can wire events
        /// and read values, e.g. calling comboSelectionChangeCommitted when the field changes.
        /// </summary>
        public ComboBox Field
        {
            get
            {
                return cmbField;
            }
        }

        public ComboBox Operator
        {
            get
            {
                return cmbOperator;
            }
        }

        public ComboBox Condition
        {
            get
            {
                return cmbCondition;
            }
        }

        public ComboBox cmbValue
        {
            get
            {
                return cmbFilterValue;
            }
        }

        public TextBox txtValue
        {
            get
            {
                return txtFilterValue;
            }
        }

        public ComboBox Format
        {
            get
            {
                return cmbFormat;
            }
        }

        public FarsiLibrary.Win.Controls.FADatePicker fdateValue
        {
            get
            {
                return fdpFilterValue;
            }
        }

        public TextBox Start
        {
            get
            {
                return txtStart;
            }
        }

        public TextBox End
        {
            get
            {
                return txtEnd;
            }

        }

        public Janus.Windows.GridEX.EditControls.NumericEditBox Column
        {
            get
            {
                return txtColumn;
            }
        }

        public CheckBox show
        {
            get
            {
                return chkShow;
            }
        }

        public ComboBox Sort
        {
            get
            {
                return cmbSort;
            }
        }

        public Button AddButton
        {
            get
            {
                return btnAdd;
            }
        }


        public Button btnFile
        {
            get
            {
                return btnFile1;
            }
        }

        /// <summary>
        /// Returns the same grid that this control's own methods use, so changes made through it
        /// show up in CreateSelect and the exports.
        /// </summary>
        public GridEX grdFilter
        {
            get
            {
                return grdReportFilter;
            }
        }

        public TextBox LineSeparator
        {
            get
            {
                return txtLineSeparator;
            }
        }

        public TextBox ColumnSeparator
        {
            get { return this.txtColumnSeparator; ;}
        }

        public TextBox ListDescription
        {
            get
            {
                return txtListDescription;
            }
        }

        public TextBox FilePath
        {
            get { return this.txtFilePath; }
        }

        public TextBox ListNumber
        {
            get
            {
                return txtListNumber;
            }
        }

        public FarsiLibrary.Win.Controls.FADatePicker IssueDate
        {
            get
            {
                return fdpDate;
            }
        }
        #endregion

        /// <summary>
        /// Builds the query parts from the grid: shown rows become select columns, rows with a
        /// condition and a value become the Where clause, and rows with a sort kind become the
        /// Order by.
        /// </summary>
        public object[] CreateSelect(string tableName, params string[] FieldName)
        {
            string strSelect = "";
            string strWhere = "";
            string strOrder = "";
            // Result slots: 0 the full query or "", 1 the Where clause or null, 2 a Select * with
            // the same Where, 3 the sort array or null.
            object[] strTemp = new object[4];
            // One slot pair per grid row holds field name and direction in grid order; slots after
            // the last sorted row stay null.
            string[,] sortField = new string[grdReportFilter.RowCount, 2];
            int sortIndex = 0;

            for (int i = 0; i < grdReportFilter.RowCount; i++)
            {
                gRow = grdReportFilter.GetRow(i);
                if (Convert.ToBoolean(gRow.Cells["Show"].Text))
                {
                    // Lookup types 2 and 8 become a subquery that shows the description under the
                    // field's own name, e.g. "(Select Description From tblX Where  Id=XId) as
                    // XId".
                    if (Convert.ToInt32(gRow.Cells["FieldType"].Text) == 2 || Convert.ToInt32(gRow.Cells["FieldType"].Text) == 8)
                    {
                        strSelect = strSelect + "(Select Description From " + Convert.ToString(gRow.Cells["Select"].Text) + " Where  Id=" + Convert.ToString(gRow.Cells["MainField"].Text) + ") as " + Convert.ToString(gRow.Cells["MainField"].Text) + ",";
                    }
                    else
                    {
                        strSelect = strSelect + Convert.ToString(gRow.Cells["MainField"].Text) + ",";
                    }
                }
                // A row adds a Where fragment only when it has condition text and either a shown
                // value or a key.
                if (Convert.ToString(gRow.Cells["Condition"].Text) != "")
                {
                    if (Convert.ToString(gRow.Cells["FilterValue"].Text) != "" || Convert.ToString(gRow.Cells["FilterValueId"].Text) != "")
                    {
                        // The fragment is start text, field, condition, value, end text, e.g. "("
                        // + "Age" + ">" + "N'30'" + ")".
                        strWhere = strWhere + Convert.ToString(gRow.Cells["Start"].Text) + Convert.ToString(gRow.Cells["MainField"].Text);
                        if (Convert.ToString(gRow.Cells["Condition"].Text) == "Like" || Convert.ToString(gRow.Cells["Condition"].Text) == "Not Like")
                        {
                            // Like and Not Like wrap the value in % wildcards and double single
                            // quotes, e.g. it's becomes N'%it''s%'.
                            strWhere = strWhere + " " + Convert.ToString(gRow.Cells["Condition"].Text) + " N'%" + (gRow.Cells["filterValue"].Text ?? "").Replace("'", "''") + "%'";
                        }
                        else
                        {
                            // Any other condition text is pasted as it stands before the value,
                            // e.g. "=" or ">".
                            strWhere = strWhere + Convert.ToString(gRow.Cells["Condition"].Text);
                            if (Convert.ToInt16(gRow.Cells["FieldType"].Text) == 1 || Convert.ToInt16(gRow.Cells["FieldType"].Text) == 4 || Convert.ToInt16(gRow.Cells["FieldType"].Text) == 5)
                            {
                                strWhere = strWhere + "N'" + (gRow.Cells["FilterValue"].Text ?? "").Replace("'", "''") + "'";
                            }
                            else if (Convert.ToInt16(gRow.Cells["FieldType"].Text) == 2 || Convert.ToInt16(gRow.Cells["FieldType"].Text) == 8)
                            {
                                // Lookup types put their stored key in with no quotes.
                                strWhere = strWhere + Convert.ToString(gRow.Cells["FilterValueId"].Text);
                            }
                            else if (Convert.ToInt16(gRow.Cells["FieldType"].Text) == 3)
                            {
                                // Keeps the first eight characters of the shown date and sets the
                                // day part to 01, so text shaped yyyy/mm/dd becomes yyyy/mm/01;
                                // shorter text makes Substring throw.
                                string strDate = gRow.Cells["FilterValue"].Text.ToString().Substring(0, 8) + "01";
                                DateTime miDate;
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    // A right-to-left culture reads that text as a Persian date
                                    // and converts it to Gregorian; any other culture parses it
                                    // with Convert.ToDateTime.
                                    miDate = PersianDateConverter.ToGregorianDateTime(strDate);
                                }
                                else
                                {
                                    miDate = Convert.ToDateTime(strDate);

                                }
                                // Writes year, month padded to two digits and day unpadded, e.g. 1
                                // August 2023 becomes '2023/08/1'.
                                strWhere = strWhere + "'" + ((DateTime)miDate).Year + "/" + ((DateTime)miDate).Month.ToString().PadLeft(2, '0') + "/" + ((DateTime)miDate).Day + "'";

                            }
                        }
                        strWhere = strWhere + Convert.ToString(gRow.Cells["End"].Text);
                        // Non-empty Operator text joins with the stored MainOperator; an empty one
                        // joins with And, so the last fragment also ends with a joiner.
                        if (Convert.ToString(gRow.Cells["Operator"].Text) != "")
                        {
                            strWhere = strWhere + " " + Convert.ToString(gRow.Cells["MainOperator"].Text).Trim() + " ";
                        }
                        else
                        {
                            strWhere = strWhere + " And ";
                        }
                    }
                }

                // SortId text "1" adds ascending and "2" descending; any other value adds no sort
                // for that row.
                if (gRow.Cells["SortId"].Text == "1")//asc
                {
                    strOrder = strOrder + Convert.ToString(gRow.Cells["MainField"].Text) + " ASC,";
                    sortField[sortIndex, 0] = Convert.ToString(gRow.Cells["MainField"].Text);
                    sortField[sortIndex, 1] = "ASC";
                    sortIndex++;
                }
                else if (gRow.Cells["SortId"].Text == "2")//desc
                {
                    strOrder = strOrder + Convert.ToString(gRow.Cells["MainField"].Text) + " DESC,";
                    sortField[sortIndex, 0] = Convert.ToString(gRow.Cells["MainField"].Text);
                    sortField[sortIndex, 1] = "DESC";
                    sortIndex++;
                }
                // Builds a readable summary from field names and shown values, but slot 1 is set
                // to strWhere afterwards whenever this branch added anything.
                if (Convert.ToString(gRow.Cells["Condition"].Text) != "")
                {
                    if (Convert.ToString(gRow.Cells["FilterValue"].Text) != "" || Convert.ToString(gRow.Cells["FilterValueId"].Text) != "")
                    {
                        strTemp[1] = strTemp[1] + " " + gRow.Cells["Start"].Text + gRow.Cells["Field"].Text + gRow.Cells["Condition"].Text + gRow.Cells["FilterValue"].Text + " " + gRow.Cells["Operator"].Text + gRow.Cells["End"].Text + " ";
                    }
                }
            }
            if (strSelect != "")
            {
                // Extra field names are put in front one at a time, so "A" then "B" gives "B,A,"
                // before the shown columns.
                if (FieldName != null)
                {
                    for (int i = 0; i < FieldName.Length; i++)
                        strSelect = FieldName[i] + "," + strSelect;
                }
                // Removes the trailing comma left by the last column.
                strSelect = " Select " + strSelect.Substring(0, strSelect.Length - 1);
            }

            if (strWhere != "")
            {
                // Cutting four characters removes a trailing " Or " entirely and leaves one space
                // of a trailing " And ".
                strWhere = " Where " + strWhere.Substring(0, strWhere.Length - 4);
                // This Select * keeps every column of the table and applies only the Where clause.
                strTemp[2] = " Select * From " + tableName + " " + strWhere;
                strTemp[1] = strWhere;
            }
            else
                strTemp[2] = " Select * From " + tableName;
            // The trailing comma is cut, and the sort array is returned only when at least one row
            // sorts.
            if (strOrder != "")
            {
                strOrder = " Order by " + strOrder.Substring(0, strOrder.Length - 1);
                strTemp[3] = sortField;
            }
            // With no shown columns slot 0 is "" even when conditions exist, and slot 2 still
            // holds a usable query.
            if (strSelect != "")
                strTemp[0] = strSelect + " From " + tableName + " " + strWhere + " " + strOrder;
            else
                strTemp[0] = "";
            return strTemp;
        }

        /// <summary>
        /// Runs slot 0 from CreateSelect on the given connection, keeps the rows in dr, and writes
        /// the file in the chosen format.
        /// </summary>
        public void CreateFile(string connectionString, object[] strSelect, string title, string filePath, string ColumnSeparator, string LineSeparator, int filterIndex)
        {
            // Only slot 0 is used, so CreateSelect must run first with at least one shown row.
            DataSet dsFile = BaseTools.SqlClient.setData(connectionString, new string[] { strSelect[0].ToString() });

            // dr now holds the exported data; btnAdd_Click and btnUpdate_Click read the field
            // definition again.
            dr = dsFile.Tables[0].Select();

            // Index 1 or 3 writes delimited text, 2 writes Excel with the title, and any other
            // value goes to the FoxPro writer, which gets only the path and the grid.
            if (filterIndex == 1 || filterIndex == 3)
                CreateTextFile(filePath, ColumnSeparator, LineSeparator);
            else if (filterIndex == 2)
            {
                Excel.CreateExcelFile(title, filePath, grdReportFilter, dr);
            }
            else
            {
                Foxpro.CreateFoxPro(filePath, grdReportFilter);
            }

        }

        /// <summary>
        /// Same flow as the other CreateFile, but the query runs through the setData overload that
        /// takes no connection string.
        /// </summary>
        public void CreateFile(object[] strSelect, string title, string filePath, string ColumnSeparator, string LineSeparator, int filterIndex)
        {
            DataSet dsFile = BaseTools.SqlClient.setData(new string[] { strSelect[0].ToString() });

            dr = dsFile.Tables[0].Select();

            if (filterIndex == 1 || filterIndex == 3)
                CreateTextFile(filePath, ColumnSeparator, LineSeparator);
            else if (filterIndex == 2)
            {
                Excel.CreateExcelFile(title, filePath, grdReportFilter, dr);
            }
            else
            {
                Foxpro.CreateFoxPro(filePath, grdReportFilter);
            }
        }
        #endregion
    }
}
