/*
 * Lists training-course records in a grid and edits the selected one in a detail panel below it,
 * working through a CTraining business object. Toolbar clicks are routed by each item's Tag to the
 * New, Edit, Copy, Delete, Save, Cancel, Print, Help and Close functions. These switch the form
 * between a browse state, where the grid is enabled and the panel locked, and an edit state, where
 * the grid is locked, the panel enabled and only Save and Cancel are active. New, Copy and Edit
 * record in enumFunctionState whether Save should insert or update, and SetProperty copies the
 * panel into cTraining before either call. After each step that re-enables buttons, access rights
 * from a shared data set are applied again so that forbidden buttons stay disabled.
 */
namespace PersonnelManagement
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using BaseTools;
    using FarsiLibrary.Win.Enums;
    using Janus.Windows.GridEX;
    using PersonnelManagementBll;
    using PersonnelManagementBll.Training;
    using General;

    #endregion

    public class frmTraining : Form
    {
        #region Variables

        /// <summary>
        /// Shared by every data path: SetProperty fills its fields, a grid selection change sets
        /// its EditId, and Fetch, Insert, Update and Delete are all called on this one instance.
        /// </summary>
        private CTraining cTraining = new CTraining();
        /// <summary>
        /// Looked up by UpdateLayoutResource to set control texts; IgnoreCase is set to false
        /// before use, so resource keys must match exactly.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Set to Insert by NewFunction and CopyFunction and to Edit by EditFunction; SaveFunction
        /// reads it, and with any other value neither Insert nor Update runs.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Prefix of the event-log source; UpdateLayoutResource appends "." and the current method
        /// name to it.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTraining_Proficiency";
        /// <summary>
        /// Assigned only at the end of the constructor; PreviewFunction writes to it and asks it to
        /// open the reports tab.
        /// </summary>
        private frmMain parentForm;
        /// <summary>
        /// Backing delegate for RemoveTabEvent; CloseFunction invokes it with "Training" only when
        /// at least one handler is attached.
        /// </summary>
        private RemoveTabDelegate removeTab;

        /// <summary>
        /// These four hold the panel texts captured by SetProperty before validation, so that after
        /// a save and a refetch SaveFunction can search the grid for the saved row by its displayed
        /// values.
        /// </summary>
        private string strTrainingCourse = "";
        private string strStartDate = "";
        private string strInstitute = "";
        private string strInstituteName = "";

        /// <summary>
        /// Gets the panel.
        /// </summary>
        /// <value>The panel.</value>
        public Panel panel
        {
            // Exposes the outer panel that holds the toolbar, grid and detail area.
            get { return pnlTraining; }
        }
        /// <summary>
        /// Gets the grid.
        /// </summary>
        /// <value>The grid.</value>
        public GridEX grid
        {
            // Exposes the records grid to code outside the form.
            get { return grdTraining; }
        }

        #endregion


        /// <summary>
        /// Order matters: control texts and right-to-left layout are set first, then one connection
        /// serves both FillCombo and Fetch, and only after the grid is loaded can
        /// ToolStripButtonEnabled see whether any rows exist. Access rights are applied last so
        /// they override the enabled states set before.
        /// </summary>
        public frmTraining(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            // FillCombo and Fetch both rely on this connection being open; it is closed right
            // after them.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            SqlClient.CloseConnection();
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            parentForm = form;
        }

        /// <summary>
        /// Updates the layout resource.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            // Each top-level control of the form is handed to Methods.setText; any exception is
            // written to the event log rather than stopping construction.
            try
            {
                foreach (Control c in this.Controls)
                {
                    Methods.setText(rm, c);
                }
            }
            catch (Exception e)
            {
                EventLogHandler.WriteLog(e.Message, EventLogEntryType.Error, (_LogError + "." + MethodBase.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Applies the access level.
        /// </summary>
        private void ApplyAccessLevel()
        {

            try
            {
                // Rights are only restricted when the shared access-level data set exists and has
                // at least one table; otherwise buttons keep their current state. For each of the
                // create, edit, delete and print rights missing for "Training", the matching
                // buttons are disabled, and the create right covers both New and Copy. This method
                // only ever disables buttons, so it must be run after every step that enables
                // them.
                if (BaseInformationManagementBll.CAccessLevel.dsAccessLevel != null && BaseInformationManagementBll.CAccessLevel.dsAccessLevel.Tables.Count > 0)
                {
                    //'Enabled
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training", General.CGeneral.IdentityItem.blnCreate))
                    {
                        tlsTraining.tlbNew.Enabled = false;
                        tlsTraining.tlbCopy.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training", General.CGeneral.IdentityItem.blnEdit))
                    {
                        tlsTraining.tlbEdit.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training", General.CGeneral.IdentityItem.blnDelete))
                    {
                        tlsTraining.tlbDelete.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Training", General.CGeneral.IdentityItem.blnPrint))
                    {
                        tlsTraining.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception err)
            {
                // Any error is shown to the user as the full exception text in a message box.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Cancels the function.
        /// </summary>
        public void CancelFunction()
        {
            // Acts only in edit state, the only state in which ToolStripButton_Enabled leaves
            // Cancel enabled.
            if (tlsTraining.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // An empty grid disables Edit, Copy and Delete.
                ToolStripButtonEnabled();
                // The "Cancel" case and the empty grid's "None" state enable buttons without
                // regard to rights, so access rights are applied again after them.
                ApplyAccessLevel();
                // Running the selection handler clears the panel and refills it from the current
                // grid row, discarding what was typed.
                grdTraining_SelectionChanged(this, EventArgs.Empty);
                grdTraining.Focus();
            }
        }

        /// <summary>
        /// Closes the function.
        /// </summary>
        public void CloseFunction()
        {
            // Close is disabled while editing, so the tab can only be removed from browse state.
            if (tlsTraining.tlbClose.Enabled)
            {
                if (removeTab != null)
                {
                    removeTab("Training");
                }
            }
        }

        /// <summary>
        /// Controls_s the enabled.
        /// </summary>
        /// <param name="strButtonName">Name of the string button.</param>
        private void Controls_Enabled(string strButtonName)
        {
            // New, Edit and Copy lock the grid and unlock the detail panel, so the selected row,
            // and with it cTraining.EditId, can't change during editing. Save and Cancel do the
            // reverse. Every other name leaves the controls as they are.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdTraining.Enabled = false;
                    tlpTraining1.Enabled = true;
                    break;
                case "Delete":
                    break;
                case "Save":
                case "Cancel":
                    grdTraining.Enabled = true;
                    tlpTraining1.Enabled = false;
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
        /// Copies the function.
        /// </summary>
        public void CopyFunction()
        {
            // Unlike NewFunction, the panel is not cleared, so the selected row's values become
            // the starting point of a new record that SaveFunction inserts.
            if (tlsTraining.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbTrainingCourse.Focus();
            }
        }

        /// <summary>
        /// Dates the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DateClick(object sender, EventArgs e)
        {
            // The sender is cast with as, so this handler assumes it is wired only to FADatePicker
            // controls, as both date pickers are.
            FarsiLibrary.Win.Controls.FADatePicker da = sender as FarsiLibrary.Win.Controls.FADatePicker;

            DateTime dt1 = da.SelectedDateTime;
            // When the picker holds a date other than DateTime.MinValue but shows no text, its
            // date is set to now and its text is cleared again, so the field stays visibly empty.
            if (da.SelectedDateTime != DateTime.MinValue)
            {
                DateTime dt2 = da.SelectedDateTime;
                if (da.Text == "")
                {
                    da.SelectedDateTime = DateTime.Now;
                    da.Text = "";
                }
            }
        }

        /// <summary>
        /// Deletes the function.
        /// </summary>
        public void DeleteFunction()
        {
            // Acts only in browse state with at least one row, because Delete is disabled for an
            // empty grid and during editing.
            if (tlsTraining.tlbDelete.Enabled)
            {
                // The Delete button is shown checked while the delete runs and unchecked again by
                // "AfterDelete".
                ToolStripButton_Enabled("Delete");
                // Only when cTraining.Delete returns true is the grid row removed and the panel
                // reloaded from whichever row becomes current; on false the grid and panel are
                // left unchanged.
                if (cTraining.Delete())
                {
                    grdTraining.CurrentRow.Delete();
                    grdTraining.Refresh();
                    grdTraining_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                // If that was the last row, Edit, Copy and Delete are disabled; rights are then
                // applied again.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Edits the function.
        /// </summary>
        public void EditFunction()
        {
            if (tlsTraining.tlbEdit.Enabled)
            {
                // Edit state: SaveFunction will call Update for the record whose Id the last
                // selection change placed in cTraining.EditId.
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                cmbTrainingCourse.Focus();
            }
        }

        /// <summary>
        /// Empties the controls.
        /// </summary>
        private void EmptyControls()
        {
            // Each direct child of the detail layout is passed to Methods.emptyControls together
            // with the error provider.
            foreach (Control c in tlpTraining1.Controls)
                Methods.emptyControls(c, erpTraining);
        }

        /// <summary>
        /// Fetches this instance.
        /// </summary>
        private void Fetch()
        {
            // Binds the grid to the records returned by cTraining.Fetch; the caller has to open
            // the connection first, as the constructor and SaveFunction do.
            grdTraining.DataSource = cTraining.Fetch();
            grdTraining.SetDataBinding(grdTraining.DataSource, "");
        }

        /// <summary>
        /// Fills the combo.
        /// </summary>
        private void FillCombo()
        {
            // Each combo is filled from its named table, and its current SelectedIndex is passed
            // along with it.
            Methods.setCombo(cmbTrainingCourse, cmbTrainingCourse.SelectedIndex, "dbGeneralData.dbo.tblTrainingCourse");
            Methods.setCombo(cmbInstitute, cmbInstitute.SelectedIndex, "dbGeneralData.dbo.tblInstitute");
            Methods.setCombo(cmbDiploma, cmbDiploma.SelectedIndex, "dbGeneralData.dbo.tblDiploma");
        }

        /// <summary>
        /// Helps the function.
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// Inserts the function.
        /// </summary>
        /// <returns></returns>
        private bool InsertFunction()
        {
            // Returns the success flag of cTraining.Insert; SaveFunction leaves edit state only on
            // true.
            return cTraining.Insert();
        }

        /// <summary>
        /// News the function.
        /// </summary>
        public void NewFunction()
        {
            if (tlsTraining.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                // The panel is cleared after it has been unlocked, so the new record starts from
                // empty fields.
                EmptyControls();
                cmbTrainingCourse.Focus();
            }
        }

        /// <summary>
        /// Previews the function.
        /// </summary>
        public void PreviewFunction()
        {
            // No button state is checked here; the object and parent names are set on the host
            // before addTab so that the reports tab opened next can read them.
            parentForm.objectName = "Training";
            parentForm.parentObjectName = "Training_Proficiency";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Saves the function.
        /// </summary>
        public void SaveFunction()
        {
            // Acts only in edit state, when Save is enabled.
            if (tlsTraining.tlbSave.Enabled)
            {
                bool blnSavedData = false;
                // Methods.IsEmpty is reset here; the checkValue calls in SetProperty can set it
                // when a required field is empty, and then nothing is saved and the form stays in
                // edit state.
                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        // The connection opened here is closed in the finally block even if Insert
                        // or Update throws.
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            blnSavedData = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Edit)
                        {
                            blnSavedData = UpdateFunction();
                        }

                        // When saving fails, the form stays in edit state so the user can correct
                        // the fields and save again.
                        if (blnSavedData)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            // The grid is refetched from the database, which loses the selection,
                            // so the saved row is searched for afterwards.
                            Fetch();
                            // The first search starts from -1, before the first row. Each later
                            // search starts one row before the current row, or at -1 when that is
                            // row 0, so it looks forward from the previous match and can stop on
                            // that same row. For example, if the course is found at row 5, the
                            // start-date search begins at row 4.
                            grdTraining.Find(grdTraining.RootTable.Columns["TrainingCourse"], Janus.Windows.GridEX.ConditionOperator.Equal, strTrainingCourse, -1, 1);
                            grdTraining.Find(grdTraining.RootTable.Columns["StartDate"], Janus.Windows.GridEX.ConditionOperator.Equal, strStartDate, grdTraining.Row == 0 ? -1 : grdTraining.Row - 1, 1);
                            grdTraining.Find(grdTraining.RootTable.Columns["Institute"], Janus.Windows.GridEX.ConditionOperator.Equal, strInstitute, grdTraining.Row == 0 ? -1 : grdTraining.Row - 1, 1);
                            grdTraining.Find(grdTraining.RootTable.Columns["InstituteName"], Janus.Windows.GridEX.ConditionOperator.Equal, strInstituteName, grdTraining.Row == 0 ? -1 : grdTraining.Row - 1, 1);
                            grdTraining.Focus();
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
        /// Sets the property.
        /// </summary>
        private void SetProperty()
        {
            // The raw texts are kept before validation so that SaveFunction can find the saved row
            // by them.
            strTrainingCourse = cmbTrainingCourse.Text;
            strStartDate = fdpStartDate.Text;
            strInstitute = cmbInstitute.Text;
            strInstituteName = txtInstituteName.Text;

            // The required fields go through Methods.checkValue with the error provider: course,
            // institute, institute name and start date, matching the four red asterisk labels in
            // the layout.
            cTraining.TrainingCourse = Methods.checkValue(cmbTrainingCourse, erpTraining);
            cTraining.Institute = Methods.checkValue(cmbInstitute, erpTraining);
            cTraining.InstituteName = Methods.checkValue(txtInstituteName, erpTraining);
            cTraining.InstituteAddress = txtInstituteAddress.Text.Trim();
            // StartDate is assigned only when the start-date text passes checkValue as non-empty;
            // otherwise cTraining keeps whatever value it already had.
            if (Methods.checkValue(fdpStartDate, erpTraining) != "")
                cTraining.StartDate = Date.selectedDate(fdpStartDate, erpTraining).Date;
            // An empty end date is stored as DateTime.MinValue.Date, the same marker
            // grdTraining_SelectionChanged checks to leave the end-date picker empty.
            if (fdpEndDate.Text != "")
                cTraining.EndDate = Date.selectedDate(fdpEndDate, erpTraining).Date;
            else
                cTraining.EndDate = DateTime.MinValue.Date;
            cTraining.StartTime = txtStartTime.Text.Trim();
            cTraining.EndTime = txtEndTime.Text.Trim();
            cTraining.Teacher = txtTeacher.Text.Trim();
            // Stores the selected value of the diploma combo rather than its displayed text; with
            // no selection (-1) the empty string is stored.
            cTraining.Diploma = cmbDiploma.SelectedIndex != -1 ? cmbDiploma.SelectedValue.ToString() : "";
            // The numeric value is stored as a plain number string, not the formatted currency
            // text shown in the box.
            cTraining.Tuition = txtTuition.Value.ToString();
            cTraining.Contain = txtContain.Text.Trim();
            cTraining.Comment = txtComment.Text.Trim();
        }

        /// <summary>
        /// Toolses the row enabled.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            // Acts only on an empty grid; with rows present it enables nothing, so callers rely on
            // the earlier "Save" or "Cancel" state for that.
            if (grdTraining.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Toolses the button_ enabled.
        /// </summary>
        /// <param name="strButtonName">Name of the string button.</param>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // "None" disables only the row-dependent Edit, Copy and Delete buttons. "New", "Edit"
            // and "Copy" enter edit state and mark the pressed button as checked. "Save" and
            // "Cancel" re-enable every browse button regardless of rights and clear all checks,
            // which is why ApplyAccessLevel must follow them. "Print", "Help" and "Close" change
            // nothing.
            switch (strButtonName)
            {
                case "None":
                    //Enabled
                    tlsTraining.tlbEdit.Enabled = false;
                    tlsTraining.tlbCopy.Enabled = false;
                    tlsTraining.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsTraining.tlbNew.Enabled = false;
                    tlsTraining.tlbEdit.Enabled = false;
                    tlsTraining.tlbCopy.Enabled = false;
                    tlsTraining.tlbDelete.Enabled = false;
                    tlsTraining.tlbClose.Enabled = false;
                    tlsTraining.tlbSave.Enabled = true;
                    tlsTraining.tlbCancel.Enabled = true;
                    //Checked
                    switch (strButtonName)
                    {
                        case "New":
                            tlsTraining.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            tlsTraining.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            tlsTraining.tlbCopy.Checked = true;
                            break;
                    }
                    break;
                case "Delete":
                    tlsTraining.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsTraining.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    //Enabled
                    tlsTraining.tlbNew.Enabled = true;
                    tlsTraining.tlbEdit.Enabled = true;
                    tlsTraining.tlbCopy.Enabled = true;
                    tlsTraining.tlbDelete.Enabled = true;
                    tlsTraining.tlbClose.Enabled = true;
                    tlsTraining.tlbSave.Enabled = false;
                    tlsTraining.tlbCancel.Enabled = false;
                    //Checked
                    tlsTraining.tlbNew.Checked = false;
                    tlsTraining.tlbEdit.Checked = false;
                    tlsTraining.tlbCopy.Checked = false;
                    tlsTraining.tlbDelete.Checked = false;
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
        /// Updates the function.
        /// </summary>
        /// <returns></returns>
        private bool UpdateFunction()
        {
            // Returns the success flag of cTraining.Update; SaveFunction leaves edit state only on
            // true.
            return cTraining.Update();
        }

        #region Event

        /// <summary>
        /// Occurs when the tab of this form is to be removed.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent
        {
            // Handlers are stored in removeTab, which CloseFunction invokes.
            add { removeTab += value; }
            remove { removeTab -= value; }
        }

        /// <summary>
        /// Dates the key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by both date pickers; key handling is delegated to Date.keyDown.
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Dates the key press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Date.checkDate decides per character: when it returns true the key press is marked
            // handled and the character is not entered.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Handles the FormattingRow event of the grdTraining control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.GridEX.RowLoadEventArgs"/> instance containing the event data.</param>
        private void grdTraining_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only the shown text changes, not the cell values. Tuition is converted to Int64 and
            // shown with the N format; for example, 1500000 shows as 1,500,000.00 under an en-US
            // culture.
            e.Row.Cells["Tuition"].Text = string.Format("{0:N}", Convert.ToInt64(e.Row.Cells["Tuition"].Value));

            // Under a right-to-left culture dates are shown through Date.PersianDate, otherwise
            // through Date.DefaultDate.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["StartDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                e.Row.Cells["EndDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));
            }
            else
            {
                e.Row.Cells["StartDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                e.Row.Cells["EndDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the grdTraining control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void grdTraining_SelectionChanged(object sender, EventArgs e)
        {
            // The panel is cleared first, so a selection with no data row leaves it empty.
            EmptyControls();
            // Only with a current row that has data is its Id written into the first element of
            // cTraining.EditId and its values copied into the panel.
            if (grdTraining.CurrentRow != null && grdTraining.CurrentRow.DataRow != null)
            {
                ((object[])cTraining.EditId)[0] = ((System.String)(grdTraining.CurrentRow.Cells["Id"].Value));

                cmbTrainingCourse.Text = (System.String)(grdTraining.CurrentRow.Cells["TrainingCourse"].Value);
                cmbInstitute.Text = (System.String)(grdTraining.CurrentRow.Cells["Institute"].Value);
                txtInstituteName.Text = (string)(grdTraining.CurrentRow.Cells["InstituteName"].Value);
                txtInstituteAddress.Text = (string)(grdTraining.CurrentRow.Cells["InstituteAddress"].Value);

                fdpStartDate.SelectedDateTime = (DateTime)(grdTraining.CurrentRow.Cells["StartDate"].Value);
                // UpdateTextValue is called after setting SelectedDateTime so the picker's visible
                // text reflects the new date.
                fdpStartDate.UpdateTextValue();

                DateTime dt1 = Convert.ToDateTime(grdTraining.CurrentRow.Cells["EndDate"].Value);
                DateTime dt2 = DateTime.MinValue;
                // An end date equal to DateTime.MinValue.Date marks a record without an end date,
                // so the picker keeps the empty text left by EmptyControls.
                if (dt1 != dt2.Date)
                {
                    fdpEndDate.SelectedDateTime = (DateTime)(grdTraining.CurrentRow.Cells["EndDate"].Value);
                    fdpEndDate.UpdateTextValue();
                }

                txtStartTime.Text = (System.String)(grdTraining.CurrentRow.Cells["StartTime"].Value);
                txtEndTime.Text = (System.String)(grdTraining.CurrentRow.Cells["EndTime"].Value);
                txtTeacher.Text = (System.String)(grdTraining.CurrentRow.Cells["Teacher"].Value);
                cmbDiploma.Text = (System.String)(grdTraining.CurrentRow.Cells["Diploma"].Value);

                txtTuition.Text = (System.String)(grdTraining.CurrentRow.Cells["Tuition"].Value);
                txtContain.Text = (System.String)(grdTraining.CurrentRow.Cells["Contain"].Value);
                txtComment.Text = (System.String)(grdTraining.CurrentRow.Cells["Comment"].Value);
            }
        }

        /// <summary>
        /// KeyDowns the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void keyDown(object sender, KeyEventArgs e)
        {
            // Wired to the three drop-down-list combos, which allow no typing; pressing Delete
            // clears the selection to -1, which SetProperty treats as no diploma.
            if (e.KeyCode == Keys.Delete)
                if (sender is ComboBox)
                    ((ComboBox)sender).SelectedIndex = -1;
        }

        /// <summary>
        /// Handles the Resize event of the pnlTraining1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pnlTraining1_Resize(object sender, EventArgs e)
        {
            // The detail layout grows to fill the scrolling panel but never shrinks below its
            // current size, so when the panel is smaller than the layout, AutoScroll shows scroll
            // bars.
            if (tlpTraining1.Width < pnlTraining1.Width)
                tlpTraining1.Width = pnlTraining1.Width;
            if (tlpTraining1.Height < pnlTraining1.Height)
                tlpTraining1.Height = pnlTraining1.Height;
        }

        /// <summary>
        /// Handles the ItemClicked event of the tlsTraining control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        private void tlsTraining_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The action is chosen by the clicked item's Tag text; a Tag that matches no case does
            // nothing.
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    NewFunction(); break;
                case "Edit":
                    EditFunction(); break;
                case "Copy":
                    CopyFunction(); break;
                case "Delete":
                    DeleteFunction(); break;
                case "Save":
                    SaveFunction(); break;
                case "Cancel":
                    CancelFunction(); break;
                case "Print":
                    PreviewFunction(); break;
                case "Help":
                    HelpFunction(); break;
                case "Close":
                    CloseFunction(); break;
            }
        }


        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private Panel pnlTraining;
        private GroupBox grpTraining;
        private GroupBox grpTraining2;
        private TableLayoutPanel tlpInstitute;
        private Label lblInstituteAddress;
        private Label lblInstituteName;
        private Label lblInstitute;
        private ComboBox cmbInstitute;
        private TextBox txtInstituteName;
        /// <summary>
        /// Passed to the validation and clearing helpers so they can flag or reset fields.
        /// </summary>
        private ErrorProvider erpTraining;
        private TextBox txtInstituteAddress;
        private GridEX grdTraining;
        private TableLayoutPanel tlpTraining2;
        private MaskedTextBox txtEndTime;
        private MaskedTextBox txtStartTime;
        private Label lblStartDate;
        private ComboBox cmbTrainingCourse;
        private Label lblTrainingCourse;
        private FarsiLibrary.Win.Controls.FADatePicker fdpStartDate;
        private Label lblContain;
        private Label lblTuition;
        private Label lblTeacher;
        private Label lblStartTime;
        private Label lblEndDate;
        private TextBox txtTeacher;
        private FarsiLibrary.Win.Controls.FADatePicker fdpEndDate;
        private Label lblEndTime;
        private Label lblDiploma;
        private ComboBox cmbDiploma;
        private Label lblComment;
        /// <summary>
        /// Whole-number currency box with no decimal digits; SetProperty reads its Value, not its
        /// Text.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtTuition;
        private TextBox txtContain;
        private TextBox txtComment;
        private TableLayoutPanel tlpTraining;
        private TableLayoutPanel tlpTraining1;
        private GroupBox grpTraining1;
        private BaseTools.ToolStrip tlsTraining;
        private Panel pnlTraining1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container, which owns the error provider, is disposed only when
            // disposing is true and it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Janus.Windows.GridEX.GridEXLayout grdTraining_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTraining));
            this.pnlTraining = new Panel();
            this.tlpTraining = new TableLayoutPanel();
            this.grpTraining = new GroupBox();
            this.grdTraining = new GridEX();
            this.tlsTraining = new BaseTools.ToolStrip();
            this.pnlTraining1 = new Panel();
            this.tlpTraining1 = new TableLayoutPanel();
            this.grpTraining2 = new GroupBox();
            this.tlpInstitute = new TableLayoutPanel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtInstituteAddress = new TextBox();
            this.lblInstituteAddress = new Label();
            this.lblInstituteName = new Label();
            this.lblInstitute = new Label();
            this.cmbInstitute = new ComboBox();
            this.txtInstituteName = new TextBox();
            this.grpTraining1 = new GroupBox();
            this.tlpTraining2 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtEndTime = new MaskedTextBox();
            this.txtStartTime = new MaskedTextBox();
            this.lblStartDate = new Label();
            this.cmbTrainingCourse = new ComboBox();
            this.lblTrainingCourse = new Label();
            this.fdpStartDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblContain = new Label();
            this.lblTuition = new Label();
            this.lblTeacher = new Label();
            this.lblStartTime = new Label();
            this.lblEndDate = new Label();
            this.txtTeacher = new TextBox();
            this.fdpEndDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblEndTime = new Label();
            this.lblDiploma = new Label();
            this.cmbDiploma = new ComboBox();
            this.lblComment = new Label();
            this.txtTuition = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtContain = new TextBox();
            this.txtComment = new TextBox();
            this.erpTraining = new ErrorProvider(this.components);
            this.pnlTraining.SuspendLayout();
            this.tlpTraining.SuspendLayout();
            this.grpTraining.SuspendLayout();
            ((ISupportInitialize)(this.grdTraining)).BeginInit();
            this.pnlTraining1.SuspendLayout();
            this.tlpTraining1.SuspendLayout();
            this.grpTraining2.SuspendLayout();
            this.tlpInstitute.SuspendLayout();
            this.grpTraining1.SuspendLayout();
            this.tlpTraining2.SuspendLayout();
            ((ISupportInitialize)(this.erpTraining)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTraining
            // 
            this.pnlTraining.Controls.Add(this.tlpTraining);
            this.pnlTraining.Dock = DockStyle.Fill;
            this.pnlTraining.Location = new Point(0, 0);
            this.pnlTraining.Name = "pnlTraining";
            this.pnlTraining.Size = new Size(897, 778);
            this.pnlTraining.TabIndex = 0;
            // 
            // tlpTraining
            // 
            this.tlpTraining.ColumnCount = 1;
            this.tlpTraining.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTraining.Controls.Add(this.grpTraining, 0, 1);
            this.tlpTraining.Controls.Add(this.tlsTraining, 0, 0);
            this.tlpTraining.Controls.Add(this.pnlTraining1, 0, 2);
            this.tlpTraining.Dock = DockStyle.Fill;
            this.tlpTraining.Location = new Point(0, 0);
            this.tlpTraining.Name = "tlpTraining";
            this.tlpTraining.RowCount = 3;
            this.tlpTraining.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpTraining.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tlpTraining.Size = new Size(897, 778);
            this.tlpTraining.TabIndex = 102;
            // 
            // grpTraining
            // 
            this.grpTraining.Controls.Add(this.grdTraining);
            this.grpTraining.Dock = DockStyle.Fill;
            this.grpTraining.Location = new Point(3, 28);
            this.grpTraining.Name = "grpTraining";
            this.grpTraining.Size = new Size(891, 295);
            this.grpTraining.TabIndex = 102;
            this.grpTraining.TabStop = false;
            // 
            // grdTraining
            // 
            this.grdTraining.Dock = DockStyle.Fill;
            this.grdTraining.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.grdTraining.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            grdTraining_Layout_0.IsCurrentLayout = true;
            grdTraining_Layout_0.Key = "Training";
            grdTraining_Layout_0.LayoutString = resources.GetString("grdTraining_Layout_0.LayoutString");
            this.grdTraining.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdTraining_Layout_0});
            this.grdTraining.Location = new Point(3, 16);
            this.grdTraining.Name = "grdTraining";
            this.grdTraining.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTraining.Size = new Size(885, 276);
            this.grdTraining.TabIndex = 0;
            this.grdTraining.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdTraining.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTraining.SelectionChanged += new EventHandler(this.grdTraining_SelectionChanged);
            this.grdTraining.FormattingRow += new RowLoadEventHandler(this.grdTraining_FormattingRow);
            // 
            // tlsTraining
            // 
            this.tlsTraining.ImageScalingSize = new Size(20, 20);
            this.tlsTraining.Location = new Point(0, 0);
            this.tlsTraining.Name = "tlsTraining";
            this.tlsTraining.Size = new Size(897, 25);
            this.tlsTraining.TabIndex = 101;
            this.tlsTraining.TabStop = true;
            this.tlsTraining.Text = "toolStrip1";
            this.tlsTraining.ItemClicked += new ToolStripItemClickedEventHandler(this.tlsTraining_ItemClicked);
            // 
            // pnlTraining1
            // 
            this.pnlTraining1.AutoScroll = true;
            this.pnlTraining1.Controls.Add(this.tlpTraining1);
            this.pnlTraining1.Dock = DockStyle.Fill;
            this.pnlTraining1.Location = new Point(3, 329);
            this.pnlTraining1.Name = "pnlTraining1";
            this.pnlTraining1.Size = new Size(891, 446);
            this.pnlTraining1.TabIndex = 103;
            this.pnlTraining1.Resize += new EventHandler(this.pnlTraining1_Resize);
            // 
            // tlpTraining1
            // 
            this.tlpTraining1.ColumnCount = 1;
            this.tlpTraining1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTraining1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlpTraining1.Controls.Add(this.grpTraining2, 0, 1);
            this.tlpTraining1.Controls.Add(this.grpTraining1, 0, 0);
            this.tlpTraining1.Enabled = false;
            this.tlpTraining1.Location = new Point(0, 0);
            this.tlpTraining1.Name = "tlpTraining1";
            this.tlpTraining1.RowCount = 2;
            this.tlpTraining1.RowStyles.Add(new RowStyle(SizeType.Absolute, 269F));
            this.tlpTraining1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpTraining1.Size = new Size(578, 364);
            this.tlpTraining1.TabIndex = 0;
            // 
            // grpTraining2
            // 
            this.grpTraining2.Controls.Add(this.tlpInstitute);
            this.grpTraining2.Dock = DockStyle.Fill;
            this.grpTraining2.Location = new Point(3, 269);
            this.grpTraining2.Margin = new Padding(3, 0, 3, 0);
            this.grpTraining2.Name = "grpTraining2";
            this.grpTraining2.Size = new Size(572, 95);
            this.grpTraining2.TabIndex = 1;
            this.grpTraining2.TabStop = false;
            // 
            // tlpInstitute
            // 
            this.tlpInstitute.ColumnCount = 3;
            this.tlpInstitute.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tlpInstitute.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpInstitute.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpInstitute.Controls.Add(this.label4, 0, 1);
            this.tlpInstitute.Controls.Add(this.label3, 0, 0);
            this.tlpInstitute.Controls.Add(this.txtInstituteAddress, 4, 2);
            this.tlpInstitute.Controls.Add(this.lblInstituteAddress, 1, 2);
            this.tlpInstitute.Controls.Add(this.lblInstituteName, 1, 1);
            this.tlpInstitute.Controls.Add(this.lblInstitute, 1, 0);
            this.tlpInstitute.Controls.Add(this.cmbInstitute, 2, 0);
            this.tlpInstitute.Controls.Add(this.txtInstituteName, 2, 1);
            this.tlpInstitute.Dock = DockStyle.Fill;
            this.tlpInstitute.Location = new Point(3, 16);
            this.tlpInstitute.Name = "tlpInstitute";
            this.tlpInstitute.RowCount = 4;
            this.tlpInstitute.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpInstitute.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpInstitute.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpInstitute.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpInstitute.Size = new Size(566, 76);
            this.tlpInstitute.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(0, 25);
            this.label4.Margin = new Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(0, 6, 0, 0);
            this.label4.Size = new Size(12, 25);
            this.label4.TabIndex = 44;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(0, 0);
            this.label3.Margin = new Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(0, 6, 0, 0);
            this.label3.Size = new Size(12, 25);
            this.label3.TabIndex = 43;
            this.label3.Text = "*";
            // 
            // txtInstituteAddress
            // 
            this.txtInstituteAddress.Location = new Point(118, 53);
            this.txtInstituteAddress.MaxLength = 100;
            this.txtInstituteAddress.Name = "txtInstituteAddress";
            this.txtInstituteAddress.Size = new Size(440, 20);
            this.txtInstituteAddress.TabIndex = 12;
            // 
            // lblInstituteAddress
            // 
            this.lblInstituteAddress.AutoSize = true;
            this.lblInstituteAddress.Dock = DockStyle.Fill;
            this.lblInstituteAddress.Location = new Point(18, 50);
            this.lblInstituteAddress.Name = "lblInstituteAddress";
            this.lblInstituteAddress.Size = new Size(94, 25);
            this.lblInstituteAddress.TabIndex = 40;
            this.lblInstituteAddress.Text = "Address";
            this.lblInstituteAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInstituteName
            // 
            this.lblInstituteName.AutoSize = true;
            this.lblInstituteName.Dock = DockStyle.Fill;
            this.lblInstituteName.Location = new Point(18, 25);
            this.lblInstituteName.Name = "lblInstituteName";
            this.lblInstituteName.Size = new Size(94, 25);
            this.lblInstituteName.TabIndex = 6;
            this.lblInstituteName.Text = "Name";
            this.lblInstituteName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInstitute
            // 
            this.lblInstitute.AutoSize = true;
            this.lblInstitute.Dock = DockStyle.Fill;
            this.lblInstitute.Location = new Point(18, 0);
            this.lblInstitute.Name = "lblInstitute";
            this.lblInstitute.Size = new Size(94, 25);
            this.lblInstitute.TabIndex = 4;
            this.lblInstitute.Text = "Institute";
            this.lblInstitute.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbInstitute
            // 
            this.cmbInstitute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInstitute.FormattingEnabled = true;
            this.cmbInstitute.Location = new Point(118, 3);
            this.cmbInstitute.Name = "cmbInstitute";
            this.cmbInstitute.Size = new Size(186, 21);
            this.cmbInstitute.TabIndex = 10;
            this.cmbInstitute.KeyDown += new KeyEventHandler(this.keyDown);
            // 
            // txtInstituteName
            // 
            this.txtInstituteName.Location = new Point(118, 28);
            this.txtInstituteName.MaxLength = 50;
            this.txtInstituteName.Name = "txtInstituteName";
            this.txtInstituteName.Size = new Size(186, 20);
            this.txtInstituteName.TabIndex = 11;
            // 
            // grpTraining1
            // 
            this.grpTraining1.Controls.Add(this.tlpTraining2);
            this.grpTraining1.Dock = DockStyle.Fill;
            this.grpTraining1.Location = new Point(3, 0);
            this.grpTraining1.Margin = new Padding(3, 0, 3, 0);
            this.grpTraining1.Name = "grpTraining1";
            this.grpTraining1.Size = new Size(572, 269);
            this.grpTraining1.TabIndex = 0;
            this.grpTraining1.TabStop = false;
            // 
            // tlpTraining2
            // 
            this.tlpTraining2.ColumnCount = 3;
            this.tlpTraining2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tlpTraining2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpTraining2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpTraining2.Controls.Add(this.label2, 0, 1);
            this.tlpTraining2.Controls.Add(this.label1, 0, 0);
            this.tlpTraining2.Controls.Add(this.txtEndTime, 2, 4);
            this.tlpTraining2.Controls.Add(this.txtStartTime, 2, 3);
            this.tlpTraining2.Controls.Add(this.lblStartDate, 1, 1);
            this.tlpTraining2.Controls.Add(this.cmbTrainingCourse, 2, 0);
            this.tlpTraining2.Controls.Add(this.lblTrainingCourse, 1, 0);
            this.tlpTraining2.Controls.Add(this.fdpStartDate, 2, 1);
            this.tlpTraining2.Controls.Add(this.lblContain, 1, 8);
            this.tlpTraining2.Controls.Add(this.lblTuition, 1, 7);
            this.tlpTraining2.Controls.Add(this.lblTeacher, 1, 6);
            this.tlpTraining2.Controls.Add(this.lblStartTime, 1, 3);
            this.tlpTraining2.Controls.Add(this.lblEndDate, 1, 2);
            this.tlpTraining2.Controls.Add(this.txtTeacher, 2, 6);
            this.tlpTraining2.Controls.Add(this.fdpEndDate, 2, 2);
            this.tlpTraining2.Controls.Add(this.lblEndTime, 1, 4);
            this.tlpTraining2.Controls.Add(this.lblDiploma, 1, 5);
            this.tlpTraining2.Controls.Add(this.cmbDiploma, 2, 5);
            this.tlpTraining2.Controls.Add(this.lblComment, 1, 9);
            this.tlpTraining2.Controls.Add(this.txtTuition, 2, 7);
            this.tlpTraining2.Controls.Add(this.txtContain, 2, 8);
            this.tlpTraining2.Controls.Add(this.txtComment, 2, 9);
            this.tlpTraining2.Dock = DockStyle.Fill;
            this.tlpTraining2.Location = new Point(3, 16);
            this.tlpTraining2.Margin = new Padding(0);
            this.tlpTraining2.Name = "tlpTraining2";
            this.tlpTraining2.RowCount = 11;
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTraining2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpTraining2.Size = new Size(566, 250);
            this.tlpTraining2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0, 25);
            this.label2.Margin = new Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(0, 6, 0, 0);
            this.label2.Size = new Size(12, 25);
            this.label2.TabIndex = 44;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 6, 0, 0);
            this.label1.Size = new Size(12, 25);
            this.label1.TabIndex = 43;
            this.label1.Text = "*";
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new Point(118, 103);
            this.txtEndTime.Mask = "00:00";
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.PromptChar = '0';
            this.txtEndTime.Size = new Size(100, 20);
            this.txtEndTime.TabIndex = 4;
            this.txtEndTime.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new Point(118, 78);
            this.txtStartTime.Mask = "00:00";
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.PromptChar = '0';
            this.txtStartTime.Size = new Size(100, 20);
            this.txtStartTime.TabIndex = 3;
            this.txtStartTime.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Dock = DockStyle.Fill;
            this.lblStartDate.Location = new Point(18, 25);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new Size(94, 25);
            this.lblStartDate.TabIndex = 7;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbTrainingCourse
            // 
            this.cmbTrainingCourse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTrainingCourse.FormattingEnabled = true;
            this.cmbTrainingCourse.Location = new Point(118, 3);
            this.cmbTrainingCourse.Name = "cmbTrainingCourse";
            this.cmbTrainingCourse.Size = new Size(185, 21);
            this.cmbTrainingCourse.TabIndex = 0;
            this.cmbTrainingCourse.KeyDown += new KeyEventHandler(this.keyDown);
            // 
            // lblTrainingCourse
            // 
            this.lblTrainingCourse.AutoSize = true;
            this.lblTrainingCourse.Dock = DockStyle.Fill;
            this.lblTrainingCourse.Location = new Point(18, 0);
            this.lblTrainingCourse.Name = "lblTrainingCourse";
            this.lblTrainingCourse.Size = new Size(94, 25);
            this.lblTrainingCourse.TabIndex = 3;
            this.lblTrainingCourse.Text = "Training Course";
            this.lblTrainingCourse.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fdpStartDate
            // 
            this.fdpStartDate.Location = new Point(118, 28);
            this.fdpStartDate.MaxLength = 10;
            this.fdpStartDate.Multiline = true;
            this.fdpStartDate.Name = "fdpStartDate";
            this.fdpStartDate.RightToLeft = RightToLeft.Inherit;
            this.fdpStartDate.Size = new Size(185, 19);
            this.fdpStartDate.TabIndex = 1;
            this.fdpStartDate.Theme = ThemeTypes.WindowsXP;
            this.fdpStartDate.KeyPress += new KeyPressEventHandler(this.Date_KeyPress);
            this.fdpStartDate.KeyDown += new KeyEventHandler(this.Date_KeyDown);
            this.fdpStartDate.Click += new EventHandler(this.DateClick);
            // 
            // lblContain
            // 
            this.lblContain.AutoSize = true;
            this.lblContain.Dock = DockStyle.Fill;
            this.lblContain.Location = new Point(18, 200);
            this.lblContain.Name = "lblContain";
            this.lblContain.Size = new Size(94, 25);
            this.lblContain.TabIndex = 11;
            this.lblContain.Text = "Contain";
            this.lblContain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTuition
            // 
            this.lblTuition.AutoSize = true;
            this.lblTuition.Dock = DockStyle.Fill;
            this.lblTuition.Location = new Point(18, 175);
            this.lblTuition.Name = "lblTuition";
            this.lblTuition.Size = new Size(94, 25);
            this.lblTuition.TabIndex = 17;
            this.lblTuition.Text = "Tuition";
            this.lblTuition.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTeacher
            // 
            this.lblTeacher.AutoSize = true;
            this.lblTeacher.Dock = DockStyle.Fill;
            this.lblTeacher.Location = new Point(18, 150);
            this.lblTeacher.Name = "lblTeacher";
            this.lblTeacher.Size = new Size(94, 25);
            this.lblTeacher.TabIndex = 12;
            this.lblTeacher.Text = "Teacher";
            this.lblTeacher.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Dock = DockStyle.Fill;
            this.lblStartTime.Location = new Point(18, 75);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new Size(94, 25);
            this.lblStartTime.TabIndex = 9;
            this.lblStartTime.Text = "Start Time";
            this.lblStartTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Dock = DockStyle.Fill;
            this.lblEndDate.Location = new Point(18, 50);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(94, 25);
            this.lblEndDate.TabIndex = 8;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTeacher
            // 
            this.txtTeacher.Location = new Point(118, 153);
            this.txtTeacher.MaxLength = 50;
            this.txtTeacher.Name = "txtTeacher";
            this.txtTeacher.Size = new Size(186, 20);
            this.txtTeacher.TabIndex = 6;
            // 
            // fdpEndDate
            // 
            this.fdpEndDate.Location = new Point(118, 53);
            this.fdpEndDate.MaxLength = 10;
            this.fdpEndDate.Multiline = true;
            this.fdpEndDate.Name = "fdpEndDate";
            this.fdpEndDate.RightToLeft = RightToLeft.Inherit;
            this.fdpEndDate.Size = new Size(185, 19);
            this.fdpEndDate.TabIndex = 2;
            this.fdpEndDate.Theme = ThemeTypes.WindowsXP;
            this.fdpEndDate.KeyPress += new KeyPressEventHandler(this.Date_KeyPress);
            this.fdpEndDate.KeyDown += new KeyEventHandler(this.Date_KeyDown);
            this.fdpEndDate.Click += new EventHandler(this.DateClick);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Dock = DockStyle.Fill;
            this.lblEndTime.Location = new Point(18, 100);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new Size(94, 25);
            this.lblEndTime.TabIndex = 10;
            this.lblEndTime.Text = "End Time";
            this.lblEndTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDiploma
            // 
            this.lblDiploma.AutoSize = true;
            this.lblDiploma.Dock = DockStyle.Fill;
            this.lblDiploma.Location = new Point(18, 125);
            this.lblDiploma.Name = "lblDiploma";
            this.lblDiploma.Size = new Size(94, 25);
            this.lblDiploma.TabIndex = 16;
            this.lblDiploma.Text = "Diploma";
            this.lblDiploma.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbDiploma
            // 
            this.cmbDiploma.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDiploma.FormattingEnabled = true;
            this.cmbDiploma.Location = new Point(118, 128);
            this.cmbDiploma.Name = "cmbDiploma";
            this.cmbDiploma.Size = new Size(186, 21);
            this.cmbDiploma.TabIndex = 5;
            this.cmbDiploma.KeyDown += new KeyEventHandler(this.keyDown);
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Dock = DockStyle.Fill;
            this.lblComment.Location = new Point(18, 225);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new Size(94, 25);
            this.lblComment.TabIndex = 18;
            this.lblComment.Text = "Comment";
            this.lblComment.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtTuition
            // 
            this.txtTuition.DecimalDigits = 0;
            this.txtTuition.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtTuition.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.txtTuition.Location = new Point(118, 178);
            this.txtTuition.MaxLength = 10;
            this.txtTuition.Name = "txtTuition";
            this.txtTuition.Size = new Size(186, 20);
            this.txtTuition.TabIndex = 7;
            this.txtTuition.Text = "ريال 0";
            // 
            // txtContain
            // 
            this.txtContain.Location = new Point(118, 203);
            this.txtContain.MaxLength = 100;
            this.txtContain.Name = "txtContain";
            this.txtContain.Size = new Size(440, 20);
            this.txtContain.TabIndex = 8;
            // 
            // txtComment
            // 
            this.txtComment.Location = new Point(118, 228);
            this.txtComment.MaxLength = 200;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new Size(440, 20);
            this.txtComment.TabIndex = 9;
            // 
            // erpTraining
            // 
            this.erpTraining.ContainerControl = this;
            // 
            // frmTraining
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(897, 778);
            this.Controls.Add(this.pnlTraining);
            this.KeyPreview = true;
            this.Location = new Point(0, 50);
            this.Name = "frmTraining";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Training";
            this.pnlTraining.ResumeLayout(false);
            this.tlpTraining.ResumeLayout(false);
            this.tlpTraining.PerformLayout();
            this.grpTraining.ResumeLayout(false);
            ((ISupportInitialize)(this.grdTraining)).EndInit();
            this.pnlTraining1.ResumeLayout(false);
            this.tlpTraining1.ResumeLayout(false);
            this.grpTraining2.ResumeLayout(false);
            this.tlpInstitute.ResumeLayout(false);
            this.tlpInstitute.PerformLayout();
            this.grpTraining1.ResumeLayout(false);
            this.tlpTraining2.ResumeLayout(false);
            this.tlpTraining2.PerformLayout();
            ((ISupportInitialize)(this.erpTraining)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
