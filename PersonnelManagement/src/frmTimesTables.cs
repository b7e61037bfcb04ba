/*
 * Lets a user keep, for each person, dated tables of time entries tied to pay items. The
 * constructor loads all personnel into grdPersonnel; picking a person loads that person's tables
 * into grdTimesTables, and picking a table loads its rows into the unbound grdTimes editor under
 * fdpRunDate. Toolbar clicks go through tlsTimesTable_ItemClicked to New, Edit, Copy, Delete, Save
 * and Cancel, which switch button and control states, then call ApplyAccessLevel to disable again
 * whatever the access level forbids. Save copies the editor into cprsTimesTables, checks it,
 * writes it, and then reloads the list.
 */
using System;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BaseTools;
using BaseInformationManagementBll;
using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.TimeTable;
using General;

namespace PersonnelManagement
{
    public partial class frmTimesTables : Form
    {
        #region Global Variables

        /// <summary>
        /// Raised by CloseFunction with "TimesTables" so the host can remove this form's tab;
        /// nothing is raised when no handler is attached.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Reused by SetProperty as the row being read in its loop over grdTimes.
        /// </summary>
        private Janus.Windows.GridEX.GridEXRow gRow;

        private int absolutePosition;

        /// <summary>
        /// وضعیت انجام عملیات نگارش و یا ویرایش
        /// </summary>
        private Methods.FunctionState enumFunctionState;

        /// <summary>
        /// فرم اصلی برنامه
        /// </summary>
        private frmMain parentForm;

        /// <summary>
        /// مشخصات کارکنان
        /// </summary>
        private CCollection ccPersonnel = new CCollection();

        /// <summary>
        /// Used only to call Fetch for the personnel list.
        /// </summary>
        private CPersonnel cPersonnel = new CPersonnel();

        /// <summary>
        /// جداول زمانی پرسنل
        /// </summary>
        private CPersonnelTimesTables cprsTimesTables = new CPersonnelTimesTables();

        /// <summary>
        /// The selected person's tables. Its Count decides, in ToolStripButtonEnabled, whether
        /// Edit, Copy and Delete are offered.
        /// </summary>
        private CCollection ccprsTimesTables = new CCollection();

        /// <summary>
        /// مشخصات جدول زمانی پرسنل
        /// </summary>
        private CPersonnelTimes cprsTimes = new CPersonnelTimes();

        /// <summary>
        /// The rows of the selected table, as loaded by grdTimesTables_SelectionChanged and then
        /// copied into grdTimes.
        /// </summary>
        private CCollection cTimes = new CCollection();

        /// <summary>
        /// Supplies control captions and the warning and error texts by key, such as Warning13 and
        /// msgTime.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Prefix for event log sources; the failing method's name is appended to it.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmTimesTable";

        #endregion Global Variables

        #region Define Function

        /// <summary>
        /// Needs the main form, which PreviewFunction uses later to open the report tab.
        /// </summary>
        public frmTimesTables(frmMain form)
        {
            InitializeComponent();
            // Captions are applied right after the controls exist and before the culture settings
            // and the data.
            UpdateLayoutResource();

            // In a right-to-left culture, AdjustDate cells are shown as Persian dates in
            // year-first order, so the input mask matches that order; in other cultures it matches
            // the day, month, year order used by Date.MaskedDate.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
                grdTimes.CurrentTable.Columns["AdjustDate"].InputMask = "0000/00/00";
            }
            else
                grdTimes.CurrentTable.Columns["AdjustDate"].InputMask = "00/00/0000";

            // One connection is held open for both the value list and the personnel fetch. A
            // SelectionChanged fired by the data binding may then find the connection open and
            // reuse it.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch("Personnel");
            SqlClient.CloseConnection();

            // With no personnel, all four editing buttons are disabled, and only a person's
            // selection can enable them.
            if (ccPersonnel.Count == 0)
                ToolStripButton_Enabled("Start");

            parentForm = form;
        }

        /// <summary>
        /// Exposes the root panel so the host can place this form's content.
        /// </summary>
        public Panel panel
        {
            get { return pnlTimesTables; }
        }

        /// <summary>
        /// Exposes the personnel grid so the host can focus it.
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return grdPersonnel; }
        }

        private void UpdateLayoutResource()
        {
            // Resource keys must match case exactly. Any failure in setting captions is logged,
            // not thrown, so the form still opens.
            rm.IgnoreCase = false;
            try
            {
                foreach (Control control in this.Controls)
                    Methods.setText(rm, control);
            }
            catch (System.Exception e)
            {
                EventLogHandler.WriteLog(e.Message, System.Diagnostics.EventLogEntryType.Error,
                    _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Runs after each state change that enables buttons, and can only disable them. If no
        /// access data is loaded, or it has no tables, the buttons keep the state just set.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    // New and Copy both create a table, so both depend on the New right for "Time
                    // Table".
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table", General.CGeneral.IdentityItem.New))
                    {
                        tlsTimesTables.tlbNew.Enabled = false;
                        tlsTimesTables.tlbCopy.Enabled = false;
                    }
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table", General.CGeneral.IdentityItem.Edit))
                        tlsTimesTables.tlbEdit.Enabled = false;
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table", General.CGeneral.IdentityItem.Delete))
                        tlsTimesTables.tlbDelete.Enabled = false;
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table", General.CGeneral.IdentityItem.Print))
                        tlsTimesTables.tlbPrint.Enabled = false;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// "Personnel" reloads every person. "TimesTables" reloads the tables of the person on
        /// grdPersonnel's current row, which must not be null. Any other name does nothing. The
        /// caller must have a connection open.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                ccPersonnel = cPersonnel.Fetch();
                grdPersonnel.DataSource = ccPersonnel;
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "TimesTables")
            {
                ccprsTimesTables = cprsTimesTables.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdTimesTables.DataSource = ccprsTimesTables;
                grdTimesTables.SetDataBinding(grdTimesTables.DataSource, "");
                grdTimesTables.Refresh();
            }
        }

        /// <summary>
        /// Fills the TimeItem dropdown of grdTimes with Id and Description from the pay items
        /// table. It keeps only item types 3 and 4 with Id below 10000, and for each Id only the
        /// row whose RunDate is that Id's latest. A connection must be open.
        /// </summary>
        private void FillCombo()
        {
            Methods.FillValueList(grdTimes, "TimeItem",
                "(Select Id, Description From dbGeneralData.dbo.tblPayItems p Where (ItemType=3 or ItemType=4) and id<10000 And RunDate =(Select Max(RunDate) From dbGeneralData.dbo.tblPayItems where id=p.id)) as tblTimeItem",
                new string[] { "Id", "Description" });
        }

        /// <summary>
        /// Puts the selected person's Name and LastName, joined by a space, into the caption above
        /// the tables grid. It clears the caption when no data row is selected.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
                grdTimesTables.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " +
                    grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                grdTimesTables.RootTable.Caption = "";

            grdTimesTables.Refresh();
        }

        /// <summary>
        /// Unbinds the tables grid when no person is selected, so it does not still show the last
        /// person's tables.
        /// </summary>
        private void EmptyGrid()
        {
            grdTimesTables.DataSource = null;
            grdTimesTables.SetDataBinding(grdTimesTables.DataSource, "");
        }

        /// <summary>
        /// Moves grdTimes.Row over every row so that CurrentRow is each row in turn. It sets an
        /// error on grdTimes and returns true at the first failing check, so at most one message
        /// shows.
        /// </summary>
        private bool checkWarning()
        {
            for (int i = 0; i < grdTimes.RowCount; i++)
            {
                grdTimes.Row = i;

                if (grdTimes.CurrentRow.Cells["AdjustDate"].Value != null && fdpRunDate.Text != "")
                {
                    // Warning13 is raised when the date built from the run date is earlier than
                    // the one built from the row's AdjustDate. For example, a run date a month
                    // before a row's adjust date stops the save.
                    DateTime runDate = Date.firstOfMonth(fdpRunDate, erpTimesTables);
                    if (runDate.Date < Date.firstOfMonth(grdTimes.CurrentRow.Cells["AdjustDate"].Value.ToString(), grdTimes, erpTimesTables).Date)
                    {
                        erpTimesTables.SetError(grdTimes, rm.GetString("Warning13"));
                        return true;
                    }
                }

                // Reads the first two characters of the Time text: a text starting with "32" gives
                // Warning14. The two characters at position 7 are then checked against 59 for
                // Warning15.
                if (Convert.ToInt16(grdTimes.CurrentRow.Cells["Time"].Text.Substring(0, 2)) > 31)
                {
                    erpTimesTables.SetError(grdTimes, rm.GetString("Warning14"));
                    return true;
                }

                if (Convert.ToInt16(grdTimes.CurrentRow.Cells["Time"].Text.Substring(7, 2)) > 59)
                {
                    erpTimesTables.SetError(grdTimes, rm.GetString("Warning15"));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Used by Copy, so the copied rows take the new run date when SetProperty runs, not the
        /// dates of the source table.
        /// </summary>
        private void ClearAdjustDate()
        {
            for (int i = 0; i < grdTimes.RowCount; i++)
            {
                grdTimes.Row = i;
                // An empty AdjustDate makes SetProperty fall back to the run date for that row.
                grdTimes.SetValue("AdjustDate", "");
            }
        }

        /// <summary>
        /// Copies the editor into cprsTimesTables and reports problems through erpTimesTables and
        /// Methods.IsEmpty. SaveFunction clears that flag first and reads it afterwards.
        /// </summary>
        private void SetProperty()
        {
            if (Methods.checkValue(fdpRunDate, erpTimesTables, new string[0]) != "")
            {
                // Commits the cell being edited, so the loop below reads its latest value.
                grdTimes.UpdateData();

                if (grdTimes.RowCount != 0)
                {
                    cprsTimesTables.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                    cprsTimesTables.RunDate = Date.firstOfMonth(fdpRunDate, erpTimesTables).Date;
                    // The list is cleared each time, so a second Save attempt after a failed one
                    // does not keep rows from the earlier attempt.
                    cprsTimesTables.cPersonnelTimes.Clear();

                    for (int i = 0; i < grdTimes.RowCount; i++)
                    {
                        gRow = grdTimes.GetRow(i);

                        // A row without both a pay item and a time is not added and marks the save
                        // as incomplete. With two rows where the second has no Time, the first is
                        // added, IsEmpty becomes true, and SaveFunction writes nothing.
                        if (gRow.Cells["TimeItem"].Value != null && gRow.Cells["Time"].Value != null)
                        {
                            CPersonnelTimes times = new CPersonnelTimes();
                            times.PayItem = gRow.Cells["TimeItem"].Value.ToString();
                            times.PayItemDesc = gRow.Cells["TimeItem"].Text;
                            times.Time = gRow.Cells["Time"].Value.ToString();

                            // Uses the row's own adjust date when Date.firstOfMonth can build one
                            // other than DateTime.MinValue; otherwise it uses the value built from
                            // the run date.
                            if (gRow.Cells["AdjustDate"].Value != null &&
                                Date.firstOfMonth(gRow.Cells["AdjustDate"].Value.ToString(), grdTimes, erpTimesTables).Date != DateTime.MinValue)
                                times.AdjustDate = Date.firstOfMonth(gRow.Cells["AdjustDate"].Value.ToString(), grdTimes, erpTimesTables).Date;
                            else
                                times.AdjustDate = Date.firstOfMonth(fdpRunDate, erpTimesTables).Date;

                            cprsTimesTables.cPersonnelTimes.Add(times);
                        }
                        else
                        {
                            erpTimesTables.SetError(grdTimes, rm.GetString("msgTime"));
                            Methods.IsEmpty = true;
                        }
                    }
                }
                else
                {
                    // A table with no rows cannot be saved.
                    erpTimesTables.SetError(grdTimes, rm.GetString("msgTimeItems"));
                    Methods.IsEmpty = true;
                }
            }
            else
                Methods.checkValue(fdpRunDate, erpTimesTables, new string[0]);
        }

        private bool InsertFunction()
        {
            return cprsTimesTables.Insert();
        }

        private bool UpdateFunction()
        {
            return cprsTimesTables.Update();
        }

        #region Work With Database

        /// <summary>
        /// Button state outside edit mode: "Save" enables every editing button when the person has
        /// tables, and "None" leaves only New when there are none.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (ccprsTimesTables.Count > 0)
                ToolStripButton_Enabled("Save");
            else
                ToolStripButton_Enabled("None");
        }

        /// <summary>
        /// عملیات فعال کردن دکمه های نوار ابزار
        /// </summary>
        /// <param name="strButtonName">نام دکمه</param>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // Names not listed fall to default and change nothing. "Delete" and "AfterDelete" only
            // toggle the Delete button's checked mark around the delete.
            switch (strButtonName)
            {
                case "None":
                    tlsTimesTables.tlbNew.Enabled = true;
                    tlsTimesTables.tlbEdit.Enabled = false;
                    tlsTimesTables.tlbCopy.Enabled = false;
                    tlsTimesTables.tlbDelete.Enabled = false;
                    break;

                case "Start":
                    tlsTimesTables.tlbNew.Enabled = false;
                    tlsTimesTables.tlbEdit.Enabled = false;
                    tlsTimesTables.tlbCopy.Enabled = false;
                    tlsTimesTables.tlbDelete.Enabled = false;
                    break;

                // New, Edit and Copy all lock the other actions and Close until Save or Cancel.
                // They differ only in which button shows as checked.
                case "New":
                    tlsTimesTables.tlbNew.Enabled = false;
                    tlsTimesTables.tlbEdit.Enabled = false;
                    tlsTimesTables.tlbCopy.Enabled = false;
                    tlsTimesTables.tlbDelete.Enabled = false;

                    tlsTimesTables.tlbClose.Enabled = false;
                    tlsTimesTables.tlbSave.Enabled = true;
                    tlsTimesTables.tlbCancel.Enabled = true;
                    tlsTimesTables.tlbReload.Visible = true;
                    tlsTimesTables.tlbNew.Checked = true;
                    break;

                case "Edit":
                    tlsTimesTables.tlbNew.Enabled = false;
                    tlsTimesTables.tlbEdit.Enabled = false;
                    tlsTimesTables.tlbCopy.Enabled = false;
                    tlsTimesTables.tlbDelete.Enabled = false;

                    tlsTimesTables.tlbClose.Enabled = false;
                    tlsTimesTables.tlbSave.Enabled = true;
                    tlsTimesTables.tlbCancel.Enabled = true;
                    tlsTimesTables.tlbReload.Visible = true;
                    tlsTimesTables.tlbEdit.Checked = true;
                    break;

                case "Copy":
                    tlsTimesTables.tlbNew.Enabled = false;
                    tlsTimesTables.tlbEdit.Enabled = false;
                    tlsTimesTables.tlbCopy.Enabled = false;
                    tlsTimesTables.tlbDelete.Enabled = false;

                    tlsTimesTables.tlbClose.Enabled = false;
                    tlsTimesTables.tlbSave.Enabled = true;
                    tlsTimesTables.tlbCancel.Enabled = true;
                    tlsTimesTables.tlbReload.Visible = true;
                    tlsTimesTables.tlbCopy.Checked = true;
                    break;

                case "Delete":
                    tlsTimesTables.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsTimesTables.tlbDelete.Checked = false;
                    break;

                // Save and Cancel restore every button, clear all checked marks and hide Reload.
                // ToolStripButtonEnabled and ApplyAccessLevel then narrow this down.
                case "Save":
                case "Cancel":
                    tlsTimesTables.tlbNew.Enabled = true;
                    tlsTimesTables.tlbEdit.Enabled = true;
                    tlsTimesTables.tlbCopy.Enabled = true;
                    tlsTimesTables.tlbDelete.Enabled = true;

                    tlsTimesTables.tlbClose.Enabled = true;
                    tlsTimesTables.tlbSave.Enabled = false;
                    tlsTimesTables.tlbCancel.Enabled = false;
                    tlsTimesTables.tlbNew.Checked = false;
                    tlsTimesTables.tlbEdit.Checked = false;
                    tlsTimesTables.tlbCopy.Checked = false;
                    tlsTimesTables.tlbDelete.Checked = false;
                    tlsTimesTables.tlbReload.Visible = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// عملیات فعال کردن کنترل ها
        /// </summary>
        /// <param name="strButtonName">نام دکمه</param>
        private void Controls_Enabled(string strButtonName)
        {
            // In edit mode both list grids are disabled and the editor group enabled, so the
            // selection cannot change under an unsaved table. Save and Cancel reverse this.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdTimesTables.Enabled = false;
                    grpTimesTables.Enabled = true;
                    break;

                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdTimesTables.Enabled = true;
                    grpTimesTables.Enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// خالی شدن کنترل ها
        /// </summary>
        private void EmptyControls()
        {
            // Each control in the editor group is emptied, and its error mark is cleared through
            // erpTimesTables.
            foreach (Control control in grpTimesTables.Controls)
                Methods.emptyControls(control, erpTimesTables);
        }

        /// <summary>
        /// عملیات دکمه نگارش
        /// </summary>
        public void NewFunction()
        {
            // Each public action first checks its own button, so a call from the host or keyboard
            // while that button is disabled does nothing.
            if (tlsTimesTables.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.insert;

                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();

                // A new table starts with an empty run date and no rows.
                EmptyControls();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// عملیات دکمه ویرایش
        /// </summary>
        public void EditFunction()
        {
            if (tlsTimesTables.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.edit;

                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();

                // Keeps the personnel grid position from when editing began.
                absolutePosition = grdPersonnel.Row;
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// عملیات دکمه کپی
        /// </summary>
        public void CopyFunction()
        {
            if (tlsTimesTables.tlbCopy.Enabled)
            {
                // A copy is saved as a new table, so it uses the insert state. It keeps the rows
                // loaded from the selected table and blanks only their adjust dates.
                enumFunctionState = Methods.FunctionState.insert;

                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();

                ClearAdjustDate();
                fdpRunDate.Focus();
            }
        }

        /// <summary>
        /// عملیات دکمه حذف
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsTimesTables.tlbDelete.Enabled)
            {
                // Delete works on the key that grdTimesTables_SelectionChanged last put into
                // EditId.
                ToolStripButton_Enabled("Delete");

                if (cprsTimesTables.Delete())
                {
                    // The grid row is removed only when the delete succeeded. The selection
                    // handler is then run by hand so the editor shows the row that is now current.
                    grdTimesTables.CurrentRow.Delete();
                    grdTimesTables.Refresh();
                    grdTimesTables_SelectionChanged(this, EventArgs.Empty);
                }

                ToolStripButton_Enabled("AfterDelete");

                // Recomputed because deleting the last table leaves only New enabled.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// عملیات دکمه ذخیره
        /// </summary>
        public void SaveFunction()
        {
            // The check order is fixed: reset the shared IsEmpty flag, build the record, then run
            // checkWarning. A connection is opened only if all of these pass.
            if (tlsTimesTables.tlbSave.Enabled)
            {
                bool result = false;

                Methods.IsEmpty = false;
                SetProperty();

                if (!Methods.IsEmpty && !checkWarning())
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

                        // Only insert and edit write; in any other state result stays false and
                        // nothing changes.
                        if (enumFunctionState == Methods.FunctionState.insert)
                            result = InsertFunction();
                        else if (enumFunctionState == Methods.FunctionState.edit)
                            result = UpdateFunction();

                        if (result)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();

                            // The tables are reloaded, and the row whose RunDate equals the saved
                            // run date is selected again.
                            Fetch("TimesTables");
                            grdTimesTables.Find(
                                        grdTimesTables.RootTable.Columns["RunDate"],
                                        Janus.Windows.GridEX.ConditionOperator.Equal, cprsTimesTables.RunDate, -1, 1);
                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even when Insert or Update throws.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// عملیات دکمه ابطال
        /// </summary>
        public void CancelFunction()
        {
            if (tlsTimesTables.tlbCancel.Enabled)
            {
                // Buttons and controls leave edit mode first. Running the selection handler then
                // reloads the editor from the selected table, dropping unsaved changes.
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");

                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdTimesTables_SelectionChanged(this, EventArgs.Empty);

                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// عملیات دکمه راهنما
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// عملیات دکمه بارگذاری مجدد
        /// </summary>
        public void ReloadFunction()
        {
            // Acts only in the insert or edit state. It moves the current column to Time and back
            // to TimeItem, then refills the TimeItem list from the database.
            switch (enumFunctionState)
            {
                case Methods.FunctionState.insert:
                case Methods.FunctionState.edit:
                    grdTimes.Col = grdTimes.RootTable.Columns["Time"].Index;
                    grdTimes.Col = grdTimes.RootTable.Columns["TimeItem"].Index;
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// عملیات دکمه چاپ
        /// </summary>
        public void PreviewFunction()
        {
            // The object names are set on the main form before the PersonnelReports tab is added,
            // shown in the explorer and focused.
            parentForm.objectName = "TimesTables";
            parentForm.parentObjectName = "TimeTable";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// عملیات دکمه خروج
        /// </summary>
        public void CloseFunction()
        {
            // Close is refused while editing, because New, Edit and Copy disable tlbClose.
            if (tlsTimesTables.tlbClose.Enabled && RemoveTabEvent != null)
                RemoveTabEvent("TimesTables");
        }

        #endregion Work With Database

        #endregion Define Function

        #region Class Events

        /// <summary>
        /// نظارت بر فشردن دکمه یک قطعه نوار ابزار
        /// </summary>
        /// <param name="sender">ابزاری که دکمه ان فشرده شده است</param>
        /// <param name="e"></param>
        private void tlsTimesTable_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            #region Switch For Toolbuttons

            // Dispatches on each item's Tag string; tags that are not listed are ignored.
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

            #endregion Switch For Toolbuttons
        }

        /// <summary>
        /// When the picker holds a date but shows no text, the selection is set to now and the text
        /// is cleared again, so the field stays blank.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker datePicker = sender as FarsiLibrary.Win.Controls.FADatePicker;
            if (datePicker.SelectedDateTime != DateTime.MinValue && datePicker.Text == "")
            {
                datePicker.SelectedDateTime = DateTime.Now;
                datePicker.Text = "";
            }
        }

        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to what Date.checkDate returns suppresses the characters it rejects.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// The group box only grows to fill the panel and never shrinks. When the panel is smaller
        /// than the group box, the panel's AutoScroll adds scroll bars instead of cramping the
        /// editor.
        /// </summary>
        private void pnlTimesTables1_Resize(object sender, EventArgs e)
        {
            if (grpTimesTables.Width < pnlTimesTables1.Width)
                grpTimesTables.Width = pnlTimesTables1.Width;
            if (grpTimesTables.Height < pnlTimesTables1.Height)
                grpTimesTables.Height = pnlTimesTables1.Height;
        }

        #region Table Events

        private void grdPersonnel_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Birth dates are shown as Persian dates in a right-to-left culture; otherwise they
            // are shown through Date.DefaultDate.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            else
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
        }

        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();

            // The selection handler may run while a connection is already open, for example during
            // the constructor's fetch. It then reuses that connection and opens and closes one
            // only when none is open.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    Fetch("TimesTables");
                    SqlClient.CloseConnection();
                }
                else
                    Fetch("TimesTables");

                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // With no person selected, the tables grid and the editor are emptied and all
                // editing buttons are disabled.
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        private void grdTimesTables_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // A new style is made for each row, so the colour given to one row is not shared with
            // others.
            e.Row.RowStyle = new Janus.Windows.GridEX.GridEXFormatStyle();

            // Tables with a Calculation value above zero are shaded Moccasin; all others are
            // white.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                e.Row.RowStyle.BackColor = System.Drawing.Color.Moccasin;
            else
                e.Row.RowStyle.BackColor = System.Drawing.Color.White;

            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["RunDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
            else
                e.Row.Cells["RunDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["RunDate"].Value));
        }

        /// <summary>
        /// Loads the editor from the selected table. It also sets the key that Delete and Update
        /// use, so it runs again after Delete and Cancel as well as on user selection.
        /// </summary>
        private void grdTimesTables_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();

            // EditId is treated as a two-item array holding PersonnelId and then RunDate.
            if (grdTimesTables.CurrentRow != null)
            {
                ((object[])cprsTimesTables.EditId)[0] = grdTimesTables.CurrentRow.Cells["PersonnelId"].Value;
                ((object[])cprsTimesTables.EditId)[1] = grdTimesTables.CurrentRow.Cells["RunDate"].Value;

                fdpRunDate.SelectedDateTime = Convert.ToDateTime(grdTimesTables.CurrentRow.Cells["RunDate"].Value);
                // Setting SelectedDateTime alone does not refresh the text that SetProperty and
                // checkWarning read, so the text is updated here.
                fdpRunDate.UpdateTextValue();

                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cTimes = cprsTimes.Fetch(grdTimesTables.CurrentRow.Cells["PersonnelId"].Value.ToString(),
                        Convert.ToDateTime(grdTimesTables.CurrentRow.Cells["RunDate"].Value));
                    SqlClient.CloseConnection();
                }
                else
                    cTimes = cprsTimes.Fetch(grdTimesTables.CurrentRow.Cells["PersonnelId"].Value.ToString(),
                        Convert.ToDateTime(grdTimesTables.CurrentRow.Cells["RunDate"].Value));

                // grdTimes is unbound, so the old rows are cleared and each loaded time is added
                // as pay item, time and adjust date. In a right-to-left culture the date is
                // formatted as Persian, to match the column's input mask.
                grdTimes.ClearItems();
                for (int i = 0; i < cTimes.Count; i++)
                {
                    CPersonnelTimes times = (CPersonnelTimes)cTimes[i];
                    grdTimes.AddItem(new object[]
                    {
                        times.PayItem,
                        times.Time,
                        Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft
                            ? Date.PersianDate(Convert.ToDateTime(times.AdjustDate))
                            : Date.MaskedDate(times.AdjustDate)
                    });
                }
            }
            else
                grdPersonnel.Focus();
        }

        private void grdTime_RecordAdded(object sender, EventArgs e)
        {
            // Once a record has been added, Enter on the new row adds it and moves to the row just
            // added, so several rows can be typed in a row.
            grdTimes.NewRowEnterKeyBehavior = Janus.Windows.GridEX.NewRowEnterKeyBehavior.AddRowAndMoveToAddedRow;
        }

        private void grdTimes_Enter(object sender, EventArgs e)
        {
            // Entering the grid puts the cursor on row -1 in the TimeItem column, so input starts
            // with the pay item.
            grdTimes.Row = -1;
            grdTimes.Col = grdTimes.RootTable.Columns["TimeItem"].Index;
        }

        private void grdTimes_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 inside the editor refills the pay item list, the same as the Reload button.
            if (e.KeyCode == Keys.F5)
                ReloadFunction();
        }

        #endregion Table Events

        #endregion Class Events
    }
}
