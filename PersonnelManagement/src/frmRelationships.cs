/*
 * A tab form for maintaining the relatives recorded against each personnel entry. The constructor
 * applies resource texts and right-to-left layout, opens the shared SqlClient connection to fill
 * the lookup combos and the personnel grid, closes it, and then applies access rights. Selecting a
 * personnel row loads that person's relationships into the lower grid, and selecting a
 * relationship row copies its cells into the edit fields and into cprsRelationships. Toolbar
 * clicks are routed by tag to the New, Edit, Copy, Delete, Save, Cancel and related functions.
 * These switch button and control states, and enumFunctionState, set by New, Copy or Edit, decides
 * whether Save inserts or updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using BaseTools;
using General;

namespace PersonnelManagement
{
    public partial class frmRelationships : Form
    {
        #region " Defination "

        /// <summary>
        /// Source of the upper grid's rows; Fetch("Personnel") binds the result of its Fetch call.
        /// </summary>
        private PersonnelManagementBll.Personnel.CPersonnel cPersonnel = new PersonnelManagementBll.Personnel.CPersonnel();
        /// <summary>
        /// Shared business object for the selected relationship. The selection handler sets its
        /// PersonnelId and EditId, SetProperty fills the rest before Insert or Update, and Delete
        /// is called with no arguments, so the row it acts on must already be identified by state
        /// on this object.
        /// </summary>
        private PersonnelManagementBll.Personnel.CRelationship cprsRelationships = new PersonnelManagementBll.Personnel.CRelationship();
        /// <summary>
        /// Supplies the validation texts msgNationalNumber and msgPersonnel that SetProperty puts
        /// on the error provider.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Prefix for event-log entries; UpdateLayoutResource appends the name of the failing
        /// method to it.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmPersonnel";

        /// <summary>
        /// These three values are copied from the fields in SetProperty, before saving, so
        /// SaveFunction can find and select the saved row again after the grid is refetched.
        /// </summary>
        private string strRelation = "";
        private string strName = "";
        private string strLastName = "";

        /// <summary>
        /// Set to Add by NewFunction and CopyFunction and to Edit by EditFunction; SaveFunction and
        /// ReloadFunction read it. Save and Cancel do not reset it, so it keeps the last value set.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Assigned at the end of the constructor; PreviewFunction uses it to open the report tab.
        /// </summary>
        private frmMain parentForm;

        #endregion

        #region " Custom Events "

        /// <summary>
        /// Backing delegate for RemoveTabEvent. CloseFunction invokes it with "Relationships" only
        /// when at least one handler is attached.
        /// </summary>
        private RemoveTabDelegate removeTab;
        /// <summary>
        /// Explicit accessors that add handlers to and remove them from removeTab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent
        {
            add { removeTab = (RemoveTabDelegate)Delegate.Combine(removeTab, value); }
            remove { removeTab = (RemoveTabDelegate)Delegate.Remove(removeTab, value); }
        }

        #endregion

        #region " Properties "

        /// <summary>
        /// Exposes the form's root panel to outside callers.
        /// </summary>
        public System.Windows.Forms.Panel panel
        {
            get { return pnlRelationships; }
        }

        /// <summary>
        /// Exposes the personnel grid, not the relationships grid, to outside callers.
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return grdPersonnel; }
        }

        #endregion

        #region " Initialize Controls "

        /// <summary>
        /// Load Controls
        /// </summary>
        /// <param name="form">Parent Form</param>
        public frmRelationships(frmMain form)
        {
            // Must run first, because every later step in the constructor reads or changes the
            // controls it creates.
            InitializeComponent();

            //Update Controls According To Layout.
            UpdateLayoutResource();

            // Under a right-to-left culture the form is mirrored and
            // BaseTools.Methods.setRightToLeft is applied to it.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;                
                Methods.setRightToLeft(this);
            }
            // FillCombo and Fetch read through the shared SqlClient connection, so it is opened
            // before them and closed right after.
            SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
            
            FillCombo();
            Fetch("Personnel");
            SqlClient.CloseConnection();

            // With no current personnel row the toolbar is put in the "Start" state, which
            // disables New, Edit, Copy and Delete.
            if (grdPersonnel.CurrentRow == null)
            {
                ToolStripButton_Enabled("Start");
            }

            // Runs after the toolbar states are set, because it only ever disables buttons and
            // would be undone by a later state change.
            ApplyAccessLevel();
            parentForm = form;
        }

        /// <summary>
        /// Passes each top-level control of the form to BaseTools.Methods.setText with a
        /// case-sensitive resource lookup. Any exception is written to the event log and does not
        /// reach the constructor.
        /// </summary>
        private void UpdateLayoutResource()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
            resources.IgnoreCase = false;
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    BaseTools.Methods.setText(resources, ctrl);
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Load AccessLevel
        /// </summary>
        private void ApplyAccessLevel()
        {
            // Any exception here is shown in a message box and not rethrown.
            try
            {
                // Rights are checked only when the access-level dataset is loaded and has tables;
                // otherwise no button is disabled.
                if ((CAccessLevel.dsAccessLevel != null) &&
                    (CAccessLevel.dsAccessLevel.Tables.Count != 0)
                    )
                {
                    // The Add right controls both New and Copy, since CopyFunction also saves
                    // through Insert (it sets the state to Add).
                    if (!(General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship", General.CGeneral.IdentityItem.AccessAdd)))
                    {
                        tlsRelationships.tlbNew.Enabled =
                        tlsRelationships.tlbCopy.Enabled = false;
                    }
                    // Without the Edit right, Edit is disabled.
                    if (!(General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship", General.CGeneral.IdentityItem.AccessEdit)))
                    {
                        tlsRelationships.tlbEdit.Enabled = false;
                    }
                    // Without the Delete right, Delete is disabled.
                    if (!(General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship", General.CGeneral.IdentityItem.AccessDelete)))
                    {
                        tlsRelationships.tlbDelete.Enabled = false;
                    }
                    // Without the Print right, Print is disabled.
                    if (!(General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship", General.CGeneral.IdentityItem.AccessPrint)))
                    {
                        tlsRelationships.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region " Function Is Button Of ToolStrip Clicked "

        /// <summary>
        /// Cancel Data
        /// </summary>
        public void CancelFunction()
        {
            // Cancel is enabled only while New, Edit or Copy is active, so this does nothing in
            // browse mode. Calling the relationship selection handler reloads the fields from the
            // current row and throws away unsaved input.
            if (tlsRelationships.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // Called after the "Cancel" state because "Cancel" enables Edit, Copy and Delete;
                // with no relationship row this step moves to "None" and disables them again.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdRelationships_SelectionChanged(this, System.EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Close Form
        /// </summary>
        public void CloseFunction()
        {
            // Close is disabled during New, Edit and Copy, so the tab cannot be removed while a
            // record is being edited.
            if ((tlsRelationships.tlbClose.Enabled) && (removeTab != null))
            {
                removeTab("Relationships");
            }
        }

        /// <summary>
        /// Control Enabled
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            // While editing, both grids are disabled so the selection cannot change and overwrite
            // the fields; on Save or Cancel the grids come back and the field group is locked. Any
            // other name changes nothing.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled =
                    grdRelationships.Enabled = false;
                    grpRelationships.Enabled = true;
                    break;

                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled =
                    grdRelationships.Enabled = true;
                    grpRelationships.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Copy Data
        /// </summary>
        public void CopyFunction()
        {
            // Unlike NewFunction, the fields are not cleared, so the selected relationship's
            // values become the starting point of a new record; the Add state makes Save insert
            // it.
            if (tlsRelationships.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Add;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbRelation.Focus();
            }
        }

        /// <summary>
        /// Format FADatePicker
        /// </summary>
        /// <param name="sender">FADatePicker</param>
        public void DateClick(object sender, System.EventArgs e)
        {
            // Acts only when the picker holds a date other than DateTime.MinValue and its text is
            // empty. In that case it selects the current time and then clears the text again. The
            // sender is expected to be an FADatePicker.
            FarsiLibrary.Win.Controls.FADatePicker dtp = sender as FarsiLibrary.Win.Controls.FADatePicker;
            if ((dtp.SelectedDateTime != null) && (dtp.SelectedDateTime != DateTime.MinValue))
                if ((dtp.SelectedDateTime != null) || (dtp.Text != ""))
                    if (dtp.Text == "")
                    {
                        dtp.SelectedDateTime = DateTime.Now;
                        dtp.Text = "";
                    }
        }

        /// <summary>
        /// Delete Data
        /// </summary>
        public void DeleteFunction()
        {
            // Delete is marked as checked while the call runs. The grid row is removed locally
            // only if Delete returns true, and the grid is not refetched. The selection handler
            // then reloads the fields from whatever row becomes current.
            if (tlsRelationships.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsRelationships.Delete() == true)
                {
                    grdRelationships.CurrentRow.Delete();
                    grdRelationships.Refresh();
                    grdRelationships_SelectionChanged(this, System.EventArgs.Empty);
                }
                // Clears the checked mark. ToolStripButtonEnabled then picks the browse state or
                // "None", depending on whether any relationship row is left.
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Close Combo's Lists
        /// </summary>
        private void DroppedDown()
        {
            // Closes all eight lookup lists so that none is left open while ReloadFunction refills
            // them.
            cmbRelation.DroppedDown =
            cmbBirthPlace.DroppedDown =
            cmbIssuePlace.DroppedDown =
            cmbSex.DroppedDown =
            cmbMarriage.DroppedDown =
            cmbMilitary.DroppedDown =
            cmbCourse.DroppedDown =
            cmbCertificate.DroppedDown = false;
        }

        /// <summary>
        /// Edit Data
        /// </summary>
        public void EditFunction()
        {
            // The fields keep the values the selection handler loaded, and EditId still holds the
            // row's original relation id, name and last name.
            if (tlsRelationships.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                cmbRelation.Focus();
            }
        }

        /// <summary>
        /// Clear Controls
        /// </summary>
        private void EmptyControls()
        {
            // The group's only direct child is tlpRelationships2, so clearing the individual
            // fields depends on BaseTools.Methods.emptyControls handling that container. The error
            // provider is passed along with it.
            foreach (System.Windows.Forms.Control ctrl in grpRelationships.Controls)
            {
               BaseTools.Methods.emptyControls(ctrl , erpRelationships);
            }

        }

        /// <summary>
        /// Clear Grid
        /// </summary>
        private void EmptyGrid()
        {
            // The data source is set to null and the grid is rebound to that null source with an
            // empty member, so it shows no rows.
            grdRelationships.DataSource = null;
            grdRelationships.SetDataBinding(grdRelationships.DataSource, "");
        }

        /// <summary>
        /// Fetch Detail Records
        /// </summary>
        private void Fetch(string objectName)
        {
            // "Personnel" loads the full personnel list. "Relationships" loads the rows for the
            // current personnel Id and so needs a non-null CurrentRow. Any other name does
            // nothing. Callers must have the shared connection open.
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "Relationships")
            {
                grdRelationships.DataSource = cprsRelationships.Fetch(this.grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdRelationships.SetDataBinding(grdRelationships.DataSource, "");
            }
        }

        /// <summary>
        /// Load DataSource In Comboboxes
        /// </summary>
        private void FillCombo()
        {
            // Each combo is bound from one lookup table, and its current SelectedIndex is passed
            // along. Birth place and issue place both read the city table.
            Methods.setCombo(cmbRelation, cmbRelation.SelectedIndex, "dbGeneralData.dbo.tblRelationship");
            Methods.setCombo(cmbBirthPlace, cmbBirthPlace.SelectedIndex, "dbGeneralData.dbo.tblCity");
            Methods.setCombo(cmbIssuePlace, cmbIssuePlace.SelectedIndex, "dbGeneralData.dbo.tblCity");
            Methods.setCombo(cmbSex, cmbSex.SelectedIndex, "dbGeneralData.dbo.tblSex");
            Methods.setCombo(cmbMarriage, cmbMarriage.SelectedIndex, "dbGeneralData.dbo.tblMarriage");
            Methods.setCombo(cmbMilitary, cmbMilitary.SelectedIndex, "dbGeneralData.dbo.tblMilitary");
            Methods.setCombo(cmbCourse, cmbCourse.SelectedIndex, "dbGeneralData.dbo.tblCourse");
            Methods.setCombo(cmbCertificate, cmbCertificate.SelectedIndex, "dbGeneralData.dbo.tblCertificate");
        }

        /// <summary>
        /// Receive Grid Header From Grid Control
        /// </summary>
        private void GridHeader()
        {
            // Only a real data row gives a caption; for example, Name "A" and LastName "B" give "A
            // B". With no current row, or a row without data, the caption is cleared.
            if ((this.grdPersonnel.CurrentRow != null) && (this.grdPersonnel.CurrentRow.DataRow != null))
            {
                lblCaption.Text =
                this.grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " +
                this.grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                lblCaption.Text = "";
            }
        }

        /// <summary>
        /// Show Help
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// Insert Data
        /// </summary>
        /// <returns>Successfull StoreProcedure Execution</returns>
        private bool InsertFunction()
        {
            // Relies on SetProperty having filled cprsRelationships just before; returns whether
            // the insert succeeded.
            return (cprsRelationships.Insert());
        }

        /// <summary>
        /// NewData
        /// </summary>
        public void NewFunction()
        {
            // The fields are cleared after the group is enabled, so a new record starts blank.
            if (tlsRelationships.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Add;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                cmbRelation.Focus();
            }
        }

        /// <summary>
        /// Show Report
        /// </summary>
        public void PreviewFunction()
        {
            // The object and parent names are set on the main form before the PersonnelReports tab
            // is added, so the report tab opens already set to relationships under personnel.
            parentForm.objectName = "Relationships";
            parentForm.parentObjectName = "Personnel";

            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Reload
        /// </summary>
        public void ReloadFunction()
        {
            // Only in Add or Edit state are the lookup combos refilled; their lists are closed
            // first and the connection is held open just for the refill. The Reload button is
            // visible only in those states.
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Add:
                case Methods.FunctionState.Edit:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        /// <summary>
        /// Save Data
        /// </summary>
        public void SaveFunction()
        {
            // Does nothing unless Save is enabled, which happens only during New, Edit or Copy.
            if (tlsRelationships.tlbSave.Enabled)
            {
                bool bolExecuted = false;
                // Shared validation flag, reset here because SetProperty only ever sets it to
                // true; when it is true nothing is written.
                Methods.IsEmpty = false;
                SetProperty();
                if (Methods.IsEmpty == false)
                {
                    try
                    {
                        // The connection is opened inside try and closed in finally, so it is
                        // released even if Insert or Update throws.
                        SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);

                        // If the state is neither Add nor Edit, bolExecuted stays false and the
                        // form stays in edit mode.
                        if (enumFunctionState == Methods.FunctionState.Add)
                        {
                            bolExecuted = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Edit)
                        {
                            bolExecuted = UpdateFunction();
                        }
                        // On success the form goes back to browse mode, rights are applied again,
                        // and the relationships are refetched before the saved row is looked up.
                        if (bolExecuted == true)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch("Relationships");
                            // Finds the saved row in three steps: first by Relation from the top,
                            // then by Name and LastName. Each later step starts at Row - 1, so it
                            // resumes at the row the previous step found instead of at the top.
                            // For example, if the Relation match is row 4, the Name search starts
                            // at 3.
                            grdRelationships.Find(grdRelationships.RootTable.Columns["Relation"], ConditionOperator.Equal, strRelation , -1 ,  1);
                            grdRelationships.Find(grdRelationships.RootTable.Columns["Name"], ConditionOperator.Equal, strName , grdRelationships.Row == 0 ? -1 : grdRelationships.Row - 1 , 1);
                            grdRelationships.Find(grdRelationships.RootTable.Columns["LastName"], ConditionOperator.Equal, strLastName , grdRelationships.Row == 0 ? -1 :grdRelationships.Row - 1 , 1);
                      
                            // Focus returns to the personnel grid, which is enabled again by
                            // Controls_Enabled("Save").
                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Set Properties Information To PropertyClass
        /// </summary>
        private void SetProperty()
        {
            // A personnel row must be current, because its Id becomes PersonnelId; otherwise the
            // error is shown on the grid and the save is blocked.
            if (this.grdPersonnel.CurrentRow != null)
            {
                // Captured before validation, for SaveFunction's lookup of the saved row after the
                // refetch.
                strRelation = cmbRelation.Text;
                strName = txtName.Text;
                strLastName = txtLastName.Text;

                this.cprsRelationships.PersonnelId = this.grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                // Relation, Name, LastName and NationalNumber pass through checkValue with the
                // error provider. They match the rows marked with red asterisks in the layout.
                // FatherName and IdentificationNumber are only trimmed.
                cprsRelationships.Relation = Methods.checkValue(cmbRelation, erpRelationships);
                cprsRelationships.Name = Methods.checkValue(txtName, erpRelationships);
                cprsRelationships.LastName = Methods.checkValue(txtLastName, erpRelationships);
                cprsRelationships.FatherName = txtFatherName.Text.Trim();
                cprsRelationships.IdentificationNumber = txtIdentificationNumber.Text.Trim();
                cprsRelationships.NationalNumber = Methods.checkValue(txtNationalNumber, erpRelationships);
                // A value other than empty or "0" must be exactly 10 characters long. For example,
                // "12345" puts msgNationalNumber on the field and sets IsEmpty, so nothing is
                // saved. Typing is already limited to digits and to MaxLength 10.
                if (txtNationalNumber.Text != "" && txtNationalNumber.Text != "0")
                    if (txtNationalNumber.Text.Length < 10 || txtNationalNumber.Text.Length > 10)
                    {
                        erpRelationships.SetError(txtNationalNumber, rm.GetString("msgNationalNumber"));
                        Methods.IsEmpty = true;
                    }
                // An empty picker is stored as DateTime.MinValue.Date.
                // grdRelationships_SelectionChanged treats that value as no date and leaves the
                // picker blank.
                if (fdpBirthDate.Text != "")
                    cprsRelationships.BirthDate = Date.selectedDate(fdpBirthDate, erpRelationships).Date;
                else
                    cprsRelationships.BirthDate = DateTime.MinValue.Date;
                
                // Lookup fields store the selected value as a string, or "" when nothing is
                // selected. The Delete key handler sets SelectedIndex to -1, which lets the user
                // clear a lookup.
                cprsRelationships.BirthPlace = (cmbBirthPlace.SelectedIndex != -1) ? cmbBirthPlace.SelectedValue.ToString() : "";
                cprsRelationships.IssuePlace = (cmbIssuePlace.SelectedIndex != -1) ? cmbIssuePlace.SelectedValue.ToString() : "";
                cprsRelationships.Sex = (cmbSex.SelectedIndex != -1) ? cmbSex.SelectedValue.ToString() : "";
                cprsRelationships.Marriage = (cmbMarriage.SelectedIndex != -1) ? cmbMarriage.SelectedValue.ToString() : "";
                cprsRelationships.Military = (cmbMilitary.SelectedIndex != -1) ? cmbMilitary.SelectedValue.ToString() : "";
                cprsRelationships.Certificate = (cmbCertificate.SelectedIndex != -1) ? cmbCertificate.SelectedValue.ToString() : "";
                cprsRelationships.Course = (cmbCourse.SelectedIndex != -1) ? cmbCourse.SelectedValue.ToString() : "";
                cprsRelationships.Job = txtJob.Text.Trim();
                cprsRelationships.Sponsor = chkSponsor.Checked;
                cprsRelationships.Child = chkChild.Checked;
            }
            else
            {
                // Shows the message on the personnel grid, since no relationship can be saved
                // without an owner.
                erpRelationships.SetError(grdPersonnel , rm.GetString("msgPersonnel"));
                Methods.IsEmpty = true;
            }
        }

        /// <summary>
        /// Enabled OR Disabled ToolStripButton
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            // With a relationship row, the "Save" state serves as browse mode: New, Edit, Copy,
            // Delete and Close are enabled, Save and Cancel disabled, and Reload hidden. Without
            // one, "None" leaves only New enabled of those four and does not touch Save, Cancel or
            // Close.
            if (grdRelationships.CurrentRow != null)
            {
                ToolStripButton_Enabled("Save");
            }
            else
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Enabled OR Disabled ToolStripButton
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // Sets toolbar states by name and ignores unknown names. It enables buttons without
            // regard to rights, so callers run ApplyAccessLevel afterwards.
            switch (strButtonName)
            {
                case "None":
                    tlsRelationships.tlbNew.Enabled = true;
                    tlsRelationships.tlbEdit.Enabled =
                    tlsRelationships.tlbCopy.Enabled =
                    tlsRelationships.tlbDelete.Enabled = false;
                    break;

                // Used when there is no personnel row, so nothing can be added, edited, copied or
                // deleted.
                case "Start":
                    tlsRelationships.tlbNew.Enabled =
                    tlsRelationships.tlbEdit.Enabled =
                    tlsRelationships.tlbCopy.Enabled =
                    tlsRelationships.tlbDelete.Enabled = false;
                    break;

                // Edit mode: everything except Save and Cancel is disabled, Reload is shown, and
                // the button that started the mode is marked as checked.
                case "New":
                case "Edit":
                case "Copy":
                    tlsRelationships.tlbNew.Enabled =
                    tlsRelationships.tlbEdit.Enabled =
                    tlsRelationships.tlbCopy.Enabled =
                    tlsRelationships.tlbDelete.Enabled =
                    tlsRelationships.tlbClose.Enabled = false;
                    tlsRelationships.tlbSave.Enabled =
                    tlsRelationships.tlbCancel.Enabled = true;
                    tlsRelationships.tlbReload.Visible = true;

                    switch (strButtonName)
                    {
                        case "New":
                            tlsRelationships.tlbNew.Checked = true;
                            break;

                        case "Edit":
                            tlsRelationships.tlbEdit.Checked = true;
                            break;

                        case "Copy":
                            tlsRelationships.tlbCopy.Checked = true;
                            break;


                    }
                    break;

                // Delete and AfterDelete only set or clear the checked mark; they do not change
                // which buttons are enabled.
                case "Delete":
                    tlsRelationships.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsRelationships.tlbDelete.Checked = false;
                    break;

                // Back to browse: all checked marks are cleared, Save and Cancel are disabled, and
                // Reload is hidden again.
                case "Save":
                case "Cancel":
                    tlsRelationships.tlbNew.Enabled =
                    tlsRelationships.tlbEdit.Enabled =
                    tlsRelationships.tlbCopy.Enabled =
                    tlsRelationships.tlbDelete.Enabled =
                    tlsRelationships.tlbClose.Enabled = true;
                    tlsRelationships.tlbSave.Enabled =
                    tlsRelationships.tlbCancel.Enabled =
                    tlsRelationships.tlbNew.Checked =
                    tlsRelationships.tlbEdit.Checked =
                    tlsRelationships.tlbCopy.Checked =
                    tlsRelationships.tlbDelete.Checked = false;
                    tlsRelationships.tlbReload.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Update Data
        /// </summary>
        /// <returns>Successfull StoreProcedure Execution</returns>
        private bool UpdateFunction()
        {
            // SetProperty has placed the new values on cprsRelationships, while EditId still holds
            // the relation id, name and last name from when the row was selected.
            return (cprsRelationships.Update());
        }

        #endregion

        #region " Events "

        /// <summary>
        /// When Focus Date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Date_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key handling for the date picker is delegated to BaseTools.Date.keyDown.
            BaseTools.Date.keyDown(sender, e);
        }

        /// <summary>
        /// When Typing Date
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Date_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The form has KeyPreview set and also routes its own KeyPress here; only a date
            // picker's keys go through checkDate, so the other boxes take letters.
            if (sender is FarsiLibrary.Win.Controls.FADatePicker)
                e.Handled = BaseTools.Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// The caption is refreshed first. A data row loads its relationships; the connection is
        /// opened only if it is not already open, so a caller that already holds it open keeps it
        /// open afterwards. Without a data row, the fields and grid are cleared and the toolbar
        /// moves to "Start".
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, System.EventArgs e)
        {
            GridHeader();
            if ((this.grdPersonnel.CurrentRow != null) && (this.grdPersonnel.CurrentRow.DataRow != null))
            {
                if (BaseTools.SqlClient.sqlCon.State != System.Data.ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    Fetch("Relationships");
                    SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("Relationships");
                }
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                EmptyControls();
                EmptyGrid();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// Shows BirthDate in the Persian calendar under a right-to-left culture and in the default
        /// format otherwise. The underlying cell value is left unchanged.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// Same BirthDate formatting as the personnel grid, applied to relationship rows.
        /// </summary>
        private void grdRelationships_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// Fields are cleared first so nothing from the previous row remains; for example, the date
        /// picker stays blank when the row's BirthDate is MinValue.Date.
        /// </summary>
        private void grdRelationships_SelectionChanged(object sender, System.EventArgs e)
        {

            EmptyControls();
            if (this.grdRelationships.CurrentRow != null)
            {
                // The direct (string) and (bool) casts below require these cells to hold those
                // exact types; a DBNull value would throw.
                cprsRelationships.PersonnelId = (string)grdPersonnel.CurrentRow.Cells["Id"].Value;
                // The relation is chosen by its display text, and its SelectedValue is then read
                // for EditId[0], so the grid text must match a combo item. EditId must be an
                // object array with at least three elements.
                cmbRelation.Text = (string)grdRelationships.CurrentRow.Cells["Relation"].Value;
                 ((object[])cprsRelationships.EditId)[0] = cmbRelation.SelectedValue.ToString();                   
                 ((object[])cprsRelationships.EditId)[1] = grdRelationships.CurrentRow.Cells["Name"].Value;
                 ((object[])cprsRelationships.EditId)[2] = grdRelationships.CurrentRow.Cells["LastName"].Value;
                txtName.Text = (string)grdRelationships.CurrentRow.Cells["Name"].Value;
                txtLastName.Text = (string)grdRelationships.CurrentRow.Cells["LastName"].Value;
                txtFatherName.Text = (string)grdRelationships.CurrentRow.Cells["FatherName"].Value;
                txtIdentificationNumber.Text = (string)grdRelationships.CurrentRow.Cells["IdentificationNumber"].Value;
                txtNationalNumber.Text = (string)grdRelationships.CurrentRow.Cells["NationalNumber"].Value;

                if (Convert.ToDateTime(grdRelationships.CurrentRow.Cells["BirthDate"].Value) != DateTime.MinValue.Date)
                {
                    fdpBirthDate.SelectedDateTime = Convert.ToDateTime(grdRelationships.CurrentRow.Cells["BirthDate"].Value);
                    fdpBirthDate.UpdateTextValue();
                }
                cmbBirthPlace.Text = (string)grdRelationships.CurrentRow.Cells["BirthPlace"].Value;
                cmbIssuePlace.Text = (string)grdRelationships.CurrentRow.Cells["IssuePlace"].Value;
                cmbSex.Text = (string)grdRelationships.CurrentRow.Cells["Sex"].Value;
                cmbMarriage.Text = (string)grdRelationships.CurrentRow.Cells["Marriage"].Value;
                cmbMilitary.Text = (string)grdRelationships.CurrentRow.Cells["Military"].Value;
                cmbCertificate.Text = (string)grdRelationships.CurrentRow.Cells["Certificate"].Value;
                cmbCourse.Text = (string)grdRelationships.CurrentRow.Cells["Course"].Value;
                txtJob.Text = (string)grdRelationships.CurrentRow.Cells["Job"].Value;
                chkChild.Checked = (bool)grdRelationships.CurrentRow.Cells["Child"].Value;
                chkSponsor.Checked = (bool)grdRelationships.CurrentRow.Cells["Sponsor"].Value;
                // Focus goes to the first field when a row is shown, and back to the personnel
                // grid otherwise.
                cmbRelation.Focus();
            }
            else
            {
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Allow Delete Data In ComboBox
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e"></param>
        private void keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // In these DropDownList combos, Delete clears the selection (SelectedIndex -1), and
            // SetProperty then stores "" for that field.
            if ((e.KeyCode == System.Windows.Forms.Keys.Delete) && (sender is System.Windows.Forms.ComboBox))
            {
                ((ComboBox)sender).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Set Location For Controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRelationships1_Resize(object sender, System.EventArgs e)
        {
            // The group box only grows to fill the panel and never shrinks below its design size
            // of 818 by 201. When the panel is smaller, its AutoScroll shows scroll bars.
            if (grpRelationships.Width < pnlRelationships1.Width)
            {
                grpRelationships.Width = pnlRelationships1.Width;
            }
            if (grpRelationships.Height < pnlRelationships1.Height)
            {
                grpRelationships.Height = pnlRelationships1.Height;
            }
        }

        /// <summary>
        /// Call Correct Clicked Button In Tool Strip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsRelationships_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // Routes clicks by the item's Tag text, so every item needs a Tag; items whose tag
            // matches no case are ignored. Most targets also check that their own button is
            // enabled.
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

        /// <summary>
        /// Validate User Enter Numeric
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRelationNationalNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys.D0 to Keys.D9 have the same codes as the characters '0' to '9', so only digits
            // and Backspace get through. Any other character, such as '-', is marked as handled
            // and dropped.
            if ((e.KeyChar >= (char)Keys.D0) &&
                (e.KeyChar <= (char)Keys.D9))
            {
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
