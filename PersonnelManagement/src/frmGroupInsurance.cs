/*
 * Runs a Windows Forms screen for insurance groups: a grid lists group titles from the database,
 * and an editor below it shows the selected group's title, its filter rows and its insurance
 * detail. Toolbar clicks go through tlsGroupInsurance_ItemClicked to the New, Edit, Copy, Delete,
 * Save, Cancel, Reload, Print and Close handlers. Each handler sets button states with
 * ToolStripButton_Enabled, locks or unlocks the grid and editor with Controls_Enabled, and then
 * reapplies the user's access level. Selecting a grid row fills the editor and sets the business
 * object's EditId. Save collects the editor into cGroupInsurance through SetProperty, then inserts
 * or updates according to enumFunctionState and refetches the grid. Database work is wrapped in
 * SqlClient.OpenConnection and CloseConnection calls.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using BaseTools;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using PersonnelManagementBll.Statement;
using General;

#endregion Using Directives

namespace PersonnelManagement
{
    /// <summary>
    /// Group Insurance Form
    /// </summary>
    public class frmGroupInsurance : Form
    {
        #region Declaration 
        //delegate
        private RemoveTabDelegate removeTabHandler;
        public event RemoveTabDelegate RemoveTabEvent
        {
            // Handlers are kept in removeTabHandler; CloseFunction raises it with the key "GroupInsurance" so
            // the host can remove this tab.
            add{ removeTabHandler += value; } remove{ removeTabHandler -= value; }
        }

        /// <summary>
        /// Loads the grid's title collection; Fetch replaces this instance on every call.
        /// </summary>
        private CGroupTitle cTitle = new CGroupTitle();//Group title bll 
        /// <summary>
        /// The grid's data source after each Fetch.
        /// </summary>
        private CCollection cTitleCollection;//Collections Of Group Title  

        /// <summary>
        /// Fetches the selected group's filter rows, but grdGroupInsurance_SelectionChanged then
        /// overwrites it with each item it copies into the filter grid, so after a load it holds
        /// the last filter row.
        /// </summary>
        private CGroupFilter cFilter = new CGroupFilter();//Group Filter Bll

        /// <summary>
        /// Filter rows of the currently selected group, replaced on each selection change.
        /// </summary>
        private CCollection cFilterCollection;//Collection of Filter

        /// <summary>
        /// Detail of the selected group, replaced on each selection change by the result of its own
        /// Fetch.
        /// </summary>
        private CGroupInsuranceDetail cDetail = new CGroupInsuranceDetail();

        /// <summary>
        /// Scratch row used while SetProperty walks the filter grid.
        /// </summary>
        private GridEXRow gRow;

        /// <summary>
        /// Business object that Save and Delete act on. Its EditId[0] holds the id of the selected
        /// grid row, and SetProperty refills its title, filter list and detail before each save.
        /// </summary>
        private CGroupInsurance cGroupInsurance = new CGroupInsurance();//insurance Bll 

        /// <summary>
        /// Grid row index captured by EditFunction so SaveFunction can return to the edited row
        /// after refetching.
        /// </summary>
        private int absolutePosition;

        /// <summary>
        /// Set to Insert by New and Copy and to Update by Edit; SaveFunction and ReloadFunction
        /// branch on it. Until one of those runs it holds the enum's default value.
        /// </summary>
        private Methods.FunctionState enumFunctionState;//Identify the Loading form nature 

        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());//Resource Manager

        /// <summary>
        /// Host form used by PreviewFunction to open the reports tab. It is assigned as the
        /// constructor's last step, so it is null while construction runs.
        /// </summary>
        private frmMain parentForm;

        /// Log Error
        private string _LogError = "PersonnelManagement.frmEmployment";

        #endregion Declaration 

        #region Constructors

        /// Group Insurance constructor
        public frmGroupInsurance(frmMain form)
        {
            InitializeComponent();            
            // Runs after InitializeComponent because it walks the controls created there.
            UpdateLayoutResource();
            // Right-to-left cultures mirror the form itself and, through Methods.setRightToLeft,
            // its child controls.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            // A single connection serves both the combo fill and the grid fetch, and it is closed
            // right after them.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            // If binding the grid raises SelectionChanged, that handler finds this connection open
            // and reuses it instead of opening its own.
            Fetch();
            SqlClient.CloseConnection();
            // The filter control's events are wired here in code, after the data has loaded. Both
            // handlers pass this module's connection string on to the filter control.
            this.fltGroupInsure.cmbField.SelectionChangeCommitted += new EventHandler(this.SelectionChangeCommitted);
            this.fltGroupInsure.grdFilter.SelectionChanged += new System.EventHandler(this.SelectionChanged);
            this.fltGroupInsure.grdFilter.Click += new System.EventHandler(this.SelectionChanged);
            // With an empty grid, Edit, Copy and Delete start disabled; the access level then
            // disables whatever the user may not use.
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            this.parentForm = form;
        }

        /// Change Control text according to the current Culture      
        private void UpdateLayoutResource()
        {
            // IgnoreCase false makes resource key lookups case-sensitive.
            ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
            rm.IgnoreCase = false;
            try
            {
                // Only the form's direct children are passed in; any deeper walk is left to
                // Methods.setText.
                foreach (Control c in this.Controls)
                {
                    Methods.setText(rm,c);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so the form still opens with the designer
                // texts.
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion Constructors

        #region AccessLevel

        /// Method to Apply user Access Level .
        private void ApplyAccessLevel()
        {
            #region Fill In Function Form From Database
            try
            {
                // When the shared CAccessLevel.dsAccessLevel is null or has no tables, nothing is
                // disabled.
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count > 0)
                {                    
                    // Each check for the "Insurance Group" item can only disable buttons. Enabling
                    // is done by ToolStripButton_Enabled, which is why every state change calls
                    // this method afterward.
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Group", General.CGeneral.IdentityItem.tlbNew))
                    {
                        tlsGroupInsurance.tlbNew.Enabled = false;
                        // Copy creates a new record, so it follows the New right.
                        tlsGroupInsurance.tlbCopy.Enabled=false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Group", General.CGeneral.IdentityItem.tlbEdit))
                    {
                        tlsGroupInsurance.tlbEdit.Enabled = false;
                    }                    
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Group", General.CGeneral.IdentityItem.tlbDelete))
                    {
                        tlsGroupInsurance.tlbDelete.Enabled = false;
                    }            
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Group", General.CGeneral.IdentityItem.tlbPrint))
                    {
                        tlsGroupInsurance.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors here are shown to the user in a message box rather than logged.
                MessageBox.Show(exc.ToString());
            }
            #endregion
        }
        #endregion AccessLevel

        #region Interface Implimentation

        /// Function to Cancel changes
        public void CancelFunction()
        {
            // Cancel is enabled only while New, Edit or Copy is in progress, so this does nothing
            // in browse mode.
            if (this.tlsGroupInsurance.tlbCancel.Enabled)
            {                
                this.ToolStripButton_Enabled("Cancel");
                this.Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                // Reloads the editor from the current grid row, which discards any unsaved input.
                grdGroupInsurance_SelectionChanged(this, EventArgs.Empty);
                this.grdGroupInsurance.Focus();
            }
        }
        /// Function to Close From
        public void CloseFunction()
        {
            // Close is disabled while editing, so the tab cannot be removed with unsaved input.
            if (this.tlsGroupInsurance.tlbClose.Enabled)
            {
                if (removeTabHandler != null)
                {
                    removeTabHandler("GroupInsurance");
                }
            }
        }

        /// Enabling Controls in UPanel
        private void Controls_Enabled(string strButtonName)
        {
            // New, Edit and Copy lock the grid and unlock the editor panel; Save and Cancel do the
            // opposite. Any other name changes nothing.
            switch (strButtonName)
            {
                case "New":
                    grdGroupInsurance.Enabled = false;                    
                    tlpGroupInsurance1.Enabled = true;
                    break;
                case "Edit":
                    grdGroupInsurance.Enabled = false;                    
                    tlpGroupInsurance1.Enabled = true;
                    break;
                case "Copy":
                    grdGroupInsurance.Enabled = false;                    
                    tlpGroupInsurance1.Enabled = true;
                    break;
                case "Save":
                    grdGroupInsurance.Enabled = true;
                    tlpGroupInsurance1.Enabled = false;
                    break;
                case "Cancel":
                    grdGroupInsurance.Enabled = true;                    
                    tlpGroupInsurance1.Enabled = false;
                    break;
                default:
                    break;              
            }
        }

        /// Function to Copy Selected Items From Grid
        public void CopyFunction()
        {
            if (tlsGroupInsurance.tlbCopy.Enabled)
            {
                // Copy is an insert that keeps the selected group's values in the editor. Only the
                // issue date is reset to today, whereas New empties the controls first.
                this.enumFunctionState = Methods.FunctionState.Insert;
                this.ToolStripButton_Enabled("Copy");
                this.Controls_Enabled("Copy");
                this.ApplyAccessLevel();
                SetDate();
                this.gptTitle.Description.Focus();
            }
        }

        /// Set current date on click when the date text is empty
        public void DateClick(object sender, EventArgs e)
        {
            // The sender must be an FADatePicker; any other sender throws an InvalidCastException.
            FarsiLibrary.Win.Controls.FADatePicker date = (FarsiLibrary.Win.Controls.FADatePicker)sender;

            // Acts only when the picker holds a date other than MinValue but shows no text.
            if (date.SelectedDateTime != System.DateTime.MinValue)
            {
                if (date.Text == "")
                {
                    date.SelectedDateTime = System.DateTime.Now;
                    date.Text = "";
                }

            }
        }

        /// Function to Delete Selected Items From Grid
        public void DeleteFunction()
        {
            if (tlsGroupInsurance.tlbDelete.Enabled)
            {
                // Delete acts on cGroupInsurance.EditId[0], which
                // grdGroupInsurance_SelectionChanged set from the current row. No confirmation is
                // asked here.
                this.ToolStripButton_Enabled("Delete");
                // The grid row is removed only if the database delete succeeds. The editor then
                // reloads from whichever row becomes current.
                if (this.cGroupInsurance.Delete())
                {
                    grdGroupInsurance.CurrentRow.Delete();
                    this.grdGroupInsurance_SelectionChanged(this, EventArgs.Empty);
                }
                // Clears the delete button's checked mark, then disables Edit, Copy and Delete if
                // the grid is now empty.
                this.ToolStripButton_Enabled("AfterDelete");
                this.ToolStripButtonEnabled();
                this.ApplyAccessLevel();
            }
        }

        /// Close drop down list on form reload
        private void DroppedDown()
        {
            // Closes an open list before its items are replaced.
            this.cmbInsurance.DroppedDown = false;
        }


        /// Function to Edit Selected Items From Grid
        public void EditFunction()
        {
            if (this.tlsGroupInsurance.tlbEdit.Enabled)
            {
                this.enumFunctionState = Methods.FunctionState.Update;
                this.ToolStripButton_Enabled("Edit");
                this.Controls_Enabled("Edit");
                // Saved so SaveFunction can reselect the same row after the grid is refetched.
                this.absolutePosition = this.grdGroupInsurance.Row;
                this.ApplyAccessLevel();
                this.gptTitle.Description.Focus();
            }
        }

        /// Empty Controls
        private void EmptyControls()
        {
            // Each control in the editor panel is passed to Methods.emptyControls together with
            // the error provider. The main-insurance box is then re-checked to match its designer
            // default.
            foreach (Control c in this.tlpGroupInsurance1.Controls)
            {
                Methods.emptyControls(c, this.erpGroupInsurance);
            }
            this.chkMainInsurance.Checked = true;
        }

        #region Fetch
        /// Retrieve data from Data Base
        private void Fetch()
        {
            // A new CGroupTitle and collection are created on every call, so the grid always binds
            // to a fresh list.
            this.cTitle = new CGroupTitle();
            this.cTitleCollection = new CCollection();
            this.cTitleCollection = cTitle.Fetch((byte)4);
            this.grdGroupInsurance.DataSource = this.cTitleCollection;
            // An empty data member binds the grid to the collection itself.
            grdGroupInsurance.SetDataBinding(this.grdGroupInsurance.DataSource, "");
        }
        #endregion Fetch

        /// Function to Fill Combo 
        private void FillCombo()
        {
            // Right-to-left cultures use the FarsiDescription column for the filter fields and the
            // status combo; other cultures use Description.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                fltGroupInsure.FillCombo(1, "FarsiDescription");
                Methods.setCombo(this.cmbInsuranceStatus, this.cmbInsuranceStatus.SelectedIndex, "dbGeneralData.dbo.tblStatus", new string[] { "Id", "FarsiDescription" });
            }
            else
            {
                fltGroupInsure.FillCombo(1, "Description");
                Methods.setCombo(this.cmbInsuranceStatus, this.cmbInsuranceStatus.SelectedIndex, "dbGeneralData.dbo.tblStatus");
            }
            // The insurance combo does not depend on culture. It is filled from organisations with
            // OrganizationType 1, wrapped as a derived table named Insurance.
            Methods.setCombo(this.cmbInsurance, this.cmbInsurance.SelectedIndex, "(Select * From dbGeneralData.dbo.tblOrganizations where OrganizationType=1)as Insurance");
        }

        /// Function to Help
        public void HelpFunction()
        { }

        /// Insert Function
        private bool InsertFunction()
        {
            // SaveFunction refreshes the screen only when this returns true.
            return this.cGroupInsurance.Insert();
        }


        /// Function to Create New Item
        public void NewFunction()
        {
            if (this.tlsGroupInsurance.tlbNew.Enabled)
            {
                this.enumFunctionState = Methods.FunctionState.Insert;
                this.ToolStripButton_Enabled("New");
                this.Controls_Enabled("New");
                this.ApplyAccessLevel();
                // New empties the editor first, then presets today's issue date.
                this.EmptyControls();
                SetDate();
                this.gptTitle.Description.Focus();
            }
        }

        /// Function to preview infomation 
        public void PreviewFunction()
        {
            // Sets the host form's object names, then opens, populates and focuses the
            // "PersonnelReports" tab. parentForm must already be assigned.
            this.parentForm.objectName = "Insurance";
            this.parentForm.parentObjectName = "Statements";
            this.parentForm.addTab("PersonnelReports");
            this.parentForm.explorerItems("PersonnelReports");
            this.parentForm.gridFocused("PersonnelReports");
        }

        /// Reload combo items from database
        public void ReloadFunction()
        {
            // Reload acts only during Insert or Update, refilling the combos from the database; in
            // browse mode it does nothing.
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Insert:
                case Methods.FunctionState.Update:
                    //Close drop down list on form reload
                    DroppedDown();
                    // Reload opens and closes its own connection around the refill.
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    //Add New Item Into ComboBox
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        /// Function to Save Informatiion in Database
        public void SaveFunction()
        {
            if (tlsGroupInsurance.tlbSave.Enabled)
            {
                bool blnSave = false;
                // The shared Methods.IsEmpty flag is cleared before SetProperty and read after it.
                // When it is true, nothing is written and the editor stays open.
                Methods.IsEmpty = false;
                this.SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        // The finally block closes the connection even if Insert, Update or Fetch
                        // throws; exceptions still propagate to the caller.
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        if (this.enumFunctionState == Methods.FunctionState.Insert)
                        {
                            blnSave = this.InsertFunction();
                        }
                        else if (this.enumFunctionState == Methods.FunctionState.Update)
                        {
                            blnSave = this.UpdateFunction();
                        }
                        // On a failed save the editor and toolbar stay in edit mode so the user
                        // can correct and retry.
                        if (blnSave)
                        {
                            this.ToolStripButton_Enabled("Save");
                            this.Controls_Enabled("Save");
                            this.ApplyAccessLevel();
                            // Refetches the whole grid, which replaces the bound collection.
                            this.Fetch();
                            if (this.enumFunctionState == Methods.FunctionState.Insert)
                            {
                                // An insert selects the first row; an update selects the row saved
                                // by EditFunction. Setting Row can raise SelectionChanged, which
                                // finds the connection still open and reuses it.
                                this.grdGroupInsurance.Row = 0;
                            }
                            else if (this.enumFunctionState == Methods.FunctionState.Update)
                            {
                                this.grdGroupInsurance.Row = this.absolutePosition;
                            }
                            this.grdGroupInsurance.Focus();
                        }
                    }
                    finally
                    {
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// Set Current Date
        private void SetDate()
        {
            // Only the date part is kept, so the picker holds midnight today; UpdateTextValue then
            // refreshes its displayed text.
            this.gptTitle.IssueDate.SelectedDateTime = System.DateTime.Now.Date;
            this.gptTitle.IssueDate.UpdateTextValue();
        }


        /// Function to Set Information into UPanel
        private void SetProperty()
        {
            #region Properties

            // Title fields are copied only when the description passes Methods.checkValue. With an
            // empty description, the title values already on cGroupInsurance stay as they were.
            if (Methods.checkValue(this.gptTitle.Description, this.erpGroupInsurance) != "")
            {
                this.cGroupInsurance.cGroupTitle.Description = this.gptTitle.Description.Text.Trim();
                this.cGroupInsurance.cGroupTitle.Number = this.gptTitle.Number.Text.Trim();
                // The issue date comes from Date.selectedDate and is truncated to its date part.
                this.cGroupInsurance.cGroupTitle.IssueDate =  Convert.ToDateTime(Date.selectedDate(this.gptTitle.IssueDate, this.erpGroupInsurance)).Date;
            }
            // The filter list is rebuilt from scratch on every save, so rows removed from the
            // filter grid are not carried over.
            this.cGroupInsurance.cGroupFilter.Clear();
            CGroupFilter filter;
            for (int index = 0; index < this.fltGroupInsure.grdFilter.RowCount; index++)
            {
                this.gRow = this.fltGroupInsure.grdFilter.GetRow(index);
                // A row is kept only when its field, condition and value ids are all non-null.
                // Start, End and OperatorId may be missing, and Convert.ToString turns null into
                // an empty string.
                if (this.gRow.Cells["FieldId"].Value != null && this.gRow.Cells["ConditionId"].Value != null && this.gRow.Cells["FilterValueId"].Value != null)
                {
                    filter = new CGroupFilter();
                    filter.Start = Convert.ToString(this.gRow.Cells["Start"].Value);
                    filter.FieldId = Convert.ToString(this.gRow.Cells["FieldId"].Value);
                    filter.Condition = Convert.ToString(this.gRow.Cells["ConditionId"].Value);
                    filter.FilterValue = Convert.ToString(this.gRow.Cells["FilterValueId"].Value);
                    filter.End = Convert.ToString(this.gRow.Cells["End"].Value);
                    filter.Operator = Convert.ToString(this.gRow.Cells["OperatorId"].Value);
                    this.cGroupInsurance.cGroupFilter.Add(filter);
                }
            }


            // The run date passes through Date.firstOfMonth and is kept as a date. If the picker
            // fails checkValue, the detail keeps its previous RunDate.
            if (Methods.checkValue(this.fdpRunDate, this.erpGroupInsurance) != "")
                this.cGroupInsurance.cGroupInsuranceDetail.RunDate = Convert.ToDateTime(Date.firstOfMonth(this.fdpRunDate, this.erpGroupInsurance)).Date;

          
            // Insurance and status take whatever checkValue returns, an empty string included.
            // Numbers is taken as the raw text of txtNumber.
            this.cGroupInsurance.cGroupInsuranceDetail.Insurance = Methods.checkValue(this.cmbInsurance, this.erpGroupInsurance);
            this.cGroupInsurance.cGroupInsuranceDetail.Numbers = this.txtNumber.Text;
            this.cGroupInsurance.cGroupInsuranceDetail.InsuranceStatus = Methods.checkValue(this.cmbInsuranceStatus, this.erpGroupInsurance);
            this.cGroupInsurance.cGroupInsuranceDetail.MainInsurance = this.chkMainInsurance.Checked;

            #endregion Properties
        }

        /// Enable ToolStrip Buttons
        private void ToolStripButtonEnabled()
        {
            #region ToolStripButtons
            // This method only ever disables buttons; when rows are present, the buttons are left
            // as they are.
            if (this.grdGroupInsurance.RowCount == 0)
            {
                this.ToolStripButton_Enabled("None");
            }
            #endregion ToolStripButtons
        }

        /// Enabling ToolStrip Buttons
        private void ToolStripButton_Enabled(string strButtonName)
        {
            #region switch
            // "None" disables the row actions, "New", "Edit" and "Copy" enter edit mode, and
            // "Save" and "Cancel" return to browse mode. "Delete" and "AfterDelete" only toggle
            // the delete button's checked mark.
            switch (strButtonName)
            {
                case "None":
                    this.tlsGroupInsurance.tlbEdit.Enabled = false;
                    this.tlsGroupInsurance.tlbCopy.Enabled=false;
                    this.tlsGroupInsurance.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    this.tlsGroupInsurance.tlbNew.Enabled = false;
                    this.tlsGroupInsurance.tlbEdit.Enabled = false;
                    this.tlsGroupInsurance.tlbCopy.Enabled = false;
                    this.tlsGroupInsurance.tlbDelete.Enabled = false;
                    this.tlsGroupInsurance.tlbClose.Enabled = false;
                    this.tlsGroupInsurance.tlbSave.Enabled = true;
                    this.tlsGroupInsurance.tlbCancel.Enabled = true;
                    // Reload is shown only while editing, which matches ReloadFunction acting only
                    // in Insert or Update.
                    this.tlsGroupInsurance.tlbReload.Visible = true;
                    // Only the button that started the edit is checked.
                    switch (strButtonName)
                    {
                        case "New":
                            this.tlsGroupInsurance.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            this.tlsGroupInsurance.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            this.tlsGroupInsurance.tlbCopy.Checked = true;
                            break;

                    }
                    break;
                case "Delete":
                    this.tlsGroupInsurance.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    this.tlsGroupInsurance.tlbDelete.Checked = false;
                    break;
                // Save and Cancel set identical states that enable every action. ApplyAccessLevel
                // is always called afterward to take away what the user may not use.
                case "Save":
                    this.tlsGroupInsurance.tlbNew.Enabled = true;
                    this.tlsGroupInsurance.tlbEdit.Enabled = true;
                    this.tlsGroupInsurance.tlbCopy.Enabled = true;
                    this.tlsGroupInsurance.tlbDelete.Enabled = true;
                    this.tlsGroupInsurance.tlbClose.Enabled = true;
                    this.tlsGroupInsurance.tlbSave.Enabled = false;
                    this.tlsGroupInsurance.tlbCancel.Enabled = false;
                    this.tlsGroupInsurance.tlbNew.Checked = false;
                    this.tlsGroupInsurance.tlbEdit.Checked = false;
                    this.tlsGroupInsurance.tlbCopy.Checked = false;
                    this.tlsGroupInsurance.tlbDelete.Checked = false;
                    this.tlsGroupInsurance.tlbReload.Visible = false;
                    break;
                case "Cancel":
                    this.tlsGroupInsurance.tlbNew.Enabled = true;
                    this.tlsGroupInsurance.tlbEdit.Enabled = true;
                    this.tlsGroupInsurance.tlbCopy.Enabled = true;
                    this.tlsGroupInsurance.tlbDelete.Enabled = true;
                    this.tlsGroupInsurance.tlbClose.Enabled = true;
                    this.tlsGroupInsurance.tlbSave.Enabled = false;
                    this.tlsGroupInsurance.tlbCancel.Enabled = false;
                    this.tlsGroupInsurance.tlbNew.Checked = false;
                    this.tlsGroupInsurance.tlbEdit.Checked = false;
                    this.tlsGroupInsurance.tlbCopy.Checked = false;
                    this.tlsGroupInsurance.tlbDelete.Checked = false;
                    this.tlsGroupInsurance.tlbReload.Visible = false;
                    break;
            }
            #endregion
        }

        /// Update Function
        private bool UpdateFunction()
        {
            // SaveFunction refreshes the screen only when this returns true.
            return this.cGroupInsurance.Update();
        }

        /// Key down to get right format for date
        private void Date_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// Key press to get right format for date
        private void Date_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Date.checkDate decides for each character; a true result marks the key handled, so
            // the character is not entered.
            e.Handled = Date.checkDate(c);
        }

        /// Format RowData in grid
        private void grdGroupInsurance_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Right-to-left cultures show the issue date as Persian calendar text, other cultures
            // in the default format; only the cell text changes, not its value.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["IssueDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            }
            else
            {
                e.Row.Cells["IssueDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            }
            // Each row gets its own style object, so changing BackColor affects only that row.
            GridEXFormatStyle fmtYellow = new GridEXFormatStyle();
            e.Row.RowStyle = fmtYellow;
            // Rows with a Calculation value above zero are shaded Moccasin; for example, 3 shades
            // the row and 0 leaves it white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
            {
                e.Row.RowStyle.BackColor = Color.Moccasin;
            }
            else
            {
                e.Row.RowStyle.BackColor = Color.White;
            }
        }

        /// Information shown when the selection in grid changed      
        private void grdGroupInsurance_SelectionChanged(object sender, EventArgs e)
        {
            // The editor is emptied first, so it stays blank when there is no current data row.
            this.EmptyControls();
            if (grdGroupInsurance.CurrentRow != null && grdGroupInsurance.CurrentRow.DataRow != null)
            {
                // The selected id becomes the target for Delete and Update.
                this.cGroupInsurance.EditId[0] = grdGroupInsurance.CurrentRow.Cells["Id"].Value.ToString();


                 this.gptTitle.Description.Text = grdGroupInsurance.CurrentRow.Cells["Description"].Value.ToString();
                 this.gptTitle.Number.Text      = grdGroupInsurance.CurrentRow.Cells["Number"].Value.ToString();
                // A null or MinValue issue date leaves the picker as EmptyControls left it.
                if (Convert.ToDateTime(this.grdGroupInsurance.CurrentRow.Cells["IssueDate"].Value) != System.DateTime.MinValue)
                {
                    this.gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(this.grdGroupInsurance.CurrentRow.Cells["IssueDate"].Value);
                    this.gptTitle.IssueDate.UpdateTextValue();
                }
                // If a connection is already open, as during Save or construction, it is reused
                // and left open; otherwise a connection is opened just for these two fetches.
                if (SqlClient.sqlCon.State != System.Data.ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cFilterCollection = cFilter.Fetch(Convert.ToInt64(this.grdGroupInsurance.CurrentRow.Cells["Id"].Value), (byte)1);
                    this.cDetail = cDetail.Fetch(Convert.ToInt64(this.grdGroupInsurance.CurrentRow.Cells["Id"].Value));
                    SqlClient.CloseConnection();
                }
                else
                {
                    this.cFilterCollection = this.cFilter.Fetch(Convert.ToInt64(this.grdGroupInsurance.CurrentRow.Cells["Id"].Value), (byte)1);
                    this.cDetail = this.cDetail.Fetch(Convert.ToInt64(this.grdGroupInsurance.CurrentRow.Cells["Id"].Value));
                }
                // The filter grid is cleared and then refilled from the fetched collection, in
                // collection order.
                this.fltGroupInsure.grdFilter.ClearItems();
                for (int i = 0; i < this.cFilterCollection.Count; i++)
                {
                    this.cFilter = (CGroupFilter)this.cFilterCollection[i];
                    this.fltGroupInsure.grdFilter.AddItem(this.cFilter.Start,this.cFilter.FieldId,this.cFilter.Field,this.cFilter.ConditionId,
                                              this.cFilter.Condition, this.cFilter.FilterValueId,this.cFilter.FilterValue,this.cFilter.End,
                                              this.cFilter.OperatorId, this.cFilter.Operator,this.cFilter.FieldType,this.cFilter.Select,this.cFilter.HasFarsiField);
                }

                // The combos are set through their Text rather than by index.
                this.fdpRunDate.SelectedDateTime = cDetail.RunDate;
                this.fdpRunDate.UpdateTextValue();
                this.cmbInsurance.Text = this.cDetail.Insurance;
                this.txtNumber.Text = this.cDetail.Numbers;
                this.cmbInsuranceStatus.Text = this.cDetail.InsuranceStatus;
                this.chkMainInsurance.Checked = this.cDetail.MainInsurance;

            }
        }

        #region keyPressed
        /// Clear combo selection on Delete key
        private void keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region Deletes Combo Item
            // Wired to both combos, so Delete clears the selection by setting SelectedIndex to -1.
            // Other senders are ignored.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (sender is ComboBox)
                    ((ComboBox)sender).SelectedIndex = -1;
            }
            #endregion Deletes Combo Item
        }
        #endregion keyPressed

        /// Adjust Size of Controls with Size of their Container      
        private void pnlGroupInsurance1_Resize(object sender, EventArgs e)
        {
            // The editor table only grows to fill the scrolling panel and never shrinks below its
            // design size. For example, a 719 by 380 table inside an 891 by 426 panel becomes 891
            // by 426; inside a smaller panel, scroll bars appear.
            if (this.tlpGroupInsurance1.Width < this.pnlGroupInsurance1.Width)
            {
                this.tlpGroupInsurance1.Width = this.pnlGroupInsurance1.Width;
            }
            if (this.tlpGroupInsurance1.Height < this.pnlGroupInsurance1.Height)
            {
                this.tlpGroupInsurance1.Height = this.pnlGroupInsurance1.Height;
            }
        }

        /// <summary>
        /// Handles both selection changes and clicks in the filter grid, passing them to the filter
        /// control with this module's connection string.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            this.fltGroupInsure.gridSelectionChanged(PersonnelManagementDatabase.ConnectionString);
        }
        /// <summary>
        /// A committed field choice in the filter combo is passed to the filter control with this
        /// module's connection string.
        /// </summary>
        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.fltGroupInsure.comboSelectionChangeCommitted(PersonnelManagementDatabase.ConnectionString);
        }

        /// Function for ToolStrip Buttons  
        private void tlsGroupInsurance_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's Tag selects the action, so every toolbar item needs a Tag.
            // Unrecognised tags are ignored.
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    this.NewFunction();
                    break;
                case "Edit":
                    this.EditFunction();
                    break;
                case "Copy":
                    this.CopyFunction();
                    break;
                case "Delete":
                    this.DeleteFunction();
                    break;
                case "Save":
                    this.SaveFunction();
                    break;
                case "Cancel":
                    this.CancelFunction();
                    break;
                case "Reload":
                    this.ReloadFunction();
                    break;
                case "Print":
                    this.PreviewFunction();
                    break;
                case "Help":
                    this.HelpFunction();
                    break;
                case "Close":
                    this.CloseFunction();
                    break;
            }
        }

        #region grid
        /// Method to return Gird 
        public GridEX grid
        {
            // Exposes the main grid to callers outside the form.
            get
            {
                return this.grdGroupInsurance;
            }
        }
        #endregion  grid
        #region panel
        /// Method to return panel
        public System.Windows.Forms.Panel panel
        {
            // Returns the outer panel that fills the form.
            get
            {
                return this.pnlGroupInsurance;
            }
        }
        #endregion panel


        #endregion Interface Implimentation

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlGroupInsurance;
        /// <summary>
        /// Error provider passed to checkValue, emptyControls and the date helpers when reading and
        /// clearing the editor.
        /// </summary>
        private System.Windows.Forms.ErrorProvider erpGroupInsurance;
        private System.Windows.Forms.GroupBox grpGroupInsurance1;
        /// <summary>
        /// Filter editor whose grdFilter rows SetProperty reads and
        /// grdGroupInsurance_SelectionChanged fills.
        /// </summary>
        private BaseTools.Filter fltGroupInsure;
        private System.Windows.Forms.TableLayoutPanel tlpGroupInsurance;
        private System.Windows.Forms.GroupBox grpGroupInsurance;
        /// <summary>
        /// Editor panel. It is disabled in the designer, so it stays read-only until New, Edit or
        /// Copy runs.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpGroupInsurance1;
        private System.Windows.Forms.TableLayoutPanel tlpGroupInsurance3;
        private System.Windows.Forms.Label lblInsurance;
        private System.Windows.Forms.Label lblRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblNumbers;
        private System.Windows.Forms.Label lblInsuranceStatus;
        private System.Windows.Forms.ComboBox cmbInsurance;
        /// <summary>
        /// Numeric box that accepts at most two characters and starts at "0".
        /// </summary>
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtNumber;
        private System.Windows.Forms.ComboBox cmbInsuranceStatus;
        private BaseTools.ToolStrip tlsGroupInsurance;
        private System.Windows.Forms.Panel pnlGroupInsurance1;
        private Janus.Windows.GridEX.GridEX grdGroupInsurance;
        private BaseTools.GroupTitle gptTitle;
        private System.Windows.Forms.CheckBox chkMainInsurance;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components only on explicit disposal, then lets
            // the base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 25-pixel toolbar row above the grid (40 percent) and the scrolling editor (60
        /// percent). The editor stacks the title, the filter control and the detail table, where
        /// red asterisks mark run date, insurance and status. The grid layout comes from a resource
        /// string, and the handlers for the grid, toolbar, run-date picker and combos are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdGroupInsurance_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupInsurance));
            this.pnlGroupInsurance = new System.Windows.Forms.Panel();
            this.tlpGroupInsurance = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupInsurance = new System.Windows.Forms.GroupBox();
            this.grdGroupInsurance = new Janus.Windows.GridEX.GridEX();
            this.tlsGroupInsurance = new BaseTools.ToolStrip();
            this.pnlGroupInsurance1 = new System.Windows.Forms.Panel();
            this.tlpGroupInsurance1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupInsurance1 = new System.Windows.Forms.GroupBox();
            this.tlpGroupInsurance3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbInsurance = new System.Windows.Forms.ComboBox();
            this.lblInsurance = new System.Windows.Forms.Label();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.lblInsuranceStatus = new System.Windows.Forms.Label();
            this.txtNumber = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.cmbInsuranceStatus = new System.Windows.Forms.ComboBox();
            this.chkMainInsurance = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fltGroupInsure = new BaseTools.Filter();
            this.gptTitle = new BaseTools.GroupTitle();
            this.erpGroupInsurance = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlGroupInsurance.SuspendLayout();
            this.tlpGroupInsurance.SuspendLayout();
            this.grpGroupInsurance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupInsurance)).BeginInit();
            this.pnlGroupInsurance1.SuspendLayout();
            this.tlpGroupInsurance1.SuspendLayout();
            this.grpGroupInsurance1.SuspendLayout();
            this.tlpGroupInsurance3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupInsurance)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupInsurance
            // 
            this.pnlGroupInsurance.Controls.Add(this.tlpGroupInsurance);
            this.pnlGroupInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupInsurance.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupInsurance.Name = "pnlGroupInsurance";
            this.pnlGroupInsurance.Size = new System.Drawing.Size(897, 745);
            this.pnlGroupInsurance.TabIndex = 0;
            // 
            // tlpGroupInsurance
            // 
            this.tlpGroupInsurance.ColumnCount = 1;
            this.tlpGroupInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupInsurance.Controls.Add(this.grpGroupInsurance, 0, 1);
            this.tlpGroupInsurance.Controls.Add(this.tlsGroupInsurance, 0, 0);
            this.tlpGroupInsurance.Controls.Add(this.pnlGroupInsurance1, 0, 2);
            this.tlpGroupInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupInsurance.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupInsurance.Name = "tlpGroupInsurance";
            this.tlpGroupInsurance.RowCount = 3;
            this.tlpGroupInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpGroupInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpGroupInsurance.Size = new System.Drawing.Size(897, 745);
            this.tlpGroupInsurance.TabIndex = 102;
            // 
            // grpGroupInsurance
            // 
            this.grpGroupInsurance.Controls.Add(this.grdGroupInsurance);
            this.grpGroupInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupInsurance.Location = new System.Drawing.Point(3, 28);
            this.grpGroupInsurance.Name = "grpGroupInsurance";
            this.grpGroupInsurance.Size = new System.Drawing.Size(891, 282);
            this.grpGroupInsurance.TabIndex = 102;
            this.grpGroupInsurance.TabStop = false;
            // 
            // grdGroupInsurance
            // 
            this.grdGroupInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGroupInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdGroupInsurance_Layout_0.IsCurrentLayout = true;
            grdGroupInsurance_Layout_0.Key = "GroupTitle";
            grdGroupInsurance_Layout_0.LayoutString = resources.GetString("grdGroupInsurance_Layout_0.LayoutString");
            this.grdGroupInsurance.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdGroupInsurance_Layout_0});
            this.grdGroupInsurance.Location = new System.Drawing.Point(3, 16);
            this.grdGroupInsurance.Name = "grdGroupInsurance";
            this.grdGroupInsurance.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdGroupInsurance.Size = new System.Drawing.Size(885, 263);
            this.grdGroupInsurance.TabIndex = 0;
            this.grdGroupInsurance.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdGroupInsurance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdGroupInsurance.SelectionChanged += new System.EventHandler(this.grdGroupInsurance_SelectionChanged);
            this.grdGroupInsurance.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdGroupInsurance_FormattingRow);
            // 
            // tlsGroupInsurance
            // 
            this.tlsGroupInsurance.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsGroupInsurance.Location = new System.Drawing.Point(0, 0);
            this.tlsGroupInsurance.Name = "tlsGroupInsurance";
            this.tlsGroupInsurance.Size = new System.Drawing.Size(897, 25);
            this.tlsGroupInsurance.TabIndex = 101;
            this.tlsGroupInsurance.TabStop = true;
            this.tlsGroupInsurance.Text = "toolStrip1";
            this.tlsGroupInsurance.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsGroupInsurance_ItemClicked);
            // 
            // pnlGroupInsurance1
            // 
            this.pnlGroupInsurance1.AutoScroll = true;
            this.pnlGroupInsurance1.Controls.Add(this.tlpGroupInsurance1);
            this.pnlGroupInsurance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupInsurance1.Location = new System.Drawing.Point(3, 316);
            this.pnlGroupInsurance1.Name = "pnlGroupInsurance1";
            this.pnlGroupInsurance1.Size = new System.Drawing.Size(891, 426);
            this.pnlGroupInsurance1.TabIndex = 103;
            this.pnlGroupInsurance1.Resize += new System.EventHandler(this.pnlGroupInsurance1_Resize);
            // 
            // tlpGroupInsurance1
            // 
            this.tlpGroupInsurance1.ColumnCount = 1;
            this.tlpGroupInsurance1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupInsurance1.Controls.Add(this.grpGroupInsurance1, 0, 2);
            this.tlpGroupInsurance1.Controls.Add(this.fltGroupInsure, 0, 1);
            this.tlpGroupInsurance1.Controls.Add(this.gptTitle, 0, 0);
            this.tlpGroupInsurance1.Enabled = false;
            this.tlpGroupInsurance1.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupInsurance1.Name = "tlpGroupInsurance1";
            this.tlpGroupInsurance1.RowCount = 3;
            this.tlpGroupInsurance1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpGroupInsurance1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpGroupInsurance1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupInsurance1.Size = new System.Drawing.Size(719, 380);
            this.tlpGroupInsurance1.TabIndex = 53;
            // 
            // grpGroupInsurance1
            // 
            this.grpGroupInsurance1.Controls.Add(this.tlpGroupInsurance3);
            this.grpGroupInsurance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupInsurance1.Location = new System.Drawing.Point(3, 218);
            this.grpGroupInsurance1.Name = "grpGroupInsurance1";
            this.grpGroupInsurance1.Size = new System.Drawing.Size(713, 159);
            this.grpGroupInsurance1.TabIndex = 4;
            this.grpGroupInsurance1.TabStop = false;
            // 
            // tlpGroupInsurance3
            // 
            this.tlpGroupInsurance3.ColumnCount = 4;
            this.tlpGroupInsurance3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGroupInsurance3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpGroupInsurance3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpGroupInsurance3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 466F));
            this.tlpGroupInsurance3.Controls.Add(this.cmbInsurance, 2, 1);
            this.tlpGroupInsurance3.Controls.Add(this.lblInsurance, 1, 1);
            this.tlpGroupInsurance3.Controls.Add(this.lblRunDate, 1, 0);
            this.tlpGroupInsurance3.Controls.Add(this.fdpRunDate, 2, 0);
            this.tlpGroupInsurance3.Controls.Add(this.lblNumbers, 1, 2);
            this.tlpGroupInsurance3.Controls.Add(this.lblInsuranceStatus, 1, 3);
            this.tlpGroupInsurance3.Controls.Add(this.txtNumber, 2, 2);
            this.tlpGroupInsurance3.Controls.Add(this.cmbInsuranceStatus, 2, 3);
            this.tlpGroupInsurance3.Controls.Add(this.chkMainInsurance, 2, 4);
            this.tlpGroupInsurance3.Controls.Add(this.label2, 0, 0);
            this.tlpGroupInsurance3.Controls.Add(this.label1, 0, 1);
            this.tlpGroupInsurance3.Controls.Add(this.label3, 0, 3);
            this.tlpGroupInsurance3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupInsurance3.Location = new System.Drawing.Point(3, 16);
            this.tlpGroupInsurance3.Name = "tlpGroupInsurance3";
            this.tlpGroupInsurance3.RowCount = 6;
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupInsurance3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupInsurance3.Size = new System.Drawing.Size(707, 140);
            this.tlpGroupInsurance3.TabIndex = 1;
            // 
            // cmbInsurance
            // 
            this.cmbInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsurance.FormattingEnabled = true;
            this.cmbInsurance.Location = new System.Drawing.Point(128, 28);
            this.cmbInsurance.Name = "cmbInsurance";
            this.cmbInsurance.Size = new System.Drawing.Size(174, 21);
            this.cmbInsurance.TabIndex = 1;
            this.cmbInsurance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblInsurance
            // 
            this.lblInsurance.AutoSize = true;
            this.lblInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsurance.Location = new System.Drawing.Point(18, 25);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInsurance.Size = new System.Drawing.Size(104, 25);
            this.lblInsurance.TabIndex = 37;
            this.lblInsurance.Text = "Insurance";
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(18, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(104, 25);
            this.lblRunDate.TabIndex = 36;
            this.lblRunDate.Text = "Run Date";
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(128, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpRunDate.Size = new System.Drawing.Size(174, 19);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblNumbers
            // 
            this.lblNumbers.AutoSize = true;
            this.lblNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumbers.Location = new System.Drawing.Point(18, 50);
            this.lblNumbers.Name = "lblNumbers";
            this.lblNumbers.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNumbers.Size = new System.Drawing.Size(104, 25);
            this.lblNumbers.TabIndex = 38;
            this.lblNumbers.Text = "Number";
            // 
            // lblInsuranceStatus
            // 
            this.lblInsuranceStatus.AutoSize = true;
            this.lblInsuranceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsuranceStatus.Location = new System.Drawing.Point(18, 75);
            this.lblInsuranceStatus.Name = "lblInsuranceStatus";
            this.lblInsuranceStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInsuranceStatus.Size = new System.Drawing.Size(104, 25);
            this.lblInsuranceStatus.TabIndex = 39;
            this.lblInsuranceStatus.Text = "Insurance Status";
            // 
            // txtNumber
            // 
            this.txtNumber.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtNumber.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtNumber.Location = new System.Drawing.Point(128, 53);
            this.txtNumber.MaxLength = 2;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(51, 20);
            this.txtNumber.TabIndex = 2;
            this.txtNumber.Text = "0";
            // 
            // cmbInsuranceStatus
            // 
            this.cmbInsuranceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInsuranceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsuranceStatus.FormattingEnabled = true;
            this.cmbInsuranceStatus.Location = new System.Drawing.Point(128, 78);
            this.cmbInsuranceStatus.Name = "cmbInsuranceStatus";
            this.cmbInsuranceStatus.Size = new System.Drawing.Size(174, 21);
            this.cmbInsuranceStatus.TabIndex = 3;
            this.cmbInsuranceStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // chkMainInsurance
            // 
            this.chkMainInsurance.AutoSize = true;
            this.chkMainInsurance.Checked = true;
            this.chkMainInsurance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMainInsurance.Location = new System.Drawing.Point(128, 103);
            this.chkMainInsurance.Name = "chkMainInsurance";
            this.chkMainInsurance.Size = new System.Drawing.Size(174, 19);
            this.chkMainInsurance.TabIndex = 4;
            this.chkMainInsurance.Text = "Main Insurance";
            this.chkMainInsurance.UseVisualStyleBackColor = true;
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
            this.label2.Size = new System.Drawing.Size(12, 25);
            this.label2.TabIndex = 41;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 25);
            this.label1.TabIndex = 40;
            this.label1.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 75);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 25);
            this.label3.TabIndex = 42;
            this.label3.Text = "*";
            // 
            // fltGroupInsure
            // 
            this.fltGroupInsure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fltGroupInsure.Location = new System.Drawing.Point(3, 46);
            this.fltGroupInsure.Name = "fltGroupInsure";
            this.fltGroupInsure.Size = new System.Drawing.Size(713, 166);
            this.fltGroupInsure.TabIndex = 3;
            // 
            // gptTitle
            // 
            this.gptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gptTitle.Location = new System.Drawing.Point(0, 0);
            this.gptTitle.Margin = new System.Windows.Forms.Padding(0);
            this.gptTitle.Name = "gptTitle";
            this.gptTitle.Size = new System.Drawing.Size(719, 43);
            this.gptTitle.TabIndex = 0;
            // 
            // erpGroupInsurance
            // 
            this.erpGroupInsurance.ContainerControl = this;
            // 
            // frmGroupInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 745);
            this.Controls.Add(this.pnlGroupInsurance);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmGroupInsurance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Group Insurance";
            this.pnlGroupInsurance.ResumeLayout(false);
            this.tlpGroupInsurance.ResumeLayout(false);
            this.tlpGroupInsurance.PerformLayout();
            this.grpGroupInsurance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupInsurance)).EndInit();
            this.pnlGroupInsurance1.ResumeLayout(false);
            this.tlpGroupInsurance1.ResumeLayout(false);
            this.grpGroupInsurance1.ResumeLayout(false);
            this.tlpGroupInsurance3.ResumeLayout(false);
            this.tlpGroupInsurance3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupInsurance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    }
}
