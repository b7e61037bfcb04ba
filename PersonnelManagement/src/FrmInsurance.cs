/*
 * Lets the user view and edit the insurance records of a selected employee. An upper grid lists
 * personnel, and a hierarchical lower grid shows that person's insurers as root rows with dated
 * detail rows beneath them, next to a group box of edit controls. Toolbar clicks pass through
 * tlsInsurance_ItemClicked into the New, Edit, Copy, Delete, Save, Cancel, Reload, Print and Close
 * functions. Each of these sets the toolbar buttons with ToolStripButton_Enabled, switches between
 * browsing and editing with Controls_Enabled, and then calls ApplyAccessLevel to disable whatever
 * the user's rights forbid. enumFunctionState records whether Save should insert or update, and
 * the single cPersonnelInsurance object carries the selected row's keys and the entered values
 * between the selection handler, SetProperty and the business calls. Database work is wrapped in
 * SqlClient.OpenConnection and CloseConnection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using General;
using Janus.Windows.GridEX;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.Statement;

namespace PersonnelManagement
{
    /// <summary>
    /// Works inside frmMain: it exposes its outer panel and personnel grid, calls the parent to
    /// show the PersonnelReports tab, and raises RemoveTabEvent with "Insurance" when closed.
    /// </summary>
    public class frmInsurance : Form
    {
        /// <summary>
        /// Supplies the personnel list bound to the upper grid by Fetch("Personnel").
        /// </summary>
        private PersonnelManagementBll.Personnel.CPersonnel cPersonnel = new PersonnelManagementBll.Personnel.CPersonnel();
        /// <summary>
        /// One instance serves every selection, insert, update and delete, so its properties hold
        /// whatever the selection handler or SetProperty last assigned to them.
        /// </summary>
        private PersonnelManagementBll.Statement.CPersonnelInsurance cPersonnelInsurance = new PersonnelManagementBll.Statement.CPersonnelInsurance();
        private BaseInformationManagementBll.CCollection cInsure = new BaseInformationManagementBll.CCollection();

        /// <summary>
        /// Read by SetProperty for the message shown when no employee is selected.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Joined with the current method name to tag event log entries, giving for example
        /// "PersonnelManagement.frmEmployment.UpdateLayoutResource".
        /// </summary>
        private String _LogError = "PersonnelManagement.frmEmployment";
        /// <summary>
        /// Holds the insurer display text captured in SetProperty, so SaveFunction can find the
        /// saved row again by text after it refetches the grid.
        /// </summary>
        private String strInsurance = "";

        /// <summary>
        /// InitializeComponent must run first because every later step uses the designer controls;
        /// the parent form is stored only after the data has loaded.
        /// </summary>
        public frmInsurance(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();

            // Under a right-to-left culture the whole form is mirrored, both through its own
            // property and through the helper applied to its children.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                this.RightToLeft = RightToLeft.Yes;
                BaseTools.Methods.setRightToLeft(this);
            }

            // FillCombo and Fetch both query the database, so one connection covers both calls.
            // While it is open, any personnel selection change raised during binding fetches on
            // this connection instead of opening its own.
            SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch("Personnel");
            SqlClient.CloseConnection();

            // With no employee row, the Start state turns off New, Edit, Copy and Delete.
            if (grdPersonnel.CurrentRow == null)
            {
                ToolStripButton_Enabled("Start");
            }

            this.parentForm = form;
        }

        /// <summary>
        /// Applies localized text from the resource file to each direct child of the form; a
        /// failure is logged rather than thrown, so the form still opens with its designer text.
        /// </summary>
        private void UpdateLayoutResource()
        {
            ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
            // Resource keys must match the control names in exact case.
            rm.IgnoreCase = false;
            try
            {
                foreach (Control c in (this.Controls))
                {
                    BaseTools.Methods.setText(rm, c);
                }
            }
            catch (Exception e)
            {
                EventLogHandler.WriteLog(e.Message, System.Diagnostics.EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Only ever disables buttons and never enables them, so callers first set the button state
        /// with ToolStripButton_Enabled and call this afterwards. When no access dataset is loaded,
        /// or it has no tables, the buttons stay as they were set. Copy depends on the New
        /// permission.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null)
                {
                    if (CAccessLevel.dsAccessLevel.Tables.Count > 0)
                    {
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance", CGeneral.IdentityItem.New) == false)
                        {
                            this.tlsInsurance.tlbNew.Enabled = false;
                            this.tlsInsurance.tlbCopy.Enabled = false;
                        }
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance", CGeneral.IdentityItem.Edit) == false)
                        {
                            this.tlsInsurance.tlbEdit.Enabled = false;
                        }
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance", CGeneral.IdentityItem.Delete) == false)
                        {
                            this.tlsInsurance.tlbDelete.Enabled = false;
                        }
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance", CGeneral.IdentityItem.Print) == false)
                        {
                            this.tlsInsurance.tlbPrint.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box, not logged.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only while Cancel is enabled, which is true only in edit mode. Calling the
        /// selection handler again reloads the edit controls from the current grid row, which
        /// discards the typed values.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsInsurance.tlbCancel.Enabled == true)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // If the insurance grid is empty after cancelling, the toolbar falls back to the
                // None state, leaving only New enabled.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdInsurance_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Close is disabled during editing, so a tab with an unsaved edit cannot be closed through
        /// this method; the event is raised only if something has subscribed to it.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsInsurance.tlbClose.Enabled == true)
            {
                if (this.RemoveTabEvent != null)
                {
                    this.RemoveTabEvent("Insurance");
                }
            }
        }

        /// <summary>
        /// New, Edit and Copy lock both grids and unlock the edit box, so the selection, and with
        /// it the EditId keys, cannot change during an edit; Save and Cancel reverse this. Any
        /// other name changes nothing.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                    grdPersonnel.Enabled = false;
                    grdInsurance.Enabled = false;
                    grpInsurance.Enabled = true;
                    break;

                case "Edit":
                    grdPersonnel.Enabled = false;
                    grdInsurance.Enabled = false;
                    grpInsurance.Enabled = true;
                    break;

                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdInsurance.Enabled = false;
                    grpInsurance.Enabled = true;
                    break;

                case "Delete":
                    break;

                case "Save":
                    grdPersonnel.Enabled = true;
                    grdInsurance.Enabled = true;
                    grpInsurance.Enabled = false;
                    break;

                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdInsurance.Enabled = true;
                    grpInsurance.Enabled = false;
                    break;

                case "Print":
                    break;

                case "Help":
                    break;

                case "Close":
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike NewFunction, this does not clear the edit controls, so the selected row's values
        /// serve as a template that is saved as a new record because the state is Insert.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsInsurance.tlbCopy.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// When the picker holds a date but shows no text, its date is set to the current time and
        /// its text is then cleared again.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker fdp = sender as FarsiLibrary.Win.Controls.FADatePicker;

            if (fdp.SelectedDateTime != DateTime.MinValue)
            {
                if (fdp.Text == "")
                {
                    fdp.SelectedDateTime = DateTime.Now;
                    fdp.Text = "";
                }
            }
        }

        /// <summary>
        /// After a successful business Delete, the row is removed from the grid locally instead of
        /// refetching. If the insurer has several detail rows and the current one is the last, with
        /// AbsolutePosition equal to the child count, the cursor moves up one: with 3 children,
        /// deleting the third, which sits at grid Row n, leaves Row at n-1. A sole child takes its
        /// insurer row with it.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsInsurance.tlbDelete.Enabled == true)
            {
                // Delete stays checked while the operation runs; AfterDelete unchecks it whether
                // or not the delete succeeded.
                ToolStripButton_Enabled("Delete");
                if (cPersonnelInsurance.Delete() == true)
                {
                    if (grdInsurance.CurrentRow.Parent.Children > 1)
                    {
                        if (grdInsurance.CurrentRow.AbsolutePosition == grdInsurance.CurrentRow.Parent.Children)
                        {
                            absolutePosition = grdInsurance.Row;
                            grdInsurance.CurrentRow.Delete();
                            grdInsurance.Row = absolutePosition - 1;
                        }
                        else
                        {
                            grdInsurance.CurrentRow.Delete();
                        }
                    }
                    else
                    {
                        grdInsurance.CurrentRow.Parent.Delete();
                    }

                    grdInsurance.Refresh();
                    // Reloads the edit controls and EditId from whichever row is current after the
                    // removal.
                    grdInsurance_SelectionChanged(this, EventArgs.Empty);
                }

                ToolStripButton_Enabled("AfterDelete");
                // If the grid is now empty, only New remains enabled.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Closes the insurer list, if it is open, before its items are reloaded.
        /// </summary>
        private void DroppedDown()
        {
            cmbInsurance.DroppedDown = false;
        }

        /// <summary>
        /// Puts the form in Update state, with the edit controls still holding the selected row's
        /// values.
        /// </summary>
        public void EditFunction()
        {
            if (tlsInsurance.tlbEdit.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// Clears every control in the edit box and its error marks, then checks Main Insurance
        /// again so that blank entries default to main, matching the designer default.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control txt in grpInsurance.Controls)
            {
                BaseTools.Methods.emptyControls(txt, erpInsurance);
            }
            chkMainInsurance.Checked = true;
        }

        /// <summary>
        /// Unbinds the insurance grid when no employee is selected.
        /// </summary>
        private void EmptyGrid()
        {
            grdInsurance.DataSource = null;
            grdInsurance.SetDataBinding(grdInsurance.DataSource, "");
        }

        /// <summary>
        /// Callers open the connection beforehand. "Insurance" requires a current personnel row,
        /// and its Id selects the dataset. The names are compared exactly, so any other string does
        /// nothing.
        /// </summary>
        private void Fetch(String objectName)
        {
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "Insurance")
            {
                DataSet dsInsurance = new DataSet();
                dsInsurance = cPersonnelInsurance.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                // DataTable.ToString and DataRelation.ToString return the table and relation
                // names. The first table becomes the root level and the first relation feeds the
                // InsuranceDetail child level, and both are set before DataSource so the grid
                // binds with them.
                grdInsurance.DataMember = dsInsurance.Tables[0].ToString();
                grdInsurance.RootTable.ChildTables["InsuranceDetail"].DataMember = dsInsurance.Relations[0].ToString();
                grdInsurance.DataSource = dsInsurance;
            }
        }

        private void FillCombo()
        {
            // Insurers come from organizations with OrganizationType 1, passed as a derived table
            // aliased Insurance.
            BaseTools.Methods.setCombo(cmbInsurance, cmbInsurance.SelectedIndex, "(Select * From dbGeneralData.dbo.tblOrganizations where OrganizationType=1)as Insurance");

            // Under a right-to-left culture the status list uses the Id and FarsiDescription
            // columns; otherwise the helper's default columns are used.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                BaseTools.Methods.setCombo(cmbInsuranceStatus, cmbInsuranceStatus.SelectedIndex, "dbGeneralData.dbo.tblStatus", new String[] { "Id", "FarsiDescription" });
            }
            else
            {
                BaseTools.Methods.setCombo(cmbInsuranceStatus, cmbInsuranceStatus.SelectedIndex, "dbGeneralData.dbo.tblStatus");
            }
        }

        /// <summary>
        /// Titles the insurance grid with the selected employee's first and last name joined by a
        /// space, or clears the title when the current row has no data row.
        /// </summary>
        private void GridHeader()
        {
            if ((grdPersonnel.CurrentRow != null) && (grdPersonnel.CurrentRow.DataRow != null))
            {
                grdInsurance.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " "
                    + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdInsurance.RootTable.Caption = "";
            }

            grdInsurance.Refresh();
        }

        public void HelpFunction()
        {
        }

        /// <summary>
        /// Thin wrapper, called by SaveFunction while the connection is open; returns the business
        /// layer's success flag.
        /// </summary>
        private bool InsertFunction()
        {
            return cPersonnelInsurance.Insert();
        }

        /// <summary>
        /// Puts the form in Insert state with empty controls, and focuses the run date, the first
        /// field.
        /// </summary>
        public void NewFunction()
        {
            if (tlsInsurance.tlbNew.Enabled == true)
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
        /// Not guarded by the Print button state. It sets the parent's objectName to "Insurance"
        /// and parentObjectName to "Statements", then calls addTab, explorerItems and gridFocused
        /// with "PersonnelReports", in that order.
        /// </summary>
        public void PreviewFunction()
        {
            this.parentForm.objectName = "Insurance";
            this.parentForm.parentObjectName = "Statements";
            this.parentForm.addTab("PersonnelReports");
            this.parentForm.explorerItems("PersonnelReports");
            this.parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// Reload is visible only in edit mode. In the Insert or Update state it closes the insurer
        /// list and requeries both combo boxes on a fresh connection; any other state does nothing.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case BaseTools.Methods.FunctionState.Insert:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;

                case BaseTools.Methods.FunctionState.Update:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The shared IsEmpty flag is reset, then SetProperty fills the business object. The flag
        /// can be set there by a missing employee and possibly by the checkValue helpers, and a set
        /// flag stops the save while the form stays in edit mode.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsInsurance.tlbSave.Enabled == true)
            {
                Boolean blnResult = false;
                BaseTools.Methods.IsEmpty = false;
                SetProperty();
                if (BaseTools.Methods.IsEmpty == false)
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);

                        // The state set by New, Copy or Edit picks the business call; any other
                        // state leaves blnResult false.
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            blnResult = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            blnResult = UpdateFunction();
                        }

                        // On failure nothing changes, so the user stays in edit mode and can
                        // correct the values or cancel.
                        if (blnResult == true)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            // Refetching rebuilds the grid and drops the selection. The insurer
                            // root row is found by its display text, then the detail search takes
                            // the saved RunDate and passes Row - 1 as its start position, or -1
                            // when Row is 0; for example, an insurer found at row 4 gives a start
                            // of 3.
                            Fetch("Insurance");
                            grdInsurance.Find(grdInsurance.RootTable.Columns["Insurance"], ConditionOperator.Equal,
                                strInsurance, -1, 1);
                            grdInsurance.Find(grdInsurance.RootTable.ChildTables[0].Columns["RunDate"], ConditionOperator.Equal,
                                cPersonnelInsurance.RunDate, grdInsurance.Row == 0 ? -1 : grdInsurance.Row - 1, 1);
                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even if the insert, the update or the refetch
                        // throws.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the edit controls into cPersonnelInsurance. RunDate is assigned only when a date
        /// is entered and is moved to the first of its month with the time dropped; an empty date
        /// leaves the previous RunDate in place. An insurance number of "0" is stored as empty.
        /// </summary>
        private void SetProperty()
        {
            if (grdPersonnel.CurrentRow != null)
            {
                // The text, not the key, is kept because the grid's Insurance column holds display
                // text.
                strInsurance = cmbInsurance.Text;
                cPersonnelInsurance.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                cPersonnelInsurance.Insurance = BaseTools.Methods.checkValue(cmbInsurance, erpInsurance);
                if (BaseTools.Methods.checkValue(fdpRunDate, erpInsurance) != "")
                {
                    cPersonnelInsurance.RunDate = BaseTools.Date.firstOfMonth(fdpRunDate, erpInsurance).Date;
                }
                cPersonnelInsurance.InsuranceNumber = txtInsuranceNumber.Text == "0" ? "" : txtInsuranceNumber.Text;
                cPersonnelInsurance.Numbers = txtNumber.Text;
                cPersonnelInsurance.InsuranceStatus = BaseTools.Methods.checkValue(cmbInsuranceStatus, erpInsurance);
                cPersonnelInsurance.MainInsurance = chkMainInsurance.Checked;
            }
            else
            {
                // With no employee selected, the personnel grid is marked with an error and
                // IsEmpty is set, which stops SaveFunction.
                erpInsurance.SetError(grdPersonnel, rm.GetString("msgPersonnel"));
                BaseTools.Methods.IsEmpty = true;
            }
        }

        /// <summary>
        /// A handler keyed by the item's Tag that covers only New, Save, Delete and Close; every
        /// other tag is ignored.
        /// </summary>
        public void toolStripFunction(object sender, EventArgs e)
        {
            switch (((ToolStripItem)sender).Tag.ToString())
            {
                case "New":
                    NewFunction();
                    break;

                case "Save":
                    SaveFunction();
                    break;

                case "Delete":
                    DeleteFunction();
                    break;

                case "Close":
                    CloseFunction();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only when the insurance grid has no rows, falling back to the None state.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdInsurance.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// None enables only New; Start disables New, Edit, Copy and Delete. New, Edit and Copy
        /// enter edit mode: they disable browsing and Close, enable Save and Cancel, show Reload
        /// and check the button that started the edit. Save and Cancel both restore browsing and
        /// clear every check. Delete and AfterDelete only toggle Delete's check.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":

                    tlsInsurance.tlbNew.Enabled = true;
                    tlsInsurance.tlbEdit.Enabled = false;
                    tlsInsurance.tlbCopy.Enabled = false;
                    tlsInsurance.tlbDelete.Enabled = false;
                    break;

                case "Start":
                    tlsInsurance.tlbNew.Enabled = false;
                    tlsInsurance.tlbEdit.Enabled = false;
                    tlsInsurance.tlbCopy.Enabled = false;
                    tlsInsurance.tlbDelete.Enabled = false;
                    break;

                case "New":
                case "Edit":
                case "Copy":
                    tlsInsurance.tlbNew.Enabled = false;
                    tlsInsurance.tlbEdit.Enabled = false;
                    tlsInsurance.tlbCopy.Enabled = false;
                    tlsInsurance.tlbDelete.Enabled = false;
                    tlsInsurance.tlbClose.Enabled = false;
                    tlsInsurance.tlbSave.Enabled = true;
                    tlsInsurance.tlbCancel.Enabled = true;
                    tlsInsurance.tlbReload.Visible = true;

                    switch (strButtonName)
                    {
                        case "New":
                            tlsInsurance.tlbNew.Checked = true;
                            break;

                        case "Edit":
                            tlsInsurance.tlbEdit.Checked = true;
                            break;

                        case "Copy":
                            tlsInsurance.tlbCopy.Checked = true;
                            break;

                        default:
                            break;
                    }
                    break;

                case "Delete":
                    tlsInsurance.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsInsurance.tlbDelete.Checked = false;
                    break;

                case "Save":
                    tlsInsurance.tlbNew.Enabled = true;
                    tlsInsurance.tlbEdit.Enabled = true;
                    tlsInsurance.tlbCopy.Enabled = true;
                    tlsInsurance.tlbDelete.Enabled = true;
                    tlsInsurance.tlbClose.Enabled = true;
                    tlsInsurance.tlbSave.Enabled = false;
                    tlsInsurance.tlbCancel.Enabled = false;
                    tlsInsurance.tlbNew.Checked = false;
                    tlsInsurance.tlbEdit.Checked = false;
                    tlsInsurance.tlbCopy.Checked = false;
                    tlsInsurance.tlbDelete.Checked = false;
                    tlsInsurance.tlbReload.Visible = false;
                    break;

                case "Cancel":
                    tlsInsurance.tlbNew.Enabled = true;
                    tlsInsurance.tlbEdit.Enabled = true;
                    tlsInsurance.tlbCopy.Enabled = true;
                    tlsInsurance.tlbDelete.Enabled = true;
                    tlsInsurance.tlbClose.Enabled = true;
                    tlsInsurance.tlbSave.Enabled = false;
                    tlsInsurance.tlbCancel.Enabled = false;
                    tlsInsurance.tlbNew.Checked = false;
                    tlsInsurance.tlbEdit.Checked = false;
                    tlsInsurance.tlbCopy.Checked = false;
                    tlsInsurance.tlbDelete.Checked = false;
                    tlsInsurance.tlbReload.Visible = false;
                    break;

                default:
                    break;
            }
        }

        private bool UpdateFunction()
        {
            return cPersonnelInsurance.Update();
        }

        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            BaseTools.Date.keyDown(sender, e);
        }

        /// <summary>
        /// Setting Handled to true rejects the key, based on checkDate's result for the character.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = BaseTools.Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Only detail records are styled, and each gets its own style object so a colour applies
        /// to that row alone. A Calculation above 0 colours the row Moccasin (for example 2), while
        /// 0 leaves it White. RunDate is shown as a Persian date under a right-to-left culture and
        /// in the default format otherwise.
        /// </summary>
        private void grdInsurance_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row != null)
            {
                if (e.Row.RowType == RowType.Record)
                {
                    GridEXFormatStyle StyleRow = new GridEXFormatStyle();

                    if (e.Row.Table != grdInsurance.RootTable)
                    {
                        e.Row.RowStyle = StyleRow;
                        if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                        {
                            e.Row.RowStyle.BackColor = Color.Moccasin;
                        }
                        else
                        {
                            e.Row.RowStyle.BackColor = Color.White;
                        }

                        if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
                        {
                            e.Row.Cells["RunDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
                        }
                        else
                        {
                            e.Row.Cells["RunDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the edit controls from the selection. A root row takes its first detail row's
        /// values and uses the None state, leaving Edit, Copy and Delete off. A detail row takes
        /// its insurer from the parent and enables them. EditId is treated as a two-slot array:
        /// slot 0 holds the insurer key, read from the combo's SelectedValue after its Text is set,
        /// and slot 1 holds the run date.
        /// </summary>
        private void grdInsurance_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdInsurance.CurrentRow != null)
            {
                // Assumes a current personnel row, since the insurance grid only has rows for a
                // selected employee.
                cPersonnelInsurance.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();

                if (grdInsurance.GetRow().Table == grdInsurance.RootTable)
                {
                    cmbInsurance.Text = grdInsurance.CurrentRow.Cells["Insurance"].Value.ToString();
                    ((object[])cPersonnelInsurance.EditId)[0] = cmbInsurance.SelectedValue.ToString();

                    if (grdInsurance.CurrentRow.Children != 0)
                    {
                        ((object[])cPersonnelInsurance.EditId)[1] = Convert.ToDateTime(grdInsurance.CurrentRow.GetChildRows()[0].Cells["RunDate"].Value);
                        fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdInsurance.CurrentRow.GetChildRows()[0].Cells["RunDate"].Value);

                        // A minimum date stands for no date, so the picker's text is refreshed
                        // only for a real one.
                        if (Convert.ToDateTime(grdInsurance.CurrentRow.GetChildRows()[0].Cells["RunDate"].Value) != DateTime.MinValue.Date)
                        {
                            fdpRunDate.UpdateTextValue();
                        }
                        txtInsuranceNumber.Text = grdInsurance.CurrentRow.GetChildRows()[0].Cells["InsuranceNumber"].Value.ToString();
                        txtNumber.Text = grdInsurance.CurrentRow.GetChildRows()[0].Cells["Numbers"].Value.ToString();
                        cmbInsuranceStatus.Text = grdInsurance.CurrentRow.GetChildRows()[0].Cells["InsuranceStatus"].Value.ToString();
                        chkMainInsurance.Checked = (bool)grdInsurance.CurrentRow.GetChildRows()[0].Cells["MainInsurance"].Value;
                    }

                    ToolStripButton_Enabled("None");
                }
                else
                {
                    cmbInsurance.Text = grdInsurance.GetRow().Parent.Cells["Insurance"].Value.ToString();
                    ((object[])cPersonnelInsurance.EditId)[0] = cmbInsurance.SelectedValue.ToString();
                    ((object[])cPersonnelInsurance.EditId)[1] = Convert.ToDateTime(grdInsurance.CurrentRow.Cells["RunDate"].Value);

                    fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdInsurance.CurrentRow.Cells["RunDate"].Value);

                    if (Convert.ToDateTime(grdInsurance.CurrentRow.Cells["RunDate"].Value) != DateTime.MinValue.Date)
                    {
                        fdpRunDate.UpdateTextValue();
                    }
                    txtInsuranceNumber.Text = grdInsurance.CurrentRow.Cells["InsuranceNumber"].Value.ToString();
                    txtNumber.Text = grdInsurance.CurrentRow.Cells["Numbers"].Value.ToString();
                    cmbInsuranceStatus.Text = grdInsurance.CurrentRow.Cells["InsuranceStatus"].Value.ToString();
                    chkMainInsurance.Checked = (bool)grdInsurance.CurrentRow.Cells["MainInsurance"].Value;

                    ToolStripButton_Enabled("Cancel");
                }
                ApplyAccessLevel();
                grdInsurance.ExpandRecords();
            }
            else
            {
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// BirthDate is shown as a Persian date under a right-to-left culture and in the default
        /// format otherwise.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// When a data row is selected, the insurance rows are fetched, reusing an already open
        /// connection or else opening and closing one. Otherwise the grid and controls are cleared
        /// and the toolbar goes to Start.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            if ((grdPersonnel.CurrentRow != null) && (grdPersonnel.CurrentRow.DataRow != null))
            {
                EmptyControls();
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    Fetch("Insurance");
                    SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("Insurance");
                }

                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// The combo boxes are drop-down lists with no free typing, so Delete is the way to clear a
        /// selection.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
            {
                (sender as ComboBox).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Only grows the edit box to fill the panel and never shrinks it; the panel's AutoScroll
        /// then scrolls any overflow. For example, a 382-wide box in a 357-wide panel keeps its
        /// width.
        /// </summary>
        private void pnlInsurance1_Resize(object sender, EventArgs e)
        {
            if (grpInsurance.Width < pnlInsurance1.Width)
            {
                grpInsurance.Width = pnlInsurance1.Width;
            }
            if (grpInsurance.Height < pnlInsurance1.Height)
            {
                grpInsurance.Height = pnlInsurance1.Height;
            }
        }

        private void tlsInsurance_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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

                default:
                    break;
            }
        }

        /// <summary>
        /// Set by New, Copy and Edit and not reset by Save or Cancel, so ReloadFunction and
        /// SaveFunction see the last edit mode.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        private frmMain parentForm;
        /// <summary>
        /// Holds the grid row index across the row removal in DeleteFunction.
        /// </summary>
        private int absolutePosition;

        /// <summary>
        /// Raised by CloseFunction with "Insurance".
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        public System.Windows.Forms.Panel panel { get { return pnlInsurance; } }

        public Janus.Windows.GridEX.GridEX PersonnelGrid { get { return grdPersonnel; } }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlInsurance;
        private Janus.Windows.GridEX.GridEX grdInsurance;
        private System.Windows.Forms.ErrorProvider erpInsurance;
        private System.Windows.Forms.TableLayoutPanel tlpInsurance;
        private System.Windows.Forms.GroupBox grpEmployment;
        private BaseTools.ToolStrip tlsInsurance;
        private System.Windows.Forms.GroupBox grpInsurance;
        private System.Windows.Forms.TableLayoutPanel tlpInsurance2;
        private System.Windows.Forms.Label lblInsurance;
        private System.Windows.Forms.ComboBox cmbInsurance;
        private System.Windows.Forms.Label lblInsuranceNumber;
        private System.Windows.Forms.Label lblNumbers;
        private System.Windows.Forms.Label lblRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblInsuranceStatus;
        private System.Windows.Forms.ComboBox cmbInsuranceStatus;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtNumber;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpInsurance1;
        private System.Windows.Forms.Panel pnlInsurance1;
        private System.Windows.Forms.CheckBox chkMainInsurance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInsuranceNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout: a 25-pixel toolbar, the personnel grid at 40% of the height,
        /// and a 60/40 split between the insurance grid and a scrolling panel with the edit box,
        /// which starts disabled. The grid column layouts are loaded from resource strings, and all
        /// event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsurance));
            Janus.Windows.GridEX.GridEXLayout grdInsurance_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlInsurance = new System.Windows.Forms.Panel();
            this.tlpInsurance = new System.Windows.Forms.TableLayoutPanel();
            this.grpEmployment = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsInsurance = new BaseTools.ToolStrip();
            this.tlpInsurance1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdInsurance = new Janus.Windows.GridEX.GridEX();
            this.pnlInsurance1 = new System.Windows.Forms.Panel();
            this.grpInsurance = new System.Windows.Forms.GroupBox();
            this.tlpInsurance2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblInsurance = new System.Windows.Forms.Label();
            this.cmbInsurance = new System.Windows.Forms.ComboBox();
            this.lblInsuranceNumber = new System.Windows.Forms.Label();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblInsuranceStatus = new System.Windows.Forms.Label();
            this.cmbInsuranceStatus = new System.Windows.Forms.ComboBox();
            this.txtNumber = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.chkMainInsurance = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.erpInsurance = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtInsuranceNumber = new System.Windows.Forms.TextBox();
            this.pnlInsurance.SuspendLayout();
            this.tlpInsurance.SuspendLayout();
            this.grpEmployment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.tlpInsurance1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInsurance)).BeginInit();
            this.pnlInsurance1.SuspendLayout();
            this.grpInsurance.SuspendLayout();
            this.tlpInsurance2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInsurance)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInsurance
            // 
            this.pnlInsurance.Controls.Add(this.tlpInsurance);
            this.pnlInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInsurance.Location = new System.Drawing.Point(0, 0);
            this.pnlInsurance.Name = "pnlInsurance";
            this.pnlInsurance.Size = new System.Drawing.Size(897, 745);
            this.pnlInsurance.TabIndex = 0;
            // 
            // tlpInsurance
            // 
            this.tlpInsurance.ColumnCount = 1;
            this.tlpInsurance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInsurance.Controls.Add(this.grpEmployment, 0, 1);
            this.tlpInsurance.Controls.Add(this.tlsInsurance, 0, 0);
            this.tlpInsurance.Controls.Add(this.tlpInsurance1, 0, 2);
            this.tlpInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInsurance.Location = new System.Drawing.Point(0, 0);
            this.tlpInsurance.Name = "tlpInsurance";
            this.tlpInsurance.RowCount = 3;
            this.tlpInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpInsurance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpInsurance.Size = new System.Drawing.Size(897, 745);
            this.tlpInsurance.TabIndex = 102;
            // 
            // grpEmployment
            // 
            this.grpEmployment.Controls.Add(this.grdPersonnel);
            this.grpEmployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEmployment.Location = new System.Drawing.Point(3, 28);
            this.grpEmployment.Name = "grpEmployment";
            this.grpEmployment.Size = new System.Drawing.Size(891, 282);
            this.grpEmployment.TabIndex = 102;
            this.grpEmployment.TabStop = false;
            // 
            // grdPersonnel
            // 
            this.grdPersonnel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPersonnel.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdPersonnel_DesignTimeLayout.LayoutString = resources.GetString("grdPersonnel_DesignTimeLayout.LayoutString");
            this.grdPersonnel.DesignTimeLayout = grdPersonnel_DesignTimeLayout;
            this.grdPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPersonnel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(885, 263);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsInsurance
            // 
            this.tlsInsurance.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsInsurance.Location = new System.Drawing.Point(0, 0);
            this.tlsInsurance.Name = "tlsInsurance";
            this.tlsInsurance.Size = new System.Drawing.Size(897, 25);
            this.tlsInsurance.TabIndex = 101;
            this.tlsInsurance.TabStop = true;
            this.tlsInsurance.Text = "toolStrip1";
            this.tlsInsurance.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsInsurance_ItemClicked);
            // 
            // tlpInsurance1
            // 
            this.tlpInsurance1.ColumnCount = 2;
            this.tlpInsurance1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpInsurance1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpInsurance1.Controls.Add(this.grdInsurance, 0, 0);
            this.tlpInsurance1.Controls.Add(this.pnlInsurance1, 1, 0);
            this.tlpInsurance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInsurance1.Location = new System.Drawing.Point(3, 316);
            this.tlpInsurance1.Name = "tlpInsurance1";
            this.tlpInsurance1.RowCount = 1;
            this.tlpInsurance1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInsurance1.Size = new System.Drawing.Size(891, 426);
            this.tlpInsurance1.TabIndex = 103;
            // 
            // grdInsurance
            // 
            this.grdInsurance.AccessibleDescription = "";
            this.grdInsurance.AccessibleName = "";
            this.grdInsurance.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdInsurance.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grdInsurance.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdInsurance_DesignTimeLayout.LayoutString = resources.GetString("grdInsurance_DesignTimeLayout.LayoutString");
            this.grdInsurance.DesignTimeLayout = grdInsurance_DesignTimeLayout;
            this.grdInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdInsurance.GroupByBoxVisible = false;
            this.grdInsurance.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdInsurance.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdInsurance.Hierarchical = true;
            this.grdInsurance.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdInsurance.Location = new System.Drawing.Point(3, 3);
            this.grdInsurance.Name = "grdInsurance";
            this.grdInsurance.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdInsurance.Size = new System.Drawing.Size(528, 420);
            this.grdInsurance.TabIndex = 0;
            this.grdInsurance.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdInsurance.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdInsurance.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdInsurance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdInsurance.SelectionChanged += new System.EventHandler(this.grdInsurance_SelectionChanged);
            this.grdInsurance.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdInsurance_FormattingRow);
            // 
            // pnlInsurance1
            // 
            this.pnlInsurance1.AutoScroll = true;
            this.pnlInsurance1.Controls.Add(this.grpInsurance);
            this.pnlInsurance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInsurance1.Location = new System.Drawing.Point(534, 0);
            this.pnlInsurance1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInsurance1.Name = "pnlInsurance1";
            this.pnlInsurance1.Size = new System.Drawing.Size(357, 426);
            this.pnlInsurance1.TabIndex = 1;
            this.pnlInsurance1.Resize += new System.EventHandler(this.pnlInsurance1_Resize);
            // 
            // grpInsurance
            // 
            this.grpInsurance.Controls.Add(this.tlpInsurance2);
            this.grpInsurance.Enabled = false;
            this.grpInsurance.Location = new System.Drawing.Point(0, 0);
            this.grpInsurance.Margin = new System.Windows.Forms.Padding(0);
            this.grpInsurance.Name = "grpInsurance";
            this.grpInsurance.Size = new System.Drawing.Size(382, 174);
            this.grpInsurance.TabIndex = 0;
            this.grpInsurance.TabStop = false;
            // 
            // tlpInsurance2
            // 
            this.tlpInsurance2.ColumnCount = 4;
            this.tlpInsurance2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpInsurance2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpInsurance2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpInsurance2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 568F));
            this.tlpInsurance2.Controls.Add(this.label3, 0, 4);
            this.tlpInsurance2.Controls.Add(this.lblInsurance, 1, 1);
            this.tlpInsurance2.Controls.Add(this.cmbInsurance, 2, 1);
            this.tlpInsurance2.Controls.Add(this.lblInsuranceNumber, 1, 2);
            this.tlpInsurance2.Controls.Add(this.lblNumbers, 1, 3);
            this.tlpInsurance2.Controls.Add(this.lblRunDate, 1, 0);
            this.tlpInsurance2.Controls.Add(this.fdpRunDate, 2, 0);
            this.tlpInsurance2.Controls.Add(this.lblInsuranceStatus, 1, 4);
            this.tlpInsurance2.Controls.Add(this.cmbInsuranceStatus, 2, 4);
            this.tlpInsurance2.Controls.Add(this.txtNumber, 2, 3);
            this.tlpInsurance2.Controls.Add(this.chkMainInsurance, 2, 5);
            this.tlpInsurance2.Controls.Add(this.label1, 0, 0);
            this.tlpInsurance2.Controls.Add(this.label2, 0, 1);
            this.tlpInsurance2.Controls.Add(this.txtInsuranceNumber, 2, 2);
            this.tlpInsurance2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInsurance2.Location = new System.Drawing.Point(3, 16);
            this.tlpInsurance2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInsurance2.Name = "tlpInsurance2";
            this.tlpInsurance2.RowCount = 7;
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInsurance2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpInsurance2.Size = new System.Drawing.Size(376, 155);
            this.tlpInsurance2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 100);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 25);
            this.label3.TabIndex = 44;
            this.label3.Text = "*";
            // 
            // lblInsurance
            // 
            this.lblInsurance.AutoSize = true;
            this.lblInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsurance.Location = new System.Drawing.Point(18, 25);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInsurance.Size = new System.Drawing.Size(104, 25);
            this.lblInsurance.TabIndex = 38;
            this.lblInsurance.Text = "Insurance";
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
            // lblInsuranceNumber
            // 
            this.lblInsuranceNumber.AutoSize = true;
            this.lblInsuranceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsuranceNumber.Location = new System.Drawing.Point(18, 50);
            this.lblInsuranceNumber.Name = "lblInsuranceNumber";
            this.lblInsuranceNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInsuranceNumber.Size = new System.Drawing.Size(104, 25);
            this.lblInsuranceNumber.TabIndex = 39;
            this.lblInsuranceNumber.Text = "Insurance Number";
            // 
            // lblNumbers
            // 
            this.lblNumbers.AutoSize = true;
            this.lblNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumbers.Location = new System.Drawing.Point(18, 75);
            this.lblNumbers.Name = "lblNumbers";
            this.lblNumbers.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNumbers.Size = new System.Drawing.Size(104, 25);
            this.lblNumbers.TabIndex = 41;
            this.lblNumbers.Text = "Number";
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
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Day;
            this.fdpRunDate.Size = new System.Drawing.Size(174, 19);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblInsuranceStatus
            // 
            this.lblInsuranceStatus.AutoSize = true;
            this.lblInsuranceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsuranceStatus.Location = new System.Drawing.Point(18, 100);
            this.lblInsuranceStatus.Name = "lblInsuranceStatus";
            this.lblInsuranceStatus.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInsuranceStatus.Size = new System.Drawing.Size(104, 25);
            this.lblInsuranceStatus.TabIndex = 37;
            this.lblInsuranceStatus.Text = "Insurance Status";
            // 
            // cmbInsuranceStatus
            // 
            this.cmbInsuranceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInsuranceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsuranceStatus.FormattingEnabled = true;
            this.cmbInsuranceStatus.Location = new System.Drawing.Point(128, 103);
            this.cmbInsuranceStatus.Name = "cmbInsuranceStatus";
            this.cmbInsuranceStatus.Size = new System.Drawing.Size(174, 21);
            this.cmbInsuranceStatus.TabIndex = 4;
            this.cmbInsuranceStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtNumber
            // 
            this.txtNumber.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtNumber.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.txtNumber.Location = new System.Drawing.Point(128, 78);
            this.txtNumber.MaxLength = 2;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(51, 20);
            this.txtNumber.TabIndex = 3;
            this.txtNumber.Text = "0";
            // 
            // chkMainInsurance
            // 
            this.chkMainInsurance.AutoSize = true;
            this.chkMainInsurance.Checked = true;
            this.chkMainInsurance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMainInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMainInsurance.Location = new System.Drawing.Point(128, 128);
            this.chkMainInsurance.Name = "chkMainInsurance";
            this.chkMainInsurance.Size = new System.Drawing.Size(174, 19);
            this.chkMainInsurance.TabIndex = 5;
            this.chkMainInsurance.Text = "Main Insurance";
            this.chkMainInsurance.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 25);
            this.label1.TabIndex = 42;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 25);
            this.label2.TabIndex = 43;
            this.label2.Text = "*";
            // 
            // erpInsurance
            // 
            this.erpInsurance.ContainerControl = this;
            // 
            // txtInsuranceNumber
            // 
            this.txtInsuranceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInsuranceNumber.Location = new System.Drawing.Point(128, 53);
            this.txtInsuranceNumber.MaxLength = 15;
            this.txtInsuranceNumber.Name = "txtInsuranceNumber";
            this.txtInsuranceNumber.Size = new System.Drawing.Size(174, 20);
            this.txtInsuranceNumber.TabIndex = 2;
            // 
            // frmInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 745);
            this.Controls.Add(this.pnlInsurance);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmInsurance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Insurance";
            this.pnlInsurance.ResumeLayout(false);
            this.tlpInsurance.ResumeLayout(false);
            this.tlpInsurance.PerformLayout();
            this.grpEmployment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.tlpInsurance1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdInsurance)).EndInit();
            this.pnlInsurance1.ResumeLayout(false);
            this.grpInsurance.ResumeLayout(false);
            this.tlpInsurance2.ResumeLayout(false);
            this.tlpInsurance2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInsurance)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
