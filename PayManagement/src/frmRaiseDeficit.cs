/*
 * Maintains the pay raise and deficit items recorded for each person and run month. The upper grid
 * lists personnel. Selecting a person loads that person's records, one per run date, into
 * grdRaiseDeficit. Selecting a record loads its items into the unbound, editable grdRaise and sets
 * the run date picker. Toolbar clicks are routed through tlsRaiseDeficit_ItemClicked to the New,
 * Edit, Copy, Delete, Save and Cancel methods, which set enumFunctionState and switch buttons and
 * panels between browse and edit modes. Saving gathers grdRaise rows into the shared
 * cprsRaiseDeficit object, validates them, then inserts or updates inside an opened SqlClient
 * connection and refetches the records.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;

using BaseTools;
using BaseInformationManagementBll;
using PersonnelManagementBll.Personnel;
using PayManagementBll.RaiseDeficit;
using General;

/// <summary>
/// فرم حقوق و کسور 
/// </summary>
namespace PayManagement
{
    /// <summary>
    /// The host subscribes to RemoveTabEvent, which CloseFunction raises with "RaiseDeficit". The
    /// panel and grid properties expose the main panel and the personnel grid to that host.
    /// </summary>
    public class frmRaiseDeficit : Form
    {
        // 1. RemoveTabDelegate
        public event RemoveTabDelegate RemoveTabEvent;
        // 2. Janus.Windows.GridEX.GridEXRow
        private Janus.Windows.GridEX.GridEXRow gRow;
        // 3. Collection
        private CCollection ccPersonnel = new CCollection();
        /// <summary>
        /// Records of the currently selected person, bound to grdRaiseDeficit.
        /// ToolStripButtonEnabled uses its count to decide whether Edit, Copy and Delete are
        /// offered.
        /// </summary>
        private CCollection ccprsRaiseDeficit = new CCollection();
        /// <summary>
        /// Items of the selected record, copied row by row into the unbound grdRaise.
        /// </summary>
        private CCollection ccRaise = new CCollection();
        // 4. business class
        private CPersonnel cPersonnel = new CPersonnel();
        /// <summary>
        /// One object shared by selection, save and delete. grdRaiseDeficit_SelectionChanged writes
        /// its EditId key (person id and run date), SetProperty fills PersonnelId, RunDate and
        /// cRaiseDeficit, and Insert, Update and Delete act on whatever it holds at that moment.
        /// </summary>
        private CPersonnelRaiseDeficit cprsRaiseDeficit = new CPersonnelRaiseDeficit();
        /// <summary>
        /// Used to call Fetch, and also reassigned to each fetched item in the loop of
        /// grdRaiseDeficit_SelectionChanged, so after a load it refers to the last item.
        /// </summary>
        private CRaiseDeficit cRaise = new CRaiseDeficit();
        // 5. int
        private int absolutePosition;
        // 6. Methods.FunctionState
        private Methods.FunctionState enumFunctionState;
        // 7. Form
        private frmMain parentForm;
        // 8. ResourceManager
        private ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement",
            Assembly.GetExecutingAssembly());

        private System.ComponentModel.IContainer components;
        private Panel pnlRaiseDeficit;
        private ErrorProvider erpRaiseDeficit;
        private GroupBox grpPersonnel;
        private TableLayoutPanel tlpRaiseDeficit;
        private BaseTools.ToolStrip tlsRaiseDeficit;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private TableLayoutPanel tlpRaiseDeficit1;
        private Janus.Windows.GridEX.GridEX grdRaiseDeficit;
        private Panel pnlRaiseDeficit1;
        private GroupBox grpRaiseDeficit;
        private TableLayoutPanel tlpRaiseDeficit2;
        private TableLayoutPanel tlpRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private Label lblRunDate;
        private Janus.Windows.GridEX.GridEX grdRaise;
        private Label label2;
        private Label label1;

        /// <summary>
        /// پنل اصلی فرم
        /// </summary>
        public Panel panel
        {
            get { return pnlRaiseDeficit; }
        }

        /// <summary>
        /// جدول کارکنان
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return grdPersonnel; }
        }

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="form">فرم پدر</param>
        public frmRaiseDeficit(frmMain form)
        {
            // Must run first, because UpdateLayoutResource and the AdjustDate input mask below use
            // the controls it creates.
            InitializeComponent();
            UpdateLayoutResource();
            // Under a right-to-left culture the form is mirrored and AdjustDate gets a year-first
            // mask. Otherwise it gets a year-last mask. grdRaiseDeficit_SelectionChanged writes
            // dates as PersianDate or MaskedDate on the same test, so loaded values fit the mask.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
                grdRaise.CurrentTable.Columns["AdjustDate"].InputMask = "0000/00/00";
            }
            else
                grdRaise.CurrentTable.Columns["AdjustDate"].InputMask = "00/00/0000";

            // open connection
            SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
            // combo
            FillCombo();
            // Personnel, the pay-item list and the system date, which SetDate later puts in the
            // picker, are all read under this single open connection.
            Fetch("Personnel");
            // get system date
            PayManagementBll.CSystemSetting.systemDate();
            // close connection
            SqlClient.CloseConnection();
            // With no personnel every record button is disabled, New included, because a record
            // always needs a selected person.
            if (ccPersonnel.Count == 0)
                ToolStripButton_Enabled("Start");

            // Only PreviewFunction reads parentForm.
            parentForm = form;
        }

        /// <summary>
        /// بروزرسانی منابع
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Resource keys are matched case-sensitively.
            rm.IgnoreCase = false;
            // Only the form's top-level controls are passed to Methods.setText. Any exception is
            // swallowed, so text loading cannot stop the form from opening.
            try
            {
                foreach (Control cntrl in Controls)
                    Methods.setText(rm, cntrl);
            }
            catch { }
        }

        /// <summary>
        /// سطح دسترسی کاربر
        /// </summary>
        private void ApplyAccessLevel()
        {
            // Access rules only ever disable buttons and never enable them. That is why every mode
            // change calls this right after ToolStripButton_Enabled re-enables buttons. A null or
            // table-less access set leaves everything as it is, and any error is shown in a
            // message box.
            try
            {
                if (CAccessLevel.dsAccessLevel != null)
                {
                    if (CAccessLevel.dsAccessLevel.Tables.Count != 0)
                    {
                        // new - copy
                        if (!CGeneral.GetAccessLevelIdentity(
                            CAccessLevel.dsAccessLevel, "Raise and Deficit", CGeneral.IdentityItem.New))
                        {
                            tlsRaiseDeficit.tlbNew.Enabled = false;
                            tlsRaiseDeficit.tlbCopy.Enabled = false;
                        }
                        // edit
                        if (!CGeneral.GetAccessLevelIdentity(
                            CAccessLevel.dsAccessLevel, "Raise and Deficit", CGeneral.IdentityItem.Modify))
                            tlsRaiseDeficit.tlbEdit.Enabled = false;
                        // delete
                        if (!CGeneral.GetAccessLevelIdentity(
                            CAccessLevel.dsAccessLevel, "Raise and Deficit", CGeneral.IdentityItem.Delete))
                            tlsRaiseDeficit.tlbDelete.Enabled = false;
                        // print
                        if (!CGeneral.GetAccessLevelIdentity(
                            CAccessLevel.dsAccessLevel, "Raise and Deficit", CGeneral.IdentityItem.Print))
                            tlsRaiseDeficit.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            { MessageBox.Show(e.ToString()); }
        }

        /// <summary>
        /// انصراف
        /// </summary>
        public void CancelFunction()
        {
            // The Cancel button is enabled only in New, Edit or Copy mode, so calls made while
            // browsing do nothing.
            if (tlsRaiseDeficit.tlbCancel.Enabled == true)
            {
                // Order matters. Buttons go back to browse state, ToolStripButtonEnabled narrows
                // them by the person's record count, ApplyAccessLevel removes denied rights, and
                // rerunning the record selection handler reloads the saved items over the
                // discarded edits.
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdRaiseDeficit_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// بررسی خطا
        /// </summary>
        /// <returns></returns>
        private bool checkWarning()
        {
            // Each row is made current in turn because the checks read CurrentRow. The first
            // failing row sets its message on grdRaise and returns true, and SaveFunction then
            // saves nothing.
            for (int i = 0; i < grdRaise.RowCount; i++)
            {
                grdRaise.Row = i;
                // Both dates are reduced to the first of their month, so only the month counts. A
                // run date on the 15th and an adjust date on the 3rd of the same month pass. An
                // adjust date in the following month fails with Warning13.
                if (grdRaise.CurrentRow.Cells["AdjustDate"].Value != null &&
                    Date.firstOfMonth(fdpRunDate, erpRaiseDeficit).Date <
                    Date.firstOfMonth(grdRaise.CurrentRow.Cells["AdjustDate"].Value.ToString(), grdRaise, erpRaiseDeficit).Date)
                {
                    erpRaiseDeficit.SetError(grdRaise, rm.GetString("Warning13"));
                    return true;
                }
                // The null test reads Value, but the checks read the cell's Text. The first two
                // characters must be 31 or less (Warning14), and the two characters starting at
                // index 7 must be 59 or less (Warning15). Non-digit characters make
                // Convert.ToInt16 throw, and text shorter than nine characters makes Substring
                // throw.
                if (grdRaise.CurrentRow.Cells["Time"].Value != null && grdRaise.CurrentRow.Cells["Time"].Value.ToString() != "")
                {
                    if (Convert.ToInt16(grdRaise.CurrentRow.Cells["Time"].Text.Substring(0, 2)) > 31)
                    {
                        erpRaiseDeficit.SetError(grdRaise, rm.GetString("Warning14"));
                        return true;
                    }
                    if (Convert.ToInt16(grdRaise.CurrentRow.Cells["Time"].Text.Substring(7, 2)) > 59)
                    {
                        erpRaiseDeficit.SetError(grdRaise, rm.GetString("Warning15"));
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// پاک کردن مقادیر جدول
        /// </summary>
        private void ClearAdjustDate()
        {
            // Used by Copy. The shown record's pay items, values and times stay, but every
            // adjustment date is blanked before the copy is saved as a new record under the run
            // date the user picks.
            for (int i = 0; i < grdRaise.RowCount; i++)
            {
                grdRaise.Row = i;
                grdRaise.SetValue("AdjustDate", "");
            }
        }

        /// <summary>
        /// بستن
        /// </summary>
        public void CloseFunction()
        {
            // Close is disabled during New, Edit or Copy, so the tab cannot be removed mid-edit.
            // With no subscriber nothing happens.
            if (tlsRaiseDeficit.tlbClose.Enabled == true)
                if (RemoveTabEvent != null)
                    RemoveTabEvent("RaiseDeficit");
        }

        /// <summary>
        /// اعمال نوع عملیات بر روی فرم
        /// </summary>
        /// <param name="strButtonName">عملیات</param>
        private void Controls_Enabled(string strButtonName)
        {
            // While editing, both selection grids are locked so their selection handlers cannot
            // reload cprsRaiseDeficit or grdRaise under the user. The editor group is enabled only
            // in that mode.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdRaiseDeficit.Enabled = false;
                    grpRaiseDeficit.Enabled = true;
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdRaiseDeficit.Enabled = true;
                    grpRaiseDeficit.Enabled = false;
                    break;
                // These operations leave the panels as they are.
                case "Delete":
                case "Print":
                case "Help":
                case "Close":
                    break;
            }
        }

        /// <summary>
        /// کپی
        /// </summary>
        public void CopyFunction()
        {
            // Copy is saved through Insert (state Add), starting from the items of the record
            // currently shown in grdRaise.
            if (tlsRaiseDeficit.tlbCopy.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Add;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                ClearAdjustDate();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// حذف
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsRaiseDeficit.tlbDelete.Enabled == true)
            {
                // Delete acts on the EditId key left by the last record selection. The grid row is
                // removed only when the business delete reports success. Rerunning the selection
                // handler then loads the row that becomes current, and the Delete button's check
                // mark is set here and cleared afterward.
                ToolStripButton_Enabled("Delete");
                // delete CPersonnelRaiseDeficit
                if (cprsRaiseDeficit.Delete())
                {
                    grdRaiseDeficit.CurrentRow.Delete();
                    grdRaiseDeficit.Refresh();
                    grdRaiseDeficit_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// بروزرسانی کمبو
        /// </summary>
        private void DroppedDown()
        {
            // Moves the current cell to Value and back to PayItem, so PayItem is current when
            // ReloadFunction refills its value list.
            grdRaise.Col = grdRaise.RootTable.Columns["Value"].Index;
            grdRaise.Col = grdRaise.RootTable.Columns["PayItem"].Index;
        }

        /// <summary>
        /// ویرایش
        /// </summary>
        public void EditFunction()
        {
            if (tlsRaiseDeficit.tlbEdit.Enabled == true)
            {
                // SaveFunction does not use absolutePosition; it finds the saved row again by
                // RunDate.
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                absolutePosition = grdRaiseDeficit.Row;
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// پاک کردن کامل تمامی کنترل ها
        /// </summary>
        private void EmptyControls()
        {
            // Every control in the editor table (the required-field labels, the run date panel and
            // grdRaise) is passed to Methods.emptyControls together with the error provider.
            foreach (Control cntrl in tlpRaiseDeficit2.Controls)
                Methods.emptyControls(cntrl, erpRaiseDeficit);
        }

        /// <summary>
        /// پاک کردن جدول
        /// </summary>
        private void EmptyGrid()
        {
            // Unbinds grdRaiseDeficit when no person is selected.
            grdRaiseDeficit.DataSource = null;
            grdRaiseDeficit.SetDataBinding(grdRaiseDeficit.DataSource, "");
        }

        /// <summary>
        /// واکشی اطلاعات کارکنان و حقوق
        /// </summary>
        /// <param name="objectName"></param>
        private void Fetch(string objectName)
        {
            // Callers must have the connection open. "RaiseDeficit" reads the Id of the current
            // personnel row, so it needs a selected person. Any other name does nothing.
            switch (objectName)
            {
                case "Personnel":
                    ccPersonnel = cPersonnel.Fetch();
                    grdPersonnel.DataSource = ccPersonnel;
                    grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
                    break;

                case "RaiseDeficit":
                    ccprsRaiseDeficit = cprsRaiseDeficit.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                    grdRaiseDeficit.DataSource = ccprsRaiseDeficit;
                    grdRaiseDeficit.SetDataBinding(grdRaiseDeficit.DataSource, "");
                    break;
            }
        }

        /// <summary>
        /// پر کردن کمبو
        /// </summary>
        private void FillCombo()
        {
            // The PayItem column's value list takes Id and Description pairs with ItemType 1 and
            // Id below 10000, grouped so each pair appears once. SetProperty later reads the cell
            // Value as the item id and its Text as the description.
            Methods.FillValueList(grdRaise, "PayItem",
                @"(Select Id,Description  From vwMaxPayItems  Where ItemType=1 and id<10000  Group by id,description) as PayItem",
                new string[] { "Id", "Description" });
        }

        /// <summary>
        /// نمایش اطلاعات شخص در بالای گرید
        /// </summary>
        private void GridHeader()
        {
            // Caption is "Name LastName" of the selected person, or empty when no data row is
            // current.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
                grdRaiseDeficit.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() +
                    " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                grdRaiseDeficit.RootTable.Caption = "";
            grdRaiseDeficit.Refresh();
        }

        /// <summary>
        /// راهنما
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// توابع درج
        /// </summary>
        /// <returns></returns>
        private bool InsertFunction()
        {
            // Saves whatever SetProperty put into cprsRaiseDeficit, under the connection
            // SaveFunction opened.
            return cprsRaiseDeficit.Insert();
        }

        /// <summary>
        /// جدید
        /// </summary>
        public void NewFunction()
        {
            if (tlsRaiseDeficit.tlbNew.Enabled == true)
            {
                enumFunctionState = Methods.FunctionState.Add;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                // Editor is emptied and the run date defaults to the system date read in the
                // constructor.
                EmptyControls();
                SetDate();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// پیش نمایش
        /// </summary>
        public void PreviewFunction()
        {
            // All three names are set before addTab, so they are in place when the PayReports tab
            // is added, listed and focused.
            parentForm.objectName = "RaiseDeficit";
            parentForm.parentObjectName = "Raise_Deficit";
            parentForm.grandParentObjectName = "";
            parentForm.addTab("PayReports");
            parentForm.explorerItems("PayReports");
            parentForm.gridFocused("PayReports");
        }

        /// <summary>
        /// به روز رسانی
        /// </summary>
        public void ReloadFunction()
        {
            // Only in Add or Edit does the pay-item list get refilled, using its own short-lived
            // connection.
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Add:
                case Methods.FunctionState.Edit:
                    DroppedDown();
                    SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        /// <summary>
        /// ذخیره
        /// </summary>
        public void SaveFunction()
        {
            if (tlsRaiseDeficit.tlbSave.Enabled == true)
            {
                bool insert_or_update = false;
                // The shared flag is reset before SetProperty, so only this save's row checks can
                // block it.
                Methods.IsEmpty = false;
                SetProperty();
                if (Methods.IsEmpty == false)
                {
                    // Saving proceeds only when SetProperty raised no empty-field flag and
                    // checkWarning found no bad date or time.
                    if (checkWarning() == false)
                    {
                        try
                        {
                            // open connection
                            SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                            // Any other state leaves insert_or_update false, so nothing is written
                            // and the form stays in edit mode.
                            if (enumFunctionState == Methods.FunctionState.Add)
                                insert_or_update = InsertFunction();
                            else if (enumFunctionState == Methods.FunctionState.Edit)
                                insert_or_update = UpdateFunction();
                            // On failure the form stays in edit mode with the user's entries
                            // intact.
                            if (insert_or_update)
                            {
                                ToolStripButton_Enabled("Save");
                                Controls_Enabled("Save");
                                ApplyAccessLevel();
                                // After a successful write, the person's records are reloaded and
                                // the row whose RunDate equals the saved first-of-month date is
                                // selected. The finally block closes the connection even if Insert
                                // or Update throws.
                                Fetch("RaiseDeficit");
                                grdRaiseDeficit.Find(grdRaiseDeficit.RootTable.Columns["RunDate"], Janus.Windows.GridEX.ConditionOperator.Equal, cprsRaiseDeficit.RunDate, -1, 1);
                                grdPersonnel.Focus();
                            }
                        }
                        finally
                        {
                            // close connection
                            SqlClient.CloseConnection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// تنظیم تاریخ
        /// </summary>
        private void SetDate()
        {
            // Uses CSystemSetting.SystemDate, which the constructor loaded.
            fdpRunDate.SelectedDateTime = PayManagementBll.CSystemSetting.SystemDate;
            fdpRunDate.UpdateTextValue();
        }

        /// <summary>
        /// تنظیم خصوصیات فرم حقوق و مزایا جهت افزودن، ویرایش یا کپی آن در بانک اطلاعاتی
        /// </summary>
        private void SetProperty()
        {
            // An empty run date only marks the picker. grdRaise.UpdateData commits any pending
            // cell edit first, so the loop sees the value just typed.
            if (Methods.checkValue(fdpRunDate, erpRaiseDeficit) != "")
            {
                grdRaise.UpdateData();
                if (grdRaise.RowCount != 0)
                {
                    cprsRaiseDeficit.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                    cprsRaiseDeficit.RunDate = Date.firstOfMonth(fdpRunDate, erpRaiseDeficit).Date;
                    // Items are cleared first, so repeated save attempts do not pile up earlier
                    // rows.
                    cprsRaiseDeficit.cRaiseDeficit.Clear();
                    for (int i = 0; i < grdRaise.RowCount; i++)
                    {
                        gRow = grdRaise.GetRow(i);
                        // A row is kept when it has a pay item plus a value or a time. Other rows
                        // set msgRaise and the empty flag, but the loop goes on, so valid rows are
                        // still collected even though the save is then blocked.
                        if (gRow.Cells["PayItem"].Value != null &&
                            (gRow.Cells["Value"].Value != null || gRow.Cells["Time"].Value != null))
                        {
                            CRaiseDeficit cRaise = new CRaiseDeficit();
                            cRaise.PayItem = gRow.Cells["PayItem"].Value.ToString();
                            cRaise.PayItemDesc = gRow.Cells["PayItem"].Text;
                            // An empty value cell is stored as "0". For example, Value "" becomes
                            // "0", while "250000" is kept as is.
                            if (gRow.Cells["Value"].Value != null)
                                cRaise.Value = gRow.Cells["Value"].Value.ToString() == "" ? "0"
                                    : cRaise.Value = gRow.Cells["Value"].Value.ToString();
                            if (gRow.Cells["Time"].Value != null)
                                cRaise.Time = gRow.Cells["Time"].Value.ToString();
                            // Adjust dates are stored as the first of their month. A null cell, or
                            // one that firstOfMonth turns into DateTime.MinValue, stores
                            // DateTime.MinValue.
                            if (gRow.Cells["AdjustDate"].Value != null)
                            {
                                if (Date.firstOfMonth(gRow.Cells["AdjustDate"].Value.ToString(),grdRaise, erpRaiseDeficit).Date != DateTime.MinValue)
                                    cRaise.AdjustDate = Date.firstOfMonth(gRow.Cells["AdjustDate"].Value.ToString(), grdRaise, erpRaiseDeficit).Date;
                                else
                                    cRaise.AdjustDate = DateTime.MinValue;
                            }
                            else
                                cRaise.AdjustDate = DateTime.MinValue;

                            cprsRaiseDeficit.cRaiseDeficit.Add(cRaise);
                        }
                        else
                        {
                            erpRaiseDeficit.SetError(grdRaise, rm.GetString("msgRaise"));
                            Methods.IsEmpty = true;
                        }
                    }
                }
                else
                    Methods.checkValue(grdRaise, erpRaiseDeficit, new string[] { "msgGrid" });
            }
            else
                Methods.checkValue(fdpRunDate, erpRaiseDeficit);
        }

        /// <summary>
        /// دست یابی به درگ های نوار ابزار
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            // With records present the buttons go to the browse state that allows editing. With
            // none, only New stays available.
            if (ccprsRaiseDeficit.Count > 0)
                ToolStripButton_Enabled("Save");
            else
                ToolStripButton_Enabled("None");
        }

        /// <summary>
        /// فعال یا غیر فعال کردن دگمه ها
        /// </summary>
        /// <param name="strButtonName">عملیات</param>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // "Start" disables New as well. New, Edit and Copy also lock Close, enable Save and
            // Cancel, show Reload and check the matching button. Save and Cancel restore browse
            // state. Delete and AfterDelete only toggle the Delete check mark.
            switch (strButtonName)
            {
                case "None":
                    tlsRaiseDeficit.tlbNew.Enabled = true;
                    tlsRaiseDeficit.tlbEdit.Enabled = false;
                    tlsRaiseDeficit.tlbCopy.Enabled = false;
                    tlsRaiseDeficit.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    tlsRaiseDeficit.tlbNew.Enabled = false;
                    tlsRaiseDeficit.tlbEdit.Enabled = false;
                    tlsRaiseDeficit.tlbCopy.Enabled = false;
                    tlsRaiseDeficit.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsRaiseDeficit.tlbNew.Enabled = false;
                    tlsRaiseDeficit.tlbEdit.Enabled = false;
                    tlsRaiseDeficit.tlbCopy.Enabled = false;
                    tlsRaiseDeficit.tlbDelete.Enabled = false;
                    tlsRaiseDeficit.tlbClose.Enabled = false;
                    tlsRaiseDeficit.tlbSave.Enabled = true;
                    tlsRaiseDeficit.tlbCancel.Enabled = true;
                    tlsRaiseDeficit.tlbReload.Visible = true;
                    switch (strButtonName)
                    {
                        case "New": tlsRaiseDeficit.tlbNew.Checked = true; break;
                        case "Edit": tlsRaiseDeficit.tlbEdit.Checked = true; break;
                        case "Copy": tlsRaiseDeficit.tlbCopy.Checked = true; break;
                    }
                    break;
                case "Delete": tlsRaiseDeficit.tlbDelete.Checked = true; break;
                case "AfterDelete": tlsRaiseDeficit.tlbDelete.Checked = false; break;
                case "Save":
                case "Cancel":
                    tlsRaiseDeficit.tlbNew.Enabled = true;
                    tlsRaiseDeficit.tlbEdit.Enabled = true;
                    tlsRaiseDeficit.tlbCopy.Enabled = true;
                    tlsRaiseDeficit.tlbDelete.Enabled = true;
                    tlsRaiseDeficit.tlbClose.Enabled = true;
                    tlsRaiseDeficit.tlbSave.Enabled = false;
                    tlsRaiseDeficit.tlbCancel.Enabled = false;
                    tlsRaiseDeficit.tlbNew.Checked = false;
                    tlsRaiseDeficit.tlbEdit.Checked = false;
                    tlsRaiseDeficit.tlbCopy.Checked = false;
                    tlsRaiseDeficit.tlbDelete.Checked = false;
                    tlsRaiseDeficit.tlbReload.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// تابع ویرایش
        /// </summary>
        /// <returns></returns>
        private bool UpdateFunction()
        {
            return cprsRaiseDeficit.Update();
        }

        #region ***** Events Date & Time Picker *****
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key. Date.checkDate decides which characters are
            // rejected.
            e.Handled = Date.checkDate(e.KeyChar);
        }
        #endregion

        #region ***** Event Handler for grdPersonnel *****
        private void grdPersonnel_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // BirthDate is shown in the Persian calendar under a right-to-left culture and in the
            // default format otherwise.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            else
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
        }

        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            // Selection can change while a caller already holds the connection open. The
            // connection is opened and closed here only when it was found closed, so the caller's
            // connection is left alone.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                    Fetch("RaiseDeficit");
                    SqlClient.CloseConnection();
                }
                else
                    Fetch("RaiseDeficit");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // No person selected means an empty editor, an unbound record grid and all record
                // buttons disabled.
                EmptyControls();
                EmptyGrid();
                ToolStripButton_Enabled("Start");
            }
        }
        #endregion

        #region Events for grdRaiseDeficit

        /// <summary>
        /// گرفتن حقوق و کسور مربوط به پرسنل مورد نظر
        /// </summary>
        private void grdRaiseDeficit_SelectionChanged(object sender, EventArgs e)
        {
            // The editor is cleared before any load. If no record is current, it stays empty and
            // focus returns to the personnel grid.
            EmptyControls();
            if (grdRaiseDeficit.CurrentRow != null)
            {
                // کلید جستجوی شخص به همراه تاریخ پرداخت
                cprsRaiseDeficit.EditId[0] = grdRaiseDeficit.CurrentRow.Cells["PersonnelId"].Value;
                cprsRaiseDeficit.EditId[1] = grdRaiseDeficit.CurrentRow.Cells["RunDate"].Value;
                // The picker shows the selected record's run date, which SetProperty reads back as
                // the run date on save.
                fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdRaiseDeficit.CurrentRow.Cells["RunDate"].Value);
                fdpRunDate.UpdateTextValue();
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                    ccRaise = cRaise.Fetch(grdRaiseDeficit.CurrentRow.Cells["PersonnelId"].Value.ToString(),
                        Convert.ToDateTime(grdRaiseDeficit.CurrentRow.Cells["RunDate"].Value));
                    SqlClient.CloseConnection();
                }
                else
                    ccRaise = cRaise.Fetch(grdRaiseDeficit.CurrentRow.Cells["PersonnelId"].Value.ToString(),
                        Convert.ToDateTime(grdRaiseDeficit.CurrentRow.Cells["RunDate"].Value));
                // grdRaise is rebuilt from scratch. Each item's four values must follow the grid's
                // column order: PayItem, Value, Time, AdjustDate.
                grdRaise.ClearItems();
                for (int i = 0; i < ccRaise.Count; i++)
                {
                    cRaise = (CRaiseDeficit)ccRaise[i];
                    grdRaise.AddItem(new object[] { cRaise.PayItem, cRaise.Value, cRaise.Time,
                        Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ?
                Date.PersianDate(cRaise.AdjustDate) : Date.MaskedDate(cRaise.AdjustDate) });
                }
            }
            else
                grdPersonnel.Focus();
        }

        private void grdRaiseDeficit_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // A new style object per row keeps one row's color from carrying over to another. Rows
            // with Calculation above zero get a Moccasin background.
            Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
            e.Row.RowStyle = style;
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                e.Row.RowStyle.BackColor = Color.Moccasin;
            else
                e.Row.RowStyle.BackColor = Color.White;

            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["RunDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            else
                e.Row.Cells["RunDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
        }
        #endregion

        /// <summary>
        /// قالب بندی مبلغ
        /// </summary>
        private void grdRaise_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Only record rows with a non-empty value are formatted. With "{0:#,###}", 1500000
            // shows as "1,500,000" and 0 shows as an empty string, since # placeholders print no
            // digit for zero.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record &&
                e.Row.Cells["Value"].Value != null && Convert.ToString(e.Row.Cells["Value"].Value) != "")
                e.Row.Cells["Value"].Text = string.Format("{0:#,###}",
                    Convert.ToInt64(e.Row.Cells["Value"].Value));
        }

        #region Event " Record Added "
        private void grdRaise_RecordAdded(object sender, EventArgs e)
        {
            grdRaiseDeficit.NewRowEnterKeyBehavior = Janus.Windows.GridEX.NewRowEnterKeyBehavior.DefaultRow;
        }
        #endregion

        /// <summary>
        /// بروزرسانی طول و عرض گروپ
        /// </summary>
        private void pnlRaiseDeficit1_Resize(object sender, EventArgs e)
        {
            // The group only grows to fill the panel and never shrinks. When the panel is smaller,
            // its AutoScroll provides scrollbars instead.
            if (grpRaiseDeficit.Width < pnlRaiseDeficit1.Width)
                grpRaiseDeficit.Width = pnlRaiseDeficit1.Width;
            if (grpRaiseDeficit.Height < pnlRaiseDeficit1.Height)
                grpRaiseDeficit.Height = pnlRaiseDeficit1.Height;
        }

        #region Event " ToolStripButton_Click "
        private void tlsRaiseDeficit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by the clicked item's Tag text; tags not listed are ignored.
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New": NewFunction(); break;
                case "Edit": EditFunction(); break;
                case "Copy": CopyFunction(); break;
                case "Delete": DeleteFunction(); break;
                case "Save": SaveFunction(); break;
                case "Cancel": CancelFunction(); break;
                case "Reload": ReloadFunction(); break;
                case "Print": PreviewFunction(); break;
                case "Help": HelpFunction(); break;
                case "Close": CloseFunction(); break;
            }
        }
        #endregion

        private void grdRaise_Enter(object sender, EventArgs e)
        {
            // Entering the grid sets Row to -1 and puts the current column on PayItem.
            grdRaise.Row = -1;
            grdRaise.Col = grdRaise.RootTable.Columns["PayItem"].Index;
        }
        #region Event " Record Added "
        private void grdRaise_RecordAdded_1(object sender, EventArgs e)
        {
            // The item grid's RecordAdded handler sets grdRaise's new-row Enter key behavior to
            // DefaultRow.
            grdRaise.NewRowEnterKeyBehavior = Janus.Windows.GridEX.NewRowEnterKeyBehavior.DefaultRow;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the error provider, so disposing it releases that
            // provider too.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid layouts load from the form's resources. grdRaise is unbound with add and delete
        /// allowed, both selection grids are read-only, and grpRaiseDeficit starts disabled until
        /// an edit mode enables it. All event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRaiseDeficit));
            Janus.Windows.GridEX.GridEXLayout grdRaise_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdRaiseDeficit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            pnlRaiseDeficit = new Panel();
            tlpRaiseDeficit = new TableLayoutPanel();
            grpPersonnel = new GroupBox();
            grdPersonnel = new Janus.Windows.GridEX.GridEX();
            tlsRaiseDeficit = new BaseTools.ToolStrip();
            tlpRaiseDeficit1 = new TableLayoutPanel();
            pnlRaiseDeficit1 = new Panel();
            grpRaiseDeficit = new GroupBox();
            tlpRaiseDeficit2 = new TableLayoutPanel();
            label2 = new Label();
            label1 = new Label();
            tlpRunDate = new TableLayoutPanel();
            fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            lblRunDate = new Label();
            grdRaise = new Janus.Windows.GridEX.GridEX();
            grdRaiseDeficit = new Janus.Windows.GridEX.GridEX();
            erpRaiseDeficit = new ErrorProvider(components);
            pnlRaiseDeficit.SuspendLayout();
            tlpRaiseDeficit.SuspendLayout();
            grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdPersonnel).BeginInit();
            tlpRaiseDeficit1.SuspendLayout();
            pnlRaiseDeficit1.SuspendLayout();
            grpRaiseDeficit.SuspendLayout();
            tlpRaiseDeficit2.SuspendLayout();
            tlpRunDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdRaise).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdRaiseDeficit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)erpRaiseDeficit).BeginInit();
            SuspendLayout();
            // 
            // pnlRaiseDeficit
            // 
            pnlRaiseDeficit.Controls.Add(tlpRaiseDeficit);
            pnlRaiseDeficit.Dock = DockStyle.Fill;
            pnlRaiseDeficit.Location = new Point(0, 0);
            pnlRaiseDeficit.Name = "pnlRaiseDeficit";
            pnlRaiseDeficit.Size = new Size(895, 778);
            pnlRaiseDeficit.TabIndex = 0;
            // 
            // tlpRaiseDeficit
            // 
            tlpRaiseDeficit.ColumnCount = 1;
            tlpRaiseDeficit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRaiseDeficit.Controls.Add(grpPersonnel, 0, 1);
            tlpRaiseDeficit.Controls.Add(tlsRaiseDeficit, 0, 0);
            tlpRaiseDeficit.Controls.Add(tlpRaiseDeficit1, 0, 2);
            tlpRaiseDeficit.Dock = DockStyle.Fill;
            tlpRaiseDeficit.Location = new Point(0, 0);
            tlpRaiseDeficit.Name = "tlpRaiseDeficit";
            tlpRaiseDeficit.RowCount = 3;
            tlpRaiseDeficit.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpRaiseDeficit.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            tlpRaiseDeficit.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            tlpRaiseDeficit.Size = new Size(895, 778);
            tlpRaiseDeficit.TabIndex = 103;
            // 
            // grpPersonnel
            // 
            grpPersonnel.Controls.Add(grdPersonnel);
            grpPersonnel.Dock = DockStyle.Fill;
            grpPersonnel.Location = new Point(3, 28);
            grpPersonnel.Name = "grpPersonnel";
            grpPersonnel.Size = new Size(889, 295);
            grpPersonnel.TabIndex = 102;
            grpPersonnel.TabStop = false;
            // 
            // grdPersonnel
            // 
            grdPersonnel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            grdPersonnel.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdPersonnel_DesignTimeLayout.LayoutString = resources.GetString("grdPersonnel_DesignTimeLayout.LayoutString");
            grdPersonnel.DesignTimeLayout = grdPersonnel_DesignTimeLayout;
            grdPersonnel.Dock = DockStyle.Fill;
            grdPersonnel.Font = new Font("Microsoft Sans Serif", 8.25F);
            grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            grdPersonnel.Location = new Point(3, 16);
            grdPersonnel.Name = "grdPersonnel";
            grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdPersonnel.Size = new Size(883, 276);
            grdPersonnel.TabIndex = 0;
            grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            grdPersonnel.SelectionChanged += new EventHandler(grdPersonnel_SelectionChanged);
            grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(grdPersonnel_FormattingRow);
            // 
            // tlsRaiseDeficit
            // 
            tlsRaiseDeficit.ImageScalingSize = new Size(20, 20);
            tlsRaiseDeficit.Location = new Point(0, 0);
            tlsRaiseDeficit.Name = "tlsRaiseDeficit";
            tlsRaiseDeficit.Size = new Size(895, 25);
            tlsRaiseDeficit.TabIndex = 101;
            tlsRaiseDeficit.TabStop = true;
            tlsRaiseDeficit.Text = "toolStrip1";
            tlsRaiseDeficit.ItemClicked += new ToolStripItemClickedEventHandler(tlsRaiseDeficit_ItemClicked);
            // 
            // tlpRaiseDeficit1
            // 
            tlpRaiseDeficit1.ColumnCount = 2;
            tlpRaiseDeficit1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tlpRaiseDeficit1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tlpRaiseDeficit1.Controls.Add(pnlRaiseDeficit1, 0, 0);
            tlpRaiseDeficit1.Controls.Add(grdRaiseDeficit, 0, 0);
            tlpRaiseDeficit1.Dock = DockStyle.Fill;
            tlpRaiseDeficit1.Location = new Point(3, 329);
            tlpRaiseDeficit1.Name = "tlpRaiseDeficit1";
            tlpRaiseDeficit1.RowCount = 1;
            tlpRaiseDeficit1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRaiseDeficit1.Size = new Size(889, 446);
            tlpRaiseDeficit1.TabIndex = 103;
            // 
            // pnlRaiseDeficit1
            // 
            pnlRaiseDeficit1.AutoScroll = true;
            pnlRaiseDeficit1.Controls.Add(grpRaiseDeficit);
            pnlRaiseDeficit1.Dock = DockStyle.Fill;
            pnlRaiseDeficit1.Location = new Point(355, 0);
            pnlRaiseDeficit1.Margin = new Padding(0);
            pnlRaiseDeficit1.Name = "pnlRaiseDeficit1";
            pnlRaiseDeficit1.Size = new Size(534, 446);
            pnlRaiseDeficit1.TabIndex = 1;
            pnlRaiseDeficit1.Resize += new EventHandler(pnlRaiseDeficit1_Resize);
            // 
            // grpRaiseDeficit
            // 
            grpRaiseDeficit.Controls.Add(tlpRaiseDeficit2);
            grpRaiseDeficit.Enabled = false;
            grpRaiseDeficit.Location = new Point(0, 0);
            grpRaiseDeficit.Margin = new Padding(0);
            grpRaiseDeficit.Name = "grpRaiseDeficit";
            grpRaiseDeficit.Padding = new Padding(3, 0, 3, 3);
            grpRaiseDeficit.Size = new Size(482, 350);
            grpRaiseDeficit.TabIndex = 0;
            grpRaiseDeficit.TabStop = false;
            // 
            // tlpRaiseDeficit2
            // 
            tlpRaiseDeficit2.ColumnCount = 3;
            tlpRaiseDeficit2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            tlpRaiseDeficit2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRaiseDeficit2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tlpRaiseDeficit2.Controls.Add(label2, 0, 1);
            tlpRaiseDeficit2.Controls.Add(label1, 0, 0);
            tlpRaiseDeficit2.Controls.Add(tlpRunDate, 1, 0);
            tlpRaiseDeficit2.Controls.Add(grdRaise, 1, 1);
            tlpRaiseDeficit2.Dock = DockStyle.Fill;
            tlpRaiseDeficit2.Location = new Point(3, 13);
            tlpRaiseDeficit2.Name = "tlpRaiseDeficit2";
            tlpRaiseDeficit2.RowCount = 2;
            tlpRaiseDeficit2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpRaiseDeficit2.RowStyles.Add(new RowStyle(SizeType.Absolute, 109F));
            tlpRaiseDeficit2.Size = new Size(476, 334);
            tlpRaiseDeficit2.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Red;
            label2.Location = new Point(0, 32);
            label2.Margin = new Padding(0, 0, 3, 0);
            label2.Name = "label2";
            label2.Padding = new Padding(0, 25, 0, 0);
            label2.Size = new Size(12, 302);
            label2.TabIndex = 34;
            label2.Text = "*";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = Color.Red;
            label1.Location = new Point(0, 0);
            label1.Margin = new Padding(0, 0, 3, 0);
            label1.Name = "label1";
            label1.Padding = new Padding(0, 8, 0, 0);
            label1.Size = new Size(12, 32);
            label1.TabIndex = 33;
            label1.Text = "*";
            // 
            // tlpRunDate
            // 
            tlpRunDate.ColumnCount = 3;
            tlpRunDate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tlpRunDate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 157F));
            tlpRunDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpRunDate.Controls.Add(fdpRunDate, 0, 0);
            tlpRunDate.Controls.Add(lblRunDate, 0, 0);
            tlpRunDate.Dock = DockStyle.Fill;
            tlpRunDate.Location = new Point(18, 3);
            tlpRunDate.Name = "tlpRunDate";
            tlpRunDate.RowCount = 1;
            tlpRunDate.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpRunDate.Size = new Size(445, 26);
            tlpRunDate.TabIndex = 0;
            // 
            // fdpRunDate
            // 
            fdpRunDate.Dock = DockStyle.Fill;
            fdpRunDate.Location = new Point(68, 3);
            fdpRunDate.MaxLength = 10;
            fdpRunDate.Multiline = true;
            fdpRunDate.Name = "fdpRunDate";
            fdpRunDate.RightToLeft = RightToLeft.Inherit;
            fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            fdpRunDate.Size = new Size(151, 20);
            fdpRunDate.TabIndex = 0;
            fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            fdpRunDate.KeyPress += new KeyPressEventHandler(Date_KeyPress);
            fdpRunDate.KeyDown += new KeyEventHandler(Date_KeyDown);
            // 
            // lblRunDate
            // 
            lblRunDate.AutoSize = true;
            lblRunDate.Dock = DockStyle.Fill;
            lblRunDate.Location = new Point(3, 0);
            lblRunDate.Name = "lblRunDate";
            lblRunDate.Padding = new Padding(0, 5, 0, 0);
            lblRunDate.Size = new Size(59, 26);
            lblRunDate.TabIndex = 36;
            lblRunDate.Text = "Run Date";
            // 
            // grdRaise
            // 
            grdRaise.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            grdRaise.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            grdRaise.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            grdRaise.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            grdRaise.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdRaise_DesignTimeLayout.LayoutString = resources.GetString("grdRaise_DesignTimeLayout.LayoutString");
            grdRaise.DesignTimeLayout = grdRaise_DesignTimeLayout;
            grdRaise.Dock = DockStyle.Fill;
            grdRaise.Font = new Font("Microsoft Sans Serif", 8.25F);
            grdRaise.GroupByBoxVisible = false;
            grdRaise.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdRaise.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            grdRaise.Location = new Point(18, 35);
            grdRaise.Name = "grdRaise";
            grdRaise.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdRaise.Size = new Size(445, 296);
            grdRaise.TabIndex = 1;
            grdRaise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            grdRaise.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(grdRaise_FormattingRow);
            grdRaise.Enter += new EventHandler(grdRaise_Enter);
            grdRaise.RecordAdded += new EventHandler(grdRaise_RecordAdded_1);
            // 
            // grdRaiseDeficit
            // 
            grdRaiseDeficit.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            grdRaiseDeficit.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdRaiseDeficit_DesignTimeLayout.LayoutString = resources.GetString("grdRaiseDeficit_DesignTimeLayout.LayoutString");
            grdRaiseDeficit.DesignTimeLayout = grdRaiseDeficit_DesignTimeLayout;
            grdRaiseDeficit.Dock = DockStyle.Fill;
            grdRaiseDeficit.Font = new Font("Microsoft Sans Serif", 8.25F);
            grdRaiseDeficit.GroupByBoxVisible = false;
            grdRaiseDeficit.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            grdRaiseDeficit.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            grdRaiseDeficit.Location = new Point(3, 3);
            grdRaiseDeficit.Name = "grdRaiseDeficit";
            grdRaiseDeficit.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdRaiseDeficit.Size = new Size(349, 440);
            grdRaiseDeficit.TabIndex = 0;
            grdRaiseDeficit.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            grdRaiseDeficit.TableHeaderFormatStyle.ForeColor = Color.Blue;
            grdRaiseDeficit.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdRaiseDeficit.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdRaiseDeficit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            grdRaiseDeficit.SelectionChanged += new EventHandler(grdRaiseDeficit_SelectionChanged);
            grdRaiseDeficit.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(grdRaiseDeficit_FormattingRow);
            // 
            // erpRaiseDeficit
            // 
            erpRaiseDeficit.ContainerControl = this;
            // 
            // frmRaiseDeficit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(895, 778);
            Controls.Add(pnlRaiseDeficit);
            Location = new Point(0, 50);
            Name = "frmRaiseDeficit";
            Text = "Raise-Deficit";
            pnlRaiseDeficit.ResumeLayout(false);
            tlpRaiseDeficit.ResumeLayout(false);
            tlpRaiseDeficit.PerformLayout();
            grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdPersonnel).EndInit();
            tlpRaiseDeficit1.ResumeLayout(false);
            pnlRaiseDeficit1.ResumeLayout(false);
            grpRaiseDeficit.ResumeLayout(false);
            tlpRaiseDeficit2.ResumeLayout(false);
            tlpRaiseDeficit2.PerformLayout();
            tlpRunDate.ResumeLayout(false);
            tlpRunDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdRaise).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdRaiseDeficit).EndInit();
            ((System.ComponentModel.ISupportInitialize)erpRaiseDeficit).EndInit();
            ResumeLayout(false);
        }
    }
}
