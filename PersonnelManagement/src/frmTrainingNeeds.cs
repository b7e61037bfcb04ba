/*
 * Shows the stored pairs of position and training course in a grid and lets the user add, edit,
 * copy and delete them from a toolbar. The constructor fills both combos and the grid on one
 * opened connection, then trims the toolbar by row count and access rights. New, Edit and Copy put
 * the form into an edit mode (grid locked, detail group enabled, Save and Cancel on) and record
 * insert or update in enumFunctionState, which SaveFunction later reads. Choosing a grid row
 * copies it into the combos and into the EditId of cTrainingNeeds. ApplyAccessLevel is called
 * again after every toolbar state change, because ToolStripButton_Enabled can switch on buttons
 * the user has no right to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using PersonnelManagementBll.Training;
using System.Diagnostics;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using General;

namespace PersonnelManagement
{
    public partial class frmTrainingNeeds : Form
    {
        #region Protected Data Members
        /// <summary>
        /// information about a training and development required to specific position
        /// </summary>
        private CTrainingNeeds cTrainingNeeds = new CTrainingNeeds();
        /// <summary>
        /// Read by UpdateLayoutResource, which passes it to BaseTools.Methods.setText to set
        /// control texts from this resource set.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// name of log error file
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTraining_Proficiency";
        /// <summary>
        /// Display texts taken in SetProperty before a save, so that after the grid is reloaded
        /// SaveFunction can find and select the saved row again.
        /// </summary>
        private string strPosition = "";
        private string strTrainingCourse = "";
        #endregion

        #region Public Data Members

        //برای رویداد بستن فرم
        private RemoveTabDelegate removeTabHandler;
        /// <summary>
        /// Custom accessors keep subscribers in removeTabHandler so CloseFunction can invoke it
        /// directly; the field is null while nobody is subscribed.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent
        {
            add
            {
                removeTabHandler = (RemoveTabDelegate)
                    Delegate.Combine(removeTabHandler, value);
            }
            remove
            {
                removeTabHandler = (RemoveTabDelegate)
                    Delegate.Remove(removeTabHandler, value);
            }
        }

        /// <summary>
        /// Set to insert by NewFunction and CopyFunction and to update by EditFunction;
        /// SaveFunction writes nothing unless it holds one of these two.
        /// </summary>
        private BaseTools.Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Assigned at the end of the constructor and used only by PreviewFunction to open the
        /// report tab.
        /// </summary>
        private frmMain parentForm;

        /// <summary>
        /// Returns pnlTrainingNeeds 
        /// </summary>
        public Panel panel
        {
            get { return pnlTrainingNeeds; }
        }

        /// <summary>
        /// Returns grdTrainingNeeds 
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return grdTrainingNeeds; }
        }
        
        #endregion

        #region Constructor
        /// <summary>
        /// constructor of class
        /// </summary>
        public frmTrainingNeeds(frmMain form)
        {
            // Controls must exist before UpdateLayoutResource walks them and before the combos and
            // grid are loaded.
            InitializeComponent();
            UpdateLayoutResource();
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
            }

            // Combos are filled before Fetch so that the texts grdTrainingNeeds_SelectionChanged
            // copies into them can be matched to loaded items.
            BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            BaseTools.SqlClient.CloseConnection();

            // First disables Edit, Copy and Delete when no rows were loaded, then removes any
            // button the access rights deny.
            ToolStripButtonEnabled();
            ApplyAccessLevel();

            parentForm = form;

        }
        #endregion


        #region UpdateLayout
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {

                // Only the form's direct children are passed, which here is pnlTrainingNeeds
                // alone.
                foreach (Control cn in Controls)
                {
                    BaseTools.Methods.setText(rm, cn);
                }
            }
            catch (Exception ex)
            {

                // A failure is logged rather than shown, so the form still opens with its designer
                // texts.
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            }
        }
        #endregion

        #region ApplyAccessLevel
        /// <summary>
        /// Sets Functionality Rights of form
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                // When no access data is loaded, no button is disabled here and the toolbar keeps
                // its current state.
                if ((BaseInformationManagementBll.CAccessLevel.dsAccessLevel != null) && (BaseInformationManagementBll.CAccessLevel.dsAccessLevel.Tables.Count != 0))
                {

                    // The New right also governs Copy, since a copy is saved as an insert.
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training Needs", General.CGeneral.IdentityItem.New))
                    {
                        tlsTrainingNeeds.tlbNew.Enabled = false;
                        tlsTrainingNeeds.tlbCopy.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training Needs", General.CGeneral.IdentityItem.Edit))
                        tlsTrainingNeeds.tlbEdit.Enabled = false;

                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training Needs", General.CGeneral.IdentityItem.Delete))
                        tlsTrainingNeeds.tlbDelete.Enabled = false;

                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training Needs", General.CGeneral.IdentityItem.Print))
                        tlsTrainingNeeds.tlbPrint.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of stopping the caller.
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion

        #region CancelFunction
        /// <summary>
        /// makes all changes happend canceled
        /// </summary>
        public void CancelFunction()
        {
            // Acts only while Cancel is enabled, that is, during New, Edit or Copy; otherwise the
            // call does nothing.
            if (tlsTrainingNeeds.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                // Calling the handler directly reloads the combos from the selected row,
                // discarding whatever was typed during the edit.
                grdTrainingNeeds_SelectionChanged(this, System.EventArgs.Empty);
                grdTrainingNeeds.Focus();
            }
        }
        #endregion

        #region CloseFunction

        /// <summary>
        /// Closes frmTrainingNeeds
        /// </summary>
        public void CloseFunction()
        {
            // Closing is refused while an edit is open, because the edit modes disable Close; the
            // key "TrainingNeeds" is passed to whoever removes the tab.
            if ((tlsTrainingNeeds.tlbClose.Enabled) && (removeTabHandler != null))
            {
                removeTabHandler("TrainingNeeds");
            }
        }
        #endregion

        #region Controls_Enabled
        /// <summary>
        /// makes controls enabled or disabled
        /// </summary>
        /// <param name="strButtonName"></param>
        private void Controls_Enabled(string strButtonName)
        {
            // Edit modes lock the grid so a selection change cannot overwrite the combos mid-edit;
            // Save and Cancel reverse this. The remaining names leave the controls as they are.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdTrainingNeeds.Enabled = false;
                    grpTrainingNeeds1.Enabled = true;
                    break;
                case "Cancel":
                case "Save":
                    grdTrainingNeeds.Enabled = true;
                    grpTrainingNeeds1.Enabled = false;
                    break;
                case "Help":
                case "Print":
                case "Delete":
                case "Close":
                    break;

            }
        }
        #endregion

        #region CopyFunction
        /// <summary>
        /// Creates a new object of the given class initialized to the values of this instance.
        /// </summary>
        public void CopyFunction()
        {
            // Unlike NewFunction this does not empty the combos, so the selected row's values
            // become the starting point of a new record.
            if (tlsTrainingNeeds.tlbCopy.Enabled)
            {
                enumFunctionState = BaseTools.Methods.FunctionState.insert;

                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbPosition.Focus();
            }
        }
        #endregion

        #region DeleteFunction

        /// <summary>
        /// deletes a record of grdTrainingNeeds
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsTrainingNeeds.tlbDelete.Enabled)
            {
                // Marks Delete as checked while the deletion runs; AfterDelete clears it whatever
                // the result.
                ToolStripButton_Enabled("Delete");
                if (cTrainingNeeds.Delete())
                {
                    // The grid row is removed only after a successful delete; the grid is not
                    // reloaded from the database.
                    grdTrainingNeeds.CurrentRow.Delete();
                    grdTrainingNeeds.Refresh();
                    grdTrainingNeeds_SelectionChanged(this, System.EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                // If the last row was removed, Edit, Copy and Delete become disabled.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }
        #endregion


        #region EditFunction
        /// <summary>
        /// Prepares the form for editing the selected record.
        /// </summary>
        public void EditFunction()
        {
            if (tlsTrainingNeeds.tlbEdit.Enabled)
            {
                // The combos keep the selected row's values, and EditId still holds that row's
                // keys from the last selection.
                enumFunctionState = BaseTools.Methods.FunctionState.update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                cmbPosition.Focus();
            }
        }
        #endregion

        #region EmptyControls
        /// <summary>
        /// resets controls in this form
        /// </summary>
        private void EmptyControls()
        {
            // Each child control is passed with erpTrainingNeeds, so error marks can be cleared
            // together with the values.
            foreach (Control ctr in grpTrainingNeeds1.Controls)
            {
                BaseTools.Methods.emptyControls(ctr, erpTrainingNeeds);
            }
        }
        #endregion

        #region Fetch
        /// <summary>
        /// updates information of class from records of database
        /// and not make changes in database
        /// </summary>
        private void Fetch()
        {
            // Opens no connection itself; the constructor and SaveFunction open one around it.
            // SetDataBinding with an empty data member rebinds the grid to the new source.
            grdTrainingNeeds.DataSource = cTrainingNeeds.Fetch();
            grdTrainingNeeds.SetDataBinding(grdTrainingNeeds.DataSource, "");
        }
        #endregion

        #region FillCombo
        private void FillCombo()
        {
            // Each combo is filled from the named table, with its current SelectedIndex passed
            // along.
            BaseTools.Methods.setCombo(cmbPosition, cmbPosition.SelectedIndex, "dbGeneralData.dbo.tblPosition");
            BaseTools.Methods.setCombo(cmbTrainingCourse, cmbTrainingCourse.SelectedIndex, "dbGeneralData.dbo.tblTrainingCourse");
        }
        #endregion

        #region HelpFunction
        /// <summary>
        /// Bound to the Help button but performs no action.
        /// </summary>
        public void HelpFunction()
        { 
 
        }
        #endregion

        #region InsertFunction
        /// <summary>
        /// Inserts a new record into the tables of database with the specified values.
        /// </summary>
        private bool InsertFunction()
        {
            // Relies on SaveFunction having opened the connection and called SetProperty first.
            return cTrainingNeeds.Insert();
        }
        #endregion

        #region NewFunction
        /// <summary>
        /// Creates a new object of the class and initializes it to default values.
        /// </summary>
        public void NewFunction()
        {
            // Combos are emptied after the detail group is enabled, so a new record starts blank.
            if (tlsTrainingNeeds.tlbNew.Enabled)
            {
                enumFunctionState = BaseTools.Methods.FunctionState.insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                cmbPosition.Focus();
            }
        }
        #endregion

        #region Preview
        public void PreviewFunction()
        {
            // The source names are set on the main form before the report tab is added, so that
            // tab knows which report to offer.
            parentForm.objectName = "TrainingNeeds";
            parentForm.parentObjectName = "Training_Proficiency";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }
        #endregion

        #region SaveFunction
        /// <summary>
        /// Saves changes happend on grpTrainingNeeds Apply them to tables of database.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsTrainingNeeds.tlbSave.Enabled)
            {

                bool blnUpdated = false;
                // The static flag is reset so a value left from an earlier check cannot block this
                // save; if it is true after SetProperty, nothing is written and the form stays in
                // edit mode.
                BaseTools.Methods.IsEmpty=false;
                this.SetProperty();
                if (!BaseTools.Methods.IsEmpty)
                {
                    try
                    {
                        BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        // If the state is neither insert nor update, blnUpdated stays false and
                        // the form stays in edit mode.
                        if (enumFunctionState == BaseTools.Methods.FunctionState.insert)
                        {
                            blnUpdated = InsertFunction();
                        }
                        else if (enumFunctionState == BaseTools.Methods.FunctionState.update)
                        {
                            blnUpdated = UpdateFunction();
                        }

                        // On a failed insert or update the form stays in edit mode so the user can
                        // correct the values or cancel.
                        if (blnUpdated)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            this.Fetch();
                            // Finds the first row with the saved position, searching from the top
                            // (-1).
                            grdTrainingNeeds.Find(grdTrainingNeeds.RootTable.Columns["Position"], ConditionOperator.Equal, strPosition, -1, 1);
                            // Starts the course search one row before the row the first Find
                            // landed on, or at -1 when that row is 0; for a position found at row
                            // 5 the start is 4, so the search does not begin at the top of the
                            // grid.
                            grdTrainingNeeds.Find(grdTrainingNeeds.RootTable.Columns["TrainingCourse"], ConditionOperator.Equal, strTrainingCourse, grdTrainingNeeds.Row == 0 ? -1 : grdTrainingNeeds.Row - 1, 1);
                            grdTrainingNeeds.Focus();
                        }
                    }
                    finally { BaseTools.SqlClient.CloseConnection(); }
                }
            }
        }
        #endregion

        #region SetProperty
        /// <summary>
        /// assign values of controls to properties of class
        /// </summary>
        private void SetProperty()
        { 
            // The display texts are kept apart from the values checkValue returns, since the grid
            // is searched by text after saving.
            strPosition = cmbPosition.Text;
            strTrainingCourse = cmbTrainingCourse.Text;
            cTrainingNeeds.Position = BaseTools.Methods.checkValue(cmbPosition, erpTrainingNeeds);
            cTrainingNeeds.TrainingCourse = BaseTools.Methods.checkValue(cmbTrainingCourse, erpTrainingNeeds);
	    }
	    #endregion
	    
        #region ToolStripButtonEnabled
        private void ToolStripButtonEnabled()
        {
            // Only disables buttons; re-enabling comes from the Save and Cancel case of
            // ToolStripButton_Enabled.
            if (grdTrainingNeeds.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }
        #endregion

        #region ToolStripButton_Enabled
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    // Used when the grid has no rows: nothing can be edited, copied or deleted,
                    // but New stays as it was.
                    tlsTrainingNeeds.tlbEdit.Enabled = false;
                    tlsTrainingNeeds.tlbCopy.Enabled = false;
                    tlsTrainingNeeds.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    // During an edit every other action, Close included, is disabled, leaving only
                    // Save and Cancel; the Checked mark shows which mode is active.
                    tlsTrainingNeeds.tlbNew.Enabled = false;
                    tlsTrainingNeeds.tlbEdit.Enabled = false;
                    tlsTrainingNeeds.tlbCopy.Enabled = false;
                    tlsTrainingNeeds.tlbDelete.Enabled = false;
                    tlsTrainingNeeds.tlbClose.Enabled = false;

                    tlsTrainingNeeds.tlbSave.Enabled = true;
                    tlsTrainingNeeds.tlbCancel.Enabled = true;
                    if (strButtonName == "New")
                    {
                        tlsTrainingNeeds.tlbNew.Checked = true;
                    }
                    else if (strButtonName == "Edit")
                    {
                        tlsTrainingNeeds.tlbEdit.Checked = true;
                    }
                    else if (strButtonName == "Copy")
                    {
                        tlsTrainingNeeds.tlbCopy.Checked = true;
                    }

                    break;
                case "Delete":
                    // Checked only for the time the deletion runs; AfterDelete clears it.
                    tlsTrainingNeeds.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsTrainingNeeds.tlbDelete.Checked = false;
                    break;
                case "Cancel":
                case "Save":
                    // Enables every action unconditionally; callers then apply ApplyAccessLevel to
                    // take back what the user's rights deny.
                    tlsTrainingNeeds.tlbNew.Enabled = true;
                    tlsTrainingNeeds.tlbEdit.Enabled = true;
                    tlsTrainingNeeds.tlbCopy.Enabled = true;
                    tlsTrainingNeeds.tlbDelete.Enabled = true;
                    tlsTrainingNeeds.tlbClose.Enabled = true;

                    tlsTrainingNeeds.tlbSave.Enabled = false;
                    tlsTrainingNeeds.tlbCancel.Enabled = false;

                    tlsTrainingNeeds.tlbNew.Checked = false;
                    tlsTrainingNeeds.tlbEdit.Checked = false;
                    tlsTrainingNeeds.tlbCopy.Checked = false;
                    tlsTrainingNeeds.tlbDelete.Checked = false;


                    break;
            }
        }
        #endregion

        #region UpdateFunction
        /// <summary>
        /// Updates the properties with the specified values into the tables of database.
        /// </summary>
        private bool UpdateFunction()
        {
            return cTrainingNeeds.Update();
        }
        #endregion
        #region grdTrainingNeeds_SelectionChanged
        private void grdTrainingNeeds_SelectionChanged(object sender, EventArgs e)
        {
            // Skips the case of no current row, and of a current row that has no data row behind
            // it.
            if ((grdTrainingNeeds.CurrentRow != null) && (grdTrainingNeeds.CurrentRow.DataRow != null))
            {
                // Setting Text selects the matching item in each DropDownList combo, so
                // SelectedValue below gives that item's value.
                cmbPosition.Text = (string)grdTrainingNeeds.CurrentRow.Cells["Position"].Value;
                cmbTrainingCourse.Text = (string)grdTrainingNeeds.CurrentRow.Cells["TrainingCourse"].Value;
                
                // EditId keeps the values of the row as selected, apart from the Position and
                // TrainingCourse properties that SetProperty later assigns.
                cTrainingNeeds.EditId[0] = cmbPosition.SelectedValue.ToString();
                cTrainingNeeds.EditId[1] = cmbTrainingCourse.SelectedValue.ToString();
                cmbPosition.Focus();

            }

        }
        #endregion

        #region keyDown
        private void keyDown(object sender, KeyEventArgs e)
        {
            // The combos are DropDownList style and accept no typing, so the Delete key is how a
            // selection is cleared to none.
            if ((e.KeyCode == Keys.Delete) && (sender is ComboBox))
            {
                ((ComboBox)sender).SelectedIndex = -1;
            }
        }
        #endregion

        #region tlsTrainingNeeds_ItemClicked
        private void tlsTrainingNeeds_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // The clicked item's Tag picks the action; a tag not listed here is ignored.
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
