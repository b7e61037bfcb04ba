/*
 * Runs a Windows Forms screen for group timetable settings: a grid lists the saved group titles,
 * and an editor below it (title, filter rows, run and adjust dates, monthly and daily work times)
 * shows the selected row. Toolbar clicks go through one dispatcher to New, Edit, Copy, Delete,
 * Save, Cancel, Print and Close handlers. These handlers move the form between a browse state
 * (grid enabled, editor locked) and an edit state (grid locked, editor enabled, only Save and
 * Cancel active). All saves and deletes go through the single cgrpTimesTablesSetting object, which
 * the grid's selection handler keeps pointed at the current row's Id. Access rights are applied
 * after every state change, so they can only narrow what the toolbar state allows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
using BaseTools;
using General;
using Janus.Windows.GridEX;
using PersonnelManagementBll;
using PersonnelManagementBll.TimeTable;
using BaseInformationManagementBll;

namespace PersonnelManagement
{
    public partial class frmGroupTimesTablesSetting : Form
    {
        #region Constructor
        public frmGroupTimesTablesSetting(frmMain form)
        {
            // Controls must exist before resource texts and right-to-left settings are applied to
            // them.
            InitializeComponent();

            UpdateLayoutResource();
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            // One connection is opened around both the filter combo load and the grid fetch, then
            // closed, so both loads share it.
            BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            BaseTools.SqlClient.CloseConnection();
            // The filter control's events are wired after the first load, so the initial fill does
            // not trigger a lookup.
            fltGroupFilter.cmbField.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            fltGroupFilter.grdFilter.SelectionChanged += new EventHandler(SelectionChanged);
            fltGroupFilter.grdFilter.Click += new EventHandler(SelectionChanged);
            // Disables Edit, Copy and Delete when no group exists, then lets access rights disable
            // more; PreviewFunction relies on parentForm, which is set last.
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            parentForm = form;
        }

        #endregion

        #region Variable Declearation

        /// <summary>
        /// Holds the row currently shown; it is replaced on each fetch in the selection handler.
        /// </summary>
        CGroupTitle cTitle = new CGroupTitle();
        CGroupFilter cFilter = new CGroupFilter();
        CGroupTimeTableSettingDetail cDetail = new CGroupTimeTableSettingDetail();
        /// <summary>
        /// Shared record for the whole form: SetProperty fills it, Insert, Update and Delete run on
        /// it, and the selection handler writes the current row's Id into its EditId[0].
        /// </summary>
        CGroupTimeTableSetting cgrpTimesTablesSetting = new CGroupTimeTableSetting();
        private CCollection cTitleCollection;
        private CCollection cFilterCollection;
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Scratch reference reused by SetProperty while it walks the filter grid.
        /// </summary>
        private GridEXRow gRow;
        /// <summary>
        /// Grid row index saved by EditFunction and restored by SaveFunction after the grid is
        /// reloaded.
        /// </summary>
        int absolutePosition;
        /// <summary>
        /// Set to insert by New and Copy and to update by Edit; SaveFunction reads it to choose
        /// Insert or Update and to pick the row to select afterwards.
        /// </summary>
        Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Source prefix for event-log entries; the failing method's name is appended.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTimesTable";
        private frmMain parentForm;
        #endregion

        #region Function

        /// <summary>
        /// Applies localized texts by passing each direct child of the form (here the single outer
        /// panel) to Methods.setText with case-sensitive resource lookup.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {
                foreach (Control c in this.Controls)
                {
                    Methods.setText(rm, c);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the form still opens with its designer texts.
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Only ever disables buttons, never enables them, so it has to run after each call that
        /// re-enables toolbar buttons.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                // With no access-level data loaded, the toolbar keeps whatever state it already
                // has.
                if ((CAccessLevel.dsAccessLevel == null) || (CAccessLevel.dsAccessLevel.Tables.Count == 0))
                    return;
                // Without add rights both New and Copy are disabled, because Copy also inserts a
                // new record.
                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Time Table Setting", CGeneral.IdentityItem.AddRight))
                {
                    tlsGroupTimesTablesSetting.tlbNew.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbCopy.Enabled = false;
                }
                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Time Table Setting", CGeneral.IdentityItem.EditRight))
                    tlsGroupTimesTablesSetting.tlbEdit.Enabled = false;
                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Time Table Setting", CGeneral.IdentityItem.DeleteRight))
                    tlsGroupTimesTablesSetting.tlbDelete.Enabled = false;
                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Time Table Setting", CGeneral.IdentityItem.ReportRight))
                    tlsGroupTimesTablesSetting.tlbPrint.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being logged.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The Cancel button is enabled only in edit state, so this does nothing while browsing.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");

                ToolStripButtonEnabled();
                ApplyAccessLevel();
                // Rerunning the selection handler reloads the editor from the current grid row,
                // which throws away the unsaved edits.
                grdGroupTimesTablesSetting_SelectionChanged(this, EventArgs.Empty);
                grdGroupTimesTablesSetting.Focus();
            }
        }

        /// <summary>
        /// Returns true and flags the field on the error provider at the first failed check, so
        /// only one warning appears per save attempt.
        /// </summary>
        private bool checkWarning()
        {
            if (fdpRunDate.Text != "" && fdpAdjustDate.Text != "")
            {
                // Both dates are reduced to the first of their month, so only the months are
                // compared; for example, a run date in March and an adjust date in May fail this
                // check.
                if (Date.firstOfMonth(fdpRunDate, erpGroupTimesTablesSetting).Date < Date.firstOfMonth(fdpAdjustDate, erpGroupTimesTablesSetting).Date)
                {
                    erpGroupTimesTablesSetting.SetError(fdpAdjustDate, rm.GetString("Warning13"));
                    return true;
                }
            }
            // The mask "00:00" with prompt '0' and literals included keeps the text at five
            // characters, such as "08:30", so characters 0–1 are hours and 3–4 minutes; "25:10"
            // fails here.
            if (Convert.ToInt32(txtDailyWorkTimes.Text.Substring(0, 2)) > 24)
            {
                erpGroupTimesTablesSetting.SetError(txtDailyWorkTimes, rm.GetString("Warning16"));
                return true;
            }
            // "08:75" passes the hour check but fails here, because 75 > 59.
            if (Convert.ToInt32(txtDailyWorkTimes.Text.Substring(3, 2)) > 59)
            {
                erpGroupTimesTablesSetting.SetError(txtDailyWorkTimes, rm.GetString("Warning15"));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Close is disabled in edit state, so the tab cannot be removed while a record is being
        /// edited.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbClose.Enabled)
            {
                // The host removes the tab by the key "GroupTimesTablesSetting"; with no
                // subscriber nothing happens.
                if (RemoveTabEvent != null)
                    RemoveTabEvent("GroupTimesTablesSetting");
            }
        }

        /// <summary>
        /// Only New, Edit, Copy, Save and Cancel change anything: the first three lock the grid and
        /// unlock the editor, and the last two reverse that.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdGroupTimesTablesSetting.Enabled = false;
                    tlpGroupTimesTablesSetting1.Enabled = true;
                    break;

                case "Delete":

                    break;

                case "Save":
                case "Cancel":
                    grdGroupTimesTablesSetting.Enabled = true;
                    tlpGroupTimesTablesSetting1.Enabled = false;
                    break;

                case "Print":
                    break;

                case "Help":
                    break;

                case "Close":
                    break;
            }
        }

        /// <summary>
        /// Unlike NewFunction, this keeps the loaded field values and saves them as a new record in
        /// insert mode.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.insert;

                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();

                // The copy gets today's issue date and an empty adjust date; the other fields keep
                // the source row's values.
                SetDate();
                fdpAdjustDate.Text = "";

                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Shared Click handler for both date pickers.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker fdpDate = sender as FarsiLibrary.Win.Controls.FADatePicker;
            // When the picker holds a value but shows no text, its value is moved to now while its
            // text is kept blank.
            if (fdpDate.SelectedDateTime != DateTime.MinValue)
            {
                if (fdpDate.Text == "")
                {
                    fdpDate.SelectedDateTime = DateTime.Now;
                    fdpDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Guarded by the Delete button's enabled state, which is off in edit state, for an empty
        /// grid and without delete rights.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");

                // The grid row is removed only after Delete reports success, and the editor is
                // then reloaded for the row that becomes current.
                if (cgrpTimesTablesSetting.Delete())
                {
                    grdGroupTimesTablesSetting.CurrentRow.Delete();
                    grdGroupTimesTablesSetting_SelectionChanged(this, EventArgs.Empty);
                }
                // Clears the Checked mark set above, then disables Edit, Copy and Delete if the
                // grid is now empty.
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        public void EditFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");

                // Saved so SaveFunction can reselect the same row once the grid has been reloaded.
                absolutePosition = grdGroupTimesTablesSetting.Row;

                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Clears each direct child of the editor table (title, filter, detail group) through
        /// Methods.emptyControls, which also receives the error provider.
        /// </summary>
        private void EmptyControls()
        {
            foreach (System.Windows.Forms.Control c in tlpGroupTimesTablesSetting1.Controls)
            {
                Methods.emptyControls(c, erpGroupTimesTablesSetting);
            }
        }

        /// <summary>
        /// Reloads all group titles for the timetable-setting identifier and rebinds the grid; both
        /// callers open the database connection before calling it.
        /// </summary>
        private void Fetch()
        {
            cTitle = new CGroupTitle();
            cTitleCollection = new CCollection();
            cTitleCollection = cTitle.Fetch(Convert.ToByte(CGroup.Identifier.PersonnelTimeTableSetting));
            grdGroupTimesTablesSetting.DataSource = cTitleCollection;
            grdGroupTimesTablesSetting.SetDataBinding(grdGroupTimesTablesSetting.DataSource, "");
        }

        /// <summary>
        /// The filter combo shows the FarsiDescription column under a right-to-left culture and
        /// Description otherwise.
        /// </summary>
        private void FillCombo()
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                fltGroupFilter.FillCombo((short)CGroupFilter.Fields.TimeTablePerson, "FarsiDescription");
            else
                fltGroupFilter.FillCombo((short)CGroupFilter.Fields.TimeTablePerson, "Description");
        }

        public void HelpFunction()
        {
        }

        private bool InsertFunction()
        {
            return cgrpTimesTablesSetting.Insert();
        }

        /// <summary>
        /// Starts insert mode with empty controls and today's date as issue date.
        /// </summary>
        public void NewFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();

                EmptyControls();
                SetDate();

                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Sets the report names on the main form before opening its reports tab, so the tab can
        /// read them; this is not guarded by a button state.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "TimeTableSetting";
            parentForm.parentObjectName = "TimeTable";

            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        public void SaveFunction()
        {
            if (tlsGroupTimesTablesSetting.tlbSave.Enabled)
            {
                bool boolResult = false;
                // IsEmpty is reset before SetProperty and read after it; the save goes ahead only
                // if it is still false.
                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    // Date and time-format warnings are checked only after all required values are
                    // present.
                    if (!checkWarning())
                    {
                        try
                        {
                            // The try/finally closes the connection even if Insert or Update
                            // throws.
                            BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                            if (enumFunctionState == Methods.FunctionState.insert)
                            {
                                boolResult = InsertFunction();
                            }
                            else if (enumFunctionState == Methods.FunctionState.update)
                            {
                                boolResult = UpdateFunction();
                            }

                            // On failure the form stays in edit state with the user's input kept.
                            if (boolResult)
                            {
                                ToolStripButton_Enabled("Save");
                                Controls_Enabled("Save");
                                ApplyAccessLevel();
                                // Fetch runs while the connection is still open, so a selection
                                // change during rebinding uses it rather than opening another.
                                Fetch();
                                // A new record is assumed to appear at row 0; an update returns to
                                // the row saved in EditFunction.
                                if (enumFunctionState == Methods.FunctionState.insert)
                                    grdGroupTimesTablesSetting.Row = 0;
                                else if (enumFunctionState == Methods.FunctionState.update)
                                    grdGroupTimesTablesSetting.Row = absolutePosition;
                                grdGroupTimesTablesSetting.Focus();
                            }
                        }
                        finally
                        {
                            BaseTools.SqlClient.CloseConnection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UpdateTextValue makes the picker show the newly assigned date.
        /// </summary>
        private void SetDate()
        {
            gptTitle.IssueDate.SelectedDateTime = DateTime.Now.Date;
            gptTitle.IssueDate.UpdateTextValue();
        }

        /// <summary>
        /// Copies the editor's values into cgrpTimesTablesSetting, checking required fields against
        /// the error provider along the way.
        /// </summary>
        private void SetProperty()
        {
            cgrpTimesTablesSetting.cGroupTitle.Description = Methods.checkValue(gptTitle.Description, erpGroupTimesTablesSetting);
            cgrpTimesTablesSetting.cGroupTitle.Number = gptTitle.Number.Text.Trim();
            // A filled issue date is stored as the first of its month; a blank one as
            // DateTime.MinValue.
            if (gptTitle.IssueDate.Text != "")
                cgrpTimesTablesSetting.cGroupTitle.IssueDate = Date.firstOfMonth(gptTitle.IssueDate, erpGroupTimesTablesSetting).Date;
            else
                cgrpTimesTablesSetting.cGroupTitle.IssueDate = DateTime.MinValue.Date;
            // Filter rows are rebuilt from scratch each time, so removed grid rows are not kept.
            cgrpTimesTablesSetting.cGroupFilter.Clear();
            for (int i = 0; i < fltGroupFilter.grdFilter.RowCount; i++)
            {
                gRow = fltGroupFilter.grdFilter.GetRow(i);
                // Only rows with a field, condition and value are kept; Start, End and Operator
                // may be null and then become empty strings.
                if (gRow.Cells["FieldId"].Value != null && gRow.Cells["ConditionId"].Value != null && gRow.Cells["FilterValueId"].Value != null)
                {
                    CGroupFilter groupFilter = new CGroupFilter();
                    groupFilter.Start = Convert.ToString(gRow.Cells["Start"].Value);
                    groupFilter.FieldId = Convert.ToString(gRow.Cells["FieldId"].Value);
                    groupFilter.Condition = Convert.ToString(gRow.Cells["ConditionId"].Value);
                    groupFilter.FilterValue = Convert.ToString(gRow.Cells["FilterValueId"].Value);
                    groupFilter.End = Convert.ToString(gRow.Cells["End"].Value);
                    groupFilter.Operator = Convert.ToString(gRow.Cells["OperatorId"].Value);
                    cgrpTimesTablesSetting.cGroupFilter.Add(groupFilter);
                }
            }
            // When the run date is blank, RunDate is not assigned here.
            if (Methods.checkValue(fdpRunDate, erpGroupTimesTablesSetting) != "")
                cgrpTimesTablesSetting.cGroupDetail.RunDate = Date.firstOfMonth(fdpRunDate, erpGroupTimesTablesSetting).Date;
            if (fdpAdjustDate.Text != "")
                cgrpTimesTablesSetting.cGroupDetail.AdjustFromDate = Date.firstOfMonth(fdpAdjustDate, erpGroupTimesTablesSetting).Date;
            else
                cgrpTimesTablesSetting.cGroupDetail.AdjustFromDate = DateTime.MinValue;
            // Both work-time values go through checkValue, so the masked daily time is stored as
            // text such as "08:30".
            cgrpTimesTablesSetting.cGroupDetail.MonthlyWorkTimes = Methods.checkValue(txtMonthlyWorkTimes, erpGroupTimesTablesSetting);
            cgrpTimesTablesSetting.cGroupDetail.DailyWorkTimes = Methods.checkValue(txtDailyWorkTimes, erpGroupTimesTablesSetting);
        }

        /// <summary>
        /// Only disables buttons when the grid is empty; re-enabling is left to the Save and Cancel
        /// states.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdGroupTimesTablesSetting.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Sets toolbar state by action name; the Checked flag marks which action is in progress
        /// until Save, Cancel or AfterDelete clears it.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsGroupTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbDelete.Enabled = false;
                    break;

                case "New":
                case "Edit":
                case "Copy":
                    // Entering edit state leaves only Save and Cancel active.
                    tlsGroupTimesTablesSetting.tlbNew.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbDelete.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbClose.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbSave.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbCancel.Enabled = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsGroupTimesTablesSetting.tlbNew.Checked = true;
                            break;

                        case "Edit":
                            tlsGroupTimesTablesSetting.tlbEdit.Checked = true;
                            break;

                        case "Copy":
                            tlsGroupTimesTablesSetting.tlbCopy.Checked = true;
                            break;
                    }
                    break;

                case "Delete":
                    tlsGroupTimesTablesSetting.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsGroupTimesTablesSetting.tlbDelete.Checked = false;
                    break;

                // Returning to browse state turns every action back on, so callers follow with
                // ApplyAccessLevel to remove buttons the user has no rights to.
                case "Save":
                case "Cancel":
                    tlsGroupTimesTablesSetting.tlbNew.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbEdit.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbCopy.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbDelete.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbClose.Enabled = true;
                    tlsGroupTimesTablesSetting.tlbSave.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbCancel.Enabled = false;
                    tlsGroupTimesTablesSetting.tlbNew.Checked = false;
                    tlsGroupTimesTablesSetting.tlbEdit.Checked = false;
                    tlsGroupTimesTablesSetting.tlbCopy.Checked = false;
                    tlsGroupTimesTablesSetting.tlbDelete.Checked = false;
                    break;

                case "Print":
                    break;

                case "Help":
                    break;

                case "Close":
                    break;
            }
        }

        private bool UpdateFunction()
        {
            return cgrpTimesTablesSetting.Update();
        }

        #endregion

        #region Event

        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Date.checkDate decides which key presses are rejected.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Formats each grid row: the issue date is shown as a Persian date under a right-to-left
        /// culture and in the default format otherwise.
        /// </summary>
        private void grdGroupTimesTablesSetting_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["IssueDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            else
                e.Row.Cells["IssueDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            // A new style object per row keeps one row's back color from changing other rows.
            GridEXFormatStyle gfs = new GridEXFormatStyle();
            e.Row.RowStyle = gfs;
            // Rows whose Calculation value is above zero are shaded Moccasin; others are white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
            {
                e.Row.RowStyle.BackColor = Color.Moccasin;
            }
            else
            {
                e.Row.RowStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Fills the editor from the current grid row; it also runs after Cancel and Delete to
        /// refresh the editor.
        /// </summary>
        private void grdGroupTimesTablesSetting_SelectionChanged(object sender, EventArgs e)
        {
            // Clears first, so with no current row or no data row the editor stays empty.
            EmptyControls();
            if (grdGroupTimesTablesSetting.CurrentRow != null && grdGroupTimesTablesSetting.CurrentRow.DataRow != null)
            {
                // This Id is what later Update and Delete calls on cgrpTimesTablesSetting run
                // against.
                cgrpTimesTablesSetting.EditId[0] = grdGroupTimesTablesSetting.CurrentRow.Cells["Id"].Value.ToString();
                gptTitle.Description.Text = grdGroupTimesTablesSetting.CurrentRow.Cells["Description"].Value.ToString();
                gptTitle.Number.Text = grdGroupTimesTablesSetting.CurrentRow.Cells["Number"].Value.ToString();
                // A DateTime.MinValue issue date means none was set, so the picker is left empty.
                if(Convert.ToDateTime(grdGroupTimesTablesSetting.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
                {
                    gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(grdGroupTimesTablesSetting.CurrentRow.Cells["IssueDate"].Value);
                    gptTitle.IssueDate.UpdateTextValue();
                }

                // Opens and closes its own connection only when none is open; during
                // SaveFunction's Fetch the open one is reused and left open.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cFilterCollection = cFilter.Fetch(Convert.ToInt64(grdGroupTimesTablesSetting.CurrentRow.Cells["Id"].Value), Convert.ToByte(CGroupFilter.Identifier.PersonnelTimeTableSetting));
                    cDetail = cDetail.Fetch(Convert.ToInt64(grdGroupTimesTablesSetting.CurrentRow.Cells["Id"].Value));
                    BaseTools.SqlClient.CloseConnection();
                }
                else
                {
                    cFilterCollection = cFilter.Fetch(Convert.ToInt64(grdGroupTimesTablesSetting.CurrentRow.Cells["Id"].Value), Convert.ToByte(CGroupFilter.Identifier.PersonnelTimeTableSetting));
                    cDetail = cDetail.Fetch(Convert.ToInt64(grdGroupTimesTablesSetting.CurrentRow.Cells["Id"].Value));
                }
                fltGroupFilter.grdFilter.ClearItems();
                for (int i = 0; i < cFilterCollection.Count; i++)
                {
                    cFilter = (CGroupFilter)cFilterCollection[i];
                    // Values are added in the filter grid's column order, 13 in all, including
                    // both ids and display texts.
                    fltGroupFilter.grdFilter.AddItem(new object[]
                    {
                        cFilter.Start,
                        cFilter.FieldId,
                        cFilter.Field,
                        cFilter.ConditionId,
                        cFilter.Condition,
                        cFilter.FilterValueId,
                        cFilter.FilterValue,
                        cFilter.End,
                        cFilter.OperatorId,
                        cFilter.Operator,
                        cFilter.FieldType,
                        cFilter.Select,
                        cFilter.HasFarsiField
                    });
                }
                // Detail fields are filled only when a run date exists, and the adjust date only
                // when it is set too.
                if (cDetail.RunDate != DateTime.MinValue.Date)
                {
                    fdpRunDate.SelectedDateTime = cDetail.RunDate;
                    fdpRunDate.UpdateTextValue();
                    if (cDetail.AdjustFromDate != DateTime.MinValue.Date)
                    {
                        fdpAdjustDate.SelectedDateTime = cDetail.AdjustFromDate;
                        fdpAdjustDate.UpdateTextValue();
                    }
                    txtMonthlyWorkTimes.Text = cDetail.MonthlyWorkTimes;
                    txtDailyWorkTimes.Text = cDetail.DailyWorkTimes;
                }
            }
        }

        /// <summary>
        /// The inner table only grows to the panel's size and never shrinks, so the auto-scrolling
        /// panel shows scrollbars once it is smaller than the table.
        /// </summary>
        private void pnlGroupTimesTableSetting1_Resize(object sender, EventArgs e)
        {
            if (tlpGroupTimesTablesSetting1.Width < pnlGroupTimesTablesSetting1.Width)
                tlpGroupTimesTablesSetting1.Width = pnlGroupTimesTablesSetting1.Width;
            if (tlpGroupTimesTablesSetting1.Height < pnlGroupTimesTablesSetting1.Height)
                tlpGroupTimesTablesSetting1.Height = pnlGroupTimesTablesSetting1.Height;

        }

        /// <summary>
        /// Wired to both selection change and click on the filter grid.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            fltGroupFilter.gridSelectionChanged(PersonnelManagementDatabase.ConnectionString);
        }

        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            fltGroupFilter.comboSelectionChangeCommitted(PersonnelManagementDatabase.ConnectionString);
        }

        /// <summary>
        /// Dispatches by the clicked item's Tag; each handler checks its own button's enabled
        /// state, except Print and Help.
        /// </summary>
        private void tlsGroupTimesTableSetting_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    NewFunction();
                    break;
                case "Edit":
                    EditFunction();
                    break;
                case "Copy":
                    CopyFunction();
                    break;
                case "Delete":
                    DeleteFunction();
                    break;
                case "Save":
                    SaveFunction();
                    break;
                case "Cancel":
                    CancelFunction();
                    break;
                case "Print":
                    PreviewFunction();
                    break;
                case "Help":
                    HelpFunction();
                    break;
                case "Close":
                    CloseFunction();
                    break;
            }

        }

        #endregion
    }
}
