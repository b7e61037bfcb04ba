/*
 * Runs a Windows Forms screen for editing the time table settings of each person: the top grid
 * lists personnel, the middle grid lists the chosen person's settings, and the bottom panel holds
 * the editable fields. Choosing a person fetches that person's settings, and choosing a setting
 * fills the fields through view(). Toolbar actions move the screen between browse mode and edit
 * mode with ToolStripButton_Enabled and Controls_Enabled, and ApplyAccessLevel always runs after
 * them. On save, SetProperty copies the fields into the shared cprsTimeTableSetting object and
 * checkWarning validates them. The object is then inserted or updated according to
 * enumFunctionState and the list is fetched again, all on the shared BaseTools.SqlClient
 * connection, which is opened and closed around each database step.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using FarsiLibrary.Win;
using FarsiLibrary.Win.Controls;
using Janus.Windows.GridEX;
using Stimulsoft.Report;
using BaseTools;
using General;
using BaseInformationManagementBll;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.TimeTable;
using System.Resources;
using System.Reflection;

namespace PersonnelManagement
{
    public class frmTimesTablesSetting : Form
    {
        /// <summary>
        /// Business object used only to fetch the full personnel list; its result is kept in
        /// ccPersonnel and bound to grdPersonnel.
        /// </summary>
        private CPersonnel cPersonnel = new CPersonnel();
        private CCollection ccPersonnel = new CCollection();

        /// <summary>
        /// One working object that Insert, Update and Delete all act on; SetProperty fills it
        /// before a save, and view() sets its EditId pair from the selected grid row.
        /// </summary>
        private CPersonnelTimeTableSetting cprsTimeTableSetting = new CPersonnelTimeTableSetting();
        /// <summary>
        /// Settings of the person currently selected; its Count decides in ToolStripButtonEnabled
        /// whether Edit, Copy and Delete become available.
        /// </summary>
        private CCollection ccprsTimesTablesSetting = new CCollection();

        /// <summary>
        /// Supplies both the localized control texts and the warning messages shown through
        /// erpTimesTablesSetting.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement",
                                   Assembly.GetExecutingAssembly());

        /// <summary>
        /// Raised by CloseFunction with the key "TimesTablesSetting" so the host can remove this
        /// screen's tab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        private int absolutePosition;
        /// <summary>
        /// Set to Insert by NewFunction and CopyFunction and to Update by EditFunction;
        /// SaveFunction reads it to choose between InsertFunction and UpdateFunction.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        private frmMain parentForm;
        /// <summary>
        /// Prefix for event log entries; the failing method's name is appended after a dot.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTimesTable";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTimesTablesSetting;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.ErrorProvider erpTimesTablesSetting;
        private Janus.Windows.GridEX.GridEX grdTimesTablesSetting;
        private System.Windows.Forms.GroupBox grpTimesTablesSetting;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTablesSetting1;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTablesSetting2;
        private System.Windows.Forms.Label lblMonthlyWorkTimes;
        private System.Windows.Forms.Label lblDailyWorkTimes;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtMonthlyWorkTimes;
        private System.Windows.Forms.MaskedTextBox txtDailyWorkTimes;
        private System.Windows.Forms.Label lblAdjustFromDate;
        private System.Windows.Forms.Label lblRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpAdjustDate;
        private System.Windows.Forms.Label lblDailyWorkTimesDescription;
        private System.Windows.Forms.GroupBox grpYearlyWork;
        private System.Windows.Forms.TableLayoutPanel tlpYearlyWork;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtYearlyWorkDays;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtYearlyWorkMonths;
        private System.Windows.Forms.Label lblYearlyWorkMonths;
        private System.Windows.Forms.Label lblYearlyWorkDays;
        private System.Windows.Forms.Label lblYearlyWorkDeficitTimes;
        private System.Windows.Forms.MaskedTextBox txtYearlyWorkDeficitTimes;
        private System.Windows.Forms.Label lblYearlyWorkDeficitTimesDescription;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTablesSetting;
        private System.Windows.Forms.TableLayoutPanel tlpWork;
        private System.Windows.Forms.GroupBox grpTotalWork;
        private System.Windows.Forms.Label lblYearlyWorkTimes;
        private System.Windows.Forms.MaskedTextBox txtYearlyWorkTimes;
        private System.Windows.Forms.Label lblYearlyWorkTimesDescription;
        private System.Windows.Forms.TableLayoutPanel tlpTotalWork;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtTotalWorkDays;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtTotalWorkMonths;
        private System.Windows.Forms.Label lblTotalWorkMonths;
        private System.Windows.Forms.Label lblTotalWorkDays;
        private System.Windows.Forms.Label lblTotalWorkDeficitTimes;
        private System.Windows.Forms.MaskedTextBox txtTotalWorkDeficitTimes;
        private System.Windows.Forms.Label lblTotalWorkDeficitTimesDescription;
        private System.Windows.Forms.Label lblTotalWorkTimes;
        private System.Windows.Forms.MaskedTextBox txtTotalWorkTimes;
        private System.Windows.Forms.Label lblTotalWorkTimesDescription;
        private BaseTools.ToolStrip tlsTimesTablesSetting;
        private System.Windows.Forms.Panel pnlTimesTablesSetting1;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Exposes the root panel so a host can place this screen's content inside its own
        /// container.
        /// </summary>
        public Panel panel
        {
            get
            {
                return pnlTimesTablesSetting;
            }
        }

        /// <summary>
        /// Exposes the personnel grid so the host can move focus to it.
        /// </summary>
        public GridEX PersonnelGrid
        {
            get
            {
                return grdPersonnel;
            }
        }

        /// <summary>
        /// Builds the controls, localizes them, mirrors them for right-to-left cultures, and loads
        /// personnel on a connection opened only for that fetch. With zero personnel the toolbar is
        /// put in its "Start" state, so New, Edit, Copy and Delete stay disabled.
        /// </summary>
        public frmTimesTablesSetting(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();

            // Right-to-left layout is applied only when the current thread's culture reads right
            // to left.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            
            BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
            Fetch("Personnel");
            BaseTools.SqlClient.CloseConnection();
            // An empty personnel list leaves nothing to attach a setting to, so every record
            // action is switched off.
            if (ccPersonnel.Count == 0)
            {
                ToolStripButton_Enabled("Start");
            }
            // parentForm is assigned only after loading, so PreviewFunction depends on
            // construction having finished.
            parentForm = form;
        }

        /// <summary>
        /// Passes each top-level control to Methods.setText with case-sensitive resource lookup;
        /// any exception goes to the event log and is not rethrown, so the form still opens with
        /// its designer texts.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {
                foreach (Control control in this.Controls)
                {
                    Methods.setText(rm, control);
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, System.Diagnostics.EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #region ApplyAccessLevel
        /// <summary>
        /// Disables the toolbar buttons for which the access level data denies the "Times Table
        /// Setting" right: Insert covers New and Copy, and Update, Delete and Report each cover one
        /// button. It only ever disables, so it must run after every ToolStripButton_Enabled call,
        /// or that call would enable buttons again. If the data set is null or has no tables, no
        /// restriction is applied.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    // Insert permission governs Copy as well as New, since CopyFunction also saves
                    // with the Insert state.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting", CGeneral.IdentityItem.Insert) == false)
                    {
                        tlsTimesTablesSetting.tlbNew.Enabled = false;
                        tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting", CGeneral.IdentityItem.Update) == false)
                    {
                        tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting", CGeneral.IdentityItem.Delete) == false)
                    {
                        tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting", CGeneral.IdentityItem.Report) == false)
                    {
                        tlsTimesTablesSetting.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Permission errors are shown to the user rather than logged, and the buttons keep
                // whatever state they had before the failure.
                MessageBox.Show(exc.ToString());
            }
        }
        #endregion
        

        /// <summary>
        /// Leaves edit mode without saving. Calling grdTimesTablesSetting_SelectionChanged clears
        /// the fields and fills them again from the selected row, which throws away any unsaved
        /// typing.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsTimesTablesSetting.tlbCancel.Enabled == true)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdTimesTablesSetting_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Returns true and marks the offending control when the input must not be saved. First
        /// check: both dates are given and the run date, after Date.firstOfMonth, falls before the
        /// adjust date. For example, a run date in month 3 with an adjust date in month 4 is
        /// rejected with Warning13.
        /// </summary>
        private bool checkWarning()
        {
            if (fdpRunDate.Text != "" && fdpAdjustDate.Text != "")
            {
                if (Date.firstOfMonth(fdpRunDate,erpTimesTablesSetting).Date < Date.firstOfMonth(fdpAdjustDate, erpTimesTablesSetting).Date)
                {
                    erpTimesTablesSetting.SetError(fdpAdjustDate, rm.GetString("Warning13"));
                    return true;
                }
            }
            
            // txtDailyWorkTimes uses the mask "00:00" with prompts and literals kept, so its text
            // always looks like "hh:mm", and characters 0-1 are the hours; "25:10" gives 25 > 24
            // and Warning16, while "24:00" passes.
            if (Convert.ToInt32(txtDailyWorkTimes.Text.Substring(0, 2)) > 24)
            {
                erpTimesTablesSetting.SetError(txtDailyWorkTimes, rm.GetString("Warning16"));
                return true;
            }

            // Characters 3-4 are the minutes, after the colon; "08:75" gives 75 > 59 and
            // Warning15.
            if (Convert.ToInt32(txtDailyWorkTimes.Text.Substring(3, 2)) > 59)
            {
                erpTimesTablesSetting.SetError(txtDailyWorkTimes, rm.GetString("Warning15"));
                return true;
            }
                    
            return false;
        }

        /// <summary>
        /// Asks the host to close this tab only while Close is enabled, which is never the case in
        /// New, Edit or Copy mode.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsTimesTablesSetting.tlbClose.Enabled == true)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("TimesTablesSetting");
                }
            }
        }

        /// <summary>
        /// Edit modes lock both grids and unlock the field group, so the selection cannot change
        /// under an unsaved record; Save and Cancel do the reverse.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                    grdPersonnel.Enabled = false;
                    grdTimesTablesSetting.Enabled = false;
                    grpTimesTablesSetting.Enabled = true;
                    break;
                case "Edit":
                    grdPersonnel.Enabled = false;
                    grdTimesTablesSetting.Enabled = false;
                    grpTimesTablesSetting.Enabled = true;
                    break;
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdTimesTablesSetting.Enabled = false;
                    grpTimesTablesSetting.Enabled = true;
                    break;
                case "Save":
                    grdPersonnel.Enabled = true;
                    grdTimesTablesSetting.Enabled = true;
                    grpTimesTablesSetting.Enabled = false;
                    break;
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdTimesTablesSetting.Enabled = true;
                    grpTimesTablesSetting.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Starts an insert that keeps the field values view() loaded from the selected setting;
        /// only the adjust date is cleared, so the copy gets its own run date and adjust date.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsTimesTablesSetting.tlbCopy.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                fdpAdjustDate.Text = "";
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// When a picker holds a selected date but shows no text, the selection is reset to the
        /// current time and the box is blanked again, so the empty text stays empty.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FADatePicker datePicker = sender as FADatePicker;
            if (datePicker.SelectedDateTime != DateTime.MinValue)
            {
                if (datePicker.Text == "")
                {
                    datePicker.SelectedDateTime = DateTime.Now;
                    datePicker.Text = "";
                }
            }
        }

        /// <summary>
        /// Deletes the selected setting. cprsTimeTableSetting carries the EditId pair that view()
        /// last filled from that row. The grid row is removed only when Delete returns true, and
        /// the Delete button's checked state is set and then cleared around the call.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsTimesTablesSetting.tlbDelete.Enabled == true)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsTimeTableSetting.Delete() == true)
                {
                    grdTimesTablesSetting.CurrentRow.Delete();
                    grdTimesTablesSetting.Refresh();
                    // Refills the fields from whichever row is selected after the removal, or
                    // clears them when none remains.
                    grdTimesTablesSetting_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                // Recomputes the toolbar from ccprsTimesTablesSetting.Count; that collection is
                // not fetched again here.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Starts an update of the setting already shown in the fields; enumFunctionState makes
        /// SaveFunction call UpdateFunction.
        /// </summary>
        public void EditFunction()
        {
            if (tlsTimesTablesSetting.tlbEdit.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                absolutePosition = grdPersonnel.Row;
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// Clears each field in the edit group through Methods.emptyControls, passing the error
        /// provider along.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control ctrl in grpTimesTablesSetting.Controls)
            {
                Methods.emptyControls(ctrl, erpTimesTablesSetting);
            }
        }

        /// <summary>
        /// Clears the settings grid by binding it to a null source, used when no person is
        /// selected.
        /// </summary>
        private void EmptyGrid()
        {
            grdTimesTablesSetting.DataSource = null;
            grdTimesTablesSetting.SetDataBinding(grdTimesTablesSetting.DataSource, "");
        }

        /// <summary>
        /// Reloads either the personnel list or the settings of the selected person and binds the
        /// result to its grid. The caller must have the connection open. "TimesTablesSetting" reads
        /// the "Id" cell of grdPersonnel.CurrentRow, so it needs a current row; every caller here
        /// has either checked for one or saved against one.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                ccPersonnel = cPersonnel.Fetch();
                grdPersonnel.DataSource = ccPersonnel;
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "TimesTablesSetting")
            {
                ccprsTimesTablesSetting = cprsTimeTableSetting.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdTimesTablesSetting.DataSource = ccprsTimesTablesSetting;
                grdTimesTablesSetting.SetDataBinding(grdTimesTablesSetting.DataSource, "");
            }
        }
        
        /// <summary>
        /// Titles the settings grid with the selected person's "Name" and "LastName" joined by a
        /// space, or with an empty caption when no data row is selected.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                grdTimesTablesSetting.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdTimesTablesSetting.RootTable.Caption = "";
            }
            grdTimesTablesSetting.Refresh();
        }

        public void HelpFunction()
        {
        }

        /// <summary>
        /// Kept apart from SaveFunction, which opens the connection around this call.
        /// </summary>
        private bool InsertFunction()
        {
            return cprsTimeTableSetting.Insert();
        }

        /// <summary>
        /// Starts a blank insert; the fields are emptied after the mode change, so nothing from the
        /// previously viewed setting is carried over.
        /// </summary>
        public void NewFunction()
        {
            if (tlsTimesTablesSetting.tlbNew.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// Passes "TimeTableSetting" and "TimeTable" to the host through its fields, then opens,
        /// lists and focuses its "PersonnelReports" tab. It needs the parentForm set at the end of
        /// the constructor.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "TimeTableSetting";
            parentForm.parentObjectName = "TimeTable";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Saves in a fixed order: clear the IsEmpty flag, fill the object with SetProperty, stop
        /// if IsEmpty became set, stop if checkWarning reports a problem, and only then open the
        /// connection. The finally block closes the connection even if the insert, update or
        /// refetch throws.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsTimesTablesSetting.tlbSave.Enabled == true)
            {
                bool boolResult = false;
                // The flag is shared through BaseTools.Methods, so it is reset here; otherwise a
                // value set during an earlier call would block this save.
                BaseTools.Methods.IsEmpty = false;
                
                SetProperty();
                
                if (BaseTools.Methods.IsEmpty == false)
                {
                    if (checkWarning() == false)
                    {
                        try
                        {
                            BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                            if (enumFunctionState == Methods.FunctionState.Insert)
                            {
                                boolResult = InsertFunction();
                            }
                            else if (enumFunctionState == Methods.FunctionState.Update)
                            {
                                boolResult = UpdateFunction();
                            }
                            // On failure the screen stays in edit mode with the user's input, so
                            // the record can be corrected and saved again.
                            if (boolResult == true)
                            {
                                ToolStripButton_Enabled("Save");
                                Controls_Enabled("Save");
                                ApplyAccessLevel();
                                // Fetches again on the connection that is still open, so the grid
                                // shows the stored row, and then selects the row whose RunDate
                                // equals the saved one.
                                Fetch("TimesTablesSetting");
                                grdTimesTablesSetting.Find(grdTimesTablesSetting.RootTable.Columns["RunDate"], ConditionOperator.Equal, cprsTimeTableSetting.RunDate, -1, 1);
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
        }

        /// <summary>
        /// Copies the fields into cprsTimeTableSetting for the selected person. With no personnel
        /// row it only sets the error and IsEmpty = true, which makes SaveFunction stop.
        /// </summary>
        private void SetProperty()
        {
            if (grdPersonnel.CurrentRow != null)
            {
                cprsTimeTableSetting.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                if (Methods.checkValue(fdpRunDate,erpTimesTablesSetting) != "")
                {
                    // The run date is assigned only when Methods.checkValue gives a non-empty
                    // result; otherwise RunDate keeps its earlier value.
                    cprsTimeTableSetting.RunDate = Date.firstOfMonth(fdpRunDate, erpTimesTablesSetting).Date;
                }
                if (fdpAdjustDate.Text != "")
                {
                    cprsTimeTableSetting.AdjustFromDate = Date.firstOfMonth(fdpAdjustDate, erpTimesTablesSetting).Date;
                }
                else
                {
                    // DateTime.MinValue stands for "no adjust date"; view() uses the same value to
                    // decide whether to show one.
                    cprsTimeTableSetting.AdjustFromDate = DateTime.MinValue;
                }
                cprsTimeTableSetting.MonthlyWorkTimes = Methods.checkValue(txtMonthlyWorkTimes, erpTimesTablesSetting);
                cprsTimeTableSetting.DailyWorkTimes = Methods.checkValue(txtDailyWorkTimes, erpTimesTablesSetting);
                // The yearly fields are passed as raw text, without going through
                // Methods.checkValue, so empty ones are not flagged.
                cprsTimeTableSetting.YearlyWorkMonths = txtYearlyWorkMonths.Text;
                cprsTimeTableSetting.YearlyWorkDays = txtYearlyWorkDays.Text;
                cprsTimeTableSetting.YearlyWorkTimes = txtYearlyWorkTimes.Text;
                cprsTimeTableSetting.YearlyWorkDeficitTimes = txtYearlyWorkDeficitTimes.Text;
            }
            else
            {
                erpTimesTablesSetting.SetError(grdPersonnel, rm.GetString("msgPersonnel"));
                BaseTools.Methods.IsEmpty = true;                    
            }
        }

        /// <summary>
        /// With at least one setting for the person, the toolbar goes to the full browse state
        /// ("Save"); with none, only New stays usable ("None").
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (ccprsTimesTablesSetting.Count > 0)
            {
                ToolStripButton_Enabled("Save");
            }
            else
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Central table of toolbar states. Edit modes ("New", "Edit", "Copy") disable every record
        /// button and Close, enable Save and Cancel, and check the active button. "Save" and
        /// "Cancel" restore browse mode and uncheck all buttons. "Delete" and "AfterDelete" only
        /// toggle the Delete button's checked state, and the last three cases change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsTimesTablesSetting.tlbNew.Enabled = true;
                    tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    tlsTimesTablesSetting.tlbNew.Enabled = false;
                    tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    break;
                case "New":
                    tlsTimesTablesSetting.tlbNew.Enabled = false;
                    tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    tlsTimesTablesSetting.tlbClose.Enabled = false;
                    tlsTimesTablesSetting.tlbSave.Enabled = true;
                    tlsTimesTablesSetting.tlbCancel.Enabled = true;
                    tlsTimesTablesSetting.tlbNew.Checked = true;
                    break;
                case "Edit":
                    tlsTimesTablesSetting.tlbNew.Enabled = false;
                    tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    tlsTimesTablesSetting.tlbClose.Enabled = false;
                    tlsTimesTablesSetting.tlbSave.Enabled = true;
                    tlsTimesTablesSetting.tlbCancel.Enabled = true;
                    tlsTimesTablesSetting.tlbEdit.Checked = true;
                    break;
                case "Copy":
                    tlsTimesTablesSetting.tlbNew.Enabled = false;
                    tlsTimesTablesSetting.tlbEdit.Enabled = false;
                    tlsTimesTablesSetting.tlbCopy.Enabled = false;
                    tlsTimesTablesSetting.tlbDelete.Enabled = false;
                    tlsTimesTablesSetting.tlbClose.Enabled = false;
                    tlsTimesTablesSetting.tlbSave.Enabled = true;
                    tlsTimesTablesSetting.tlbCancel.Enabled = true;
                    tlsTimesTablesSetting.tlbCopy.Checked = true;
                    break;
                case "Delete":
                    tlsTimesTablesSetting.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsTimesTablesSetting.tlbDelete.Checked = false;
                    break;
                case "Save":
                    tlsTimesTablesSetting.tlbNew.Enabled = true;
                    tlsTimesTablesSetting.tlbEdit.Enabled = true;
                    tlsTimesTablesSetting.tlbCopy.Enabled = true;
                    tlsTimesTablesSetting.tlbDelete.Enabled = true;
                    tlsTimesTablesSetting.tlbClose.Enabled = true;
                    tlsTimesTablesSetting.tlbSave.Enabled = false;
                    tlsTimesTablesSetting.tlbCancel.Enabled = false;
                    tlsTimesTablesSetting.tlbNew.Checked = false;
                    tlsTimesTablesSetting.tlbEdit.Checked = false;
                    tlsTimesTablesSetting.tlbCopy.Checked = false;
                    tlsTimesTablesSetting.tlbDelete.Checked = false;
                    break;
                case "Cancel":
                    tlsTimesTablesSetting.tlbNew.Enabled = true;
                    tlsTimesTablesSetting.tlbEdit.Enabled = true;
                    tlsTimesTablesSetting.tlbCopy.Enabled = true;
                    tlsTimesTablesSetting.tlbDelete.Enabled = true;
                    tlsTimesTablesSetting.tlbClose.Enabled = true;
                    tlsTimesTablesSetting.tlbSave.Enabled = false;
                    tlsTimesTablesSetting.tlbCancel.Enabled = false;
                    tlsTimesTablesSetting.tlbNew.Checked = false;
                    tlsTimesTablesSetting.tlbEdit.Checked = false;
                    tlsTimesTablesSetting.tlbCopy.Checked = false;
                    tlsTimesTablesSetting.tlbDelete.Checked = false;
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
        /// Loads the selected setting into the fields and records its key in EditId: index 0 is the
        /// PersonnelId and index 1 is the RunDate. The cells are cast straight to string, so the
        /// bound values must be strings. The adjust date picker is set only for values other than
        /// MinValue; callers empty the controls first, so a missing date shows as blank.
        /// </summary>
        private void view()
        {
            if (grdTimesTablesSetting.CurrentRow != null)
            {
                cprsTimeTableSetting.EditId[0] = (string)grdTimesTablesSetting.CurrentRow.Cells["PersonnelId"].Value;
                cprsTimeTableSetting.EditId[1] = Convert.ToDateTime(grdTimesTablesSetting.CurrentRow.Cells["RunDate"].Value);
                txtMonthlyWorkTimes.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["MonthlyWorkTimes"].Value;
                txtDailyWorkTimes.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["DailyWorkTimes"].Value;
                txtYearlyWorkMonths.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["YearlyWorkMonths"].Value;
                txtYearlyWorkDays.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["YearlyWorkDays"].Value;
                txtYearlyWorkTimes.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["YearlyWorkTimes"].Value;
                txtYearlyWorkDeficitTimes.Text = (string)grdTimesTablesSetting.CurrentRow.Cells["YearlyWorkDeficitTimes"].Value;
                //date
                fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdTimesTablesSetting.CurrentRow.Cells["RunDate"].Value);
                // Updates the picker's text from SelectedDateTime after it is set in code.
                fdpRunDate.UpdateTextValue();
                if (Convert.ToDateTime(grdTimesTablesSetting.CurrentRow.Cells["AdjustFromDate"].Value) != DateTime.MinValue)
                {
                    fdpAdjustDate.SelectedDateTime = Convert.ToDateTime(grdTimesTablesSetting.CurrentRow.Cells["AdjustFromDate"].Value);
                    fdpAdjustDate.UpdateTextValue();
                }
            }
        }

        /// <summary>
        /// Runs inside the connection that SaveFunction opens and closes.
        /// </summary>
        private bool UpdateFunction()
        {
            return cprsTimeTableSetting.Update();
        }

        /// <summary>
        /// Date.checkDate decides per keystroke; a true result marks the key handled, so the
        /// character is not entered in the picker.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Shows BirthDate as a Persian date in right-to-left cultures and in the default format
        /// otherwise; only the displayed text changes, not the bound value.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// Refreshes everything that depends on the selected person: the caption, that person's
        /// settings, and the toolbar state.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                // Opens and closes the connection only when it is not already open, so this
                // handler also works while a caller holds the connection.
                if (BaseTools.SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    Fetch("TimesTablesSetting");
                    BaseTools.SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("TimesTablesSetting");
                }
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // With no person selected, the settings grid and fields are cleared and the
                // toolbar returns to "Start".
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// Each row gets its own new style object, so a color given to one row does not spread to
        /// others; rows with Calculation &gt; 0 are shaded Moccasin and all others are white. Both
        /// date columns are formatted in the same way as BirthDate.
        /// </summary>
        private void grdTimesTablesSetting_FormattingRow(object sender, RowLoadEventArgs e)
        {
            GridEXFormatStyle style = new GridEXFormatStyle(); 
            e.Row.RowStyle = style;
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
            {
                e.Row.RowStyle.BackColor = Color.Moccasin ;
            }
            else
            {
                e.Row.RowStyle.BackColor = Color.White;
            }

            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["AdjustFromDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["AdjustFromDate"].Value));
                e.Row.Cells["RunDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            }
            else
            {
                e.Row.Cells["AdjustFromDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["AdjustFromDate"].Value));
                e.Row.Cells["RunDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            }
        }

        /// <summary>
        /// Clears the fields before view() so nothing from the previous row is left, most visibly
        /// the adjust date, which view() skips when it equals MinValue.
        /// </summary>
        private void grdTimesTablesSetting_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdTimesTablesSetting.CurrentRow != null)
            {
                view();
            }
            else
            {
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Sends key handling for both date pickers to Date.keyDown.
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Grows the field group to at least the panel's width and height but never shrinks it; the
        /// panel's AutoScroll then provides scrollbars when the group is larger than the panel.
        /// </summary>
        private void pnlTimesTablesSetting1_Resize(object sender, EventArgs e)
        {
            if (grpTimesTablesSetting.Width < pnlTimesTablesSetting1.Width)
            {
                grpTimesTablesSetting.Width = pnlTimesTablesSetting1.Width;
            }

            if (grpTimesTablesSetting.Height < pnlTimesTablesSetting1.Height)
            {
                grpTimesTablesSetting.Height = pnlTimesTablesSetting1.Height;
            }
        }
        
        /// <summary>
        /// Calls the matching function based on each toolbar item's Tag text. Each function, apart
        /// from Preview and Help, checks its own button's Enabled state again, so host calls are
        /// held to the same mode rules as clicks.
        /// </summary>
        private void tlsTimesTableSetting_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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

        /// <summary>
        /// Disposes the designer component container, including the error provider, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the screen out in four rows: the 25-pixel toolbar, then the personnel grid, the
        /// settings grid and the scrollable field panel at 40%, 20% and 40%. The field group starts
        /// disabled, so fields can only be edited in New, Edit or Copy mode. Time boxes use masks
        /// whose prompt character is '0' and keep prompts and literals in Text, which is the fixed
        /// layout checkWarning relies on. Grid column layouts are read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout personnelLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimesTablesSetting));
            Janus.Windows.GridEX.GridEXLayout timesTableLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlTimesTablesSetting = new System.Windows.Forms.Panel();
            this.tlpTimesTablesSetting = new System.Windows.Forms.TableLayoutPanel();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsTimesTablesSetting = new BaseTools.ToolStrip();
            this.pnlTimesTablesSetting1 = new System.Windows.Forms.Panel();
            this.grpTimesTablesSetting = new System.Windows.Forms.GroupBox();
            this.tlpTimesTablesSetting1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTimesTablesSetting2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMonthlyWorkTimes = new System.Windows.Forms.Label();
            this.lblDailyWorkTimes = new System.Windows.Forms.Label();
            this.txtMonthlyWorkTimes = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtDailyWorkTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblAdjustFromDate = new System.Windows.Forms.Label();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdpAdjustDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblDailyWorkTimesDescription = new System.Windows.Forms.Label();
            this.tlpWork = new System.Windows.Forms.TableLayoutPanel();
            this.grpTotalWork = new System.Windows.Forms.GroupBox();
            this.tlpTotalWork = new System.Windows.Forms.TableLayoutPanel();
            this.txtTotalWorkDays = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtTotalWorkMonths = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblTotalWorkMonths = new System.Windows.Forms.Label();
            this.lblTotalWorkDays = new System.Windows.Forms.Label();
            this.lblTotalWorkDeficitTimes = new System.Windows.Forms.Label();
            this.txtTotalWorkDeficitTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblTotalWorkDeficitTimesDescription = new System.Windows.Forms.Label();
            this.lblTotalWorkTimes = new System.Windows.Forms.Label();
            this.txtTotalWorkTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblTotalWorkTimesDescription = new System.Windows.Forms.Label();
            this.grpYearlyWork = new System.Windows.Forms.GroupBox();
            this.tlpYearlyWork = new System.Windows.Forms.TableLayoutPanel();
            this.txtYearlyWorkDays = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtYearlyWorkMonths = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblYearlyWorkMonths = new System.Windows.Forms.Label();
            this.lblYearlyWorkDays = new System.Windows.Forms.Label();
            this.lblYearlyWorkDeficitTimes = new System.Windows.Forms.Label();
            this.txtYearlyWorkDeficitTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblYearlyWorkDeficitTimesDescription = new System.Windows.Forms.Label();
            this.lblYearlyWorkTimes = new System.Windows.Forms.Label();
            this.txtYearlyWorkTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblYearlyWorkTimesDescription = new System.Windows.Forms.Label();
            this.grdTimesTablesSetting = new Janus.Windows.GridEX.GridEX();
            this.erpTimesTablesSetting = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlTimesTablesSetting.SuspendLayout();
            this.tlpTimesTablesSetting.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlTimesTablesSetting1.SuspendLayout();
            this.grpTimesTablesSetting.SuspendLayout();
            this.tlpTimesTablesSetting1.SuspendLayout();
            this.tlpTimesTablesSetting2.SuspendLayout();
            this.tlpWork.SuspendLayout();
            this.grpTotalWork.SuspendLayout();
            this.tlpTotalWork.SuspendLayout();
            this.grpYearlyWork.SuspendLayout();
            this.tlpYearlyWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimesTablesSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTimesTablesSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTimesTablesSetting
            // 
            this.pnlTimesTablesSetting.Controls.Add(this.tlpTimesTablesSetting);
            this.pnlTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlTimesTablesSetting.Name = "pnlTimesTablesSetting";
            this.pnlTimesTablesSetting.Size = new System.Drawing.Size(897, 772);
            this.pnlTimesTablesSetting.TabIndex = 0;
            // 
            // tlpTimesTablesSetting
            // 
            this.tlpTimesTablesSetting.ColumnCount = 1;
            this.tlpTimesTablesSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTimesTablesSetting.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpTimesTablesSetting.Controls.Add(this.tlsTimesTablesSetting, 0, 0);
            this.tlpTimesTablesSetting.Controls.Add(this.pnlTimesTablesSetting1, 0, 3);
            this.tlpTimesTablesSetting.Controls.Add(this.grdTimesTablesSetting, 0, 2);
            this.tlpTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.tlpTimesTablesSetting.Name = "tlpTimesTablesSetting";
            this.tlpTimesTablesSetting.RowCount = 4;
            this.tlpTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTimesTablesSetting.Size = new System.Drawing.Size(897, 772);
            this.tlpTimesTablesSetting.TabIndex = 102;
            // 
            // grpPersonnel
            // 
            this.grpPersonnel.Controls.Add(this.grdPersonnel);
            this.grpPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnel.Location = new System.Drawing.Point(3, 28);
            this.grpPersonnel.Name = "grpPersonnel";
            this.grpPersonnel.Size = new System.Drawing.Size(891, 292);
            this.grpPersonnel.TabIndex = 102;
            this.grpPersonnel.TabStop = false;
            // 
            // grdPersonnel
            // 
            this.grdPersonnel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPersonnel.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            personnelLayout.LayoutString = resources.GetString("grdPersonnel_DesignTimeLayout.LayoutString");
            this.grdPersonnel.DesignTimeLayout = personnelLayout;
            this.grdPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPersonnel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(885, 273);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsTimesTablesSetting
            // 
            this.tlsTimesTablesSetting.AllowItemReorder = true;
            this.tlsTimesTablesSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.tlsTimesTablesSetting.Name = "tlsTimesTablesSetting";
            this.tlsTimesTablesSetting.Size = new System.Drawing.Size(897, 25);
            this.tlsTimesTablesSetting.TabIndex = 101;
            this.tlsTimesTablesSetting.TabStop = true;
            this.tlsTimesTablesSetting.Text = "toolStrip1";
            this.tlsTimesTablesSetting.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsTimesTableSetting_ItemClicked);
            // 
            // pnlTimesTablesSetting1
            // 
            this.pnlTimesTablesSetting1.AutoScroll = true;
            this.pnlTimesTablesSetting1.Controls.Add(this.grpTimesTablesSetting);
            this.pnlTimesTablesSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimesTablesSetting1.Location = new System.Drawing.Point(3, 475);
            this.pnlTimesTablesSetting1.Name = "pnlTimesTablesSetting1";
            this.pnlTimesTablesSetting1.Size = new System.Drawing.Size(891, 294);
            this.pnlTimesTablesSetting1.TabIndex = 104;
            this.pnlTimesTablesSetting1.Resize += new System.EventHandler(this.pnlTimesTablesSetting1_Resize);
            // 
            // grpTimesTablesSetting
            // 
            this.grpTimesTablesSetting.Controls.Add(this.tlpTimesTablesSetting1);
            this.grpTimesTablesSetting.Enabled = false;
            this.grpTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.grpTimesTablesSetting.Name = "grpTimesTablesSetting";
            this.grpTimesTablesSetting.Size = new System.Drawing.Size(832, 298);
            this.grpTimesTablesSetting.TabIndex = 0;
            this.grpTimesTablesSetting.TabStop = false;
            // 
            // tlpTimesTablesSetting1
            // 
            this.tlpTimesTablesSetting1.ColumnCount = 2;
            this.tlpTimesTablesSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 389F));
            this.tlpTimesTablesSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 437F));
            this.tlpTimesTablesSetting1.Controls.Add(this.tlpTimesTablesSetting2, 0, 0);
            this.tlpTimesTablesSetting1.Controls.Add(this.tlpWork, 1, 0);
            this.tlpTimesTablesSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTablesSetting1.Location = new System.Drawing.Point(3, 16);
            this.tlpTimesTablesSetting1.Name = "tlpTimesTablesSetting1";
            this.tlpTimesTablesSetting1.RowCount = 1;
            this.tlpTimesTablesSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTimesTablesSetting1.Size = new System.Drawing.Size(826, 279);
            this.tlpTimesTablesSetting1.TabIndex = 0;
            // 
            // tlpTimesTablesSetting2
            // 
            this.tlpTimesTablesSetting2.ColumnCount = 4;
            this.tlpTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlpTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 249F));
            this.tlpTimesTablesSetting2.Controls.Add(this.label2, 0, 0);
            this.tlpTimesTablesSetting2.Controls.Add(this.label1, 0, 3);
            this.tlpTimesTablesSetting2.Controls.Add(this.label4, 0, 2);
            this.tlpTimesTablesSetting2.Controls.Add(this.lblMonthlyWorkTimes, 1, 2);
            this.tlpTimesTablesSetting2.Controls.Add(this.lblDailyWorkTimes, 1, 3);
            this.tlpTimesTablesSetting2.Controls.Add(this.txtMonthlyWorkTimes, 2, 2);
            this.tlpTimesTablesSetting2.Controls.Add(this.txtDailyWorkTimes, 2, 3);
            this.tlpTimesTablesSetting2.Controls.Add(this.lblAdjustFromDate, 1, 1);
            this.tlpTimesTablesSetting2.Controls.Add(this.lblRunDate, 1, 0);
            this.tlpTimesTablesSetting2.Controls.Add(this.fdpRunDate, 2, 0);
            this.tlpTimesTablesSetting2.Controls.Add(this.fdpAdjustDate, 2, 1);
            this.tlpTimesTablesSetting2.Controls.Add(this.lblDailyWorkTimesDescription, 3, 3);
            this.tlpTimesTablesSetting2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTablesSetting2.Location = new System.Drawing.Point(3, 3);
            this.tlpTimesTablesSetting2.Name = "tlpTimesTablesSetting2";
            this.tlpTimesTablesSetting2.RowCount = 5;
            this.tlpTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTimesTablesSetting2.Size = new System.Drawing.Size(383, 273);
            this.tlpTimesTablesSetting2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 26);
            this.label2.TabIndex = 70;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 78);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 26);
            this.label1.TabIndex = 69;
            this.label1.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(0, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 26);
            this.label4.TabIndex = 68;
            this.label4.Text = "*";
            // 
            // lblMonthlyWorkTimes
            // 
            this.lblMonthlyWorkTimes.AutoSize = true;
            this.lblMonthlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlyWorkTimes.Location = new System.Drawing.Point(18, 52);
            this.lblMonthlyWorkTimes.Name = "lblMonthlyWorkTimes";
            this.lblMonthlyWorkTimes.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMonthlyWorkTimes.Size = new System.Drawing.Size(108, 26);
            this.lblMonthlyWorkTimes.TabIndex = 5;
            this.lblMonthlyWorkTimes.Text = "Monthly Work Times";
            this.lblMonthlyWorkTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDailyWorkTimes
            // 
            this.lblDailyWorkTimes.AutoSize = true;
            this.lblDailyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDailyWorkTimes.Location = new System.Drawing.Point(18, 78);
            this.lblDailyWorkTimes.Name = "lblDailyWorkTimes";
            this.lblDailyWorkTimes.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDailyWorkTimes.Size = new System.Drawing.Size(108, 26);
            this.lblDailyWorkTimes.TabIndex = 6;
            this.lblDailyWorkTimes.Text = "Daily Work Times";
            this.lblDailyWorkTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMonthlyWorkTimes
            // 
            this.txtMonthlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonthlyWorkTimes.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtMonthlyWorkTimes.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtMonthlyWorkTimes.FormatString = "0";
            this.txtMonthlyWorkTimes.Location = new System.Drawing.Point(132, 55);
            this.txtMonthlyWorkTimes.MaxLength = 3;
            this.txtMonthlyWorkTimes.Name = "txtMonthlyWorkTimes";
            this.txtMonthlyWorkTimes.Size = new System.Drawing.Size(156, 20);
            this.txtMonthlyWorkTimes.TabIndex = 2;
            this.txtMonthlyWorkTimes.Text = "0";
            // 
            // txtDailyWorkTimes
            // 
            this.txtDailyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDailyWorkTimes.Location = new System.Drawing.Point(132, 81);
            this.txtDailyWorkTimes.Mask = "00:00";
            this.txtDailyWorkTimes.Name = "txtDailyWorkTimes";
            this.txtDailyWorkTimes.PromptChar = '0';
            this.txtDailyWorkTimes.Size = new System.Drawing.Size(156, 20);
            this.txtDailyWorkTimes.TabIndex = 3;
            this.txtDailyWorkTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblAdjustFromDate
            // 
            this.lblAdjustFromDate.AutoSize = true;
            this.lblAdjustFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdjustFromDate.Location = new System.Drawing.Point(18, 26);
            this.lblAdjustFromDate.Name = "lblAdjustFromDate";
            this.lblAdjustFromDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblAdjustFromDate.Size = new System.Drawing.Size(108, 26);
            this.lblAdjustFromDate.TabIndex = 12;
            this.lblAdjustFromDate.Text = "Adjust From Date";
            this.lblAdjustFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(18, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(108, 26);
            this.lblRunDate.TabIndex = 7;
            this.lblRunDate.Text = "Run Date";
            this.lblRunDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(132, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpRunDate.Size = new System.Drawing.Size(156, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // fdpAdjustDate
            // 
            this.fdpAdjustDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpAdjustDate.Location = new System.Drawing.Point(132, 29);
            this.fdpAdjustDate.MaxLength = 10;
            this.fdpAdjustDate.Multiline = true;
            this.fdpAdjustDate.Name = "fdpAdjustDate";
            this.fdpAdjustDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpAdjustDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpAdjustDate.Size = new System.Drawing.Size(156, 20);
            this.fdpAdjustDate.TabIndex = 1;
            this.fdpAdjustDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpAdjustDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpAdjustDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpAdjustDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblDailyWorkTimesDescription
            // 
            this.lblDailyWorkTimesDescription.AutoSize = true;
            this.lblDailyWorkTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDailyWorkTimesDescription.Location = new System.Drawing.Point(294, 78);
            this.lblDailyWorkTimesDescription.Name = "lblDailyWorkTimesDescription";
            this.lblDailyWorkTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDailyWorkTimesDescription.Size = new System.Drawing.Size(243, 26);
            this.lblDailyWorkTimesDescription.TabIndex = 13;
            this.lblDailyWorkTimesDescription.Text = "Hours:Minutes";
            this.lblDailyWorkTimesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpWork
            // 
            this.tlpWork.ColumnCount = 1;
            this.tlpWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWork.Controls.Add(this.grpTotalWork, 0, 1);
            this.tlpWork.Controls.Add(this.grpYearlyWork, 0, 0);
            this.tlpWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWork.Location = new System.Drawing.Point(392, 3);
            this.tlpWork.Name = "tlpWork";
            this.tlpWork.RowCount = 3;
            this.tlpWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWork.Size = new System.Drawing.Size(431, 273);
            this.tlpWork.TabIndex = 1;
            // 
            // grpTotalWork
            // 
            this.grpTotalWork.Controls.Add(this.tlpTotalWork);
            this.grpTotalWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTotalWork.Location = new System.Drawing.Point(0, 110);
            this.grpTotalWork.Margin = new System.Windows.Forms.Padding(0);
            this.grpTotalWork.Name = "grpTotalWork";
            this.grpTotalWork.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpTotalWork.Size = new System.Drawing.Size(431, 110);
            this.grpTotalWork.TabIndex = 2;
            this.grpTotalWork.TabStop = false;
            this.grpTotalWork.Text = "Total Work";
            // 
            // tlpTotalWork
            // 
            this.tlpTotalWork.ColumnCount = 3;
            this.tlpTotalWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.05882F));
            this.tlpTotalWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.60784F));
            this.tlpTotalWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpTotalWork.Controls.Add(this.txtTotalWorkDays, 1, 1);
            this.tlpTotalWork.Controls.Add(this.txtTotalWorkMonths, 1, 0);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkMonths, 0, 0);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkDays, 0, 1);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkDeficitTimes, 0, 3);
            this.tlpTotalWork.Controls.Add(this.txtTotalWorkDeficitTimes, 1, 3);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkDeficitTimesDescription, 2, 3);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkTimes, 0, 2);
            this.tlpTotalWork.Controls.Add(this.txtTotalWorkTimes, 1, 2);
            this.tlpTotalWork.Controls.Add(this.lblTotalWorkTimesDescription, 2, 2);
            this.tlpTotalWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTotalWork.Location = new System.Drawing.Point(3, 13);
            this.tlpTotalWork.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpTotalWork.Name = "tlpTotalWork";
            this.tlpTotalWork.RowCount = 5;
            this.tlpTotalWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpTotalWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpTotalWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpTotalWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpTotalWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpTotalWork.Size = new System.Drawing.Size(425, 94);
            this.tlpTotalWork.TabIndex = 0;
            // 
            // txtTotalWorkDays
            // 
            this.txtTotalWorkDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalWorkDays.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtTotalWorkDays.Location = new System.Drawing.Point(202, 26);
            this.txtTotalWorkDays.MaxLength = 4;
            this.txtTotalWorkDays.Name = "txtTotalWorkDays";
            this.txtTotalWorkDays.Size = new System.Drawing.Size(77, 20);
            this.txtTotalWorkDays.TabIndex = 1;
            this.txtTotalWorkDays.Text = "0";
            // 
            // txtTotalWorkMonths
            // 
            this.txtTotalWorkMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalWorkMonths.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtTotalWorkMonths.Location = new System.Drawing.Point(202, 3);
            this.txtTotalWorkMonths.MaxLength = 2;
            this.txtTotalWorkMonths.Name = "txtTotalWorkMonths";
            this.txtTotalWorkMonths.Size = new System.Drawing.Size(77, 20);
            this.txtTotalWorkMonths.TabIndex = 0;
            this.txtTotalWorkMonths.Text = "0";
            // 
            // lblTotalWorkMonths
            // 
            this.lblTotalWorkMonths.AutoSize = true;
            this.lblTotalWorkMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkMonths.Location = new System.Drawing.Point(3, 0);
            this.lblTotalWorkMonths.Name = "lblTotalWorkMonths";
            this.lblTotalWorkMonths.Size = new System.Drawing.Size(193, 23);
            this.lblTotalWorkMonths.TabIndex = 0;
            this.lblTotalWorkMonths.Text = "Total Work Months";
            this.lblTotalWorkMonths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalWorkDays
            // 
            this.lblTotalWorkDays.AutoSize = true;
            this.lblTotalWorkDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkDays.Location = new System.Drawing.Point(3, 23);
            this.lblTotalWorkDays.Name = "lblTotalWorkDays";
            this.lblTotalWorkDays.Size = new System.Drawing.Size(193, 23);
            this.lblTotalWorkDays.TabIndex = 1;
            this.lblTotalWorkDays.Text = "Total Work Days";
            this.lblTotalWorkDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalWorkDeficitTimes
            // 
            this.lblTotalWorkDeficitTimes.AutoSize = true;
            this.lblTotalWorkDeficitTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkDeficitTimes.Location = new System.Drawing.Point(3, 69);
            this.lblTotalWorkDeficitTimes.Name = "lblTotalWorkDeficitTimes";
            this.lblTotalWorkDeficitTimes.Size = new System.Drawing.Size(193, 23);
            this.lblTotalWorkDeficitTimes.TabIndex = 2;
            this.lblTotalWorkDeficitTimes.Text = "Total Work Deficit Times";
            this.lblTotalWorkDeficitTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotalWorkDeficitTimes
            // 
            this.txtTotalWorkDeficitTimes.Location = new System.Drawing.Point(202, 72);
            this.txtTotalWorkDeficitTimes.Mask = "0000:00";
            this.txtTotalWorkDeficitTimes.Name = "txtTotalWorkDeficitTimes";
            this.txtTotalWorkDeficitTimes.PromptChar = '0';
            this.txtTotalWorkDeficitTimes.Size = new System.Drawing.Size(58, 20);
            this.txtTotalWorkDeficitTimes.TabIndex = 3;
            this.txtTotalWorkDeficitTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblTotalWorkDeficitTimesDescription
            // 
            this.lblTotalWorkDeficitTimesDescription.AutoSize = true;
            this.lblTotalWorkDeficitTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkDeficitTimesDescription.Location = new System.Drawing.Point(285, 69);
            this.lblTotalWorkDeficitTimesDescription.Name = "lblTotalWorkDeficitTimesDescription";
            this.lblTotalWorkDeficitTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTotalWorkDeficitTimesDescription.Size = new System.Drawing.Size(137, 23);
            this.lblTotalWorkDeficitTimesDescription.TabIndex = 14;
            this.lblTotalWorkDeficitTimesDescription.Text = "Hours:Minutes";
            this.lblTotalWorkDeficitTimesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalWorkTimes
            // 
            this.lblTotalWorkTimes.AutoSize = true;
            this.lblTotalWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkTimes.Location = new System.Drawing.Point(3, 46);
            this.lblTotalWorkTimes.Name = "lblTotalWorkTimes";
            this.lblTotalWorkTimes.Size = new System.Drawing.Size(193, 23);
            this.lblTotalWorkTimes.TabIndex = 15;
            this.lblTotalWorkTimes.Text = "Total Work Times";
            this.lblTotalWorkTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotalWorkTimes
            // 
            this.txtTotalWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalWorkTimes.Location = new System.Drawing.Point(202, 49);
            this.txtTotalWorkTimes.Mask = "0000:00";
            this.txtTotalWorkTimes.Name = "txtTotalWorkTimes";
            this.txtTotalWorkTimes.PromptChar = '0';
            this.txtTotalWorkTimes.Size = new System.Drawing.Size(77, 20);
            this.txtTotalWorkTimes.TabIndex = 2;
            this.txtTotalWorkTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblTotalWorkTimesDescription
            // 
            this.lblTotalWorkTimesDescription.AutoSize = true;
            this.lblTotalWorkTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalWorkTimesDescription.Location = new System.Drawing.Point(285, 46);
            this.lblTotalWorkTimesDescription.Name = "lblTotalWorkTimesDescription";
            this.lblTotalWorkTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTotalWorkTimesDescription.Size = new System.Drawing.Size(137, 23);
            this.lblTotalWorkTimesDescription.TabIndex = 17;
            this.lblTotalWorkTimesDescription.Text = "Hours:Minutes";
            this.lblTotalWorkTimesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpYearlyWork
            // 
            this.grpYearlyWork.Controls.Add(this.tlpYearlyWork);
            this.grpYearlyWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpYearlyWork.Location = new System.Drawing.Point(0, 0);
            this.grpYearlyWork.Margin = new System.Windows.Forms.Padding(0);
            this.grpYearlyWork.Name = "grpYearlyWork";
            this.grpYearlyWork.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpYearlyWork.Size = new System.Drawing.Size(431, 110);
            this.grpYearlyWork.TabIndex = 1;
            this.grpYearlyWork.TabStop = false;
            this.grpYearlyWork.Text = "Yearly Work";
            // 
            // tlpYearlyWork
            // 
            this.tlpYearlyWork.ColumnCount = 3;
            this.tlpYearlyWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.05882F));
            this.tlpYearlyWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.60784F));
            this.tlpYearlyWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpYearlyWork.Controls.Add(this.txtYearlyWorkDays, 1, 1);
            this.tlpYearlyWork.Controls.Add(this.txtYearlyWorkMonths, 1, 0);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkMonths, 0, 0);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkDays, 0, 1);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkDeficitTimes, 0, 3);
            this.tlpYearlyWork.Controls.Add(this.txtYearlyWorkDeficitTimes, 1, 3);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkDeficitTimesDescription, 2, 3);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkTimes, 0, 2);
            this.tlpYearlyWork.Controls.Add(this.txtYearlyWorkTimes, 1, 2);
            this.tlpYearlyWork.Controls.Add(this.lblYearlyWorkTimesDescription, 2, 2);
            this.tlpYearlyWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpYearlyWork.Location = new System.Drawing.Point(3, 13);
            this.tlpYearlyWork.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpYearlyWork.Name = "tlpYearlyWork";
            this.tlpYearlyWork.RowCount = 5;
            this.tlpYearlyWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpYearlyWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpYearlyWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpYearlyWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpYearlyWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpYearlyWork.Size = new System.Drawing.Size(425, 94);
            this.tlpYearlyWork.TabIndex = 0;
            // 
            // txtYearlyWorkDays
            // 
            this.txtYearlyWorkDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYearlyWorkDays.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtYearlyWorkDays.Location = new System.Drawing.Point(202, 26);
            this.txtYearlyWorkDays.MaxLength = 4;
            this.txtYearlyWorkDays.Name = "txtYearlyWorkDays";
            this.txtYearlyWorkDays.Size = new System.Drawing.Size(77, 20);
            this.txtYearlyWorkDays.TabIndex = 1;
            this.txtYearlyWorkDays.Text = "0";
            // 
            // txtYearlyWorkMonths
            // 
            this.txtYearlyWorkMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYearlyWorkMonths.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtYearlyWorkMonths.Location = new System.Drawing.Point(202, 3);
            this.txtYearlyWorkMonths.MaxLength = 2;
            this.txtYearlyWorkMonths.Name = "txtYearlyWorkMonths";
            this.txtYearlyWorkMonths.Size = new System.Drawing.Size(77, 20);
            this.txtYearlyWorkMonths.TabIndex = 0;
            this.txtYearlyWorkMonths.Text = "0";
            // 
            // lblYearlyWorkMonths
            // 
            this.lblYearlyWorkMonths.AutoSize = true;
            this.lblYearlyWorkMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkMonths.Location = new System.Drawing.Point(3, 0);
            this.lblYearlyWorkMonths.Name = "lblYearlyWorkMonths";
            this.lblYearlyWorkMonths.Size = new System.Drawing.Size(193, 23);
            this.lblYearlyWorkMonths.TabIndex = 0;
            this.lblYearlyWorkMonths.Text = "Yearly Work Months";
            this.lblYearlyWorkMonths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYearlyWorkDays
            // 
            this.lblYearlyWorkDays.AutoSize = true;
            this.lblYearlyWorkDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkDays.Location = new System.Drawing.Point(3, 23);
            this.lblYearlyWorkDays.Name = "lblYearlyWorkDays";
            this.lblYearlyWorkDays.Size = new System.Drawing.Size(193, 23);
            this.lblYearlyWorkDays.TabIndex = 1;
            this.lblYearlyWorkDays.Text = "Yearly Work Days";
            this.lblYearlyWorkDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYearlyWorkDeficitTimes
            // 
            this.lblYearlyWorkDeficitTimes.AutoSize = true;
            this.lblYearlyWorkDeficitTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkDeficitTimes.Location = new System.Drawing.Point(3, 69);
            this.lblYearlyWorkDeficitTimes.Name = "lblYearlyWorkDeficitTimes";
            this.lblYearlyWorkDeficitTimes.Size = new System.Drawing.Size(193, 23);
            this.lblYearlyWorkDeficitTimes.TabIndex = 2;
            this.lblYearlyWorkDeficitTimes.Text = "Yearly Work Deficit Times";
            this.lblYearlyWorkDeficitTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYearlyWorkDeficitTimes
            // 
            this.txtYearlyWorkDeficitTimes.Location = new System.Drawing.Point(202, 72);
            this.txtYearlyWorkDeficitTimes.Mask = "0000:00";
            this.txtYearlyWorkDeficitTimes.Name = "txtYearlyWorkDeficitTimes";
            this.txtYearlyWorkDeficitTimes.PromptChar = '0';
            this.txtYearlyWorkDeficitTimes.Size = new System.Drawing.Size(58, 20);
            this.txtYearlyWorkDeficitTimes.TabIndex = 3;
            this.txtYearlyWorkDeficitTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblYearlyWorkDeficitTimesDescription
            // 
            this.lblYearlyWorkDeficitTimesDescription.AutoSize = true;
            this.lblYearlyWorkDeficitTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkDeficitTimesDescription.Location = new System.Drawing.Point(285, 69);
            this.lblYearlyWorkDeficitTimesDescription.Name = "lblYearlyWorkDeficitTimesDescription";
            this.lblYearlyWorkDeficitTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblYearlyWorkDeficitTimesDescription.Size = new System.Drawing.Size(137, 23);
            this.lblYearlyWorkDeficitTimesDescription.TabIndex = 14;
            this.lblYearlyWorkDeficitTimesDescription.Text = "Hours:Minutes";
            this.lblYearlyWorkDeficitTimesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYearlyWorkTimes
            // 
            this.lblYearlyWorkTimes.AutoSize = true;
            this.lblYearlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkTimes.Location = new System.Drawing.Point(3, 46);
            this.lblYearlyWorkTimes.Name = "lblYearlyWorkTimes";
            this.lblYearlyWorkTimes.Size = new System.Drawing.Size(193, 23);
            this.lblYearlyWorkTimes.TabIndex = 15;
            this.lblYearlyWorkTimes.Text = "Yearly Work Times";
            this.lblYearlyWorkTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYearlyWorkTimes
            // 
            this.txtYearlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYearlyWorkTimes.Location = new System.Drawing.Point(202, 49);
            this.txtYearlyWorkTimes.Mask = "0000:00";
            this.txtYearlyWorkTimes.Name = "txtYearlyWorkTimes";
            this.txtYearlyWorkTimes.PromptChar = '0';
            this.txtYearlyWorkTimes.Size = new System.Drawing.Size(77, 20);
            this.txtYearlyWorkTimes.TabIndex = 2;
            this.txtYearlyWorkTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblYearlyWorkTimesDescription
            // 
            this.lblYearlyWorkTimesDescription.AutoSize = true;
            this.lblYearlyWorkTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblYearlyWorkTimesDescription.Location = new System.Drawing.Point(285, 46);
            this.lblYearlyWorkTimesDescription.Name = "lblYearlyWorkTimesDescription";
            this.lblYearlyWorkTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblYearlyWorkTimesDescription.Size = new System.Drawing.Size(137, 23);
            this.lblYearlyWorkTimesDescription.TabIndex = 17;
            this.lblYearlyWorkTimesDescription.Text = "Hours:Minutes";
            this.lblYearlyWorkTimesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdTimesTablesSetting
            // 
            this.grdTimesTablesSetting.AccessibleDescription = "";
            this.grdTimesTablesSetting.AccessibleName = "";
            this.grdTimesTablesSetting.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdTimesTablesSetting.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTimesTablesSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdTimesTablesSetting.GroupByBoxVisible = false;
            this.grdTimesTablesSetting.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdTimesTablesSetting.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            timesTableLayout.IsCurrentLayout = true;
            timesTableLayout.Key = "PersonnelTimeTable";
            timesTableLayout.LayoutString = resources.GetString("grdTimesTablesSetting_Layout_0.LayoutString");
            this.grdTimesTablesSetting.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            timesTableLayout});
            this.grdTimesTablesSetting.Location = new System.Drawing.Point(3, 326);
            this.grdTimesTablesSetting.Name = "grdTimesTablesSetting";
            this.grdTimesTablesSetting.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimesTablesSetting.Size = new System.Drawing.Size(891, 143);
            this.grdTimesTablesSetting.TabIndex = 103;
            this.grdTimesTablesSetting.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdTimesTablesSetting.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdTimesTablesSetting.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimesTablesSetting.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTimesTablesSetting.SelectionChanged += new System.EventHandler(this.grdTimesTablesSetting_SelectionChanged);
            this.grdTimesTablesSetting.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdTimesTablesSetting_FormattingRow);
            // 
            // erpTimesTablesSetting
            // 
            this.erpTimesTablesSetting.ContainerControl = this;
            // 
            // frmTimesTablesSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 772);
            this.Controls.Add(this.pnlTimesTablesSetting);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmTimesTablesSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Times Tables Setting";
            this.pnlTimesTablesSetting.ResumeLayout(false);
            this.tlpTimesTablesSetting.ResumeLayout(false);
            this.tlpTimesTablesSetting.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlTimesTablesSetting1.ResumeLayout(false);
            this.grpTimesTablesSetting.ResumeLayout(false);
            this.tlpTimesTablesSetting1.ResumeLayout(false);
            this.tlpTimesTablesSetting2.ResumeLayout(false);
            this.tlpTimesTablesSetting2.PerformLayout();
            this.tlpWork.ResumeLayout(false);
            this.grpTotalWork.ResumeLayout(false);
            this.tlpTotalWork.ResumeLayout(false);
            this.tlpTotalWork.PerformLayout();
            this.grpYearlyWork.ResumeLayout(false);
            this.tlpYearlyWork.ResumeLayout(false);
            this.tlpYearlyWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimesTablesSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTimesTablesSetting)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
