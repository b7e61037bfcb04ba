/*
 * Lets a user define how a fixed-position text file of personnel times is cut into fields, then
 * parse and save it as an import record. The top grid lists saved import records, and selecting
 * one loads its title, separators, file text and field rows into the detail panel below. The
 * toolbar drives a New/Edit/Copy → Save or Cancel cycle: New, Edit and Copy lock the list and
 * unlock the panel, and Save or Cancel reverse that. On Save, SetProperty copies every input into
 * cImport and runs Import, which splits the file text into lines and cuts each line by the
 * Start/Length rows of grdTimes into CImportPersonnelTimesTables entries. The shared flag
 * Methods.IsEmpty decides whether the database insert or update runs, and every database call is
 * bracketed by SqlClient.OpenConnection and CloseConnection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using PersonnelManagementBll;
using PersonnelManagementBll.TimeTable;
using BaseInformationManagementBll;
using FarsiLibrary.Win.Controls;
using FarsiLibrary.Win.BaseClasses;
using FarsiLibrary.Win.Enums;
using System.Diagnostics;
using Janus.Windows.GridEX;
using BaseTools;
using PersonnelManagement;
using General;

namespace PersonnelManagement
{
    public partial class frmImportTimesTables : Form
    {
        /// <summary>
        /// Raised by CloseFunction with the tab key "ImportTimesTables" so the host can remove this
        /// form's tab; it may be unset, so it is null-checked before use.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        /// <summary>
        /// cTitle and cTitleCollection hold the import records listed in the top grid; Fetch
        /// replaces both each time it runs.
        /// </summary>
        CGroupTitle cTitle = new CGroupTitle();
        CCollection cTitleCollection;

        /// <summary>
        /// cImport is the record being saved: SetProperty fills its title, detail rows and parsed
        /// personnel times, and Insert, Update and Delete act on it.
        /// </summary>
        CImport cImport = new CImport();
        /// <summary>
        /// cImportTitle, cImportDetail and ccImportDetail receive the title and field rows fetched
        /// for whichever record is selected in the top grid.
        /// </summary>
        CImportTitle cImportTitle = new CImportTitle();
        CImportDetail cImportDetail = new CImportDetail();
        CCollection ccImportDetail = new CCollection();

        /// <summary>
        /// Supplies localized control captions and the msgImport and msgStructure error texts.
        /// </summary>
        ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Prefix of the source name written with each event-log entry; the failing method's name
        /// is appended.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTimesTable";
        public frmImportTimesTables(frmMain form)
        {
            // InitializeComponent must run first so the controls exist before their captions are
            // localized and their direction is set.
            InitializeComponent();
            UpdateLayoutResource();
            // Under a right-to-left culture the whole form is mirrored, but the file preview,
            // separators, path and format mask are then forced back to left to right so their text
            // reads in file order.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            txtFile.RightToLeft = RightToLeft.No;
            txtLineSeparator.RightToLeft = RightToLeft.No;
            txtColumnSeparator.RightToLeft = RightToLeft.No;
            txtFilePath.RightToLeft = RightToLeft.No;
            txtFormat.RightToLeft = RightToLeft.No;

            // The list and the combo are both read from the database, so one connection is opened
            // around both loads and closed straight after.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            SqlClient.CloseConnection();

            // Button state is settled in this order: first Edit, Copy and Delete are disabled if
            // the list is empty, then access rights may disable more.
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            // Kept for PreviewFunction, which opens the report tab through the main form.
            parentForm = form;
        }

        /// <summary>
        /// Walks the form's top-level controls and lets Methods.setText apply texts from the
        /// resource manager; a failure is logged rather than stopping the form from opening.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {
                foreach (Control ctl in this.Controls)
                {
                    Methods.setText(rm, ctl);
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// Disables toolbar buttons the current user lacks rights for in "Import Times Table": no
        /// add right disables New and Copy, no change right disables Edit, no delete right disables
        /// Delete, and no visible right disables Print. It only ever disables, so callers run it
        /// after any step that re-enables buttons. If no access data is loaded, nothing is changed.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Import Times Table", General.CGeneral.IdentityItem.AddAccess))
                    {
                        tlsImportTimesTables.tlbNew.Enabled = false;
                        tlsImportTimesTables.tlbCopy.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Import Times Table", General.CGeneral.IdentityItem.ChangeAccess))
                    {
                        tlsImportTimesTables.tlbEdit.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Import Times Table", General.CGeneral.IdentityItem.DeleteAccess))
                    {
                        tlsImportTimesTables.tlbDelete.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Import Times Table", General.CGeneral.IdentityItem.VisibleAccess))
                    {
                        tlsImportTimesTables.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only acts while Cancel is enabled, which is only during New, Edit or Copy. It restores
        /// the toolbar and panel, reapplies the empty-list and access rules, then reloads the panel
        /// from the current list row so unsaved edits are dropped.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsImportTimesTables.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdImportTimesTables_SelectionChanged(this, EventArgs.Empty);
                grid.Focus();
            }
        }

        /// <summary>
        /// Returns true and marks the line-separator box when the separator text is not found in
        /// the file text; a typed "\n" is turned into a real line feed before the search.
        /// </summary>
        private bool checkWarning()
        {
            if (txtFile.Text.IndexOf(txtLineSeparator.Text.Trim().Replace("\\n", "\n")) < 0)
            {
                erpImportTimesTables.SetError(txtLineSeparator, rm.GetString("msgImport"));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Close is disabled during New, Edit and Copy, so the tab can only be removed when no edit
        /// is pending.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsImportTimesTables.tlbClose.Enabled)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("ImportTimesTables");
                }
            }
        }

        /// <summary>
        /// New, Edit and Copy lock the record list and unlock the detail panel; Save and Cancel do
        /// the reverse. The other names leave both as they are, and the panel starts out disabled
        /// from the designer.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                    {
                        grid.Enabled = false;
                        tlpImportTimesTables1.Enabled = true;
                        break;
                    }
                case "Edit":
                    {
                        grid.Enabled = false;
                        tlpImportTimesTables1.Enabled = true;
                        break;
                    }
                case "Copy":
                    {
                        grid.Enabled = false;
                        tlpImportTimesTables1.Enabled = true;
                        break;
                    }
                case "Delete":
                    {
                        break;
                    }
                case "Save":
                    {
                        grid.Enabled = true;
                        tlpImportTimesTables1.Enabled = false;
                        break;
                    }
                case "Cancel":
                    {
                        grid.Enabled = true;
                        tlpImportTimesTables1.Enabled = false;
                        break;
                    }
                case "Print":
                    {
                        break;
                    }
                case "Help":
                    {
                        break;
                    }
                case "Close":
                    {
                        break;

                    }
            }
        }

        /// <summary>
        /// Copy enters insert mode without emptying the panel, so the selected record's settings
        /// and field rows become the starting values of a new record; only the issue date is reset
        /// to today.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsImportTimesTables.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                SetDate();
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// When the picker holds a date but shows no text, its date is set to now and its text is
        /// cleared again; a picker with no date is left alone.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FADatePicker datePicker = sender as FADatePicker;

            if (datePicker.SelectedDateTime != DateTime.MinValue)
            {
                if ((datePicker.SelectedDateTime != DateTime.MinValue && datePicker.Text == ""))
                {
                    datePicker.SelectedDateTime = DateTime.Now;
                    datePicker.Text = "";
                }
            }
        }

        /// <summary>
        /// cImport.Delete works on the id that the list's SelectionChanged stored in
        /// cImport.EditId. Only when it succeeds is the row removed from the grid and the panel
        /// reloaded from the next current row. The Delete button stays checked while the call runs.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsImportTimesTables.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cImport.Delete())
                {
                    grid.CurrentRow.Delete();
                    grdImportTimesTables_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// The current list position is kept in absolutePosition so SaveFunction can reselect the
        /// same row after the list is reloaded.
        /// </summary>
        public void EditFunction()
        {
            if (tlsImportTimesTables.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                absolutePosition = grdImportTimesTables.Row;
                ApplyAccessLevel();
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Passes each top-level child of the detail panel to Methods.emptyControls together with
        /// the error provider.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control ctl in tlpImportTimesTables1.Controls)
            {
                Methods.emptyControls(ctl, erpImportTimesTables);
            }
        }

        /// <summary>
        /// Rebinds the top grid to a freshly fetched title collection. It needs an open connection,
        /// so every caller opens one first, and rebinding can fire the grid's SelectionChanged.
        /// </summary>
        private void Fetch()
        {
            cTitle = new CGroupTitle();
            cTitleCollection = new CCollection();
            cTitleCollection = cTitle.Fetch((byte)90);

            grdImportTimesTables.DataSource = cTitleCollection;
            grdImportTimesTables.SetDataBinding(grdImportTimesTables.DataSource, "");
        }

        /// <summary>
        /// Fills the field-type combo from the view "vwImportTimeTable", passing the combo's
        /// current selection along; it also needs an open connection.
        /// </summary>
        private void FillCombo()
        {
            Methods.setCombo(cmbEqual, cmbEqual.SelectedIndex, "vwImportTimeTable");
        }

        public void HelpFunction()
        {
        }

        /// <summary>
        /// Parses txtFile into cImport.cImportPersonnelTimesTables, one entry per line. Before
        /// parsing, the grid row whose EqualId is 10000 gives the personnel id's start and length,
        /// and every other row becomes one time value per line. Throughout the loop, numfield holds
        /// the length of the current line. Any exception stops the parse, marks the file box and
        /// sets Methods.IsEmpty so the save is skipped.
        /// </summary>
        private void Import()
        {
            int numfield = 0;
            int numLine = 0;

            try
            {
                if (txtFile.Text != "")
                {
                    string field;
                    // Trailing whitespace is trimmed so a closing line break does not produce an
                    // extra empty line.
                    string strRest = txtFile.Text.TrimEnd();
                    // The first line ends where the separator first occurs; a typed "\n" is turned
                    // into a real line feed. SetProperty calls this method only after finding the
                    // separator past position 0, so numfield is positive here.
                    numfield = strRest.IndexOf(txtLineSeparator.Text.Trim().Replace("\\n", "\n"));
                    field = strRest.Substring(0, numfield);
                    strRest = strRest.Substring(numfield + 1);

                    // Cleared so an earlier failed or repeated parse does not leave lines behind.
                    cImport.cImportPersonnelTimesTables.Clear();

                    int personnelStart = 0;
                    int personnelLength = 0;
                    // If no row has EqualId 10000, start and length stay 0 and each line gets an
                    // empty personnel id.
                    for (int i = 0; i < grdTimes.RowCount; i++)
                    {
                        gRow = grdTimes.GetRow(i);
                        if (Convert.ToInt64(gRow.Cells["EqualId"].Value) == 10000)
                        {
                            personnelStart = Convert.ToInt32(gRow.Cells["Start"].Value);
                            personnelLength = Convert.ToInt32(gRow.Cells["Length"].Value);
                            break;

                        }
                    }

                    // One pass per line: the personnel id is cut out first, then each field row
                    // adds a time to that line's entry.
                    do
                    {
                        numLine++;
                        CImportPersonnelTimesTables cPersonnelTimesTables = new CImportPersonnelTimesTables();
                        cPersonnelTimesTables.PersonnelId = field.Substring(personnelStart, personnelLength).Trim();
                        // Every line gets the first day of the month chosen in the run-date
                        // picker, while each time below gets the picked date itself.
                        cPersonnelTimesTables.RunDate = Date.firstOfMonth(fdpRunDate, erpImportTimesTables).Date;

                        for (int i = 0; i < grdTimes.RowCount; i++)
                        {
                            gRow = grdTimes.GetRow(i);
                            if (Convert.ToInt64(gRow.Cells["EqualId"].Value) != 10000)
                            {
                                CPersonnelTimes cPersonnelTimes = new CPersonnelTimes();

                                cPersonnelTimes.AdjustDate = Date.selectedDate(fdpRunDate, erpImportTimesTables).Date;

                                cPersonnelTimes.PayItem = gRow.Cells["EqualId"].Value.ToString();
                                // A field that would run to or past the end of the line is cut off
                                // at the line's end instead. For example, on a 40-character line a
                                // row with Start 35 and Length 8 reads only characters 35 to 39.
                                if ((Convert.ToInt32(gRow.Cells["Start"].Value) + Convert.ToInt32(gRow.Cells["Length"].Value)) < numfield)
                                {
                                    // Only this branch trims the cut text; the end-of-line branch
                                    // keeps its spaces before makeTime reads it by position.
                                    time = field.Substring(Convert.ToInt32(gRow.Cells["Start"].Value), Convert.ToInt32(gRow.Cells["Length"].Value)).Trim();
                                    cPersonnelTimes.Time = makeTime(time, gRow.Cells["Format"].Value.ToString());
                                }
                                else
                                {
                                    time = field.Substring(Convert.ToInt32(gRow.Cells["Start"].Value), (numfield - Convert.ToInt32(gRow.Cells["Start"].Value)));
                                    cPersonnelTimes.Time = makeTime(time, gRow.Cells["Format"].Value.ToString());
                                }
                                // "00:000:00" is what makeTime returns when every digit it reads
                                // is zero, so zero times are not stored.
                                if (cPersonnelTimes.Time != "00:000:00")
                                {
                                    cPersonnelTimesTables.cPersonnelTimes.Add(cPersonnelTimes);
                                }
                            }
                        }
                        cImport.cImportPersonnelTimesTables.Add(cPersonnelTimesTables);

                        // Finds the next line. When no separator is left, the rest of the text
                        // becomes the last line and numfield is set to its length. When the rest
                        // is empty, field is empty and the loop ends.
                        numfield = strRest.IndexOf(txtLineSeparator.Text.Trim().Replace("\\n", "\n"));
                        field = numfield > 0 ? strRest.Substring(0, numfield) : strRest;
                        // The remainder restarts one character past where the separator was found.
                        strRest = numfield > 0 ? strRest.Substring(numfield + 1) : "";
                        numfield = numfield < 0 && field != "" ? field.Length : numfield;
                    } while (field != "");
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
                // The message asks the user to check the file's structure. If a field value was
                // being read, the search for it starts at numfield times the number of earlier
                // lines, so it lands near the failing line when lines are of similar length.
                erpImportTimesTables.SetError(txtFile, rm.GetString("msgStructure"));

                Methods.IsEmpty = true;
                txtFile.Focus();
                if (time != null)
                {
                    txtFile.SelectionStart = txtFile.Find(time, numfield * (numLine - 1), RichTextBoxFinds.None);
                    txtFile.SelectionLength = time.Length;
                }
            }
        }

        private bool InsertFunction()
        {
            return cImport.Insert();
        }

        /// <summary>
        /// Builds a "DD:HHH:MM" time by matching Time to Format one character at a time: a D, H or
        /// M in Format takes the digit at the same position in Time, and any other character is
        /// skipped. For example, Time "01:08:30" with Format "DD:HH:MM" gives day "01", hour "08"
        /// and minute "30", and the result is "01:008:30".
        /// </summary>
        private string makeTime(string Time, string Format)
        {
            string sDay = "";
            string sMinute = "";
            string sHour = "";

            // The check is case-sensitive, so txtFormat upper-cases what the user types.
            for (int i = 0; i < Format.Length; i++)
            {
                switch (Format.Substring(i, 1))
                {
                    case "D":
                        {
                            // Convert.ToInt16 throws FormatException on a non-digit such as a
                            // space or a colon, so Time must line up with Format. Positions past
                            // Time's end add nothing.
                            sDay += Time.Length > i ? Convert.ToInt16(Time.Substring(i, 1)).ToString() : "";
                            break;
                        }

                    case "M":
                        {
                            sMinute += Time.Length > i ? Convert.ToInt16(Time.Substring(i, 1)).ToString() : "";
                            break;
                        }

                    case "H":
                        {
                            sHour += Time.Length > i ? Convert.ToInt16(Time.Substring(i, 1)).ToString() : "";
                            break;
                        }
                }
            }

            // The day and minute are padded to two digits and the hour to three; a part with no
            // digits at all becomes all zeros.
            return sDay.PadLeft(2, '0') + ":" + sHour.PadLeft(3, '0') + ":" + sMinute.PadLeft(2, '0');
        }

        /// <summary>
        /// Insert mode with an emptied panel, today's issue date and the default format mask, ready
        /// for a new record.
        /// </summary>
        public void NewFunction()
        {
            if (tlsImportTimesTables.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                SetDate();
                txtFormat.Text = "DD:HH:MM";
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Passes the object and parent names to the main form and opens, fills and focuses its
        /// "PersonnelReports" tab.
        /// </summary>
        public void PreviewFunction()
        {

            parentForm.objectName = "TimesTables";
            parentForm.parentObjectName = "TimeTable";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Runs only while Save is enabled, that is during New, Edit or Copy. SetProperty fills
        /// cImport and may set Methods.IsEmpty; the database is touched only if that flag is still
        /// false.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsImportTimesTables.tlbSave.Enabled)
            {
                bool Saved = false;

                // Cleared first so that only problems found in this pass can block the save.
                Methods.IsEmpty = false;

                SetProperty();

                if (!Methods.IsEmpty)
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            Saved = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Edit)
                        {
                            Saved = UpdateFunction();
                        }
                        // On failure the panel stays in edit mode so the user can correct the
                        // input and save again.
                        if (Saved)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            // The list is reloaded after a successful save. An insert then selects
                            // the first row and an edit reselects the position kept by
                            // EditFunction.
                            Fetch();
                            if (enumFunctionState == Methods.FunctionState.Insert)
                            {
                                grdImportTimesTables.Row = 0;
                            }
                            else if (enumFunctionState == Methods.FunctionState.Edit)
                            {
                                grdImportTimesTables.Row = absolutePosition;
                            }
                            grdImportTimesTables.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even when the insert or update throws.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Copies every panel input into cImport, then parses the file text. An empty issue date or
        /// run date is stored as DateTime.MinValue.Date. The run date is stored as the first day of
        /// the picked month.
        /// </summary>
        private void SetProperty()
        {
            cImport.cGroupTitle.Description = Methods.checkValue(gptTitle.Description, erpImportTimesTables);
            cImport.cGroupTitle.Number = gptTitle.Number.Text.Trim();

            if (gptTitle.IssueDate.Text != "")
            {
                cImport.cGroupTitle.IssueDate = Date.selectedDate(gptTitle.IssueDate, erpImportTimesTables).Date;
            }
            else
            {
                cImport.cGroupTitle.IssueDate = DateTime.MinValue.Date;
            }

            cImport.cImportTitle.ColumnSeparator = txtColumnSeparator.Text;
            cImport.cImportTitle.LineSeparator = Methods.checkValue(txtLineSeparator, erpImportTimesTables);
            cImport.cImportTitle.FilePath = txtFilePath.Text.Trim();
            if (Methods.checkValue(fdpRunDate, erpImportTimesTables) != "")
            {
                cImport.cImportTitle.RunDate = Date.firstOfMonth(fdpRunDate, erpImportTimesTables).Date;
            }
            else
            {
                cImport.cImportTitle.RunDate = DateTime.MinValue.Date;
            }

            // The detail list is rebuilt from grdTimes every time, so saving twice does not add
            // duplicate rows.
            cImport.cImportDetail.Clear();

            CImportDetail cTimesTablesDetail;
            if (grdTimes.RowCount != 0)
            {
                for (int i = 0; i < grdTimes.RowCount; i++)
                {
                    cTimesTablesDetail = new CImportDetail();

                    gRow = grdTimes.GetRow(i);
                    // The values are taken as strings in grid column order: Start, Length, EqualId
                    // and Format; the display column Equal is not saved.
                    cTimesTablesDetail.Start = gRow.Cells["Start"].Value.ToString();
                    cTimesTablesDetail.Length = gRow.Cells["Length"].Value.ToString();
                    cTimesTablesDetail.EqualId = gRow.Cells["EqualId"].Value.ToString();
                    cTimesTablesDetail.Format = gRow.Cells["Format"].Value.ToString();

                    cImport.cImportDetail.Add(cTimesTablesDetail);
                }
            }
            else
            {
                // With no field rows, the grid is marked through Methods.checkValue and nothing is
                // parsed from it.
                Methods.checkValue(grdTimes, erpImportTimesTables);
            }

            if (txtFile.Text != "")
            {
                if (txtLineSeparator.Text == "")
                {
                    Methods.checkValue(txtLineSeparator, erpImportTimesTables, "msgEmpty");
                }
                else
                {
                    // A separator found only at position 0, or not at all, is rejected with
                    // msgImport and the save is blocked; otherwise Import parses the text.
                    if (txtFile.Text.IndexOf(txtLineSeparator.Text.Trim().Replace("\\n", "\n")) > 0)
                    {
                        Import();
                    }
                    else
                    {
                        erpImportTimesTables.SetError(txtLineSeparator, rm.GetString("msgImport"));
                        Methods.IsEmpty = true;
                    }
                }
            }
            else
            {
                Methods.checkValue(txtFile, erpImportTimesTables);
            }
        }

        /// <summary>
        /// Puts today's date into the title's issue-date picker and refreshes its displayed text.
        /// </summary>
        private void SetDate()
        {
            gptTitle.IssueDate.SelectedDateTime = DateTime.Now.Date;
            gptTitle.IssueDate.UpdateTextValue();
        }

        /// <summary>
        /// Only ever disables: with an empty list, Edit, Copy and Delete are turned off because
        /// there is no row for them to act on.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdImportTimesTables.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Sets toolbar state for each step of the cycle. New, Edit and Copy disable everything but
        /// Save and Cancel and check the button that started the edit. Save and Cancel restore the
        /// same idle state, and Delete and AfterDelete only toggle Delete's checked mark. Access
        /// rights are not applied here, so callers run ApplyAccessLevel afterwards.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    {
                        tlsImportTimesTables.tlbEdit.Enabled = false;
                        tlsImportTimesTables.tlbCopy.Enabled = false;
                        tlsImportTimesTables.tlbDelete.Enabled = false;
                        break;
                    }
                case "New":
                case "Edit":
                case "Copy":
                    {
                        tlsImportTimesTables.tlbNew.Enabled = false;
                        tlsImportTimesTables.tlbEdit.Enabled = false;
                        tlsImportTimesTables.tlbCopy.Enabled = false;
                        tlsImportTimesTables.tlbDelete.Enabled = false;
                        tlsImportTimesTables.tlbClose.Enabled = false;
                        tlsImportTimesTables.tlbSave.Enabled = true;
                        tlsImportTimesTables.tlbCancel.Enabled = true;
                        switch (strButtonName)
                        {
                            case "New":
                                {
                                    tlsImportTimesTables.tlbNew.Checked = true;
                                    break;
                                }
                            case "Edit":
                                {
                                    tlsImportTimesTables.tlbEdit.Checked = true;
                                    break;
                                }
                            case "Copy":
                                {
                                    tlsImportTimesTables.tlbCopy.Checked = true;
                                    break;
                                }
                        }
                        break;
                    }
                case "Delete":
                    {
                        tlsImportTimesTables.tlbDelete.Checked = true;
                        break;
                    }
                case "AfterDelete":
                    {
                        tlsImportTimesTables.tlbDelete.Checked = false;
                        break;
                    }
                case "Save":
                    {
                        tlsImportTimesTables.tlbNew.Enabled = true;
                        tlsImportTimesTables.tlbEdit.Enabled = true;
                        tlsImportTimesTables.tlbCopy.Enabled = true;
                        tlsImportTimesTables.tlbDelete.Enabled = true;
                        tlsImportTimesTables.tlbClose.Enabled = true;
                        tlsImportTimesTables.tlbSave.Enabled = false;
                        tlsImportTimesTables.tlbCancel.Enabled = false;
                        tlsImportTimesTables.tlbNew.Checked = false;
                        tlsImportTimesTables.tlbEdit.Checked = false;
                        tlsImportTimesTables.tlbCopy.Checked = false;
                        tlsImportTimesTables.tlbDelete.Checked = false;
                        break;
                    }
                case "Cancel":
                    {
                        tlsImportTimesTables.tlbNew.Enabled = true;
                        tlsImportTimesTables.tlbEdit.Enabled = true;
                        tlsImportTimesTables.tlbCopy.Enabled = true;
                        tlsImportTimesTables.tlbDelete.Enabled = true;
                        tlsImportTimesTables.tlbClose.Enabled = true;
                        tlsImportTimesTables.tlbSave.Enabled = false;
                        tlsImportTimesTables.tlbCancel.Enabled = false;
                        tlsImportTimesTables.tlbNew.Checked = false;
                        tlsImportTimesTables.tlbEdit.Checked = false;
                        tlsImportTimesTables.tlbCopy.Checked = false;
                        tlsImportTimesTables.tlbDelete.Checked = false;
                        break;
                    }
                case "Print":
                    {
                        break;
                    }
                case "Help":
                    {
                        break;
                    }
                case "Close":
                    {
                        break;
                    }
            }
        }

        private bool UpdateFunction()
        {
            return cImport.Update();
        }

        #region ProtectedMember
        /// <summary>
        /// Exposes the form's root panel to the host.
        /// </summary>
        public Panel panel
        {
            get
            {
                return pnlImportTimesTable;
            }
        }

        /// <summary>
        /// The record list; internal code also goes through this property when locking, focusing or
        /// deleting rows.
        /// </summary>
        public GridEX grid
        {
            get
            {
                return grdImportTimesTables;
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// Adds a field row only when a length other than "0" is entered and a field type is
        /// chosen. The values go in grid column order: Start, Length, EqualId, Equal text and
        /// Format, the same order the list's SelectionChanged uses. The inputs are then reset for
        /// the next field.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtLength.Text != "0" && cmbEqual.SelectedValue != null)
            {
                grdTimes.AddItem(new object[] { txtStart.Text, txtLength.Text, cmbEqual.SelectedValue, cmbEqual.Text, txtFormat.Text });
                txtStart.Text = "";
                txtLength.Text = "";
                cmbEqual.SelectedValue = -1;
                txtFormat.Text = "DD:HH:MM";
                txtStart.Focus();
            }
        }

        /// <summary>
        /// Loads the chosen file's whole text into the read-only preview and shows its path;
        /// SetProperty saves that path so the file can be read again when the record is selected
        /// later.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                {
                    txtFile.Text = sr.ReadToEnd();
                }
                txtFilePath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Overwrites the current field row with the input values and commits them with UpdateData,
        /// under the same checks as Add. Focus returns to Start even when the checks fail.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (grdTimes.CurrentRow != null)
            {
                if (txtLength.Text != "0" && cmbEqual.SelectedValue != null)
                {
                    grdTimes.SetValue("Start", txtStart.Text);
                    grdTimes.SetValue("Length", txtLength.Text);
                    grdTimes.SetValue("EqualId", cmbEqual.SelectedValue);
                    grdTimes.SetValue("Equal", cmbEqual.Text);
                    grdTimes.SetValue("Format", txtFormat.Text);
                    grdTimes.UpdateData();
                    txtStart.Text = "";
                    txtLength.Text = "";
                    cmbEqual.SelectedIndex = -1;
                    txtFormat.Text = "DD:HH:MM";
                }
                txtStart.Focus();
            }
        }

        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Setting Handled to true stops the key, so Date.checkDate decides which characters reach
        /// the picker.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Copies the selected field row back into the inputs so it can be changed and written back
        /// with the update button.
        /// </summary>
        private void grdImportTimeTable_SelectionChanged(object sender, EventArgs e)
        {
            if (grdTimes.CurrentRow != null)
            {
                txtStart.Text = grdTimes.CurrentRow.Cells["Start"].Value.ToString();
                txtLength.Text = grdTimes.CurrentRow.Cells["Length"].Value.ToString();
                txtFormat.Text = grdTimes.CurrentRow.Cells["Format"].Value.ToString();
                cmbEqual.SelectedValue = Convert.ToInt32(grdTimes.CurrentRow.Cells["EqualId"].Value);
            }
        }
        /// <summary>
        /// Changes only the displayed text of date columns: Persian dates under a right-to-left
        /// culture, otherwise the default format; the cell values stay unchanged. Record rows
        /// handle only RunDate, while other row types also handle the listed date keys and
        /// Calculation.
        /// </summary>
        private void grdImportTimesTables_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                foreach (GridEXCell column in e.Row.Cells)
                {
                    switch (column.Column.Key)
                    {
                        case "RunDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                    }
                }
            }

            else
            {
                foreach (GridEXCell column in e.Row.Cells)
                {

                    switch (column.Column.Key)
                    {
                        case "BirthDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "RunDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "AdjustFromDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "ConfirmDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "StartDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "EndDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "RequestDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "IssueDate":
                            {
                                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                else
                                {
                                    e.Row.Cells[column.Column.Key].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells[column.Column.Key].Value));
                                }
                                break;
                            }
                        case "Calculation":
                            {
                                // Each row gets its own new style, so changing its BackColor does
                                // not colour other rows: a Calculation above 0 gives Moccasin,
                                // otherwise White.
                                GridEXFormatStyle Red = new Janus.Windows.GridEX.GridEXFormatStyle();
                                e.Row.RowStyle = Red;
                                if ((Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0))
                                {
                                    e.Row.RowStyle.BackColor = Color.Moccasin;
                                }
                                else
                                {
                                    e.Row.RowStyle.BackColor = Color.White;

                                }
                                break;
                            }
                    }
                }




            }
        }

        /// <summary>
        /// Reloads the detail panel for the current list row. The panel is emptied first, so
        /// nothing from the previous record is left when this one lacks a value such as an issue
        /// date or a run date. The record id goes into slot 0 of cImport.EditId.
        /// </summary>
        private void grdImportTimesTables_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdImportTimesTables.CurrentRow != null && grdImportTimesTables.CurrentRow.DataRow != null)
            {
                ((object[])cImport.EditId)[0] = grdImportTimesTables.CurrentRow.Cells["Id"].Value.ToString();

                gptTitle.Description.Text = grdImportTimesTables.CurrentRow.Cells["Description"].Value.ToString();
                gptTitle.Number.Text = grdImportTimesTables.CurrentRow.Cells["Number"].Value.ToString();
                if (Convert.ToDateTime(grdImportTimesTables.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
                {
                    gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(grdImportTimesTables.CurrentRow.Cells["IssueDate"].Value);
                    gptTitle.IssueDate.UpdateTextValue();
                }
                // This handler can fire while a caller already holds the connection open, for
                // example when Fetch rebinds the grid. It therefore opens and closes the
                // connection only when it finds it closed, so it never closes a connection a
                // caller still needs.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cImportTitle = cImportTitle.Fetch(Convert.ToInt64(grdImportTimesTables.CurrentRow.Cells["Id"].Value));
                    ccImportDetail = cImportDetail.Fetch(Convert.ToInt64(grdImportTimesTables.CurrentRow.Cells["Id"].Value));
                    SqlClient.CloseConnection();
                }
                else
                {
                    cImportTitle = cImportTitle.Fetch(Convert.ToInt64(grdImportTimesTables.CurrentRow.Cells["Id"].Value));
                    ccImportDetail = cImportDetail.Fetch(Convert.ToInt64(grdImportTimesTables.CurrentRow.Cells["Id"].Value));
                }
                txtColumnSeparator.Text = cImportTitle.ColumnSeparator;
                txtLineSeparator.Text = cImportTitle.LineSeparator;
                txtFilePath.Text = cImportTitle.FilePath;
                // The file is read again from its saved path only if it still exists; otherwise
                // the preview stays empty.
                if (File.Exists(cImportTitle.FilePath))
                {
                    using (StreamReader sr = new StreamReader(cImportTitle.FilePath))
                    {
                        txtFile.Text = sr.ReadToEnd();
                    }
                }
                txtFormat.Text = "DD:HH:MM";
                if (cImportTitle.RunDate != DateTime.MinValue.Date)
                {
                    fdpRunDate.SelectedDateTime = cImportTitle.RunDate;
                    fdpRunDate.UpdateTextValue();
                }
                // The field grid is rebuilt from the fetched detail rows in column order Start,
                // Length, EqualId, Equal and Format.
                grdTimes.ClearItems();
                for (int i = 0; i < ccImportDetail.Count; i++)
                {
                    cImportDetail = (CImportDetail)ccImportDetail[i];
                    grdTimes.AddItem(new object[] { cImportDetail.Start, cImportDetail.Length, cImportDetail.EqualId, cImportDetail.Equal, cImportDetail.Format });
                }
            }
        }

        /// <summary>
        /// Handles the Delete key only: a combo box loses its selection, and a date picker's
        /// selected time is moved forward one hour. Other keys and senders are ignored.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
            {
                ((ComboBox)sender).SelectedIndex = -1;
            }
            else if (e.KeyCode == Keys.Delete && sender is FADatePicker)
            {
                ((FADatePicker)(sender)).SelectedDateTime = ((FADatePicker)(sender)).SelectedDateTime.AddHours(1);
            }
        }

        /// <summary>
        /// Grows the detail table to fill the scrolling panel but never shrinks it below its design
        /// size of 807 by 379. A smaller panel therefore shows scroll bars instead of squeezing the
        /// fields.
        /// </summary>
        private void pnlImportTimesTable1_Resize(object sender, EventArgs e)
        {
            if (tlpImportTimesTables1.Width < pnlImportTimesTable1.Width)
            {
                tlpImportTimesTables1.Width = pnlImportTimesTable1.Width;
            }

            if (tlpImportTimesTables1.Height < pnlImportTimesTable1.Height)
            {
                tlpImportTimesTables1.Height = pnlImportTimesTable1.Height;
            }
        }

        /// <summary>
        /// Dispatches on each toolbar item's Tag. Each called function checks its own button's
        /// Enabled state, except Print and Help, and unknown tags are ignored.
        /// </summary>
        private void tlsImportTimesTable_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    {
                        NewFunction();
                        break;
                    }
                case "Edit":
                    {
                        EditFunction();
                        break;
                    }
                case "Copy":
                    {
                        CopyFunction();
                        break;
                    }
                case "Delete":
                    {
                        DeleteFunction();
                        break;
                    }
                case "Save":
                    {
                        SaveFunction();
                        break;
                    }
                case "Cancel":
                    {
                        CancelFunction();
                        break;
                    }
                case "Print":
                    {
                        PreviewFunction();
                        break;
                    }
                case "Help":
                    {
                        HelpFunction();
                        break;
                    }
                case "Close":
                    {
                        CloseFunction();
                        break;
                    }
            }
        }

        /// <summary>
        /// The separator and format boxes switch the keyboard to US English while focused and
        /// restore the culture's layout on leaving.
        /// </summary>
        private void txtColumnSeparator_Enter(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("EN-US"));
        }

        private void txtColumnSeparator_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Highlighting text in the preview defines a field: Start becomes the selection's offset
        /// and Length the selection's length without trailing whitespace. The offset counts from
        /// the start of the whole text, while Import applies it within each line, so the two agree
        /// for a selection on the first line.
        /// </summary>
        private void txtFile_SelectionChanged(object sender, EventArgs e)
        {
            txtStart.Text = txtFile.SelectionStart.ToString();
            select = txtFile.SelectedText;
            txtLength.Text = select.TrimEnd().Length.ToString();
        }

        private void txtFormat_Enter(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("EN-US"));
        }

        /// <summary>
        /// Upper-cases typed letters because makeTime only recognizes capital D, H and M.
        /// </summary>
        private void txtFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
        }

        private void txtFormat_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CurrentCulture);
        }

        private void txtLineSeparator_Enter(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("EN-US"));
        }

        private void txtLineSeparator_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CurrentCulture);
        }

        #endregion

        #region Private Member

        /// <summary>
        /// time holds the last field text read by Import, so its error handler can highlight it;
        /// select holds the last text selected in the preview.
        /// </summary>
        private string time, select;
        /// <summary>
        /// gRow is a shared cursor used by Import and SetProperty to walk the grdTimes rows.
        /// </summary>
        private GridEXRow gRow;
        private int absolutePosition;
        /// <summary>
        /// Set by New, Copy and Edit; SaveFunction uses it to choose between insert and update and
        /// which row to reselect.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        private frmMain parentForm;

        #endregion
    }
}
