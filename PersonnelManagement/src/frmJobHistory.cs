/*
 * Lets a user pick a person in the upper grid and list, add, copy, edit or delete that person's
 * past jobs through the lower grid and the edit panel below it. Selecting a person loads their job
 * rows into grdJobHistory; selecting a job row copies its values into the edit controls and
 * records its key values in the shared cprsJobHistory object, which Delete and Save later act on.
 * Toolbar clicks go through tlsJobHistory_ItemClicked to the Function methods, each of which moves
 * the form between browsing and editing by setting button states, then enabling or disabling the
 * grids and panel, then reapplying access rights. Every database call is wrapped in an open and
 * close of the shared BaseTools.SqlClient connection.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using General;
namespace PersonnelManagement
{
    public partial class frmJobHistory : System.Windows.Forms.Form
    {
        /// <summary>
        /// Start date captured by SetProperty before saving, used afterwards to find the saved row
        /// again in the refetched grid.
        /// </summary>
        private DateTime dtStartDate;
        /// <summary>
        /// Whether the next Save inserts or updates; set by New and Copy to Insert and by Edit to
        /// Update, and also read by ReloadFunction.
        /// </summary>
        private BaseTools.Methods.FunctionState enumFunctionState;
        private frmMain parentForm;
        private PersonnelManagementBll.Personnel.CPersonnel cPersonnel = new PersonnelManagementBll.Personnel.CPersonnel();
        /// <summary>
        /// Holds the values of the job row being saved and the key of the selected row; its Insert,
        /// Update and Delete calls take no arguments, so they work from whatever SetProperty and
        /// grdJobHistory_SelectionChanged stored on it last.
        /// </summary>
        private PersonnelManagementBll.Personnel.CJobHistory cprsJobHistory = new PersonnelManagementBll.Personnel.CJobHistory();
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        private string _LogError = "PersonnelManagement.frmPersonnel";
        /// <summary>
        /// Company name captured by SetProperty, paired with dtStartDate to relocate the saved row
        /// after Fetch.
        /// </summary>
        private string strCompanyName = "";

        /// <summary>
        /// Raised with the key "JobHistory" by CloseFunction so the host can remove this form's
        /// tab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Exposes the root panel that holds every control of the form to the host.
        /// </summary>
        public Panel panel
        {
            get { return pnlJobHistory; }
        }

        /// <summary>
        /// Exposes the personnel grid to the host.
        /// </summary>
        public GridEX PersonnelGrid
        {
            get { return grdPersonnel; }
        }

        /// <summary>
        /// The order matters: resource texts and right-to-left layout are applied after the
        /// controls exist, the combos and personnel list are loaded on one connection, and access
        /// rights are applied after the button state so they can still disable buttons.
        /// </summary>
        public frmJobHistory(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                BaseTools.Methods.setRightToLeft(this);
            }
            BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch("Personnel");
            BaseTools.SqlClient.CloseConnection();
            // With no person to select, the Start state disables New, Edit, Copy and Delete until
            // a person row becomes current.
            if (grdPersonnel.CurrentRow == null)
            {
                ToolStripButton_Enabled("Start");
            }
            ApplyAccessLevel();
            // Stored last; it is only needed by PreviewFunction.
            parentForm = form;
        }

        /// <summary>
        /// Applies localized texts from the resource set to each top-level control through
        /// BaseTools.Methods.setText; a failure is written to the event log instead of stopping
        /// construction.
        /// </summary>
        private void UpdateLayoutResource()
        {
            ResourceManager resourceManager = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
            resourceManager.IgnoreCase = false;
            try
            {
                foreach (Control control in this.Controls)
                {
                    BaseTools.Methods.setText(resourceManager, control);
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Only ever disables buttons, never enables them, so it is called after every
        /// ToolStripButton_Enabled call to reapply the rights that the state change may have
        /// undone. If the access dataset is null or has no tables nothing is restricted; Insert
        /// rights control both New and Copy.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (BaseInformationManagementBll.CAccessLevel.dsAccessLevel != null && BaseInformationManagementBll.CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Job History", General.CGeneral.IdentityItem.Insert))
                    {
                        tlsJobHistory.tlbNew.Enabled = false;
                        tlsJobHistory.tlbCopy.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Job History", General.CGeneral.IdentityItem.Update))
                    {
                        tlsJobHistory.tlbEdit.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Job History", General.CGeneral.IdentityItem.Delete))
                    {
                        tlsJobHistory.tlbDelete.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Job History", General.CGeneral.IdentityItem.Print))
                    {
                        tlsJobHistory.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless Cancel is enabled, which happens only while editing. Rerunning the
        /// job-row selection handler refills the controls from the current row, dropping any
        /// unsaved input.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsJobHistory.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdJobHistory_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        public void CloseFunction()
        {
            if (tlsJobHistory.tlbClose.Enabled && RemoveTabEvent != null)
            {
                RemoveTabEvent("JobHistory");
            }
        }

        /// <summary>
        /// While New, Edit or Copy is active both grids are locked so a selection change cannot
        /// refill the controls or overwrite the stored row key mid-edit; Save and Cancel reverse
        /// this. Other names leave the controls unchanged.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdJobHistory.Enabled = false;
                    tlpJobHistory1.Enabled = true;
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdJobHistory.Enabled = true;
                    tlpJobHistory1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Unlike NewFunction it keeps the values already shown from the selected row, so saving
        /// inserts a new row prefilled from it.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsJobHistory.tlbCopy.Enabled)
            {
                enumFunctionState = BaseTools.Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbPosition.Focus();
            }
        }

        /// <summary>
        /// When the picker holds a selected date but shows no text, the value is reset to the
        /// current time and the text cleared again, so the field still shows empty after the click.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FADatePicker datePicker = sender as FADatePicker;
            if (datePicker.SelectedDateTime != DateTime.MinValue && datePicker.Text == "")
            {
                datePicker.SelectedDateTime = DateTime.Now;
                datePicker.Text = "";
            }
        }

        /// <summary>
        /// The grid row is removed locally only when the database delete reports success, then the
        /// controls are refilled from whichever row becomes current. The Delete and AfterDelete
        /// states only set and clear the check mark on the Delete button.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsJobHistory.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsJobHistory.Delete())
                {
                    grdJobHistory.CurrentRow.Delete();
                    grdJobHistory.Refresh();
                    grdJobHistory_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Closes any open combo lists before ReloadFunction refills them.
        /// </summary>
        private void DroppedDown()
        {
            cmbPosition.DroppedDown = false;
            cmbEmployment.DroppedDown = false;
        }

        public void EditFunction()
        {
            if (tlsJobHistory.tlbEdit.Enabled)
            {
                enumFunctionState = BaseTools.Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                cmbPosition.Focus();
            }
        }

        /// <summary>
        /// Clears every edit control inside the edit panel and its error marks through
        /// BaseTools.Methods.emptyControls.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control control in tlpJobHistory1.Controls)
            {
                BaseTools.Methods.emptyControls(control, erpJobHistory);
            }
        }

        /// <summary>
        /// Unbinds the job grid when no person is selected, so it shows no rows.
        /// </summary>
        private void EmptyGrid()
        {
            grdJobHistory.DataSource = null;
            grdJobHistory.SetDataBinding(grdJobHistory.DataSource, "");
        }

        /// <summary>
        /// "Personnel" binds the full personnel list; "JobHistory" binds the jobs of the current
        /// person, so grdPersonnel must have a current row for it. Any other name does nothing. The
        /// caller is responsible for opening the connection.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
                return;
            }
            if (objectName == "JobHistory")
            {
                grdJobHistory.DataSource = cprsJobHistory.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdJobHistory.SetDataBinding(grdJobHistory.DataSource, "");
            }
        }

        /// <summary>
        /// Refills both combos from their lookup tables, passing the current selected index;
        /// callers open the connection first.
        /// </summary>
        private void FillCombo()
        {
            BaseTools.Methods.setCombo(cmbPosition, cmbPosition.SelectedIndex, "dbGeneralData.dbo.tblPosition", new string[0]);
            BaseTools.Methods.setCombo(cmbEmployment, cmbEmployment.SelectedIndex, "dbGeneralData.dbo.tblEmployment", new string[0]);
        }

        /// <summary>
        /// Titles the job grid with the selected person's name and last name separated by a space,
        /// or clears the title when there is no data row.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                grdJobHistory.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdJobHistory.RootTable.Caption = "";
            }
            grdJobHistory.Refresh();
        }

        public void HelpFunction()
        {
        }

        private bool InsertFunction()
        {
            return cprsJobHistory.Insert();
        }

        /// <summary>
        /// Clears the edit controls so a new row starts empty, unlike CopyFunction.
        /// </summary>
        public void NewFunction()
        {
            if (tlsJobHistory.tlbNew.Enabled)
            {
                enumFunctionState = BaseTools.Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                cmbPosition.Focus();
            }
        }

        /// <summary>
        /// Passes the object names through fields on the main form before asking it to open, list
        /// and focus the reports tab, so the report side knows it came from job history for
        /// personnel.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "JobHistory";
            parentForm.parentObjectName = "Personnel";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Only acts while inserting or updating, reloading the combo lists from the database with
        /// their lists closed first.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case BaseTools.Methods.FunctionState.Insert:
                case BaseTools.Methods.FunctionState.Update:
                    DroppedDown();
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    BaseTools.SqlClient.CloseConnection();
                    break;
            }
        }

        /// <summary>
        /// The empty flag is cleared first so only this save's checks can block it; SetProperty
        /// sets it when no person is selected. The connection is closed in the finally block even
        /// if the insert or update throws.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsJobHistory.tlbSave.Enabled)
            {
                bool succeeded = false;
                BaseTools.Methods.IsEmpty = false;
                SetProperty();
                if (!BaseTools.Methods.IsEmpty)
                {
                    try
                    {
                        BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                        if (enumFunctionState == BaseTools.Methods.FunctionState.Insert)
                        {
                            succeeded = InsertFunction();
                        }
                        else if (enumFunctionState == BaseTools.Methods.FunctionState.Update)
                        {
                            succeeded = UpdateFunction();
                        }
                        // On failure the form stays in edit mode with the user's input intact.
                        if (succeeded)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch("JobHistory");
                            // The refetch loses the grid position, so the saved row is found again
                            // by its company name and then its start date. The second search
                            // starts one row before where the first one stopped, so a company
                            // match at row 3 makes the date search start from index 2 and include
                            // row 3 itself.
                            grdJobHistory.Find(grdJobHistory.RootTable.Columns["CompanyName"], ConditionOperator.Equal, strCompanyName, -1, 1);
                            grdJobHistory.Find(grdJobHistory.RootTable.Columns["StartDate"], ConditionOperator.Equal, dtStartDate, grdJobHistory.Row == 0 ? -1 : grdJobHistory.Row - 1, 1);
                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        BaseTools.SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the edit controls into cprsJobHistory and captures the name and start date used
        /// to relocate the row after saving. Without a selected person nothing is copied; an error
        /// mark is set on the personnel grid and the empty flag blocks the save.
        /// </summary>
        private void SetProperty()
        {
            if (grdPersonnel.CurrentRow != null)
            {
                strCompanyName = txtCompanyName.Text;
                dtStartDate = BaseTools.Date.selectedDate(fdpStartDate, erpJobHistory).Date;
                cprsJobHistory.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                cprsJobHistory.CompanyName = BaseTools.Methods.checkValue(txtCompanyName, erpJobHistory, new string[0]);
                cprsJobHistory.CompanyAddress = txtCompanyAddress.Text.Trim();
                cprsJobHistory.CompanyPhone = txtCompanyPhone.Text.Trim();
                cprsJobHistory.Position = BaseTools.Methods.checkValue(cmbPosition, erpJobHistory, new string[0]);
                // With nothing selected the employment value is stored as an empty string; the
                // Delete key clears the selection in keyDown.
                cprsJobHistory.Employment = cmbEmployment.SelectedIndex != -1 ? cmbEmployment.SelectedValue.ToString() : "";
                if (BaseTools.Methods.checkValue(fdpStartDate, erpJobHistory, new string[0]) != "")
                {
                    cprsJobHistory.StartDate = BaseTools.Date.selectedDate(fdpStartDate, erpJobHistory).Date;
                }
                // An empty end date is stored as DateTime.MinValue.Date;
                // grdJobHistory_SelectionChanged treats that value as no end date and leaves the
                // picker empty.
                if (fdpEndDate.Text != "")
                {
                    cprsJobHistory.EndDate = BaseTools.Date.selectedDate(fdpEndDate, erpJobHistory).Date;
                }
                else
                {
                    cprsJobHistory.EndDate = DateTime.MinValue.Date;
                }
                cprsJobHistory.DayOfHistory = txtDayOfHistory.Text.Trim();
                cprsJobHistory.DayOfInsurance = txtDayOfInsurance.Text.Trim();
                cprsJobHistory.LeaveReason = txtLeaveReason.Text.Trim();
                return;
            }
            erpJobHistory.SetError(grdPersonnel, rm.GetString("msgPersonnel"));
            BaseTools.Methods.IsEmpty = true;
        }

        /// <summary>
        /// Chooses the browsing state: with a current job row every action button is enabled,
        /// otherwise only New.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdJobHistory.CurrentRow != null)
            {
                ToolStripButton_Enabled("Save");
                return;
            }
            ToolStripButton_Enabled("None");
        }

        /// <summary>
        /// Maps a state name to toolbar button states: Start disables all row actions, None allows
        /// only New, New, Edit and Copy switch to editing with Save, Cancel and Reload available
        /// and the active button checked, and Save and Cancel return to browsing. Unknown names
        /// change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsJobHistory.tlbNew.Enabled = true;
                    tlsJobHistory.tlbEdit.Enabled = false;
                    tlsJobHistory.tlbCopy.Enabled = false;
                    tlsJobHistory.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    tlsJobHistory.tlbNew.Enabled = false;
                    tlsJobHistory.tlbEdit.Enabled = false;
                    tlsJobHistory.tlbCopy.Enabled = false;
                    tlsJobHistory.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsJobHistory.tlbNew.Enabled = false;
                    tlsJobHistory.tlbEdit.Enabled = false;
                    tlsJobHistory.tlbCopy.Enabled = false;
                    tlsJobHistory.tlbDelete.Enabled = false;
                    tlsJobHistory.tlbClose.Enabled = false;
                    tlsJobHistory.tlbSave.Enabled = true;
                    tlsJobHistory.tlbCancel.Enabled = true;
                    tlsJobHistory.tlbReload.Visible = true;
                    if (strButtonName == "New")
                    {
                        tlsJobHistory.tlbNew.Checked = true;
                    }
                    else if (strButtonName == "Edit")
                    {
                        tlsJobHistory.tlbEdit.Checked = true;
                    }
                    else
                    {
                        tlsJobHistory.tlbCopy.Checked = true;
                    }
                    break;
                case "Delete":
                    tlsJobHistory.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsJobHistory.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    tlsJobHistory.tlbNew.Enabled = true;
                    tlsJobHistory.tlbEdit.Enabled = true;
                    tlsJobHistory.tlbCopy.Enabled = true;
                    tlsJobHistory.tlbDelete.Enabled = true;
                    tlsJobHistory.tlbClose.Enabled = true;
                    tlsJobHistory.tlbSave.Enabled = false;
                    tlsJobHistory.tlbCancel.Enabled = false;
                    tlsJobHistory.tlbNew.Checked = false;
                    tlsJobHistory.tlbEdit.Checked = false;
                    tlsJobHistory.tlbCopy.Checked = false;
                    tlsJobHistory.tlbDelete.Checked = false;
                    tlsJobHistory.tlbReload.Visible = false;
                    break;
            }
        }

        private bool UpdateFunction()
        {
            return cprsJobHistory.Update();
        }

        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            BaseTools.Date.keyDown(sender, e);
        }

        /// <summary>
        /// Wired to both date pickers and to the form's own KeyPress; the type check means only
        /// picker keystrokes are filtered, and setting Handled from checkDate suppresses a rejected
        /// character.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender is FADatePicker)
                e.Handled = BaseTools.Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Replaces the displayed date text with a Persian calendar date under a right-to-left
        /// culture and with the default format otherwise; the underlying cell values remain
        /// DateTime.
        /// </summary>
        private void grdJobHistory_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["StartDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                e.Row.Cells["EndDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));
                return;
            }
            e.Row.Cells["StartDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
            e.Row.Cells["EndDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));
        }

        /// <summary>
        /// Refills the edit controls from the current job row and stores the person id plus the
        /// row's company name and start date as the key for the next update or delete. The controls
        /// are cleared first so a row without an end date does not keep the previous row's end
        /// date.
        /// </summary>
        private void grdJobHistory_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdJobHistory.CurrentRow != null)
            {
                cprsJobHistory.PersonnelId = (string)grdPersonnel.CurrentRow.Cells["Id"].Value;
                cprsJobHistory.EditId[0] = (string)grdJobHistory.CurrentRow.Cells["CompanyName"].Value;
                cprsJobHistory.EditId[1] = grdJobHistory.CurrentRow.Cells["StartDate"].Value;
                cmbPosition.Text = (string)grdJobHistory.CurrentRow.Cells["Position"].Value;
                cmbEmployment.Text = (string)grdJobHistory.CurrentRow.Cells["Employment"].Value;
                fdpStartDate.SelectedDateTime = Convert.ToDateTime(grdJobHistory.CurrentRow.Cells["StartDate"].Value);
                fdpStartDate.UpdateTextValue();
                DateTime endDate = Convert.ToDateTime(grdJobHistory.CurrentRow.Cells["EndDate"].Value);
                if (endDate != DateTime.MinValue.Date)
                {
                    fdpEndDate.SelectedDateTime = Convert.ToDateTime(grdJobHistory.CurrentRow.Cells["EndDate"].Value);
                    fdpEndDate.UpdateTextValue();
                }
                txtDayOfHistory.Text = (string)grdJobHistory.CurrentRow.Cells["DayOfHistory"].Value;
                txtDayOfInsurance.Text = (string)grdJobHistory.CurrentRow.Cells["DayOfInsurance"].Value;
                txtLeaveReason.Text = (string)grdJobHistory.CurrentRow.Cells["LeaveReason"].Value;
                txtCompanyName.Text = (string)grdJobHistory.CurrentRow.Cells["CompanyName"].Value;
                txtCompanyPhone.Text = (string)grdJobHistory.CurrentRow.Cells["CompanyPhone"].Value;
                txtCompanyAddress.Text = (string)grdJobHistory.CurrentRow.Cells["CompanyAddress"].Value;
                cmbPosition.Focus();
                return;
            }
            grdPersonnel.Focus();
        }

        /// <summary>
        /// Formats the birth date column the same way grdJobHistory_FormattingRow formats job
        /// dates.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
                return;
            }
            e.Row.Cells["BirthDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
        }

        /// <summary>
        /// Reloads the chosen person's job rows and toolbar state; with no data row selected the
        /// job grid and controls are cleared and row actions disabled.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                // If the shared connection is already open, the fetch reuses it and leaves it open
                // so it is not closed under a caller that opened it.
                if (BaseTools.SqlClient.sqlCon.State != System.Data.ConnectionState.Open)
                {
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    Fetch("JobHistory");
                    BaseTools.SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("JobHistory");
                }
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                return;
            }
            EmptyGrid();
            EmptyControls();
            ToolStripButton_Enabled("Start");
        }

        /// <summary>
        /// Pressing Delete in either combo clears its selection, which SetProperty and checkValue
        /// then see as no value.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
            {
                ((ComboBox)sender).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Grows the edit table to fill the panel but never shrinks it below its own size, so on a
        /// smaller panel the panel's auto-scroll shows scroll bars instead of squeezing the fields.
        /// </summary>
        private void pnlJobHistory1_Resize(object sender, EventArgs e)
        {
            if (tlpJobHistory1.Width < pnlJobHistory1.Width)
            {
                tlpJobHistory1.Width = pnlJobHistory1.Width;
            }
            if (tlpJobHistory1.Height < pnlJobHistory1.Height)
            {
                tlpJobHistory1.Height = pnlJobHistory1.Height;
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Tag text; tags not listed are ignored. Most of the
        /// called methods check their own button's Enabled state, so a disabled action does
        /// nothing.
        /// </summary>
        private void tlsJobHistory_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                case "Reload":
                    ReloadFunction();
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
    }
}
