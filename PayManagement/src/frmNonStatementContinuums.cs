/*
 * A Windows Forms screen for keeping dated sets of pay items per person. The user picks a person
 * in grdPersonnel, which loads that person's records (one row per run date) into
 * grdNonStatementContinuums. Selecting a record fills the run-date picker and the unbound item
 * grid with pay item, saving value, pay value and saving-plus flag. Toolbar clicks arrive at
 * tlsNonStatementContinuums_ItemClicked: New, Edit and Copy set enumFunctionState, lock both upper
 * grids and unlock the editor group, and Save or Cancel reverse that. Save copies the editor into
 * cprsNonStatement through SetProperty, then inserts or updates according to enumFunctionState.
 * Database work uses the shared SqlClient connection, and ApplyAccessLevel runs after each
 * button-state change so permission denials win over what ToolStripButton_Enabled just enabled.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Text;
using Janus.Windows.GridEX;
using FarsiLibrary.Win;
using BaseTools;
using PayManagementBll;
using PayManagementBll.NonStatementContinuums;
using PersonnelManagementBll.Personnel;
using General;

namespace PayManagement
{
    /// <summary>
    ///  مربوط به دریافتی ها
    /// </summary>
    public partial class frmNonStatementContinuums : Form
    {
        /// <summary>
        /// پرسنل
        /// </summary>
        private CPersonnel cPersonnel = new CPersonnel();
        /// <summary>
        /// مجموعه پرسنل
        /// </summary>
        private BaseInformationManagementBll.CCollection ccPersonnel = new BaseInformationManagementBll.CCollection();
        /// <summary>
        /// دریافتی پرسنل
        /// </summary>
        private CPersonnelNonStatementContinuums cprsNonStatement = new CPersonnelNonStatementContinuums();
        /// <summary>
        /// مجموعه دریافتی پرسنل
        /// </summary>
        private BaseInformationManagementBll.CCollection ccprsNonStatement = new BaseInformationManagementBll.CCollection();
        /// <summary>
        /// دریافتی
        /// </summary>
        private CNonStatementContinuums cNonStatement = new CNonStatementContinuums();
        /// <summary>
        /// مجموعه دریافتی
        /// </summary>
        private BaseInformationManagementBll.CCollection ccNonStatement = new BaseInformationManagementBll.CCollection();
        /// <summary>
        /// متغیر سطری
        /// </summary>
        private GridEXRow gRow;
        /// <summary>
        /// موقعیت سطر جاری گرید
        /// </summary>
        private int absolutePosition;
        /// <summary>
        /// تعیین نحوه عملکرد فرم
        /// </summary>
        private BaseTools.Methods.FunctionState enumFunctionState;
        /// <summary>
        /// شی والد
        /// </summary>
        private frmMain parentForm;
        /// <summary>
        /// مربوط به ذخیره کردن ونمایش دادن رشته های فرم
        /// </summary>
        private ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly());

        /// <summary>
        /// سازنده فرم
        /// </summary>
        public frmNonStatementContinuums(frmMain form)
        {
            // InitializeComponent has to run first because UpdateLayoutResource and the
            // right-to-left pass work on the controls it creates.
            InitializeComponent();
            UpdateLayoutResource();
            // For a right-to-left culture the whole form and its children are mirrored before any
            // data is shown.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            // One open connection covers the value-list fill, the personnel fetch and the
            // system-date call. The selection handlers check sqlCon.State, so if binding raises
            // them here they use this connection instead of opening their own.
            SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
            FillCombo();
            Fetch("Personnel");
            // Called while the connection is open; SetDate later copies CSystemSetting.SystemDate
            // into the date picker.
            CSystemSetting.systemDate();
            SqlClient.CloseConnection();
            // With no personnel at all, the Start state turns off New, Edit, Copy and Delete,
            // because every record needs a selected person.
            if (ccPersonnel.Count == 0)
            {
                ToolStripButton_Enabled("Start");
            }
            // تنظیم متغیر عمومی فرم والد
            parentForm = form;
        }

        #region Methods

        /// <summary>
        /// نمایش رشته های فرم از فایل منابع
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Makes resource lookups case-sensitive, so a resource key must match the control's
            // key exactly.
            rm.IgnoreCase = false;
            try
            {
                // Only the form's direct child controls are passed to Methods.setText. Any
                // exception silently ends the loop, so controls after the failing one keep their
                // designer text.
                foreach (Control ctrl in this.Controls)
                {
                    Methods.setText(rm, ctrl);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// اعمال مجوزهای دسترسی
        /// </summary>
        private void ApplyAccessLevel()
        {
            // Only ever disables buttons, never enables them, which is why every caller runs it
            // after ToolStripButton_Enabled. When dsAccessLevel is null or has no tables nothing
            // is disabled. A denied Add turns off Copy as well as New, since Copy also saves as an
            // Insert.
            try
            {
                if (BaseInformationManagementBll.CAccessLevel.dsAccessLevel != null && BaseInformationManagementBll.CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    if (!CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "NonStatements Continuums", CGeneral.IdentityItem.Add))
                    {
                        tlsNonStatementContinuums.tlbNew.Enabled = false;
                        tlsNonStatementContinuums.tlbCopy.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "NonStatements Continuums", CGeneral.IdentityItem.Edit))
                    {
                        tlsNonStatementContinuums.tlbEdit.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "NonStatements Continuums", CGeneral.IdentityItem.Delete))
                    {
                        tlsNonStatementContinuums.tlbDelete.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "NonStatements Continuums", CGeneral.IdentityItem.Print))
                    {
                        tlsNonStatementContinuums.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception E)
            {
                // Any failure while reading permissions is shown to the user and leaves the
                // buttons as they were.
                MessageBox.Show(E.ToString());
            }
        }
        /// <summary>
        /// انصراف
        /// </summary>
        public void CancelFunction()
        {
            // Guarded by tlbCancel.Enabled, so the call does nothing outside New, Edit or Copy
            // mode.
            if (tlsNonStatementContinuums.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // Recomputes the browse state from the person's record count, so Edit, Copy and
                // Delete stay off when the person has no records.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                // Re-running the selection handler reloads the date and item grid from the current
                // record, which discards unsaved edits in the editor.
                grdNonStatementContinuums_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }
        /// <summary>
        /// بستن فرم
        /// </summary>
        public void CloseFunction()
        {
            // tlbClose is disabled during New, Edit and Copy, so the tab cannot be removed
            // mid-edit. It also needs a subscriber on RemoveTabEvent.
            if (tlsNonStatementContinuums.tlbClose.Enabled && RemoveTabEvent != null)
            {
                RemoveTabEvent("NonStatementContinuums");
            }
        }
        /// <summary>
        /// غیر فعال کردن کنترلها 
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            // Editing locks both selection grids so the person and record cannot change under the
            // editor. SetProperty reads grdPersonnel.CurrentRow at save time. Names other than the
            // five listed change nothing.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdNonStatementContinuums.Enabled = false;
                    grpNonStatementContinuums.Enabled = true;
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdNonStatementContinuums.Enabled = true;
                    grpNonStatementContinuums.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// کپی از رکورد جاری
        /// </summary>
        public void CopyFunction()
        {
            // Unlike NewFunction, the editor is not emptied, so the shown date and items are kept
            // and saving inserts them as a new record.
            if (tlsNonStatementContinuums.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                fdpRunDate.Focus();
            }
        }
        /// <summary>
        /// حذف رکورد
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsNonStatementContinuums.tlbDelete.Enabled)
            {
                // Marks the Delete button as checked while the delete runs; AfterDelete clears it.
                ToolStripButton_Enabled("Delete");
                // The grid row is removed only when the business object reports success. The
                // handler call then reloads the editor from whichever row becomes current.
                if (cprsNonStatement.Delete())
                {
                    grdNonStatementContinuums.CurrentRow.Delete();
                    grdNonStatementContinuums.Refresh();
                    grdNonStatementContinuums_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                // The state is recomputed from ccprsNonStatement.Count.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }
        /// <summary>
        /// خروج از لیست بازشده گرید با جابجایی ستون
        /// </summary>
        private void DroppedDown()
        {
            // Moving the current column to SavingValue and then back to PayItem takes the cursor
            // out of the PayItem cell, so an open drop-down is left before ReloadFunction refills
            // its list.
            grdNonStatement.Col = grdNonStatement.RootTable.Columns["SavingValue"].Index;
            grdNonStatement.Col = grdNonStatement.RootTable.Columns["PayItem"].Index;
        }
        /// <summary>
        /// ویرایش رکورد جاری
        /// </summary>
        public void EditFunction()
        {
            if (tlsNonStatementContinuums.tlbEdit.Enabled)
            {
                // Update makes SaveFunction call UpdateFunction instead of InsertFunction.
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                absolutePosition = grdNonStatementContinuums.Row;
                fdpRunDate.Focus();
            }
        }
        /// <summary>
        /// پاک کردن مقادیر از کنترلها
        /// </summary>
        private void EmptyControls()
        {
            // Clears every child of the editor table, including the date row and the item grid,
            // through Methods.emptyControls, which also receives the error provider.
            foreach (Control ctrl in tlpNonStatementContinuums2.Controls)
            {
                Methods.emptyControls(ctrl, erpNonStatementContinuums);
            }
        }
        /// <summary>
        /// پاک کردن مقادیر گرید
        /// </summary>
        private void EmptyGrid()
        {
            // Binding to null empties the records grid when no person is selected.
            grdNonStatementContinuums.DataSource = null;
            grdNonStatementContinuums.SetDataBinding(grdNonStatementContinuums.DataSource, "");
        }
        /// <summary>
        /// نمایش اطلاعات
        /// </summary>
        private void Fetch(string objectName)
        {
            // "Personnel" loads everyone. "NonStatementContinuums" needs a current row in
            // grdPersonnel and reads its Id cell. Callers are responsible for opening the
            // connection, and any other name does nothing.
            switch (objectName)
            {
                case "Personnel":
                    // پرسنل
                    ccPersonnel = cPersonnel.Fetch();
                    grdPersonnel.DataSource = ccPersonnel;
                    grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
                    break;
                case "NonStatementContinuums":
                    // دریافتی و پرداختی پرسنل
                    ccprsNonStatement = cprsNonStatement.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                    grdNonStatementContinuums.DataSource = ccprsNonStatement;
                    grdNonStatementContinuums.SetDataBinding(grdNonStatementContinuums.DataSource, "");
                    break;
            }
        }
        /// <summary>
        /// نمایش اطلاعات در لیستها
        /// </summary>
        private void FillCombo()
        {
            // Fills the PayItem column's value list from the view, restricted by item type and id
            // and grouped so each Id/Description pair appears once. SetProperty later reads the
            // cell Value into PayItem and the shown Text into PayItemDesc.
            BaseTools.Methods.FillValueList(grdNonStatement, "PayItem",
                "(Select Id,Description From vwMaxPayItems  Where  itemType in (10,11,12,20) And id<10000  Group by id,description) as PayItem",
                new string[] { "Id", "Description" });
        }
        /// <summary>
        /// عنوان نام پرسنلی که دریافتی آنها فراخوان شده است
        /// </summary>
        private void GridHeader()
        {
            // The records grid caption shows the selected person's Name and LastName, joined by a
            // space. It is blanked when the current row carries no data row.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                grdNonStatementContinuums.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdNonStatementContinuums.RootTable.Caption = "";
            }
            grdNonStatementContinuums.Refresh();
        }
        /// <summary>
        /// راهنما
        /// </summary>
        public void HelpFunction()
        {
        }
        /// <summary>
        /// درج  کردن
        /// </summary>
        private Boolean InsertFunction()
        {
            return cprsNonStatement.Insert();
        }
        /// <summary>
        /// جدید
        /// </summary>
        public void NewFunction()
        {
            // Starts a fresh record: the editor is cleared and the date picker is set to the
            // system date before focus moves to it.
            if (tlsNonStatementContinuums.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                SetDate();
                fdpRunDate.Focus();
            }
        }
        /// <summary>
        /// مشاهده گزارش
        /// </summary>
        public void PreviewFunction()
        {
            // The object names are set on the parent before addTab, so the report tab that opens
            // knows which object it reports on.
            parentForm.objectName = "NonStatementContinuums";
            parentForm.parentObjectName = "NonStatementContinuum";
            parentForm.grandParentObjectName = "";
            parentForm.addTab("PayReports");
            parentForm.explorerItems("PayReports");
            parentForm.gridFocused("PayReports");
        }
        /// <summary>
        /// بازیابی لیستها در حالت درج یا ویرایش
        /// </summary>
        public void ReloadFunction()
        {
            // Only in Insert or Update mode, meaning while the editor is open; in any other state
            // the call does nothing.
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Insert:
                case Methods.FunctionState.Update:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }
        /// <summary>
        /// ذخیره درج و یا ویرایش
        /// </summary>
        public void SaveFunction()
        {
            // Guarded by tlbSave.Enabled, which only New, Edit and Copy turn on.
            if (tlsNonStatementContinuums.tlbSave.Enabled)
            {
                Boolean isSave = false;
                // The shared flag is cleared first so that only failures found by this SetProperty
                // call block the save.
                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        // The finally block closes the connection even if Insert or Update throws.
                        SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            isSave = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            isSave = UpdateFunction();
                        }
                        // When the insert or update returns false, the form stays in edit mode so
                        // the user can correct the data and retry.
                        if (isSave)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch("NonStatementContinuums");
                            // After refetching, the row whose RunDate equals the saved date
                            // becomes current. That is the date SetProperty derived, not
                            // necessarily the one typed.
                            grdNonStatementContinuums.Find(grdNonStatementContinuums.RootTable.Columns["RunDate"], ConditionOperator.Equal, cprsNonStatement.RunDate, -1, 1);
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
        /// تنظیم تاریخ سیستم
        /// </summary>
        public void SetDate()
        {
            // تاریخ سیستم در کنترل
            fdpRunDate.SelectedDateTime = CSystemSetting.SystemDate;
            // The picker's text is refreshed explicitly after its SelectedDateTime is set.
            fdpRunDate.UpdateTextValue();
        }
        /// <summary>
        /// نسبت دادن مقادیر
        /// </summary>
        private void SetProperty()
        {
            // checkValue returns an empty string when the picker holds no date; that case goes to
            // the final else branch.
            if (Methods.checkValue(fdpRunDate, erpNonStatementContinuums) != "")
            {
                // Commits any cell still being edited, so RowCount and the cell values include the
                // row the user is typing in.
                grdNonStatement.UpdateData();
                if (grdNonStatement.RowCount != 0)
                {
                    // The record is tied to whichever person is current in grdPersonnel, which is
                    // locked while editing.
                    cprsNonStatement.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                    // شاخصبندی تاریخ
                    cprsNonStatement.RunDate = Date.firstOfMonth(fdpRunDate, erpNonStatementContinuums).Date;
                    // حذف مجموعه از قبل
                    cprsNonStatement.cNonStatementContinuums.Clear();
                    // A row without a pay item stops the loop: the error is set on the grid,
                    // IsEmpty is raised and the method returns. For example, with pay items in
                    // rows 0 and 1 but not row 2, two items are collected, the method returns and
                    // SaveFunction skips the database call. Convert.ToString turns a null value
                    // into "" and Convert.ToBoolean turns null into false.
                    for (int i = 0; i < grdNonStatement.RowCount; i++)
                    {
                        CNonStatementContinuums nc;
                        gRow = grdNonStatement.GetRow(i);
                        if (gRow.Cells["PayItem"].Value != null)
                        {
                            nc = new CNonStatementContinuums();
                            nc.PayItem = Convert.ToString(gRow.Cells["PayItem"].Value);
                            nc.PayItemDesc = gRow.Cells["PayItem"].Text;
                            nc.SavingValue = Convert.ToString(gRow.Cells["SavingValue"].Value);
                            nc.PayValue = Convert.ToString(gRow.Cells["PayValue"].Value);
                            nc.SavingPlus = Convert.ToBoolean(gRow.Cells["SavingPlus"].Value);
                            cprsNonStatement.cNonStatementContinuums.Add(nc);
                        }
                        else
                        {
                            erpNonStatementContinuums.SetError(grdNonStatement, rm.GetString("msgGrid"));
                            Methods.IsEmpty = true;
                            return;
                        }

                    }
                }
                else
                {
                    // No rows at all is reported on the grid with the msgGrid message.
                    Methods.checkValue(grdNonStatement, erpNonStatementContinuums, "msgGrid");
                }
            }
            else
            {
                // تاریخ شاخصبندی شده دریافتی در ماه
                Methods.checkValue(fdpRunDate, erpNonStatementContinuums);
            }
        }
        /// <summary>
        /// فعال و غیر فعال کردن دکمه های نوار ابزار منو
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            // The "Save" state doubles as the normal browse state: New, Edit, Copy, Delete and
            // Close on, Save and Cancel off.
            if (ccprsNonStatement.Count > 0)
            {
                ToolStripButton_Enabled("Save");
            }
            else
            {
                ToolStripButton_Enabled("None");
            }
        }
        /// <summary>
        /// فعال و غیراعال کردن دکمه های نوار ابزار
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // None leaves only New on among the four record buttons. Start turns all four off.
            // New, Edit and Copy also turn off Close, turn on Save and Cancel, show Reload and
            // check the pressed button. Delete and AfterDelete only toggle its check mark, and
            // Help, Print and Close change nothing.
            switch (strButtonName)
            {
                case "None":// حالتی بدون انتخاب
                    tlsNonStatementContinuums.tlbNew.Enabled = true;
                    tlsNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsNonStatementContinuums.tlbDelete.Enabled = false;
                    break;
                case "Start": // ابتدا که هیچ رکوردی روی گرید نیست
                    tlsNonStatementContinuums.tlbNew.Enabled = false;
                    tlsNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsNonStatementContinuums.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsNonStatementContinuums.tlbNew.Enabled = false;
                    tlsNonStatementContinuums.tlbEdit.Enabled = false;
                    tlsNonStatementContinuums.tlbCopy.Enabled = false;
                    tlsNonStatementContinuums.tlbDelete.Enabled = false;
                    tlsNonStatementContinuums.tlbClose.Enabled = false;
                    tlsNonStatementContinuums.tlbSave.Enabled = true;
                    tlsNonStatementContinuums.tlbCancel.Enabled = true;
                    tlsNonStatementContinuums.tlbReload.Visible = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsNonStatementContinuums.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            tlsNonStatementContinuums.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            tlsNonStatementContinuums.tlbCopy.Checked = true;
                            break;
                    }
                    break;
                case "Save":
                case "Cancel":
                    tlsNonStatementContinuums.tlbNew.Enabled = true;
                    tlsNonStatementContinuums.tlbEdit.Enabled = true;
                    tlsNonStatementContinuums.tlbCopy.Enabled = true;
                    tlsNonStatementContinuums.tlbDelete.Enabled = true;
                    tlsNonStatementContinuums.tlbClose.Enabled = true;

                    tlsNonStatementContinuums.tlbSave.Enabled = false;
                    tlsNonStatementContinuums.tlbCancel.Enabled = false;

                    tlsNonStatementContinuums.tlbNew.Checked = false;
                    tlsNonStatementContinuums.tlbEdit.Checked = false;
                    tlsNonStatementContinuums.tlbCopy.Checked = false;
                    tlsNonStatementContinuums.tlbDelete.Checked = false;

                    tlsNonStatementContinuums.tlbReload.Visible = false;
                    break;
                case "Delete":
                    tlsNonStatementContinuums.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsNonStatementContinuums.tlbDelete.Checked = false;
                    break;
                case "Help":
                case "Print":
                case "Close":
                    break;
            }
        }
        /// <summary>
        /// ویرایش کردن
        /// </summary>
        private Boolean UpdateFunction()
        {
            return cprsNonStatement.Update();
        }
        #endregion

        #region Events

        /// <summary>
        /// قالببندی گرید
        /// </summary>
        private void grdNonStatement_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // ارقام سه رقم سه رقم
            if (e.Row.RowType == RowType.Record)
            {
                // Only the displayed Text is formatted; the cell Value stays numeric for
                // SetProperty. For example, 1234567 is shown as 1,234,567. With the #,### pattern
                // a value of 0 is shown as an empty cell.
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
        /// <summary>
        /// اضافه شدن رکورد موقت در گرید 
        /// </summary>
        private void grdNonStatement_RecordAdded(object sender, EventArgs e)
        {
            // Once one new row has been committed, pressing Enter in the new-row line moves to
            // another new row, so items can be entered one after another.
            grdNonStatement.NewRowEnterKeyBehavior = NewRowEnterKeyBehavior.MoveToNewRow;
        }
        /// <summary>
        /// قاب بندی گرید
        /// </summary>
        private void grdNonStatementContinuums_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Each row gets its own style object, so setting the back color on one row does not
            // change rows that share a style.
            GridEXFormatStyle fstyle = new GridEXFormatStyle();
            e.Row.RowStyle = fstyle; // allow individual formatting this row
            // Records whose Calculation value is above zero are shaded Moccasin. A null value
            // converts to 0 and the row stays white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
            {
                e.Row.RowStyle.BackColor = Color.Moccasin;
            }
            else
            {
                e.Row.RowStyle.BackColor = Color.White;
            }
            // نمایش تاریخ
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["RunDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            }
            else
            {
                e.Row.Cells["RunDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            }
        }
        /// <summary>
        /// تغییر سطر انتخابی گرید
        /// </summary>
        private void grdNonStatementContinuums_SelectionChanged(object sender, EventArgs e)
        {
            // The editor is cleared before anything else, so it stays empty when no record is
            // selected.
            EmptyControls();
            if (grdNonStatementContinuums.CurrentRow != null)
            {
                // EditId holds the current record's PersonnelId and RunDate as a pair, read here
                // from the selected row.
                cprsNonStatement.EditId[0] = grdNonStatementContinuums.CurrentRow.Cells["PersonnelId"].Value;

                cprsNonStatement.EditId[1] = grdNonStatementContinuums.CurrentRow.Cells["RunDate"].Value;

                fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdNonStatementContinuums.CurrentRow.Cells["RunDate"].Value);
                fdpRunDate.UpdateTextValue();

                // If this is raised while another operation already holds the connection open,
                // that connection is used and left open for its owner to close.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    ccNonStatement = cNonStatement.Fetch(grdNonStatementContinuums.CurrentRow.Cells["PersonnelId"].Value.ToString(), Convert.ToDateTime(grdNonStatementContinuums.CurrentRow.Cells["RunDate"].Value));
                    SqlClient.CloseConnection();
                }
                else
                {
                    ccNonStatement = cNonStatement.Fetch(grdNonStatementContinuums.CurrentRow.Cells["PersonnelId"].Value.ToString(), Convert.ToDateTime(grdNonStatementContinuums.CurrentRow.Cells["RunDate"].Value));
                }

                // The unbound item grid is rebuilt row by row. Values go in column order: PayItem,
                // SavingValue, PayValue, SavingPlus. cNonStatement ends up holding the last item
                // loaded.
                grdNonStatement.ClearItems();
                for (int i = 0; i < ccNonStatement.Count; i++)
                {
                    cNonStatement = (CNonStatementContinuums)ccNonStatement[i];
                    grdNonStatement.AddItem(new Object[] {cNonStatement.PayItem,
                        cNonStatement.SavingValue,cNonStatement.PayValue,cNonStatement.SavingPlus});
                }

            }
            else
            {
                // With no record selected, focus goes back to the personnel grid.
                grdPersonnel.Focus();
            }
        }
        /// <summary>
        /// قالببندی گرید
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // The birth date is shown as a Persian date under a right-to-left culture and in the
            // default format otherwise.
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
        /// تغییر پرسنل انتخابی و نمایش دریافتی های او
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            // The caption is updated first, so it is cleared even when no person is selected.
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    Fetch("NonStatementContinuums");
                    SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("NonStatementContinuums");
                }
                // The button state is recomputed from the newly fetched record count, then
                // permissions are applied on top.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // Without a selected person, the editor and records grid are emptied and every
                // record button is turned off.
                EmptyControls();
                EmptyGrid();
                ToolStripButton_Enabled("Start");
            }
        }
        /// <summary>
        /// کنترلهای تاریخ
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            BaseTools.Date.keyDown(sender, e);
        }
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to the result of checkDate suppresses the key whenever that result
            // is true.
            e.Handled = BaseTools.Date.checkDate(e.KeyChar);
        }
        /// <summary>
        /// تنظیم اندازه قاب پخش درون اسکرول بار
        /// </summary>
        private void pnlNonStatementContinuums1_Resize(object sender, EventArgs e)
        {
            // The group box only grows to fill the panel and never shrinks. When the panel is
            // smaller, AutoScroll gives scroll bars instead. With the designer sizes, a 534x446
            // panel stretches the 502x367 group to 534x446.
            if (grpNonStatementContinuums.Width < pnlNonStatementContinuums1.Width)
            {
                grpNonStatementContinuums.Width = pnlNonStatementContinuums1.Width;
            }
            if (grpNonStatementContinuums.Height < pnlNonStatementContinuums1.Height)
            {
                grpNonStatementContinuums.Height = pnlNonStatementContinuums1.Height;
            }
        }
        /// <summary>
        /// رخداد نوار ابزار
        /// </summary>
        private void tlsNonStatementContinuums_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Buttons are dispatched by their Tag text, and any Tag not listed is ignored.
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
        /// اولین سطر لیست با کلیک موس و از طریق کلید تب
        /// </summary>
        private void grdNonStatement_Enter(object sender, EventArgs e)
        {
            grdNonStatement.Row = -1;
            // Whenever the item grid gains focus, the cursor is placed in the PayItem column, so
            // typing starts with the pay item.
            grdNonStatement.Col = grdNonStatement.RootTable.Columns["PayItem"].Index;
        }

        #endregion
        /// <summary>
        /// واسط مربوط به بستن فرمخودکار
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        /// <summary>
        /// پدیدار خاصیت
        /// </summary>
        public Panel panel
        {
            // Returns the outer docked panel, which holds every control of the form.
            get { return pnlNonStatementContinuums; }
        }
        /// <summary>
        /// پدیدار خاصیت
        /// </summary>
        public GridEX grid
        {
            // Returns the personnel grid, not the records grid or the item grid.
            get { return grdPersonnel; }
        }
    }
}
