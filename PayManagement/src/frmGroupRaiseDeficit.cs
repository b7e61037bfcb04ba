/*
 * A tab-hosted form for keeping group raise-deficit records. The upper grid lists group titles,
 * which are fetched at construction and again after each save. Selecting a row loads its title,
 * filter rows and detail rows into the lower editor. Toolstrip clicks go through
 * tlsGroupRaiseDeficit_ItemClicked to the New, Edit, Copy, Delete, Save and Cancel functions,
 * which switch button states and which half of the form takes input. enumFunctionState, set by
 * New/Copy (Insert) or Edit (Update), decides whether Save inserts or updates. SetProperty copies
 * the editor into cGroupRaiseDeficit first and raises Methods.IsEmpty when required input is
 * missing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using BaseTools;
using Janus.Windows.GridEX;
using General;

using PayManagementBll;
using PayManagementBll.RaiseDeficit;

using BaseInformationManagementBll;

using FunctionState = BaseTools.Methods.FunctionState;

namespace PayManagement
{
    public partial class frmGroupRaiseDeficit : Form
    {

        #region Global Variables

        /// <summary>
        /// cTitle is recreated by each Fetch. The class-level cFilter and cDetail are used only to
        /// fetch a selected record's filters and details.
        /// </summary>
        private CGroupTitle cTitle = new CGroupTitle();
        private CGroupFilter cFilter = new CGroupFilter();

        /// <summary>
        /// cGroupRaiseDeficit is the object that Save and Delete act on. The selection handler
        /// writes the current row's id into its EditId[0], and SetProperty refills its title,
        /// filter and detail lists.
        /// </summary>
        private CGroupRaiseDeficitDetail cDetail = new CGroupRaiseDeficitDetail();
        private CGroupRaiseDeficit cGroupRaiseDeficit = new CGroupRaiseDeficit();

        /// <summary>
        /// These hold the last fetched results. ccTitle is also the data source of the upper grid,
        /// so replacing it in Fetch rebinds the grid.
        /// </summary>
        CCollection ccTitle;
        CCollection ccFilter;
        CCollection ccDetail;

        /// <summary>
        /// A scratch row shared by both loops in SetProperty. Each loop reassigns it before use, so
        /// it carries nothing between calls.
        /// </summary>
        GridEXRow gRow;

        /// <summary>
        /// The upper-grid row index saved by EditFunction. After a successful update, Fetch rebinds
        /// the grid, and SaveFunction uses this value to reselect the edited row.
        /// </summary>
        private int absolutePosition;

        /// <summary>
        /// Only NewFunction, CopyFunction and EditFunction set this. Save and Cancel leave it as it
        /// was, and ReloadFunction switches on it.
        /// </summary>
        private FunctionState enumFunctionState;

        /// <summary>
        /// Raised by CloseFunction with the key "GroupRaiseDeficit" so the host can remove this
        /// form's tab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Supplies the localized control texts and the messages "msgRaise" and "Warning1" used by
        /// validation.
        /// </summary>
        ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Set at the end of the constructor. PreviewFunction uses it to open the reports tab.
        /// </summary>
        frmMain parentForm;

        #endregion

        /// <summary>
        /// Exposes the root panel so the host can place this form's content in its own container.
        /// </summary>
        public Panel panel
        {
            get { return pnlGroupRaiseDeficit; }
        }

        public GridEX grid
        {
            get { return grdGroupRaiseDeficit; }
        }

        /// <summary>
        /// The order matters. Controls must exist before texts are localized and before the
        /// AdjustDate column of grdDetail gets its mask. FillCombo, Fetch and
        /// CSystemSetting.systemDate all run on one shared connection, which is closed before the
        /// event wiring and button setup.
        /// </summary>
        public frmGroupRaiseDeficit(frmMain form)
        {
            InitializeComponent();

            UpdateLayoutResource();

            #region RightToLeft

            // In a right-to-left culture the AdjustDate mask puts the four-digit year first
            // (0000/00/00). Otherwise it puts the year last (00/00/0000).
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
                grdDetail.CurrentTable.Columns["AdjustDate"].InputMask = "0000/00/00";
            }
            else { grdDetail.CurrentTable.Columns["AdjustDate"].InputMask = "00/00/0000"; }

            #endregion

            #region Fetch

            SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            CSystemSetting.systemDate();
            SqlClient.CloseConnection();

            // The filter control's events are wired here rather than in the designer. A grid click
            // and a grid selection change both go to the same handler.
            fltGroupRaiseDeficit.cmbField.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            fltGroupRaiseDeficit.grdFilter.SelectionChanged += new EventHandler(SelectionChanged);
            fltGroupRaiseDeficit.grdFilter.Click += new EventHandler(SelectionChanged);

            #endregion

            // ToolStripButtonEnabled can only disable Edit, Copy and Delete when the grid is
            // empty. ApplyAccessLevel then removes the buttons the user has no rights for, so it
            // must come after.
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            parentForm = form;
        }

        /// <summary>
        /// IgnoreCase is false, so resource keys must match exactly. Any exception ends the loop
        /// silently and the form still opens.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {
                foreach (Control control in Controls)
                {
                    Methods.setText(rm, control);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only disables buttons and never enables them. Callers that re-enable buttons through
        /// ToolStripButton_Enabled call this afterwards to take rights away again. When no
        /// access-level data is loaded, the buttons stay as they are.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null
                    && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    #region New

                    // A missing "New" right also disables Copy, since copying creates an insert.
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Raise and Deficit", CGeneral.IdentityItem.New))
                    {
                        tlsGroupRaiseDeficit.tlbNew.Enabled = false;
                        tlsGroupRaiseDeficit.tlbCopy.Enabled = false;
                    }

                    #endregion
                    #region Edit

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Raise and Deficit", CGeneral.IdentityItem.Edit))
                    { tlsGroupRaiseDeficit.tlbEdit.Enabled = false; }

                    #endregion
                    #region Delete

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Raise and Deficit", CGeneral.IdentityItem.Delete))
                    { tlsGroupRaiseDeficit.tlbDelete.Enabled = false; }

                    #endregion
                    #region Print

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Group Raise and Deficit", CGeneral.IdentityItem.Print))
                    { tlsGroupRaiseDeficit.tlbPrint.Enabled = false; }

                    #endregion
                }
            }
            catch (Exception exception) { MessageBox.Show(exception.ToString()); }
        }

        #region CommandButton

        /// <summary>
        /// Works only while Cancel is enabled, that is, during New, Edit or Copy. Re-running the
        /// selection handler at the end reloads the editor from the current row and discards
        /// unsaved input.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsGroupRaiseDeficit.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdGroupRaiseDeficit_SelectionChanged(this, EventArgs.Empty);
                grdGroupRaiseDeficit.Focus();
            }
        }

        public void CloseFunction()
        {
            if (tlsGroupRaiseDeficit.tlbClose.Enabled && RemoveTabEvent != null)
            { RemoveTabEvent.Invoke("GroupRaiseDeficit"); }
        }

        /// <summary>
        /// Unlike NewFunction, this does not call EmptyControls. The current record's title,
        /// filters and detail rows stay as a template, while SetDate resets both dates and
        /// ClearAdjustDate blanks every detail row's AdjustDate.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsGroupRaiseDeficit.tlbCopy.Enabled)
            {
                enumFunctionState = FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                SetDate();
                ClearAdjustDate();
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// The grid row is removed and the editor reloaded only when cGroupRaiseDeficit.Delete
        /// returns true. The Delete button is checked during the call and unchecked afterwards
        /// whatever the result.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsGroupRaiseDeficit.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cGroupRaiseDeficit.Delete())
                {
                    grdGroupRaiseDeficit.CurrentRow.Delete();
                    grdGroupRaiseDeficit_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// The current row index is stored before editing so SaveFunction can return to it after
        /// the refetch.
        /// </summary>
        public void EditFunction()
        {
            if (tlsGroupRaiseDeficit.tlbEdit.Enabled)
            {
                enumFunctionState = FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                absolutePosition = grdGroupRaiseDeficit.Row;
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Clears every control inside the editor table and passes the error provider to
        /// Methods.emptyControls with each one.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control control in tlpGroupRaiseDeficit1.Controls)
            { Methods.emptyControls(control, erpGroupRaiseDeficit); }
        }

        /// <summary>
        /// Expects the caller to have opened the shared connection. The constructor and
        /// SaveFunction both do so.
        /// </summary>
        private void Fetch()
        {
            cTitle = new CGroupTitle();
            ccTitle = new CCollection();

            ccTitle = cTitle.Fetch((byte)1);
            grdGroupRaiseDeficit.DataSource = ccTitle;
            grdGroupRaiseDeficit.SetDataBinding(grdGroupRaiseDeficit.DataSource, "");
        }

        /// <summary>
        /// Under a right-to-left culture the filter's field list is filled from "FarsiDescription",
        /// otherwise from "Description".
        /// </summary>
        private void FillCombo()
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                fltGroupRaiseDeficit.FillCombo((short)1, "FarsiDescription");
            else
                fltGroupRaiseDeficit.FillCombo((short)1, "Description");

            // Fills the PayItem value list of grdDetail from the view, limited to itemType 1 and
            // ids below 10000. The query groups by id and description so each pair appears once.
            Methods.FillValueList(grdDetail, "PayItem", "(Select Id,Description From vwMaxPayItems Where itemType=1 and id<10000 Group by id,description) as PayItem", new string[] { "Id", "Description" });
        }

        public void HelpFunction()
        { }

        private bool InsertFunction()
        {
            return cGroupRaiseDeficit.Insert();
        }

        /// <summary>
        /// Puts the form in Insert state with an empty editor, then sets the run date and the issue
        /// date.
        /// </summary>
        public void NewFunction()
        {
            if (tlsGroupRaiseDeficit.tlbNew.Enabled)
            {
                enumFunctionState = FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                SetDate();
                gptTitle.Description.Focus();
            }
        }

        /// <summary>
        /// Names the report object for the host, then opens, selects and focuses its "PayReports"
        /// tab.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "RaiseDeficit";
            parentForm.parentObjectName = "Raise_Deficit";
            parentForm.grandParentObjectName = "";

            parentForm.addTab("PayReports");
            parentForm.explorerItems("PayReports");
            parentForm.gridFocused("PayReports");
        }

        /// <summary>
        /// Acts only in Insert or Update state. It moves the detail grid's current column, then
        /// refills the filter combo and the PayItem value list on a fresh connection. In any other
        /// state it does nothing.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case FunctionState.Insert:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
                case FunctionState.Update:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        public void SaveFunction()
        {
            if (tlsGroupRaiseDeficit.tlbSave.Enabled)
            {
                bool succeeded = false;

                // Reset here because SetProperty only ever sets IsEmpty to true.
                Methods.IsEmpty = false;
                SetProperty();

                // Because of short-circuit evaluation, checkWarning runs only when nothing is
                // missing. A warning blocks the save just as missing input does.
                if (!Methods.IsEmpty && !checkWarning())
                {
                    try
                    {
                        SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);

                        if (enumFunctionState == FunctionState.Insert)
                        {
                            succeeded = InsertFunction();

                        }
                        else if (enumFunctionState == FunctionState.Update)
                        {
                            succeeded = UpdateFunction();
                        }

                        // On failure the form stays in edit mode with Save and Cancel enabled, so
                        // the user can correct the input and retry.
                        if (succeeded)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch();
                            if (enumFunctionState == FunctionState.Insert)
                            {
                                // After an insert, the first row is selected. After an update, the
                                // row saved by EditFunction is reselected.
                                grdGroupRaiseDeficit.Row = 0;
                            }
                            else if (enumFunctionState == FunctionState.Update)
                            {
                                grdGroupRaiseDeficit.Row = absolutePosition;
                            }
                            grdGroupRaiseDeficit.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even if the insert or update throws.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// The run date comes from CSystemSetting.SystemDate, while the issue date comes from the
        /// local clock.
        /// </summary>
        private void SetDate()
        {
            fdpRunDate.SelectedDateTime = CSystemSetting.SystemDate.Date;
            fdpRunDate.UpdateTextValue();
            gptTitle.IssueDate.SelectedDateTime = DateTime.Now.Date;
            gptTitle.IssueDate.UpdateTextValue();
        }

        /// <summary>
        /// Builds cGroupRaiseDeficit from the editor. Title fields are copied only when
        /// Methods.checkValue returns a non-empty string for the description.
        /// </summary>
        private void SetProperty()
        {
            if (Methods.checkValue(gptTitle.Description, erpGroupRaiseDeficit, new string[] { }) != "")
            {
                cGroupRaiseDeficit.cGroupTitle.Description = gptTitle.Description.Text.Trim();
                cGroupRaiseDeficit.cGroupTitle.Number = gptTitle.Number.Text.Trim();
                cGroupRaiseDeficit.cGroupTitle.IssueDate = Date.selectedDate(gptTitle.IssueDate, erpGroupRaiseDeficit).Date;
            }

            // The filter list is rebuilt from scratch. A row missing its field, condition or value
            // sets IsEmpty, but the loop goes on, so the remaining complete rows are still
            // collected.
            cGroupRaiseDeficit.cGroupFilter.Clear();
            for (int i = 0; i < fltGroupRaiseDeficit.grdFilter.RowCount; i++)
            {
                gRow = fltGroupRaiseDeficit.grdFilter.GetRow(i);
                if (gRow.Cells["FieldId"].Value != null
                    && gRow.Cells["ConditionId"].Value != null
                    && gRow.Cells["FilterValueId"].Value != null)
                {
                    CGroupFilter cFilter = new CGroupFilter();
                    cFilter.Start = Convert.ToString(gRow.Cells["Start"].Value);
                    cFilter.FieldId = Convert.ToString(gRow.Cells["FieldId"].Value);
                    cFilter.Condition = Convert.ToString(gRow.Cells["ConditionId"].Value);
                    cFilter.FilterValue = Convert.ToString(gRow.Cells["FilterValueId"].Value);
                    cFilter.End = Convert.ToString(gRow.Cells["End"].Value);
                    cFilter.Operator = Convert.ToString(gRow.Cells["OperatorId"].Value);

                    cGroupRaiseDeficit.cGroupFilter.Add(cFilter);
                }
                else
                {
                    Methods.IsEmpty = true;
                }
            }

            // Details are read only when the run date passes checkValue. Otherwise checkValue is
            // called again on the date picker in the last else branch.
            if (Methods.checkValue(fdpRunDate, erpGroupRaiseDeficit, new string[] { }) != "")
            {
                // Commits any cell still being edited so the row the user is typing into is read
                // too.
                grdDetail.UpdateData();
                if (grdDetail.RowCount != 0)
                {
                    cGroupRaiseDeficit.cDetail.Clear();
                    for (int i = 0; i < grdDetail.RowCount; i++)
                    {
                        gRow = grdDetail.GetRow(i);
                        // A row is kept only when it has a PayItem and at least a Value or a Time.
                        // The first row that fails sets IsEmpty, shows "msgRaise" on the grid and
                        // returns at once, so later rows are not read.
                        if (gRow.Cells["PayItem"].Value != null
                            && (gRow.Cells["Value"].Value != null
                            || gRow.Cells["Time"].Value != null))
                        {
                            CGroupRaiseDeficitDetail cDetail = new CGroupRaiseDeficitDetail();
                            // Each detail's RunDate is the run date picker's value converted
                            // through Date.firstOfMonth. Every row gets the same value.
                            cDetail.RunDate = Date.firstOfMonth(fdpRunDate, erpGroupRaiseDeficit).Date;
                            cDetail.PayItem = Convert.ToString(gRow.Cells["PayItem"].Value);
                            cDetail.PayItemDesc = gRow.Cells["PayItem"].Text;
                            cDetail.Value = Convert.ToString(gRow.Cells["Value"].Value);
                            if (Convert.ToString(gRow.Cells["Time"].Value) != "")
                            {
                                cDetail.Time = Convert.ToString(gRow.Cells["Time"].Value);
                            }
                            else
                            {
                                // A blank Time is stored as the fixed string "00:000:00".
                                cDetail.Time = "00:000:00";
                            }
                            // AdjustDate is set only when the cell holds a non-empty value.
                            // Otherwise the new detail keeps its default.
                            if (gRow.Cells["AdjustDate"].Value != null
                                && Convert.ToString(gRow.Cells["AdjustDate"].Value) != "")
                            {
                                cDetail.AdjustDate = Date.firstOfMonth(gRow.Cells["AdjustDate"].Value.ToString(), grdDetail, erpGroupRaiseDeficit).Date;
                            }

                            cGroupRaiseDeficit.cDetail.Add(cDetail);
                        }
                        else
                        {
                            Methods.IsEmpty = true;
                            erpGroupRaiseDeficit.SetError(grdDetail, rm.GetString("msgRaise"));
                            return;
                        }
                    }
                }
                else
                {
                    // With no detail rows at all, checkValue is run on the grid itself instead.
                    Methods.checkValue(grdDetail, erpGroupRaiseDeficit, new string[] { });
                }
            }
            else
            {
                Methods.checkValue(fdpRunDate, erpGroupRaiseDeficit, new string[] { });
            }
        }

        /// <summary>
        /// Sets toolstrip buttons for a named action. Names without a case leave every button
        /// unchanged.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                // Used when the grid is empty. New is not touched, so the user can still create
                // the first record.
                case "None":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbEdit.Enabled = false;
                    tlsGroupRaiseDeficit.tlbCopy.Enabled = false;
                    tlsGroupRaiseDeficit.tlbDelete.Enabled = false;
                    #endregion
                    break;

                case "Start":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbNew.Enabled = false;
                    tlsGroupRaiseDeficit.tlbEdit.Enabled = false;
                    tlsGroupRaiseDeficit.tlbCopy.Enabled = false;
                    tlsGroupRaiseDeficit.tlbDelete.Enabled = false;
                    #endregion
                    break;

                // While a record is being edited, every other action and Close are locked. Save,
                // Cancel and Reload become available, and the active button is shown checked.
                case "New":
                case "Edit":
                case "Copy":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbNew.Enabled = false;
                    tlsGroupRaiseDeficit.tlbEdit.Enabled = false;
                    tlsGroupRaiseDeficit.tlbCopy.Enabled = false;
                    tlsGroupRaiseDeficit.tlbDelete.Enabled = false;
                    tlsGroupRaiseDeficit.tlbClose.Enabled = false;
                    tlsGroupRaiseDeficit.tlbSave.Enabled = true;
                    tlsGroupRaiseDeficit.tlbCancel.Enabled = true;
                    tlsGroupRaiseDeficit.tlbReload.Visible = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsGroupRaiseDeficit.tlbNew.Checked = true;
                            break;

                        case "Edit":
                            tlsGroupRaiseDeficit.tlbEdit.Checked = true;
                            break;

                        case "Copy":
                            tlsGroupRaiseDeficit.tlbCopy.Checked = true;
                            break;
                    }
                    #endregion
                    break;

                case "Delete":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbDelete.Checked = true;
                    #endregion
                    break;

                case "AfterDelete":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbDelete.Checked = false;
                    #endregion
                    break;

                // Returns to browse mode: all actions are enabled, checks are cleared, and Save,
                // Cancel and Reload are turned off. ApplyAccessLevel must follow to re-disable
                // buttons the user has no right to.
                case "Save":
                case "Cancel":
                    #region Buttons

                    tlsGroupRaiseDeficit.tlbNew.Enabled = true;
                    tlsGroupRaiseDeficit.tlbEdit.Enabled = true;
                    tlsGroupRaiseDeficit.tlbCopy.Enabled = true;
                    tlsGroupRaiseDeficit.tlbDelete.Enabled = true;
                    tlsGroupRaiseDeficit.tlbClose.Enabled = true;
                    tlsGroupRaiseDeficit.tlbSave.Enabled = false;
                    tlsGroupRaiseDeficit.tlbCancel.Enabled = false;
                    tlsGroupRaiseDeficit.tlbNew.Checked = false;
                    tlsGroupRaiseDeficit.tlbEdit.Checked = false;
                    tlsGroupRaiseDeficit.tlbCopy.Checked = false;
                    tlsGroupRaiseDeficit.tlbDelete.Checked = false;
                    tlsGroupRaiseDeficit.tlbReload.Visible = false;
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Only disables buttons; a non-empty grid leaves them unchanged.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdGroupRaiseDeficit.RowCount == 0)
            { ToolStripButton_Enabled("None"); }
        }

        private bool UpdateFunction()
        {
            return cGroupRaiseDeficit.Update();
        }

        #endregion

        #region Events

        #region Grid

        /// <summary>
        /// Shows Value with thousands separators, so 1234567 is displayed as "1,234,567". With the
        /// "#,###" format, a value of 0 is displayed as an empty text.
        /// </summary>
        private void grdDetail_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if (e.Row.Cells["Value"].Value != null && Convert.ToString(e.Row.Cells["Value"].Value) != "")
                {
                    e.Row.Cells["Value"].Text = string.Format("{0:#,###}", Convert.ToInt64(e.Row.Cells["Value"].Value));
                }
            }
        }

        /// <summary>
        /// Every custom-edit cell in grdDetail is edited with the title's IssueDate picker.
        /// </summary>
        private void grdDetail_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            e.EditControl = gptTitle.IssueDate;
        }

        /// <summary>
        /// After the first new record is added, pressing Enter on the new-row line moves to another
        /// new record.
        /// </summary>
        private void grdDetail_RecordAdded(object sender, EventArgs e)
        {
            grdDetail.NewRowEnterKeyBehavior = NewRowEnterKeyBehavior.MoveToNewRecord;
        }

        /// <summary>
        /// Displays IssueDate as a Persian date under a right-to-left culture and in the default
        /// format otherwise.
        /// </summary>
        private void grdGroupRaiseDeficit_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["IssueDate"].Text = Date.PersianDate(Convert.ToDateTime((e.Row.Cells["IssueDate"].Value)));
            else
                e.Row.Cells["IssueDate"].Text = Date.DefaultDate(Convert.ToDateTime((e.Row.Cells["IssueDate"].Value)));

            // Each row gets its own style object, so setting its back color does not affect other
            // rows.
            GridEXFormatStyle style = new GridEXFormatStyle();
            e.Row.RowStyle = style;

            // Rows whose Calculation value is above zero are tinted Moccasin, and all others are
            // white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                e.Row.RowStyle.BackColor = System.Drawing.Color.Moccasin;
            else
                e.Row.RowStyle.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Clears the editor first, so a selection with no data row leaves it empty.
        /// </summary>
        private void grdGroupRaiseDeficit_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();

            if (grdGroupRaiseDeficit.CurrentRow != null
                && grdGroupRaiseDeficit.CurrentRow.DataRow != null)
            {
                // Stores the row's id on cGroupRaiseDeficit before any later Delete or Save on
                // that object.
                cGroupRaiseDeficit.EditId[0] = grdGroupRaiseDeficit.CurrentRow.Cells["Id"].Value.ToString();
                gptTitle.Description.Text = grdGroupRaiseDeficit.CurrentRow.Cells["Description"].Value.ToString();
                gptTitle.Number.Text = grdGroupRaiseDeficit.CurrentRow.Cells["Number"].Value.ToString();
                // A DateTime.MinValue issue date is not copied, so the picker keeps the value
                // EmptyControls gave it.
                if (Convert.ToDateTime(grdGroupRaiseDeficit.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
                {
                    gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(grdGroupRaiseDeficit.CurrentRow.Cells["IssueDate"].Value);
                    gptTitle.IssueDate.UpdateTextValue();
                }

                // The shared connection is opened only if it is not already open. When a caller
                // already holds it open, both fetches use it and it is left open for that caller
                // to close.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    ccFilter = cFilter.Fetch(Convert.ToInt64(grdGroupRaiseDeficit.CurrentRow.Cells["Id"].Value), 1);
                    ccDetail = cDetail.Fetch(Convert.ToInt64(grdGroupRaiseDeficit.CurrentRow.Cells["Id"].Value));
                    SqlClient.CloseConnection();
                }
                else
                {
                    ccFilter = cFilter.Fetch(Convert.ToInt64(grdGroupRaiseDeficit.CurrentRow.Cells["Id"].Value), 1);
                    ccDetail = cDetail.Fetch(Convert.ToInt64(grdGroupRaiseDeficit.CurrentRow.Cells["Id"].Value));
                }

                // The filter grid is rebuilt item by item from the fetched filters, replacing the
                // previous record's rows.
                fltGroupRaiseDeficit.grdFilter.ClearItems();
                for (int i = 0; i < ccFilter.Count; i++)
                {
                    CGroupFilter cFilter = new CGroupFilter();
                    cFilter = (CGroupFilter)ccFilter[i];
                    fltGroupRaiseDeficit.grdFilter.AddItem(cFilter.Start,
                        cFilter.FieldId, cFilter.Field,
                        cFilter.ConditionId, cFilter.Condition,
                        cFilter.FilterValueId, cFilter.FilterValue,

                        cFilter.End, cFilter.OperatorId, cFilter.Operator,
                        cFilter.FieldType, cFilter.Select, cFilter.HasFarsiField);
                }

                grdDetail.ClearItems();
                // The run date picker is set from the first detail's RunDate, since every detail
                // of a record is saved with the same run date. With no details, the picker keeps
                // its cleared value.
                if (ccDetail.Count > 0)
                {
                    fdpRunDate.SelectedDateTime = Convert.ToDateTime(((CGroupRaiseDeficitDetail)ccDetail[0]).RunDate);
                    fdpRunDate.UpdateTextValue();
                    for (int i = 0; i < ccDetail.Count; i++)
                    {
                        // AdjustDate goes into the grid as text, formatted as a Persian date or a
                        // masked date to match the column's input mask.
                        grdDetail.AddItem(((CGroupRaiseDeficitDetail)ccDetail[i]).PayItem,
                            ((CRaiseDeficit)ccDetail[i]).Value, ((CRaiseDeficit)ccDetail[i]).Time,
                            System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft
                            ? Date.PersianDate(((CRaiseDeficit)ccDetail[i]).AdjustDate)
                            : Date.MaskedDate(((CRaiseDeficit)ccDetail[i]).AdjustDate));
                    }
                }

                gptTitle.Description.Focus();
            }
        }

        #region RunDate

        private void Date_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// The keystroke is dropped whenever Date.checkDate returns true.
        /// </summary>
        private void Date_keyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = Date.checkDate(e.KeyChar);
        }

        #endregion RunDate

        #endregion Grid

        #region Filter

        /// <summary>
        /// The editor table is stretched to at least the panel's size and never shrunk. When it is
        /// larger, the panel's AutoScroll shows scroll bars.
        /// </summary>
        private void pnlGroupRaiseDeficit1_Resize(object sender, EventArgs e)
        {
            if (tlpGroupRaiseDeficit1.Width < pnlGroupRaiseDeficit1.Width)
            { tlpGroupRaiseDeficit1.Width = pnlGroupRaiseDeficit1.Width; }

            if (tlpGroupRaiseDeficit1.Height < pnlGroupRaiseDeficit1.Height)
            { tlpGroupRaiseDeficit1.Height = pnlGroupRaiseDeficit1.Height; }
        }

        /// <summary>
        /// Lets the filter control refresh itself against the pay database when a filter row is
        /// selected or clicked.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            fltGroupRaiseDeficit.gridSelectionChanged(PayManagementDatabase.ConnectionString);
        }

        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            fltGroupRaiseDeficit.comboSelectionChangeCommitted(PayManagementDatabase.ConnectionString);
        }

        #endregion Filter

        /// <summary>
        /// Dispatches on each toolstrip item's Tag string. Tags without a case are ignored.
        /// </summary>
        private void tlsGroupRaiseDeficit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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

        #endregion Events

        /// <summary>
        /// Returns true, blocking the save, when any detail row's AdjustDate month is later than
        /// the run date month. For example, a run date of 15 March (1 March) and an adjust date of
        /// 10 April (1 April) fails. An adjust date in March itself passes.
        /// </summary>
        private bool checkWarning()
        {
            if (grdDetail.RowCount != 0)
            {
                for (int i = 0; i < grdDetail.RowCount; i++)
                {
                    // Checks each row by making it the current row, so afterwards the detail
                    // grid's current row is the last one checked.
                    grdDetail.Row = i;
                    if (grdDetail.CurrentRow.Cells["AdjustDate"].Value != null)
                    {
                        DateTime runDate = Date.firstOfMonth(this.fdpRunDate, erpGroupRaiseDeficit);
                        DateTime adjustDate = Date.firstOfMonth(grdDetail.CurrentRow.Cells["AdjustDate"].Value.ToString(), grdDetail, erpGroupRaiseDeficit);

                        if (runDate.Date < adjustDate.Date)
                        {
                            erpGroupRaiseDeficit.SetError(grdDetail, rm.GetString("Warning1"));
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            { return false; }
        }

        /// <summary>
        /// Blanks AdjustDate in every detail row by moving the current row onto each one and
        /// setting the value.
        /// </summary>
        private void ClearAdjustDate()
        {
            for (int i = 0; i < grdDetail.RowCount; i++)
            {
                grdDetail.Row = i;
                grdDetail.SetValue("AdjustDate", "");
            }
        }

        /// <summary>
        /// Switches input between the upper grid and the editor table, which the designer creates
        /// disabled. New, Edit and Copy open the editor, while Save and Cancel return to the grid.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                #region Button's Name...
                case "New":
                case "Edit":
                case "Copy":
                    grdGroupRaiseDeficit.Enabled = false;
                    tlpGroupRaiseDeficit1.Enabled = true;
                    break;

                case "Save":
                case "Cancel":
                    grdGroupRaiseDeficit.Enabled = true;
                    tlpGroupRaiseDeficit1.Enabled = false;
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Moves the detail grid's current column to Value and then back to PayItem, so PayItem is
        /// current when ReloadFunction refills the value list.
        /// </summary>
        private void DroppedDown()
        {
            grdDetail.Col = grdDetail.RootTable.Columns["Value"].Index;
            grdDetail.Col = grdDetail.RootTable.Columns["PayItem"].Index;
        }

        /// <summary>
        /// On each entry into the detail grid, sets its row to -1 and its column to PayItem.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            grdDetail.Row = -1;
            grdDetail.Col = grdDetail.RootTable.Columns["PayItem"].Index;
        }
    }
}
