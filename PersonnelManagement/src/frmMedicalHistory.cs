/*
 * Lists personnel in the upper grid and shows the selected person's medical history checklist in
 * the lower grid, then saves or deletes that person's answers. Changing the personnel selection
 * reloads the checklist through FetchMedicalHistory and sets checkMedical, which picks the toolbar
 * state. Toolbar clicks are dispatched by Tag to the public functions. New and Edit lock the
 * personnel grid and open the checklist for editing. Save gathers the checked rows into
 * cprsMedical and calls Insert or Update according to enumFunctionState, then reloads the
 * selection. ApplyAccessLevel runs after each state change, so missing permissions always override
 * the state table.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using General;
using Janus.Windows.GridEX;
using PersonnelManagementBll;
using PersonnelManagementBll.Medical;
using PersonnelManagementBll.Personnel;

namespace PersonnelManagement
{
    public partial class frmMedicalHistory : Form
    {
        #region DefineVariable
        #region Bll Class

        /// <summary>
        /// cPersonnel supplies the personnel list, cprsMedical is the record that is saved or
        /// deleted (person id, EditId and item collection), and cprsMedicalHistory is used only to
        /// fetch a person's items.
        /// </summary>
        private readonly CPersonnel cPersonnel = new CPersonnel();
        private readonly CPersonnelMedical cprsMedical = new CPersonnelMedical();
        private readonly CPersonnelMedicalHistory cprsMedicalHistory = new CPersonnelMedicalHistory();

        #endregion
        #region resourceManager

        /// <summary>
        /// Resource lookups for control texts in UpdateLayoutResource and for the empty-selection
        /// error message in SetProperty.
        /// </summary>
        private readonly System.Resources.ResourceManager rm = new System.Resources.ResourceManager(
            "PersonnelManagement.Properties.PersonnelManagement",
             Assembly.GetExecutingAssembly());

        #endregion
        #region variable

        /// <summary>
        /// Prefix joined with the failing method's name to form the event log source text.
        /// </summary>
        private readonly string _LogError = "PersonnelManagement.frmMedical";
        private RemoveTabDelegate removeTabHandler;

        #endregion
        #region field

        /// <summary>
        /// Scratch row reused by SetProperty's loop; it holds no state between calls.
        /// </summary>
        private GridEXRow gRow; // SelectdRow
        private int absolutePosition;

        /// <summary>
        /// Set to Insert by NewFunction and to Update by EditFunction; SaveFunction reads it to
        /// choose the BLL call, and any other value saves nothing.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        private frmMain parentForm;


        #endregion
       
        #endregion

        #region Define form

        /// <summary>
        /// Reset to false at the start of grdPersonnel_SelectionChanged and raised by
        /// FetchMedicalHistory, so it always reflects only the person just loaded.
        /// </summary>
        private bool checkMedical;
        #endregion
        #region LifeCycle

        /// <summary>
        /// InitializeComponent must run first because every later step touches the designer's
        /// controls. The personnel list is fetched on a connection opened and closed here.
        /// ToolStripButtonEnabled then disables everything if that list is empty, and
        /// ApplyAccessLevel runs after it so permissions win. parentForm is needed only by
        /// PreviewFunction.
        /// </summary>
        public frmMedicalHistory(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            //-get Personnel
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            Fetch("Personnel");
            SqlClient.CloseConnection();
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            parentForm = form;
        }
        #endregion
        
        #region Public Members
        #region Property

        /// <summary>
        /// Backed by removeTabHandler, which CloseFunction invokes.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent
        {
            add { removeTabHandler += value; }
            remove { removeTabHandler -= value; }
        }

        /// <summary>
        /// Returns pnlMedicalHistory, the docked panel that holds every control of the form.
        /// </summary>
        public Panel panel
        {
            get { return pnlMedicalHistory; }
        }

        public GridEX grid
        {
            get { return grdPersonnel; }
        }
        #endregion
        #endregion
        #region Methods
        #region Private

        /// <summary>
        /// Dispatches on the exact object name; any name other than "Personnel" or "MedicalHistory"
        /// does nothing.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                // Binds the grid to the list just assigned, with an empty data member.
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            } else if (objectName == "MedicalHistory")
            {
                FetchMedicalHistory();
            }
        }

        /// <summary>
        /// Requires grdPersonnel.CurrentRow to be set; grdPersonnel_SelectionChanged checks this
        /// before calling. The fetched collection replaces cprsMedical's collection, and each item
        /// becomes one grid row of Accept, MedicalHistoryId, MedicalHistory and Comment, an order
        /// that has to match the grid's column layout.
        /// </summary>
        private void FetchMedicalHistory()
        {
            cprsMedical.cPersonnelMedicalHistory = cprsMedicalHistory.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
            // Clearing first keeps rows of the previously selected person from remaining under the
            // new one.
            grdMedicalHistory.ClearItems();
            for (int i = 0; i < cprsMedical.cPersonnelMedicalHistory.Count; i++)
            {
                // The Accept cell is a boolean: only the empty string gives false, so an item with
                // Accept "" shows unchecked and any other value shows checked.
                grdMedicalHistory.AddItem(new object[]
                                              {
                                                  ((CPersonnelMedicalHistory) cprsMedical.cPersonnelMedicalHistory[i]).
                                                      Accept != "",
                                                  ((CPersonnelMedicalHistory) cprsMedical.cPersonnelMedicalHistory[i]).
                                                      MedicalHistoryId,
                                                  ((CPersonnelMedicalHistory) cprsMedical.cPersonnelMedicalHistory[i]).
                                                      MedicalHistory,
                                                  ((CPersonnelMedicalHistory) cprsMedical.cPersonnelMedicalHistory[i]).
                                                      Comment
                                              });
                // A saved answer (a non-empty Accept) marks the employee as having a saved history.
                // grdPersonnel_SelectionChanged reads this flag to choose between the New state
                // and the Edit/Delete state.
                if (((CPersonnelMedicalHistory) cprsMedical.cPersonnelMedicalHistory[i]).Accept != "")
                {
                    checkMedical = true;
                }
            }
        }

        /// <summary>
        /// Only ever disables buttons, never enables them, which is why callers set a state with
        /// ToolStripButton_Enabled first and call this afterwards. With no access data loaded (null
        /// or zero tables) nothing is restricted. Errors are shown in a message box, not logged.
        /// </summary>
        private void ApplyAccessLevel(
            )
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel
                        , "Personnel Medical History", CGeneral.IdentityItem.CanInsert))
                    {
                        tlsMedicalHistory.tlbNew.Enabled = false;
                        tlsMedicalHistory.tlbCopy.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel
                        , "Personnel Medical History", CGeneral.IdentityItem.CanEdit))
                    {
                        tlsMedicalHistory.tlbEdit.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel
                        , "Personnel Medical History", CGeneral.IdentityItem.CanDelete))
                    {
                        tlsMedicalHistory.tlbDelete.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel
                        , "Personnel Medical History", CGeneral.IdentityItem.CanView))
                    {
                        // The view permission governs the Print button.
                        tlsMedicalHistory.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Applies resource texts to each top-level control via Methods.setText; failures are
        /// written to the event log and the form keeps its designer texts.
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Resource keys are matched case-sensitively.
            rm.IgnoreCase = false;
            try
            {
                foreach (Control c in Controls)
                {
                    Methods.setText(rm, c);
                }
            }
            catch (Exception e)
            {
                EventLogHandler.WriteLog(e.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }

        private void EmptyGrid()
        {
            grdMedicalHistory.ClearItems();
        }

        /// <summary>
        /// Captions the history grid with the selected person's "Name LastName", for example "A B".
        /// When there is no current row, or the current row has no data row, the caption is
        /// cleared.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
                grdMedicalHistory.RootTable.Caption =
                    grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                grdMedicalHistory.RootTable.Caption = "";
            grdMedicalHistory.Refresh();
        }

        private bool InsertFunction()
        {
            // Insert
            return cprsMedical.Insert();
        }

        private bool UpdateFunction()
        {
            // Update
            return cprsMedical.Update();
        }

        /// <summary>
        /// UpdateData commits any cell still being edited, so the last checkbox or comment typed is
        /// read. Both PersonnelId and EditId[0] take the selected person's Id. The collection is
        /// rebuilt from checked rows only, so with 5 rows and 2 checked it ends with 2 items and
        /// the error is cleared.
        /// </summary>
        private void SetProperty()
        {
            grdMedicalHistory.UpdateData();
            cprsMedical.PersonnelId =
                grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
            cprsMedical.EditId[0] = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
            cprsMedical.cPersonnelMedicalHistory.Clear();
            for (int i = 0; i < grdMedicalHistory.RowCount; i++)
            {
                gRow = grdMedicalHistory.GetRow(i);
                if (Convert.ToBoolean(gRow.Cells["Accept"].Value))
                {
                    var mh = new CPersonnelMedicalHistory();
                    mh.MedicalHistoryId = gRow.Cells["MedicalHistoryId"].Value.ToString();
                    // A comment that was never filled in is stored as an empty string.
                    mh.Comment = gRow.Cells["Comment"].Value == null ? "" : gRow.Cells["Comment"].Value.ToString();

                    cprsMedical.cPersonnelMedicalHistory.Add(mh);
                }
            }
            // No checked row sets the error icon and raises Methods.IsEmpty, which SaveFunction
            // reads to skip the database call; SaveFunction resets the flag before calling here.
            if (cprsMedical.cPersonnelMedicalHistory.Count == 0)
            {
                erpMedicalHistory.SetError(grdMedicalHistory, rm.GetString("msgMedicalHistory"));
                Methods.IsEmpty = true;
            }
            else
                erpMedicalHistory.SetError(grdMedicalHistory, "");
        }

        /// <summary>
        /// Acts only when the personnel grid has no rows; otherwise the current button state is
        /// left untouched.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdPersonnel.RowCount == 0)
                ToolStripButton_Enabled("Start");
        }

        /// <summary>
        /// State table for the toolbar. "None" allows only New, "Start" disables New, Edit, Copy
        /// and Delete, and "New"/"Edit" enter editing mode. "Delete"/"AfterDelete" only toggle
        /// Delete's pressed look, "Save"/"Cancel" return to browsing with saved data, and "Print",
        /// "Help", "Close" or any unknown name change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    {
                        tlsMedicalHistory.tlbNew.Enabled = true;
                        tlsMedicalHistory.tlbEdit.Enabled = false;
                        tlsMedicalHistory.tlbCopy.Enabled = false;
                        tlsMedicalHistory.tlbDelete.Enabled = false;
                        return;
                    }
                case "Start":
                    {
                        tlsMedicalHistory.tlbNew.Enabled = false;
                        tlsMedicalHistory.tlbEdit.Enabled = false;
                        tlsMedicalHistory.tlbCopy.Enabled = false;
                        tlsMedicalHistory.tlbDelete.Enabled = false;
                        return;
                    }
                case "New":
                case "Edit":
                    {
                        tlsMedicalHistory.tlbNew.Enabled = false;
                        tlsMedicalHistory.tlbEdit.Enabled = false;
                        tlsMedicalHistory.tlbCopy.Enabled = false;
                        tlsMedicalHistory.tlbDelete.Enabled = false;
                        // With Close disabled, CloseFunction does nothing while an edit is open.
                        tlsMedicalHistory.tlbClose.Enabled = false;
                        tlsMedicalHistory.tlbSave.Enabled = true;
                        tlsMedicalHistory.tlbCancel.Enabled = true;
                        switch (strButtonName)
                        {
                            case "New":
                                // Checked shows which action started the edit; the "Save"/"Cancel"
                                // state clears it again.
                                tlsMedicalHistory.tlbNew.Checked = true;
                                break;
                            case "Edit":
                                tlsMedicalHistory.tlbEdit.Checked = true;
                                break;
                        }
                        break;
                    }
                case "Delete":
                    {
                        tlsMedicalHistory.tlbDelete.Checked = true;
                        break;
                    }
                case "AfterDelete":
                    {
                        tlsMedicalHistory.tlbDelete.Checked = false;
                        break;
                    }
                case "Save":
                case "Cancel":
                    {
                        // New stays disabled here because this state also means the person already
                        // has saved history, as chosen in grdPersonnel_SelectionChanged.
                        tlsMedicalHistory.tlbNew.Enabled = false;
                        tlsMedicalHistory.tlbEdit.Enabled = true;
                        tlsMedicalHistory.tlbCopy.Enabled = false;
                        tlsMedicalHistory.tlbDelete.Enabled = true;
                        tlsMedicalHistory.tlbClose.Enabled = true;
                        tlsMedicalHistory.tlbSave.Enabled = false;
                        tlsMedicalHistory.tlbCancel.Enabled = false;
                        tlsMedicalHistory.tlbNew.Checked = false;
                        tlsMedicalHistory.tlbEdit.Checked = false;
                        tlsMedicalHistory.tlbCopy.Checked = false;
                        tlsMedicalHistory.tlbDelete.Checked = false;
                        break;
                    }
                    case "Print":
                    case "Help":
                    case "Close":
                    break;
            }
        }

        /// <summary>
        /// While editing, the personnel grid is locked so the selection, and with it the person
        /// being saved, cannot change; Save and Cancel unlock it and disable the checklist group,
        /// which starts disabled in the designer.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    {
                        grdPersonnel.Enabled = false;
                        grpMedicalHistory.Enabled = true;
                        break;
                    }
                case "Save":
                case "Cancel":
                    {
                        grdPersonnel.Enabled = true;
                        grpMedicalHistory.Enabled = false;
                        break;
                    }
                case "Delete":
                case "Print":
                case "Help":
                case "Close":
                    break;
            }
        }
        #endregion
        
        #region Public

        /// <summary>
        /// Guarded by the New button's enabled state, so calls from outside the toolbar follow the
        /// same state and permissions. The current column is moved to Accept so the user can start
        /// ticking items at once.
        /// </summary>
        public void NewFunction()
        {
            if (tlsMedicalHistory.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert; // - for Access Level
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                grdMedicalHistory.Col = grdMedicalHistory.RootTable.Columns["Accept"].Index;
                grdMedicalHistory.Focus();
            }
        }

        /// <summary>
        /// Edit works on the already loaded rows; SaveFunction will call Update for them.
        /// </summary>
        public void EditFunction()
        {
            if (tlsMedicalHistory.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Update;

                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                
                absolutePosition = grdMedicalHistory.Row;
                grdMedicalHistory.Focus();
            }
        }

        /// <summary>
        /// cprsMedical.Delete works on the record whose EditId[0] was set by the last selection
        /// change. On success the selection is reloaded, which picks the new toolbar state. Then
        /// the pressed look is cleared, the empty-list check runs and permissions are applied
        /// again.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsMedicalHistory.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");

                //  delete from  Database
                if (cprsMedical.Delete())
                {
                    grdPersonnel_SelectionChanged(this, EventArgs.Empty);
                }

                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// Does nothing unless Save is enabled, that is, only during New or Edit. If SetProperty
        /// finds no checked row, nothing is written and the form stays in editing mode.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsMedicalHistory.tlbSave.Enabled)
            {
                bool _res = false;

                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        // The connection is opened before Insert or Update and closed in finally
                        // even if the BLL throws; grdPersonnel_SelectionChanged, called inside,
                        // sees it open and reuses it.
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

                        if (enumFunctionState == Methods.FunctionState.Insert)
                            _res = InsertFunction();
                        else if (enumFunctionState == Methods.FunctionState.Update)
                            _res = UpdateFunction();
                        // On failure the form stays in editing mode, so the user can retry or
                        // cancel.
                        if (_res)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            grdPersonnel_SelectionChanged(this, EventArgs.Empty);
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
        /// Edits are discarded by reloading the person's saved items from the database through
        /// grdPersonnel_SelectionChanged, which runs last so its state choice ("None" or "Save")
        /// replaces the generic Cancel state.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsMedicalHistory.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdPersonnel_SelectionChanged(this,EventArgs.Empty);
                grdPersonnel.Focus();  
            }
        }

        /// <summary>
        /// Sets the object names on the parent form before asking it to add, show and focus the
        /// "PersonnelReports" tab.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "MedicalHistory";
            parentForm.parentObjectName = "Medical";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        public void HelpFunction()
        {
        }

        /// <summary>
        /// Runs only outside editing mode (Close enabled) and only when a handler is subscribed;
        /// the handler receives "PersonnelMedicalHistory" as the tab key.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsMedicalHistory.tlbClose.Enabled && removeTabHandler != null)
            {
                removeTabHandler("PersonnelMedicalHistory");
            }
        }


        #endregion
        #endregion
        #region EventHandling
        #region tlsMedicalHistory Event

        /// <summary>
        /// Dispatches on the clicked item's Tag text; a Tag matching no case is ignored.
        /// </summary>
        private void tlsMedicalHistory_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    NewFunction();
                    break;
                case "Edit":
                    EditFunction();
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
        #region grdPersonnel Event

        /// <summary>
        /// Replaces only the displayed text of BirthDate, using the Persian calendar under a
        /// right-to-left culture and the default format otherwise; the cell's DateTime value is
        /// left unchanged.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {

                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));

            }
            else
            {
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// Central reload, called by the grid event and also by Delete, Save and Cancel.
        /// checkMedical is cleared before the fetch so FetchMedicalHistory alone decides it.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            checkMedical = false;
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                cprsMedical.EditId[0] = grdPersonnel.CurrentRow.Cells["Id"].Value;
                // Opens a connection only when none is open, so the same code works both on its
                // own and inside SaveFunction's open connection.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    Fetch("MedicalHistory");
                    SqlClient.CloseConnection();
                }
                else
                    Fetch("MedicalHistory");
                // When the fetch returns no rows, the toolbar keeps its previous state.
                if (grdMedicalHistory.RowCount > 0)
                {
                    grdMedicalHistory.Row = 0;
                    // With no saved item the employee is treated as new and only New is
                    // enabled. Otherwise the "Save" state is used, which enables Edit and Delete.
                    if(!checkMedical)
                        ToolStripButton_Enabled("None");
                    else
                        ToolStripButton_Enabled("Save");
                }
            }
            else
            {
                // With no data row selected the checklist is emptied and New, Edit, Copy and
                // Delete are disabled.
                EmptyGrid();
                ToolStripButton_Enabled("Start");
            }
            // Reapplied last because both branches may have enabled buttons the user has no
            // permission for.
            ApplyAccessLevel();
        }

        #endregion
        #endregion

        #region View Methods
        #endregion
    }
}
