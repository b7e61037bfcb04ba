/*
 * Maintains grouped non-statement continuum records in a WinForms tab: the top grid lists saved
 * group titles, and the lower editing area holds the selected record's title, its filter rows, and
 * its detail rows of pay items under one run date. Each toolstrip click is routed by tag to a
 * *Function method. New, Edit and Copy lock the list grid and unlock the editing area, and Save
 * and Cancel reverse that; every button change is followed by ApplyAccessLevel so permissions win
 * over the state toggles. Save runs SetProperty to copy the controls into
 * cGroupNonStatementContinuums, stops if Methods.IsEmpty was raised, then calls Insert or Update
 * on the open shared SqlClient connection and refetches the list. Selecting a list row reloads its
 * title, filters and details into the controls and stores its Id in EditId[0].
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using Janus.Windows.GridEX;
using General;
using BaseTools;
using PayManagementBll;
using PayManagementBll.NonStatementContinuums;
using BaseInformationManagementBll;

namespace PayManagement
{
    public partial class frmGroupNonStatementContinuums : Form
    {
        #region Define Variables
        /// <summary>
        /// Loader for the list grid; Fetch replaces it with a new instance on each call.
        /// </summary>
        private CGroupTitle cTitle = new CGroupTitle();
        /// <summary>
        /// Used only as the fetcher of a selected record's filter rows; SetProperty and the
        /// selection handler declare same-named locals that shadow it.
        /// </summary>
        private CGroupFilter cFilter = new CGroupFilter();
        /// <summary>
        /// Used only as the fetcher of a selected record's detail rows; SetProperty declares a
        /// same-named local that shadows it.
        /// </summary>
        private CGroupNonStatementContinuumsDetail cDetail = new CGroupNonStatementContinuumsDetail();
        /// <summary>
        /// The record being saved, deleted or edited: it carries the title, the filter list, the
        /// detail list and the EditId key. The same instance is reused across saves, so SetProperty
        /// clears its lists before refilling them.
        /// </summary>
        private CGroupNonStatementContinuums cGroupNonStatementContinuums = new CGroupNonStatementContinuums();
        /// <summary>
        /// Results of the latest fetches: list rows, and the filter and detail rows of the selected
        /// record.
        /// </summary>
        private CCollection ccTitle, ccFilter, ccDetail;
        /// <summary>
        /// Scratch row reused by the loops in SetProperty; it holds no state between calls.
        /// </summary>
        private GridEXRow gRow;
        /// <summary>
        /// List-grid row index captured by EditFunction so SaveFunction can reselect the same
        /// position after Fetch rebinds the grid.
        /// </summary>
        private int absolutePosition;
        /// <summary>
        /// Insert after New or Copy, Update after Edit; Save and Reload branch on it. Save and
        /// Cancel leave it unchanged until the next New, Copy or Edit.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Host form, assigned at the end of the constructor and used by PreviewFunction to open
        /// the report tab.
        /// </summary>
        private frmMain parentForm;
        /// <summary>
        /// Raised by CloseFunction with this tab's key so the host can remove the tab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        /// <summary>
        /// Root panel of the form, exposed so the host can embed the layout.
        /// </summary>
        public Panel panel
        {
            get
            {
                return pnlGroupNonStatementContinuums;
            }
        }

        /// <summary>
        /// List grid, exposed to the host.
        /// </summary>
        public GridEX grid
        {
            get
            {
                return grdGroupNonStatementContinuums;
            }
        }
        /// <summary>
        /// Supplies localized control texts in UpdateLayoutResource and the "msgGrid" error text in
        /// SetProperty.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly());

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: controls must exist before their texts are localized, and the combos
        /// and list are loaded on one connection before the filter handlers are attached. Button
        /// states and permissions are applied last, after the list's row count is known.
        /// </summary>
        public frmGroupNonStatementContinuums(frmMain form)
        {
            InitializeComponent();
            // Runs before the right-to-left switch, so localized texts are in place when
            // Methods.setRightToLeft walks the controls.
            UpdateLayoutResource();
            //This part is for culture propertise
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            //This part is for culture propertise

            SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
            // FillCombo, Fetch and CSystemSetting.systemDate all run on the connection opened just
            // above, which is closed right after them.
            FillCombo();
            Fetch();
            CSystemSetting.systemDate();
            SqlClient.CloseConnection();

            // Because these handlers are attached only after Fetch, selection changes in grdFilter
            // during the initial load do not reach SelectionChanged or SelectionChangeCommitted.
            fltGroupNonStatementContinuums.cmbField.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            fltGroupNonStatementContinuums.grdFilter.Click += new EventHandler(SelectionChanged);
            fltGroupNonStatementContinuums.grdFilter.SelectionChanged += new EventHandler(SelectionChanged);

            // With an empty list this disables Edit, Copy and Delete; New stays available.
            ToolStripButtonEnabled();
            //Access Level
            ApplyAccessLevel();
            parentForm = form;
        }
        #endregion

        #region Function

        #region RightToLeft

        /// <summary>
        /// Applies resource texts through Methods.setText to each direct child of the form. Any
        /// exception is swallowed by the empty catch, and construction continues.
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Resource keys must match their case exactly.
            rm.IgnoreCase = false;
            try
            {
                foreach (Control ctlControl in this.Controls)
                {
                    Methods.setText(rm, ctlControl);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region ApplyAccessLevel
        /// <summary>
        /// Only ever disables buttons, never enables them, so it must run after each
        /// ToolStripButton_Enabled call that may have re-enabled a forbidden button. When no access
        /// data is loaded (null set or no tables), nothing is disabled.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null)
                {
                    if (CAccessLevel.dsAccessLevel.Tables.Count != 0)
                    {
                        // Insert permission governs both New and Copy, since both create a record.
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group NonStatement Continuums", CGeneral.IdentityItem.Insert))
                        {
                            tlsGroupNonStatementContinuums.tlbNew.Enabled = false;
                            tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                        }
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group NonStatement Continuums", CGeneral.IdentityItem.Update))
                        {
                            tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                        }
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group NonStatement Continuums", CGeneral.IdentityItem.Delete))
                        {
                            tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                        }
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group NonStatement Continuums", CGeneral.IdentityItem.Print))
                        {
                            tlsGroupNonStatementContinuums.tlbPrint.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading permissions is shown as the full exception text, and
                // the buttons keep their current state.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Acts only while Cancel is enabled, that is during New, Edit or Copy. Unsaved edits are
        /// dropped by re-running the selection handler, which reloads the controls from the current
        /// list row.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdGroupNonStatementContinuums_SelectionChanged(this, EventArgs.Empty);
                grdGroupNonStatementContinuums.Focus();
            }
        }
        #endregion

        #region Close
        /// <summary>
        /// Close is disabled during New, Edit and Copy, so a tab in edit mode cannot be closed this
        /// way. Nothing happens if no host has subscribed to RemoveTabEvent.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbClose.Enabled)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("GroupNonStatementContinuums");
                }
            }
        }
        #endregion

        #region Controls_Enabled
        /// <summary>
        /// Switches focus of work between the list grid and the editing table: New, Edit and Copy
        /// lock the list and unlock the editor, Save and Cancel do the reverse. The other names
        /// change nothing.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                    grdGroupNonStatementContinuums.Enabled = false;
                    tlpGroupNonStatementContinuums1.Enabled = true;
                    break;
                case "Edit":
                    grdGroupNonStatementContinuums.Enabled = false;
                    tlpGroupNonStatementContinuums1.Enabled = true;
                    break;
                case "Copy":
                    grdGroupNonStatementContinuums.Enabled = false;
                    tlpGroupNonStatementContinuums1.Enabled = true;
                    break;
                case "Delete":
                    break;
                case "Save":
                    grdGroupNonStatementContinuums.Enabled = true;
                    tlpGroupNonStatementContinuums1.Enabled = false;
                    break;
                case "Cancel":
                    grdGroupNonStatementContinuums.Enabled = true;
                    tlpGroupNonStatementContinuums1.Enabled = false;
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
        #endregion

        #region Copy
        /// <summary>
        /// Works like New but skips EmptyControls, so the selected record's title, filters and
        /// details stay as the starting values of a new insert. Only the run and issue dates are
        /// reset by SetDate.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                SetDate();
                gptTitle.Description.Focus();
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// cGroupNonStatementContinuums.Delete acts on the record it holds, whose EditId[0] was set
        /// by the last selection. The grid row is removed only when Delete returns true, and the
        /// controls are then reloaded from whichever row becomes current.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cGroupNonStatementContinuums.Delete())
                {
                    // Removes the row from the bound list without a refetch.
                    grdGroupNonStatementContinuums.CurrentRow.Delete();
                    grdGroupNonStatementContinuums_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }
        #endregion

        #region DroppedDown
        /// <summary>
        /// Moves the current column to SavingValue and then back to PayItem, so the current cell
        /// ends on PayItem after passing through another column.
        /// </summary>
        private void DroppedDown()
        {
            grdDetail.Col = grdDetail.RootTable.Columns["SavingValue"].Index;
            grdDetail.Col = grdDetail.RootTable.Columns["PayItem"].Index;
        }
        #endregion

        #region Edit
        /// <summary>
        /// Captures the current row index for SaveFunction to restore; for example, editing the
        /// fourth list row stores 3.
        /// </summary>
        public void EditFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                absolutePosition = grdGroupNonStatementContinuums.Row;
                gptTitle.Description.Focus();
            }
        }
        #endregion

        #region EmptyControls
        /// <summary>
        /// Clears each direct child of the editing table and its error marks through
        /// Methods.emptyControls.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control ctlControl in tlpGroupNonStatementContinuums1.Controls)
            {
                Methods.emptyControls(ctlControl, erpGroupNonStatementContinuums);
            }
        }
        #endregion

        #region Fetch
        /// <summary>
        /// Rebinds the list grid to a fresh collection from cTitle.Fetch(2). Rebinding resets the
        /// grid's position, which is why SaveFunction sets Row again afterwards. Callers must have
        /// the connection open.
        /// </summary>
        private void Fetch()
        {
            cTitle = new CGroupTitle();
            ccTitle = new CCollection();
            ccTitle = cTitle.Fetch(2);
            grdGroupNonStatementContinuums.DataSource = ccTitle;
            // An empty data member binds the grid to the collection itself.
            grdGroupNonStatementContinuums.SetDataBinding(grdGroupNonStatementContinuums.DataSource, "");
        }
        #endregion

        #region FillCombo
        /// <summary>
        /// Fills the filter field combo with the description column that suits the culture, and
        /// loads the PayItem value list with the pay items selected by the query below. The
        /// connection must already be open.
        /// </summary>
        private void FillCombo()
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                fltGroupNonStatementContinuums.FillCombo(1, "FarsiDescription");
            }
            else
            {
                fltGroupNonStatementContinuums.FillCombo(1, "Description");
            }
            // Each PayItem cell stores the Id and displays the Description; SetProperty reads the
            // cell's Value as the pay item and its Text as its description.
            Methods.FillValueList(grdDetail, "PayItem", "(Select Id,Description From vwMaxPayItems  Where  itemType in (10,11,12,20)  And id<10000  Group by id,description) as PayItem", new string[] { "Id", "Description" });
        }
        #endregion

        #region Help
        /// <summary>
        /// Has no body; Help clicks do nothing.
        /// </summary>
        public void HelpFunction()
        {
        }
        #endregion

        #region InsertFunction
        /// <summary>
        /// Runs on the connection SaveFunction has opened; a true result lets Save leave edit mode.
        /// </summary>
        private bool InsertFunction()
        {
            return cGroupNonStatementContinuums.Insert();
        }
        #endregion

        #region New
        /// <summary>
        /// Clears the editor before SetDate so the default dates are not wiped, then puts the
        /// cursor in the title description.
        /// </summary>
        public void NewFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                SetDate();
                gptTitle.Description.Focus();
            }
        }
        #endregion

        #region Preview
        /// <summary>
        /// Called for the Print button: it tells the host which object to report on, then opens the
        /// PayReports tab, selects it in the explorer and focuses its grid.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "NonStatementContinuums";
            parentForm.parentObjectName = "NonStatementContinuum";
            parentForm.grandParentObjectName = "";
            parentForm.addTab("PayReports");
            parentForm.explorerItems("PayReports");
            parentForm.gridFocused("PayReports");
        }
        #endregion

        #region Reload
        /// <summary>
        /// Only acts in Insert or Update state: it resets the detail grid's current column and
        /// reloads the combos and the PayItem value list on a connection of its own. In any other
        /// state it does nothing.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Insert:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
                case Methods.FunctionState.Update:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Methods.IsEmpty is shared static state, reset here before SetProperty so a flag left by
        /// an earlier attempt cannot block this save. When Insert or Update returns false, the form
        /// stays in edit mode with the user's input intact. The finally block closes the connection
        /// even if the call throws, and the exception still propagates.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsGroupNonStatementContinuums.tlbSave.Enabled)
            {
                bool blnFlag = false;
                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            blnFlag = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            blnFlag = UpdateFunction();
                        }
                        // Leaves edit mode and refetches only after a successful write.
                        if (blnFlag)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch();
                            if (enumFunctionState == Methods.FunctionState.Insert)
                            {
                                // After an insert the first list row is selected; after an update
                                // the captured position is restored, for example index 3 when the
                                // fourth row was edited.
                                grdGroupNonStatementContinuums.Row = 0;
                            }
                            else if (enumFunctionState == Methods.FunctionState.Update)
                            {
                                grdGroupNonStatementContinuums.Row = absolutePosition;
                            }
                            grdGroupNonStatementContinuums.Focus();
                        }
                    }
                    finally
                    {
                        SqlClient.CloseConnection();
                    }
                }
            }
        }
        #endregion

        #region SetDate
        /// <summary>
        /// The run date comes from the system setting date refreshed by CSystemSetting.systemDate,
        /// while the issue date comes from the local clock.
        /// </summary>
        private void SetDate()
        {
            CSystemSetting.systemDate();
            fdpRunDate.SelectedDateTime = CSystemSetting.SystemDate.Date;
            fdpRunDate.UpdateTextValue();
            gptTitle.IssueDate.SelectedDateTime = DateTime.Now.Date;
            gptTitle.IssueDate.UpdateTextValue();
        }
        #endregion

        #region SetProperty
        /// <summary>
        /// Copies the editor into cGroupNonStatementContinuums in three parts: title, filter and
        /// detail. Incomplete filter or detail rows raise Methods.IsEmpty, which stops
        /// SaveFunction. Title fields are copied only when the description passes
        /// Methods.checkValue.
        /// </summary>
        private void SetProperty()
        {
            //Title
            if (Methods.checkValue(gptTitle.Description, erpGroupNonStatementContinuums) != "")
            {
                cGroupNonStatementContinuums.cGroupTitle.Description = gptTitle.Description.Text.Trim();
                cGroupNonStatementContinuums.cGroupTitle.Number = gptTitle.Number.Text.Trim();
                cGroupNonStatementContinuums.cGroupTitle.IssueDate = Date.selectedDate(gptTitle.IssueDate, erpGroupNonStatementContinuums).Date;
            }

            //Filter
            cGroupNonStatementContinuums.cGroupFilter.Clear();
            for (int i = 0; i < fltGroupNonStatementContinuums.grdFilter.RowCount; i++)
            {
                gRow = fltGroupNonStatementContinuums.grdFilter.GetRow(i);
                // A filter row needs a field, a condition and a value. An incomplete row raises
                // IsEmpty but the loop goes on; for example, with three rows where the second has
                // no condition, rows one and three are added and the save is still refused.
                if (gRow.Cells["FieldId"].Value != null && gRow.Cells["ConditionId"].Value != null && gRow.Cells["FilterValueId"].Value != null)//For Filter Value
                {
                    CGroupFilter cFilter = new CGroupFilter();
                    // Convert.ToString turns a null cell into an empty string, so Start, End and
                    // Operator may be blank.
                    cFilter.Start = Convert.ToString(gRow.Cells["Start"].Value);
                    cFilter.FieldId = Convert.ToString(gRow.Cells["FieldId"].Value);
                    cFilter.Condition = Convert.ToString(gRow.Cells["ConditionId"].Value);
                    cFilter.FilterValue = Convert.ToString(gRow.Cells["FilterValueId"].Value);
                    cFilter.End = Convert.ToString(gRow.Cells["End"].Value);
                    cFilter.Operator = Convert.ToString(gRow.Cells["OperatorId"].Value);
                    cGroupNonStatementContinuums.cGroupFilter.Add(cFilter);
                }
                else
                {
                    Methods.IsEmpty = true;
                }
            }

            //Detail
            if (Methods.checkValue(fdpRunDate, erpGroupNonStatementContinuums) != "")
            {
                // Commits the cell being edited so its latest value is read below.
                grdDetail.UpdateData();
                if (grdDetail.RowCount != 0)
                {
                    cGroupNonStatementContinuums.cDetail.Clear();
                    for (int j = 0; j < grdDetail.RowCount; j++)
                    {
                        gRow = grdDetail.GetRow(j);
                        // The first row without a pay item marks the grid with the "msgGrid" text,
                        // raises IsEmpty and ends the loop; rows before it have already been
                        // added.
                        if (gRow.Cells["PayItem"].Value != null)
                        {
                            CGroupNonStatementContinuumsDetail cDetail = new CGroupNonStatementContinuumsDetail();
                            // Every detail gets the same run date, computed from fdpRunDate by
                            // Date.firstOfMonth.
                            cDetail.RunDate = Date.firstOfMonth(fdpRunDate, erpGroupNonStatementContinuums).Date;
                            cDetail.PayItem = gRow.Cells["PayItem"].Value.ToString();
                            cDetail.PayItemDesc = gRow.Cells["PayItem"].Text;
                            cDetail.SavingValue = Convert.ToString(gRow.Cells["SavingValue"].Value);
                            cDetail.PayValue = Convert.ToString(gRow.Cells["PayValue"].Value);
                            // A null checkbox cell converts to false.
                            cDetail.SavingPlus = Convert.ToBoolean(gRow.Cells["SavingPlus"].Value);
                            cGroupNonStatementContinuums.cDetail.Add(cDetail);
                        }
                        else
                        {
                            erpGroupNonStatementContinuums.SetError(grdDetail, rm.GetString("msgGrid"));
                            Methods.IsEmpty = true;
                            break;
                        }
                    }
                }
                else
                {
                    Methods.checkValue(grdDetail, erpGroupNonStatementContinuums, "msgGrid");
                }
            }
            else
            {
                Methods.checkValue(fdpRunDate, erpGroupNonStatementContinuums);
            }


        }
        #endregion

        #region ToolStripButton_Enabled
        /// <summary>
        /// Sets toolbar state by action name. New, Edit and Copy disable everything except Save and
        /// Cancel, show Reload and check their own button. Save and Cancel re-enable every action,
        /// including ones permissions forbid, which is why ApplyAccessLevel follows them. "None"
        /// disables only the row-bound actions.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                    break;

                case "New":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbClose.Enabled = false;

                    tlsGroupNonStatementContinuums.tlbSave.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbCancel.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbReload.Visible = true;
                    tlsGroupNonStatementContinuums.tlbNew.Checked = true;
                    break;
                case "Edit":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbClose.Enabled = false;

                    tlsGroupNonStatementContinuums.tlbSave.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbCancel.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbReload.Visible = true;
                    tlsGroupNonStatementContinuums.tlbEdit.Checked = true;
                    break;
                case "Copy":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbClose.Enabled = false;

                    tlsGroupNonStatementContinuums.tlbSave.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbCancel.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbReload.Visible = true;
                    tlsGroupNonStatementContinuums.tlbCopy.Checked = true;
                    break;
                case "Delete":
                    // Delete and AfterDelete only check and uncheck the Delete button around the
                    // delete call.
                    tlsGroupNonStatementContinuums.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsGroupNonStatementContinuums.tlbDelete.Checked = false;
                    break;
                case "Save":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbClose.Enabled = true;

                    tlsGroupNonStatementContinuums.tlbSave.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCancel.Enabled = false;

                    tlsGroupNonStatementContinuums.tlbNew.Checked = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Checked = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Checked = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Checked = false;
                    tlsGroupNonStatementContinuums.tlbReload.Visible = false;
                    break;
                case "Cancel":
                    tlsGroupNonStatementContinuums.tlbNew.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbEdit.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbCopy.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbDelete.Enabled = true;
                    tlsGroupNonStatementContinuums.tlbClose.Enabled = true;

                    tlsGroupNonStatementContinuums.tlbSave.Enabled = false;
                    tlsGroupNonStatementContinuums.tlbCancel.Enabled = false;

                    tlsGroupNonStatementContinuums.tlbNew.Checked = false;
                    tlsGroupNonStatementContinuums.tlbEdit.Checked = false;
                    tlsGroupNonStatementContinuums.tlbCopy.Checked = false;
                    tlsGroupNonStatementContinuums.tlbDelete.Checked = false;
                    tlsGroupNonStatementContinuums.tlbReload.Visible = false;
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
        #endregion

        #region ToolStripButtonEnabled
        /// <summary>
        /// Acts only on an empty list and never re-enables buttons; a non-empty list keeps the
        /// current states.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdGroupNonStatementContinuums.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }
        #endregion

        #region UpdateFunction
        /// <summary>
        /// Runs on the connection SaveFunction has opened.
        /// </summary>
        private bool UpdateFunction()
        {
            return cGroupNonStatementContinuums.Update();
        }
        #endregion

        #endregion

        #region Event

        #region grdDetail_FormattingRow
        /// <summary>
        /// Shows money cells with group separators. For example, 1234567 shows as "1,234,567" in a
        /// comma culture, and 0 shows as an empty text because the format has only # digits. Null
        /// or empty cells are left as they are.
        /// </summary>
        private void grdDetail_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if (e.Row.Cells["SavingValue"].Value != null && Convert.ToString(e.Row.Cells["SavingValue"].Value) != "")
                {
                    e.Row.Cells["SavingValue"].Text = string.Format("{0:#,###}", Convert.ToInt64(e.Row.Cells["SavingValue"].Value));
                }
                if (e.Row.Cells["PayValue"].Value != null && Convert.ToString(e.Row.Cells["PayValue"].Value) != "")
                {
                    e.Row.Cells["PayValue"].Text = string.Format("{0:#,###}", Convert.ToInt64(e.Row.Cells["PayValue"].Value));
                }
            }
        }
        #endregion

        #region grdDetail_RecordAdded
        /// <summary>
        /// Once a record has been added, Enter on the new-row line starts editing.
        /// </summary>
        private void grdDetail_RecordAdded(object sender, EventArgs e)
        {
            grdDetail.NewRowEnterKeyBehavior = NewRowEnterKeyBehavior.Edit;
        }
        #endregion

        #region grdGroupNonStatementContinuums_FormattingRow
        /// <summary>
        /// Shows IssueDate as a Persian date under a right-to-left culture and as a default date
        /// otherwise. Each row gets its own style object, so setting one row's color does not
        /// affect the others. Rows whose Calculation is above zero are colored Moccasin.
        /// </summary>
        private void grdGroupNonStatementContinuums_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["IssueDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            }
            else
            {
                e.Row.Cells["IssueDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            }
            GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
            e.Row.RowStyle = gridEXFormatStyle;
            // A null Calculation converts to 0 and leaves the row white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
            {
                e.Row.RowStyle.BackColor = Color.Moccasin;
            }
            else
            {
                e.Row.RowStyle.BackColor = Color.White;
            }
        }
        #endregion

        #region grdGroupNonStatementContinuums_SelectionChanged
        /// <summary>
        /// Always clears the editor first, then loads only when the current row is bound to data,
        /// so group or empty rows leave it blank. The Id stored in EditId[0] is the key the next
        /// Edit or Delete uses.
        /// </summary>
        private void grdGroupNonStatementContinuums_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdGroupNonStatementContinuums.CurrentRow != null && grdGroupNonStatementContinuums.CurrentRow.DataRow != null)
            {
                cGroupNonStatementContinuums.EditId[0] = grdGroupNonStatementContinuums.CurrentRow.Cells["Id"].Value.ToString();
                //title
                gptTitle.Description.Text = grdGroupNonStatementContinuums.CurrentRow.Cells["Description"].Value.ToString();
                gptTitle.Number.Text = grdGroupNonStatementContinuums.CurrentRow.Cells["Number"].Value.ToString();
                // A null IssueDate converts to DateTime.MinValue, and then the picker keeps its
                // cleared value.
                if (Convert.ToDateTime(grdGroupNonStatementContinuums.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
                {
                    gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(grdGroupNonStatementContinuums.CurrentRow.Cells["IssueDate"].Value);
                    gptTitle.IssueDate.UpdateTextValue();
                }
                //Filter
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    ccFilter = cFilter.Fetch(Convert.ToInt64(grdGroupNonStatementContinuums.CurrentRow.Cells["Id"].Value), 1);
                    ccDetail = cDetail.Fetch(Convert.ToInt64(grdGroupNonStatementContinuums.CurrentRow.Cells["Id"].Value));
                    SqlClient.CloseConnection();
                }
                else
                {
                    ccFilter = cFilter.Fetch(Convert.ToInt64(grdGroupNonStatementContinuums.CurrentRow.Cells["Id"].Value), 1);
                    ccDetail = cDetail.Fetch(Convert.ToInt64(grdGroupNonStatementContinuums.CurrentRow.Cells["Id"].Value));
                }

                // grdFilter is refilled positionally, so the order of values in each AddItem array
                // must match its column order.
                fltGroupNonStatementContinuums.grdFilter.ClearItems();
                for (int i = 0; i < ccFilter.Count; i++)
                {
                    CGroupFilter cFilter = new CGroupFilter();
                    cFilter = (CGroupFilter)ccFilter[i];
                    fltGroupNonStatementContinuums.grdFilter.AddItem(
                        new object[]{ cFilter.Start,
                    cFilter.FieldId,cFilter.Field, 
                    cFilter.ConditionId,cFilter.Condition,
                    cFilter.FilterValueId,cFilter.FilterValue,
                    cFilter.End,cFilter.OperatorId,
                    cFilter.Operator, cFilter.FieldType,
                    cFilter.Select, cFilter.HasFarsiField});
                }
                grdDetail.ClearItems();
                if (ccDetail.Count > 0)
                {
                    // The run date is read from the first detail only, matching SetProperty, which
                    // writes one run date to every detail.
                    fdpRunDate.SelectedDateTime = Convert.ToDateTime(((CGroupNonStatementContinuumsDetail)ccDetail[0]).RunDate);
                    fdpRunDate.UpdateTextValue();
                    for (int i = 0; i < ccDetail.Count; i++)
                    {
                        // PayItem gets the Id, which the value list shows as its description.
                        grdDetail.AddItem(new object[]{
                      ((CGroupNonStatementContinuumsDetail)ccDetail[i]).PayItem,
                      ((CGroupNonStatementContinuumsDetail)ccDetail[i]).SavingValue,
                      ((CGroupNonStatementContinuumsDetail)ccDetail[i]).PayValue,
                    ((CGroupNonStatementContinuumsDetail)ccDetail[i]).SavingPlus});
                    }
                }
                gptTitle.Description.Focus();
            }
        }
        #endregion

        #region Date_KeyDown
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling for the date picker is delegated to Date.keyDown.
            Date.keyDown(sender, e);
        }
        #endregion

        #region Date_keyPress
        private void Date_keyPress(object sender, KeyPressEventArgs e)
        {
            // Date.checkDate returning true marks the key handled, so the character is not
            // entered.
            e.Handled = Date.checkDate(e.KeyChar);
        }
        #endregion

        #region pnlGroupNonStatementContinuums1_Resize
        /// <summary>
        /// The editing table is not docked, so it is grown to at least the panel's size and never
        /// shrunk. For example, after the panel grows to 889x446 the table becomes 889x446; if the
        /// panel later narrows to 600, the table stays 889 wide and the AutoScroll panel scrolls.
        /// </summary>
        private void pnlGroupNonStatementContinuums1_Resize(object sender, EventArgs e)
        {
            if (tlpGroupNonStatementContinuums1.Width < pnlGroupNonStatementContinuums1.Width)
            {
                tlpGroupNonStatementContinuums1.Width = pnlGroupNonStatementContinuums1.Width;
            }
            if (tlpGroupNonStatementContinuums1.Height < pnlGroupNonStatementContinuums1.Height)
            {
                tlpGroupNonStatementContinuums1.Height = pnlGroupNonStatementContinuums1.Height;
            }
        }
        #endregion

        #region SelectionChanged
        /// <summary>
        /// Both clicks and selection changes in grdFilter refresh the filter control through its
        /// own handler.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            fltGroupNonStatementContinuums.gridSelectionChanged(PayManagementDatabase.ConnectionString);
        }
        #endregion

        #region SelectionChangeCommitted

        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Committing a field choice in the filter combo lets the filter control reload its
            // lists from the database.
            fltGroupNonStatementContinuums.comboSelectionChangeCommitted(PayManagementDatabase.ConnectionString);
        }
		#endregion

		#region tlsGroupNonStatementContinuums_ItemClicked
		private void tlsGroupNonStatementContinuums_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Dispatch is by the item's Tag text, not its caption; tags not listed are ignored.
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
		#endregion

        #region grdDetail_Enter
        /// <summary>
        /// On entering the detail grid, the current row is set to -1 and the current column to
        /// PayItem.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            grdDetail.Row = -1;
            grdDetail.Col = grdDetail.RootTable.Columns["PayItem"].Index;
        }
        #endregion

        #endregion

    }
}
