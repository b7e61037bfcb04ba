/*
 * Manages interview records for one selected employee. Choosing a row in grdPersonnel loads that
 * person's interviews into grdInterview, and choosing an interview fills the edit fields below.
 * Toolbar clicks go to the *Function methods. New, Edit and Copy lock both grids and open the
 * fields. Save writes through cprsInterview inside an opened connection, refetches, and moves back
 * to the saved row; Cancel restores the browse state. Each mode change first sets button states
 * with ToolStripButton_Enabled and then trims them with ApplyAccessLevel, and enumFunctionState
 * carries the chosen mode from New/Edit/Copy to Save.
 */
#region nameSpace

using System;
using System.Data;
using System.Diagnostics;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;
using General;
using Date = BaseTools.Date;
using Methods = BaseTools.Methods;

#endregion

namespace PersonnelManagement
{
    public partial class frmInterview : Form
    {
        #region Declaration

        /// <summary>
        /// Resource lookup used for validation messages such as msgPersonnel; UpdateLayoutResource
        /// builds its own manager over the same base name.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
        private CPersonnel cPersonnel = new CPersonnel();
        private CCollection ccPersonnel = new CCollection();
        private CInterview cprsInterview = new CInterview();

        /// <summary>
        /// Backing delegate for RemoveTabEvent; the explicit add/remove accessors let CloseFunction
        /// test it for null and invoke it directly.
        /// </summary>
        private RemoveTabDelegate removeTabHandler;
        public event RemoveTabDelegate RemoveTabEvent
        {
            add { removeTabHandler += value; }
            remove { removeTabHandler -= value; }
        }

        #region Variables
        
        private string _LogError = "PersonnelManagement.frmPersonnel";
        private string strInterviewerName = "";
        private string strInterviewerLastName = "";

        /// <summary>
        /// Name, last name and date of the interview being saved, captured by SetProperty so
        /// SaveFunction can find the saved row again after Fetch rebinds the grid.
        /// </summary>
        private DateTime dtInterviewDate;

        /// <summary>
        /// Set to Insert by New and Copy and to Update by Edit; SaveFunction reads it to choose
        /// between InsertFunction and UpdateFunction.
        /// </summary>
        private Methods.FunctionState enumFunctionState;

        /// <summary>
        /// Assigned at the end of the constructor; PreviewFunction needs it to open the report tab.
        /// </summary>
        private frmMain parentForm;

        #endregion

        #endregion

        #region Properties

        public Panel panel
        {
            get { return pnlInterview; }
        }

        public Janus.Windows.GridEX.GridEX PersonnelGrid
        {
            get { return grdPersonnel; }
        }


        #endregion

        #region Constructor

        public frmInterview(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();

            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            // The personnel list is loaded once here, inside its own open/close pair; later
            // interview loads open the connection only if it is not already open.
            BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            Fetch("Personnel");
            BaseTools.SqlClient.CloseConnection();

            // With no personnel there is nothing to attach an interview to, so only New stays
            // enabled.
            if (ccPersonnel.Count == 0)
            { ToolStripButton_Enabled("Start"); }

            // Runs after the button states are set, so any button the user lacks rights for ends
            // up disabled.
            ApplyAccessLevel();

            this.parentForm = form;

        }

        #endregion

        #region Methods

        private void UpdateLayoutResource()
        {
            ResourceManager rs = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
            rs.IgnoreCase = false;
            try
            {
                // Walks only the form's direct child controls; whether nested controls are covered
                // depends on Methods.setText. A failure is logged and does not stop construction.
                foreach (Control item in Controls)
                { Methods.setText(rs, item); }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + '.' + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Only ever disables buttons, never enables them. When no access-level data is loaded, the
        /// buttons keep whatever ToolStripButton_Enabled set. It must therefore run after every
        /// state change.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count > 0)
                {
                    // Copy creates a new record, so it falls under the Insert right together with
                    // New.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview", CGeneral.IdentityItem.Insert) == false)
                    {
                        tlsInterview.tlbNew.Enabled = false;
                        tlsInterview.tlbCopy.Enabled = false;
                    }
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview", CGeneral.IdentityItem.Update) == false)
                    {
                        tlsInterview.tlbEdit.Enabled = false;
                    }
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview", CGeneral.IdentityItem.Delete) == false)
                    {
                        tlsInterview.tlbDelete.Enabled = false;
                    }
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview", CGeneral.IdentityItem.Print) == false)
                    {
                        tlsInterview.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.ToString()); }
        }

        #region Functions

        /// <summary>
        /// Public methods check their own button's Enabled flag, so a caller outside the toolbar
        /// gets the same rules as a click.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsInterview.tlbCancel.Enabled == true)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                // Reloads the fields from the selected interview, which discards anything typed
                // during the cancelled edit.
                grdInterview_SelectionChanged(this, new System.EventArgs());
                grdPersonnel.Focus();
            }
        }
        /// <summary>
        /// The "Interview" key passed to handlers identifies which tab to remove; nothing happens
        /// while Close is disabled during an edit.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsInterview.tlbClose.Enabled == true)
            {
                if (removeTabHandler != null)
                { removeTabHandler("Interview"); }
            }
        }
        /// <summary>
        /// While editing, both grids are disabled so their SelectionChanged handlers cannot reload
        /// or clear the fields mid-edit; Save and Cancel reverse this.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (Convert.ToString(strButtonName))
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdInterview.Enabled = false;
                    grpInterview.Enabled = true;
                    break;

                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdInterview.Enabled = true;
                    grpInterview.Enabled = false;
                    break;

                case "Delete":
                case "Print":
                case "Help":
                case "Close":
                    break;
            }
        }
        /// <summary>
        /// Like NewFunction but without EmptyControls, so the values loaded from the selected
        /// interview stay in the fields as the start of a new record.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsInterview.tlbCopy.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                txtInterviewerName.Focus();
            }
        }
        /// <summary>
        /// Shared click handler for date pickers: if the picker holds a real date but shows no
        /// text, it is reset to now and its text is cleared again.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker date = (FarsiLibrary.Win.Controls.FADatePicker)sender;
            if (date.SelectedDateTime != DateTime.MinValue)
            {
                if (date.Text == "")
                {
                    date.SelectedDateTime = DateTime.Now;
                    date.Text = "";
                }
            }
        }
        /// <summary>
        /// Delete is shown as checked while the call runs. The grid row is removed only when
        /// cprsInterview.Delete() returns true, using the key grdInterview_SelectionChanged stored
        /// earlier.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsInterview.tlbDelete.Enabled == true)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsInterview.Delete() == true)
                {
                    grdInterview.CurrentRow.Delete();
                    grdInterview.Refresh();
                    // Re-runs the row sync so the fields show whatever row is current after the
                    // removal, or are emptied if none is left.
                    grdInterview_SelectionChanged(this, new System.EventArgs());
                }
                // Buttons are recomputed from whether any interview row remains, then access
                // rights are reapplied.
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }
        public void EditFunction()
        {
            if (tlsInterview.tlbEdit.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                txtInterviewerName.Focus();
            }
        }
        /// <summary>
        /// Clears each control in the edit group and, through erpInterview, any error marks shown
        /// on them.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control item in grpInterview.Controls)
            { Methods.emptyControls(item, erpInterview); }
        }
        /// <summary>
        /// Setting DataSource to null and rebinding shows an empty interview grid when no employee
        /// is selected.
        /// </summary>
        private void EmptyGrid()
        {
            grdInterview.DataSource = null;
            grdInterview.SetDataBinding(grdInterview.DataSource, "");
        }
        /// <summary>
        /// "Personnel" replaces ccPersonnel and rebinds the top grid. "Interview" needs a current
        /// personnel row, because it reads its Id cell to load that person's interviews.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                ccPersonnel = cPersonnel.Fetch();
                grdPersonnel.DataSource = ccPersonnel;
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "Interview")
            {
                grdInterview.DataSource = cprsInterview.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdInterview.SetDataBinding(grdInterview.DataSource, "");
            }
        }
        /// <summary>
        /// Caption becomes "Name LastName" of the selected employee, for example "Sara Ahmadi", or
        /// empty when no data row is selected.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                grdInterview.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdInterview.RootTable.Caption = "";
            }
            grdInterview.Refresh();
        }
        public void HelpFunction()
        {
        }
        private bool InsertFunction()
        {
            return cprsInterview.Insert();
        }
        /// <summary>
        /// Unlike Copy, it clears all fields so the new interview starts empty.
        /// </summary>
        public void NewFunction()
        {
            if (tlsInterview.tlbNew.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                txtInterviewerName.Focus();
            }
        }
        /// <summary>
        /// Not gated by a button flag; it sets the object and parent names on the main form before
        /// opening the PersonnelReports tab there.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "Interview";
            parentForm.parentObjectName = "Personnel";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }
        public void SaveFunction()
        {
            if (tlsInterview.tlbSave.Enabled == true)
            {
                Boolean Result = false;
                // Cleared before SetProperty so that only problems found during this save can
                // block it.
                Methods.IsEmpty = false;
                SetProperty();
                if (Methods.IsEmpty == false)
                {
                    try
                    {
                        BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        // enumFunctionState decides the operation; if it is neither Insert nor
                        // Update, Result stays false and nothing changes on screen.
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            Result = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            Result = UpdateFunction();
                        }
                        if (Result == true)
                        {                            
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            // Reloads the interviews inside the same open connection, so
                            // grdPersonnel_SelectionChanged's connection check is not involved.
                            Fetch("Interview");
                            // The first search runs from the top (start -1) for the saved name,
                            // using the value stored in strInterviewerName before Fetch replaced
                            // the grid data.
                            grdInterview.Find(grdInterview.RootTable.Columns["InterviewerName"], ConditionOperator.Equal, strInterviewerName, -1, 1);
                            // The next two searches pass one less than the current row, or -1 at
                            // row 0, so the row found so far is included. Name, last name and date
                            // together narrow the match to the saved interview.
                            grdInterview.Find(grdInterview.RootTable.Columns["InterviewerLastName"], ConditionOperator.Equal, strInterviewerLastName, grdInterview.Row == 0 ? -1 : grdInterview.Row - 1, 1);
                            grdInterview.Find(grdInterview.RootTable.Columns["InterviewDate"], ConditionOperator.Equal, dtInterviewDate, grdInterview.Row == 0 ? -1 : grdInterview.Row - 1, 1);
                            grdPersonnel.Focus();
                        }
                        
                        
                    }
                    finally { BaseTools.SqlClient.CloseConnection(); }
                }
            }
        }
        /// <summary>
        /// Copies the form values into cprsInterview. Without a selected employee it marks
        /// grdPersonnel with an error and sets Methods.IsEmpty, which makes SaveFunction skip the
        /// write.
        /// </summary>
        private void SetProperty()
        {
            if (grdPersonnel.CurrentRow != null)
            {
                // Raw text is kept here for the post-save search, while cprsInterview gets the
                // values returned by Methods.checkValue.
                strInterviewerName = txtInterviewerName.Text;
                strInterviewerLastName = txtInterviewerLastName.Text;
                dtInterviewDate = Date.selectedDate(fdpInterviewDate, erpInterview).Date;
                cprsInterview.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();                
                cprsInterview.InterviewerName = Methods.checkValue(txtInterviewerName, erpInterview);
                cprsInterview.InterviewerLastName = Methods.checkValue(txtInterviewerLastName, erpInterview);
                // InterviewDate is assigned only when the picker passes checkValue; otherwise
                // cprsInterview keeps its previous date.
                if (Methods.checkValue(fdpInterviewDate, erpInterview) != "")
                { cprsInterview.InterviewDate = Date.selectedDate(fdpInterviewDate, erpInterview).Date; }
                cprsInterview.Opinion = txtOpinion.Text.Trim();
            }
            else
            {
                erpInterview.SetError(grdPersonnel, rm.GetString("msgPersonnel"));
                Methods.IsEmpty = true;
            }
        }
        /// <summary>
        /// Chooses the browse state: with a current interview row every command is usable ("Save"
        /// state), otherwise only New ("None").
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdInterview.CurrentRow != null)
            { ToolStripButton_Enabled("Save"); }
            else
            { ToolStripButton_Enabled("None"); }
        }
        /// <summary>
        /// Each case sets only the buttons it names, so any button it leaves out keeps its earlier
        /// state.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsInterview.tlbNew.Enabled = true;
                    tlsInterview.tlbEdit.Enabled = false;
                    tlsInterview.tlbCopy.Enabled = false;
                    tlsInterview.tlbDelete.Enabled = false;
                    break;

                // Same settings as "None"; used on start-up and when no employee is selected.
                case "Start":
                    tlsInterview.tlbNew.Enabled = true;
                    tlsInterview.tlbEdit.Enabled = false;
                    tlsInterview.tlbCopy.Enabled = false;
                    tlsInterview.tlbDelete.Enabled = false;
                    break;

                // New stays enabled but is shown checked, while Edit and Copy disable New itself;
                // in all three, Close is locked until Save or Cancel.
                case "New":
                    tlsInterview.tlbNew.Checked = true;
                    tlsInterview.tlbEdit.Enabled = false;
                    tlsInterview.tlbCopy.Enabled = false;
                    tlsInterview.tlbDelete.Enabled = false;
                    tlsInterview.tlbClose.Enabled = false;
                    tlsInterview.tlbSave.Enabled = true;
                    tlsInterview.tlbCancel.Enabled = true;
                    break;

                case "Edit":
                    tlsInterview.tlbNew.Enabled = false;
                    tlsInterview.tlbEdit.Checked = true;
                    tlsInterview.tlbCopy.Enabled = false;
                    tlsInterview.tlbDelete.Enabled = false;
                    tlsInterview.tlbClose.Enabled = false;
                    tlsInterview.tlbSave.Enabled = true;
                    tlsInterview.tlbCancel.Enabled = true;
                    break;

                case "Copy":
                    tlsInterview.tlbNew.Enabled = false;
                    tlsInterview.tlbEdit.Enabled = false;
                    tlsInterview.tlbCopy.Checked = true;
                    tlsInterview.tlbDelete.Enabled = false;
                    tlsInterview.tlbClose.Enabled = false;
                    tlsInterview.tlbSave.Enabled = true;
                    tlsInterview.tlbCancel.Enabled = true;
                    break;

                // "Save" and "Cancel" enable every command and clear all checked marks;
                // ApplyAccessLevel must follow to disable the ones the user may not use.
                case "Save":
                    tlsInterview.tlbNew.Enabled = true;
                    tlsInterview.tlbEdit.Enabled = true;
                    tlsInterview.tlbCopy.Enabled = true;
                    tlsInterview.tlbDelete.Enabled = true;
                    tlsInterview.tlbClose.Enabled = true;
                    tlsInterview.tlbSave.Enabled = false;
                    tlsInterview.tlbCancel.Enabled = false;
                    tlsInterview.tlbNew.Checked = false;
                    tlsInterview.tlbEdit.Checked = false;
                    tlsInterview.tlbCopy.Checked = false;
                    tlsInterview.tlbDelete.Checked = false;
                    break;

                case "Cancel":
                    tlsInterview.tlbNew.Enabled = true;
                    tlsInterview.tlbEdit.Enabled = true;
                    tlsInterview.tlbCopy.Enabled = true;
                    tlsInterview.tlbDelete.Enabled = true;
                    tlsInterview.tlbClose.Enabled = true;
                    tlsInterview.tlbSave.Enabled = false;
                    tlsInterview.tlbCancel.Enabled = false;
                    tlsInterview.tlbNew.Checked = false;
                    tlsInterview.tlbEdit.Checked = false;
                    tlsInterview.tlbCopy.Checked = false;
                    tlsInterview.tlbDelete.Checked = false;
                    break;

                // "Delete" and "AfterDelete" only toggle the checked mark around the delete call
                // in DeleteFunction.
                case "Delete":
                    tlsInterview.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsInterview.tlbDelete.Checked = false;
                    break;

                case "Print":
                case "Help":
                case "Close":
                    break;
            }
        }
        private Boolean UpdateFunction()
        {
            return cprsInterview.Update();
        }



        #endregion

        #region Date

        /// <summary>
        /// Key handling for the date picker is delegated to Date.keyDown.
        /// </summary>
        private void Date_keyDown(object sender, KeyEventArgs e)
        { Date.keyDown(sender, e); }

        /// <summary>
        /// Also wired to the form, which has KeyPreview on, so it sees every control's key presses
        /// first; only a date picker's keys are filtered.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        { if (sender is FarsiLibrary.Win.Controls.FADatePicker) e.Handled = Date.checkDate(e.KeyChar); }

        #endregion

        #region Grid Events

        /// <summary>
        /// Keeps the interview grid in step with the selected employee: when a data row is selected
        /// its interviews are loaded and the buttons are recomputed; otherwise the fields and grid
        /// are emptied.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                // When a caller already holds the connection open, it is used as is and left open,
                // so that caller's own close remains the only one.
                if (BaseTools.SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    this.Fetch("Interview");
                    BaseTools.SqlClient.CloseConnection();
                }
                else { this.Fetch("Interview"); }
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // Clearing the grid and setting "Start" leaves only New enabled.
                EmptyControls();
                EmptyGrid();
                ToolStripButton_Enabled("Start");
            }
        }

        #endregion

        /// <summary>
        /// Commands are chosen by each toolbar item's Tag string; tags not listed are ignored.
        /// </summary>
        private void tlsInterview_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":     NewFunction();      break;
                case "Edit":    EditFunction();     break;
                case "Copy":    CopyFunction();     break;
                case "Delete":  DeleteFunction();   break;
                case "Save":    SaveFunction();     break;
                case "Cancel":  CancelFunction();   break;
                case "Print":   PreviewFunction();  break;
                case "Help":    HelpFunction();     break;
                case "Close":   CloseFunction();    break;
            }
        }
        /// <summary>
        /// Only ever grows the group box to fill the panel, never shrinks it. For example, a panel
        /// of 882x240 turns the 766x170 box into 882x240; if the panel shrinks later, the box keeps
        /// its size and the panel's AutoScroll shows scroll bars.
        /// </summary>
        private void pnlInterview1_Resize(object sender, EventArgs e)
        {
            if (grpInterview.Width < pnlInterview1.Width)
            { grpInterview.Width = pnlInterview1.Width; }
            if (grpInterview.Height < pnlInterview1.Height)
            { grpInterview.Height = pnlInterview1.Height; }
            
        }
        /// <summary>
        /// Changes only the displayed text of BirthDate, not its value: Persian calendar format
        /// under a right-to-left culture, default format otherwise.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }
        #endregion

        /// <summary>
        /// Loads the selected interview into the fields and stores its key on cprsInterview. Cancel
        /// and Delete also call it directly to resync.
        /// </summary>
        private void grdInterview_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing first means the fields stay empty when no interview row is current.
            EmptyControls();
            if (grdInterview.CurrentRow != null)
            {
                // PersonnelId plus the three EditId slots (interviewer name, last name, date) are
                // the values this form stores on cprsInterview to identify the selected interview
                // before Delete or Update.
                cprsInterview.PersonnelId = (String)grdPersonnel.CurrentRow.Cells["Id"].Value;
                ((object[])cprsInterview.EditId)[0] = grdInterview.CurrentRow.Cells["InterviewerName"].Value;
                ((object[])cprsInterview.EditId)[1] = grdInterview.CurrentRow.Cells["InterviewerLastName"].Value;
                ((object[])cprsInterview.EditId)[2] = grdInterview.CurrentRow.Cells["InterviewDate"].Value;
                txtInterviewerName.Text = (String)grdInterview.CurrentRow.Cells["InterviewerName"].Value;
                txtInterviewerLastName.Text = (String)grdInterview.CurrentRow.Cells["InterviewerLastName"].Value;
                fdpInterviewDate.SelectedDateTime = Convert.ToDateTime(grdInterview.CurrentRow.Cells["InterviewDate"].Value);
                // The picker's text is refreshed only for a real date, so a minimum date leaves it
                // blank.
                if(Convert.ToDateTime(grdInterview.CurrentRow.Cells["InterviewDate"].Value)!=DateTime.MinValue.Date)
                    fdpInterviewDate.UpdateTextValue();
                txtOpinion.Text = (String)grdInterview.CurrentRow.Cells["Opinion"].Value;

                txtInterviewerName.Focus();
            }
            else
            {
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Same display-only date formatting as grdPersonnel_FormattingRow, applied to
        /// InterviewDate.
        /// </summary>
        private void grdInterview_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["InterviewDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["InterviewDate"].Value));
            }
            else
            {
                e.Row.Cells["InterviewDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["InterviewDate"].Value));
            }
        }
    }
}
