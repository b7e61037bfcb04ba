/*
 * Runs the personnel identification screen: a grid lists all personnel, and a detail panel below
 * it shows the selected record. The toolstrip moves the form between browsing and editing. New,
 * Edit and Copy disable the grid and enable the detail group, and Save or Cancel reverse that.
 * Saving copies the control values into cPersonnel, validates them through the shared error
 * provider, and writes through cPersonnel. When a data-center connection string is set, the change
 * is also written through cPersonnelDataCenter. After every button-state change, ApplyAccessLevel
 * runs again so that missing permissions switch back off any button the state change turned on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Janus.Windows.GridEX;
using System.Diagnostics;
using System.Reflection;
using BaseInformationManagementBll;
using General;
using PersonnelManagementBll;
using BaseTools;
using System.IO;
using System.Resources;
using System.Drawing;
using PersonnelManagementBll.Personnel;

namespace PersonnelManagement
{
    public partial class frmPersonnel : Form
    {
        #region Variable
        /// <summary>
        /// Raised by CloseFunction with this screen's tab name; the hosting form subscribes to it
        /// to remove the tab.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        /// <summary>
        /// Business object for the personnel table; it supplies the grid list, loads single records
        /// and receives the field values before Insert, Update or Delete.
        /// </summary>
        CPersonnel cPersonnel = new CPersonnel();
        /// <summary>
        /// Collection bound to the grid; Fetch replaces it on every reload.
        /// </summary>
        CCollection ccPersonnel;
        /// <summary>
        /// Set to Insert by New and Copy and to Update by Edit; SaveFunction uses it to pick
        /// InsertFunction or UpdateFunction, and ReloadFunction acts only in those two states.
        /// </summary>
        Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Assigned at the end of the constructor; PreviewFunction uses it to open the reports tab.
        /// </summary>
        frmMain parentForm;
        /// <summary>
        /// cPersonnel1 holds the single record loaded into the panel. cPersonnel holds the grid
        /// list, reads that record and performs the writes.
        /// </summary>
        PersonnelManagementBll.Personnel.CPersonnel cPersonnel1 = new PersonnelManagementBll.Personnel.CPersonnel();
        /// <summary>
        /// Second copy of the record for the data center; its EditId follows the grid selection and
        /// SetProperty copies a subset of the fields into it.
        /// </summary>
        PersonnelManagementBll.Personnel.PersonnelDataCenter cPersonnelDataCenter = new PersonnelManagementBll.Personnel.PersonnelDataCenter();
        /// <summary>
        /// Supplies the localized validation and limit messages shown by SetProperty and
        /// InsertFunction.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Prefix for event-log sources; the failing method's name is appended to it.
        /// </summary>
        string _LogError = "PersonnelManagement.frmPersonnel";
        #endregion
        #region Event

        /// <summary>
        /// The order matters: texts and right-to-left layout are applied before any data is bound,
        /// and one connection is held open only around filling the combos and the grid.
        /// </summary>
        public frmPersonnel(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();
            // Under a right-to-left culture, the form and its children are mirrored.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            SqlClient.CloseConnection();

            // Falls back to the "None" state when no rows loaded; ApplyAccessLevel then removes
            // buttons the user has no right to.
            ToolStripButtonEnabled();
            ApplyAccessLevel();
            parentForm = form;
        }

        /// <summary>
        /// Replaces control texts with entries from the PersonnelManagement resource file, using
        /// case-sensitive lookup.
        /// </summary>
        private void UpdateLayoutResource()
        {
            ResourceManager resourceManager = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
            resourceManager.IgnoreCase = false;
            try
            {
                // Only the form's direct children are passed here; any walk deeper into the
                // control tree is left to Methods.setText.
                foreach (Control ctrl in this.Controls)
                {
                    Methods.setText(resourceManager, ctrl);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so a bad resource entry leaves the default texts
                // in place.
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }

        #region Pesonnel Data Center

        /// <summary>
        /// Getter for the Panel that owns the controls of current form
        /// </summary>
        public Panel panel
        {
            // Exposes the root panel so a host can place this form's content elsewhere.
            get
            { return pnlPersonnel; }
        }
        /// <summary>
        /// Getter for the GridEX of current form
        /// </summary>
        public GridEX grid
        {
            get { return grdPersonnel; }
        }

        #endregion
        #region Form Event

        #region Format Rows

        /// <summary>
        /// Reformats each row's BirthDate cell text for display; the bound value itself is
        /// unchanged.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                // A right-to-left culture shows the date in the Persian calendar; any other
                // culture shows it in the default format.
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }
        #endregion

        /// <summary>
        /// Wired to both the picture box and the button behind it, so a click on either opens the
        /// file picker.
        /// </summary>
        private void picPersonnel_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Png files (*.png)|*.png|Bmp files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|Jpg files (*.jpg)|*.jpg|Jpeg files (*.jpeg)|*.jpeg|Tiff files (*.tiff)|*.tiff";
            // On Cancel, the current image stays in place.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                picPersonnel.Image = Image.FromFile(openFileDialog1.FileName);
            }
        }
        /// <summary>
        /// Puts back the built-in placeholder image; SetProperty later decides from the encoded
        /// image whether to store a picture.
        /// </summary>
        private void lblRemovePicture_Click(object sender, EventArgs e)
        {
            picPersonnel.Image = global::PersonnelManagement.Properties.Resources.Personnel;
        }

        #region Grid Event

        /// <summary>
        /// Clears the panel first, so fields the record leaves empty do not keep the previous row's
        /// values. It then points both business objects at the selected Id and loads the full
        /// record.
        /// </summary>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                ((object[])cPersonnel.EditId)[0] = grdPersonnel.CurrentRow.Cells["Id"].Value;

                ((object[])cPersonnelDataCenter.EditId)[0] = grdPersonnel.CurrentRow.Cells["Id"].Value;

                // Opens a connection only when none is open, so it works both on its own and
                // inside a caller that already holds one.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cPersonnel1 = cPersonnel.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                    SqlClient.CloseConnection();
                }
                else
                {
                    cPersonnel1 = cPersonnel.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                }
                // When Fetch returns null, the panel stays empty but the buttons still switch to
                // the browsing state.
                if (cPersonnel1 != null)
                {
                    if (cPersonnel1.Picture != null)
                    {
                        MemoryStream stream = new MemoryStream(cPersonnel1.Picture);
                        stream.Write(stream.ToArray(), 0, stream.ToArray().Length);
                        picPersonnel.Image = Image.FromStream(stream);
                    }
                    txtPersonnelNumber.Text = cPersonnel1.PersonnelNumber;
                    cmbSex.SelectedValue = Convert.ToInt32(cPersonnel1.Sex);
                    txtName.Text = cPersonnel1.Name;
                    txtLastName.Text = cPersonnel1.LastName;
                    txtIdentificationNumber.Text = cPersonnel1.IdentificationNumber;
                    txtFatherName.Text = cPersonnel1.FatherName;
                    // DateTime.MinValue.Date stands for "no date", as SetProperty stores it, so
                    // such dates leave the picker blank.
                    if (cPersonnel1.BirthDate != DateTime.MinValue.Date)
                    {
                        fdpBirthDate.SelectedDateTime = cPersonnel1.BirthDate;
                        fdpBirthDate.UpdateTextValue();
                    }
                    // Optional lookups are kept as strings, with "" meaning none, so the string is
                    // checked before Convert.ToInt32 would fail on it.
                    if (cPersonnel1.BirthPlace != "")
                    {
                        cmbBirthPlace.SelectedValue = Convert.ToInt32(cPersonnel1.BirthPlace);
                    }
                    txtBirthDepartment.Text = cPersonnel1.BirthDepartment;
                    if (cPersonnel1.IssuePlace != "")
                    {
                        cmbIssuePalce.SelectedValue = Convert.ToInt32(cPersonnel1.IssuePlace);
                    }
                    if (cPersonnel1.IssueDate != DateTime.MinValue.Date)
                    {
                        fdpIssueDate.SelectedDateTime = cPersonnel1.IssueDate;
                        fdpIssueDate.UpdateTextValue();
                    }
                    txtNationalNumber.Text = cPersonnel1.NationalNumber;
                    if (cPersonnel1.Religion != "")
                    {
                        cmbReligion.SelectedValue = Convert.ToInt32(cPersonnel1.Religion);
                    }
                    if (cPersonnel1.Nationality != "")
                    {
                        cmbNationality.SelectedValue = Convert.ToInt32(cPersonnel1.Nationality);
                    }
                    if (cPersonnel1.Marriage != "")
                    {
                        cmbMarriage.SelectedValue = Convert.ToInt32(cPersonnel1.Marriage);
                    }
                    if (cPersonnel1.MarriageDate != DateTime.MinValue.Date)
                    {
                        fdpMarriageDate.SelectedDateTime = cPersonnel1.MarriageDate;
                        fdpMarriageDate.UpdateTextValue();
                    }
                    txtPersonnelNumber.Focus();
                }
                // A selected row puts the buttons in the same state as after Save or Cancel, which
                // enables Edit, Copy and Delete.
                ToolStripButton_Enabled("Cancel");
            }
            else
            {
                // Without a selected row, only New and Close stay enabled.
                ToolStripButton_Enabled("None");
            }
            ApplyAccessLevel();
        }
        #endregion
        #endregion

        /// <summary>
        /// Loads each lookup combo from its table in the general data database; a connection must
        /// already be open.
        /// </summary>
        private void FillCombo()
        {
            Methods.setCombo(cmbBirthPlace, cmbBirthPlace.SelectedIndex, "dbGeneralData.dbo.tblCity");
            Methods.setCombo(cmbIssuePalce, cmbIssuePalce.SelectedIndex, "dbGeneralData.dbo.tblCity");
            Methods.setCombo(cmbSex, cmbSex.SelectedIndex, "dbGeneralData.dbo.tblSex");
            Methods.setCombo(cmbNationality, cmbNationality.SelectedIndex, "dbGeneralData.dbo.tblNationality");
            Methods.setCombo(cmbReligion, cmbReligion.SelectedIndex, "dbGeneralData.dbo.tblReligion");
            Methods.setCombo(cmbMarriage, cmbMarriage.SelectedIndex, "dbGeneralData.dbo.tblMarriage");
        }
        /// <summary>
        /// This Function Empty All Controls in Personnel grpIdentification
        /// </summary>
        private void EmptyControls()
        {
            // Each direct child of the group goes to Methods.emptyControls, together with the
            // error provider.
            foreach (Control ctrl in grpIdentification.Controls)
            {
                Methods.emptyControls(ctrl, erpPersonnel);
            }
            // The picture is reset here because the default image is not part of the emptied
            // controls.
            picPersonnel.Image = global::PersonnelManagement.Properties.Resources.Personnel;
        }
        /// <summary>
        /// This Function Fill The Gridex 
        /// </summary>
        private void Fetch()
        {
            // Rebinds the grid to a freshly fetched collection; because of this, SaveFunction has
            // to find the saved row again afterwards.
            ccPersonnel = new CCollection();
            ccPersonnel = cPersonnel.Fetch();
            grdPersonnel.DataSource = ccPersonnel;
            grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
        }

        private void PersonnelNumber()
        {
            // Proposes the next number as the table's maximum PersonnelNumber plus one; for
            // example, with 1024 as the maximum, the box shows 1025.
            txtPersonnelNumber.Text = Convert.ToString(SqlClient.MaxVal(PersonnelManagementDatabase.ConnectionString, "tblPersonnel","PersonnelNumber") + 1);
        }

        #region ToolStrip Methods

        private void tlsPersonnel_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Tag, not its text, so localized captions do not
            // affect it; unknown tags are ignored.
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
        /// Each public action checks its own button's Enabled flag first, so callers outside the
        /// toolstrip follow the same state and permission rules.
        /// </summary>
        public void NewFunction()
        {
            if (tlsPersonnel.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                // Emptying happens after the state switch, and the proposed number is filled in
                // after emptying so it is not cleared.
                EmptyControls();
                PersonnelNumber();
                txtPersonnelNumber.Focus();
            }
        }
        public void EditFunction()
        {
            if (tlsPersonnel.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                txtPersonnelNumber.Focus();
            }
        }

        /// <summary>
        /// Keeps the values of the loaded record in the panel but saves them as an insert, so a new
        /// record starts from a copy of the current one.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsPersonnel.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                txtPersonnelNumber.Focus();
            }
        }
        public void DeleteFunction()
        {
            if (tlsPersonnel.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cPersonnel.Delete())
                {
                    // The data-center copy goes first, while its Id is still the deleted row's:
                    // reselecting below sets it to the next row.
                    if (!string.IsNullOrEmpty(PersonnelManagementDatabase.ConnectionStringForDataCenter))
                    {
                        cPersonnelDataCenter.Delete();
                    }
                    grdPersonnel.CurrentRow.Delete();
                    grdPersonnel.Refresh();
                    grdPersonnel_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }
        /// <summary>
        /// Methods.IsEmpty is cleared first; SetProperty sets it when a check fails, and nothing is
        /// written in that case.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsPersonnel.tlbSave.Enabled)
            {
                bool blnSaveFunctionResult = false;
                Methods.IsEmpty = false;
                SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            blnSaveFunctionResult = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            blnSaveFunctionResult = UpdateFunction();
                        }
                        // Only a successful write leaves edit mode. On failure, the panel stays
                        // open with its values so the user can correct them.
                        if (blnSaveFunctionResult)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch();
                            // Selects the newly saved row by its PersonnelNumber in the rebuilt
                            // grid.
                            grdPersonnel.Find(grdPersonnel.RootTable.Columns["PersonnelNumber"], ConditionOperator.Equal, cPersonnel.PersonnelNumber, -1, 1);
                            grdPersonnel.Focus();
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
        /// Re-running the selection handler reloads the stored record and discards unsaved edits.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsPersonnel.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdPersonnel_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }
        /// <summary>
        /// While the user is editing, refreshes the lookup combos; open dropdowns are closed before
        /// their lists are replaced.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case Methods.FunctionState.Insert:
                case Methods.FunctionState.Update:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Asks the main form to open and focus the personnel reports tab, naming this screen as
        /// the report source.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "PersonnelIdentification";
            parentForm.parentObjectName = "Personnel";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }
        public void HelpFunction()
        {

        }
        /// <summary>
        /// Closes the tab only when Close is enabled, which is not the case while the user is
        /// editing.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsPersonnel.tlbClose.Enabled)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("PersonnelIdentification");
                }
            }
        }

        #region Method

        #region EditAccessLevel

        /// <summary>
        /// Only disables buttons; when no access-level data is loaded, the buttons keep whatever
        /// state they already have.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    #region Personnel Identification

                    // Without the New right, Copy is disabled too, because Copy also inserts a
                    // record.
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Identification", CGeneral.IdentityItem.New))
                    {
                        tlsPersonnel.tlbNew.Enabled = false;
                        tlsPersonnel.tlbCopy.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Identification", CGeneral.IdentityItem.Edit))
                    {
                        tlsPersonnel.tlbEdit.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Identification", CGeneral.IdentityItem.Delete))
                    {
                        tlsPersonnel.tlbDelete.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Identification", CGeneral.IdentityItem.Print))
                    {
                        tlsPersonnel.tlbPrint.Enabled = false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user instead of being logged.
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion

        #region ToolStrip And Controls Enabled
        /// <summary>
        /// Falls back to the "None" button state when the grid holds no rows
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdPersonnel.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
        }
        /// <summary>
        /// This Function For Enabling and Disabling ToolStrip Menu
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // Maps a state name to button flags. "Delete" and "AfterDelete" change only the Delete
            // check mark, and "Start" leaves Save, Cancel and Close unchanged.
            switch (strButtonName)
            {
                case "None":
                    tlsPersonnel.tlbNew.Enabled = true;
                    tlsPersonnel.tlbEdit.Enabled = false;
                    tlsPersonnel.tlbCopy.Enabled = false;
                    tlsPersonnel.tlbDelete.Enabled = false;
                    tlsPersonnel.tlbClose.Enabled = true;
                    break;
                case "Start":
                    tlsPersonnel.tlbNew.Enabled = false;
                    tlsPersonnel.tlbEdit.Enabled = false;
                    tlsPersonnel.tlbCopy.Enabled = false;
                    tlsPersonnel.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsPersonnel.tlbNew.Enabled = false;
                    tlsPersonnel.tlbEdit.Enabled = false;
                    tlsPersonnel.tlbCopy.Enabled = false;
                    tlsPersonnel.tlbDelete.Enabled = false;
                    tlsPersonnel.tlbClose.Enabled = false;
                    tlsPersonnel.tlbSave.Enabled = true;
                    tlsPersonnel.tlbCancel.Enabled = true;
                    // The Reload button is visible only while the user is editing, which matches
                    // ReloadFunction acting only in Insert or Update.
                    tlsPersonnel.tlbReload.Visible = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsPersonnel.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            tlsPersonnel.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            tlsPersonnel.tlbCopy.Checked = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case "Delete":
                    tlsPersonnel.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsPersonnel.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    tlsPersonnel.tlbNew.Enabled = true;
                    tlsPersonnel.tlbEdit.Enabled = true;
                    tlsPersonnel.tlbCopy.Enabled = true;
                    tlsPersonnel.tlbDelete.Enabled = true;
                    tlsPersonnel.tlbClose.Enabled = true;
                    tlsPersonnel.tlbSave.Enabled = false;
                    tlsPersonnel.tlbCancel.Enabled = false;
                    tlsPersonnel.tlbNew.Checked = false;
                    tlsPersonnel.tlbEdit.Checked = false;
                    tlsPersonnel.tlbCopy.Checked = false;
                    tlsPersonnel.tlbDelete.Checked = false;
                    tlsPersonnel.tlbReload.Visible = false;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This Function For Enabling and Disabling Gridex And Controls Group
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            // The grid and the detail group are never editable at the same time, so the selection
            // cannot change in the middle of an edit.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grpIdentification.Enabled = true;
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grpIdentification.Enabled = false;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Set

        /// <summary>
        /// Copies and validates every panel control into cPersonnel. Required values go through
        /// Methods.checkValue with the error provider, and optional combos become "" when nothing
        /// is selected.
        /// </summary>
        private void SetProperty()
        {
            MemoryStream memoryStream = new MemoryStream();
            picPersonnel.Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
            // A picture whose PNG encoding is exactly 10202 bytes long is stored as null; any
            // other length is stored as bytes.
            if (memoryStream.Length != 10202)
            {
                cPersonnel.Picture = memoryStream.ToArray();
            }
            else
            {
                cPersonnel.Picture = null;
            }

            #region Personnel Properties

            cPersonnel.PersonnelNumber = Methods.checkValue(txtPersonnelNumber, erpPersonnel);
            // Only the number, the names and the identification number are copied to the
            // data-center object.
            cPersonnelDataCenter.PersonnelNumber = cPersonnel.PersonnelNumber;

            cPersonnel.Name = Methods.checkValue(txtName, erpPersonnel);
            cPersonnelDataCenter.Name = cPersonnel.Name;

            cPersonnel.LastName = Methods.checkValue(txtLastName, erpPersonnel);
            cPersonnelDataCenter.LastName = cPersonnel.LastName;

            cPersonnel.FatherName = Methods.checkValue(txtFatherName, erpPersonnel);
            cPersonnelDataCenter.FatherName = cPersonnel.FatherName;

            cPersonnel.IdentificationNumber = Methods.checkValue(txtIdentificationNumber, erpPersonnel);
            cPersonnelDataCenter.IdentificationNumber = cPersonnel.IdentificationNumber;

            if (fdpBirthDate.Text != "")
            {
                // Empty date pickers are stored as DateTime.MinValue.Date, which SelectionChanged
                // reads back as "no date".
                cPersonnel.BirthDate = Date.selectedDate(fdpBirthDate, erpPersonnel).Date;
            }
            else
            {
                cPersonnel.BirthDate = DateTime.MinValue.Date;
            }

            cPersonnel.BirthPlace = cmbBirthPlace.SelectedIndex != -1 ? cmbBirthPlace.SelectedValue.ToString() : "";

            cPersonnel.BirthDepartment = txtBirthDepartment.Text.Trim();

            cPersonnel.IssuePlace = cmbIssuePalce.SelectedIndex != -1 ? cmbIssuePalce.SelectedValue.ToString() : "";

            if (fdpIssueDate.Text != "")
            {
                cPersonnel.IssueDate = Date.selectedDate(fdpIssueDate, erpPersonnel).Date;
            }
            else
            {
                cPersonnel.IssueDate = DateTime.MinValue.Date;
            }

            cPersonnel.NationalNumber = Methods.checkValue(txtNationalNumber, erpPersonnel);
            // A national number that is entered must have 10 characters; for example, "12345" gets
            // the error and blocks the save, while an empty box passes this check.
            if (txtNationalNumber.Text != "" && txtNationalNumber.Text.Length < 10)
            {
                erpPersonnel.SetError(txtNationalNumber, rm.GetString("msgNationalNumber"));
                Methods.IsEmpty = true;
            }

            cPersonnel.Sex = Methods.checkValue(cmbSex, erpPersonnel);

            cPersonnel.Religion = cmbReligion.SelectedIndex != -1 ? cmbReligion.SelectedValue.ToString() : "";

            cPersonnel.Nationality = cmbNationality.SelectedIndex != -1 ? cmbNationality.SelectedValue.ToString() : "";

            cPersonnel.Marriage = cmbMarriage.SelectedIndex != -1 ? cmbMarriage.SelectedValue.ToString() : "";

            // When the marriage value is 1 and a marriage date is entered, the picker gets an
            // error and saving stops; otherwise any earlier error on it is cleared.
            if (Convert.ToInt16(cmbMarriage.SelectedValue) == 1 && fdpMarriageDate.Text != "")
            {
                erpPersonnel.SetError(fdpMarriageDate, rm.GetString("msgMarriage"));
                Methods.IsEmpty = true;
            }
            else
            {
                erpPersonnel.SetError(fdpMarriageDate, "");
            }

            if (fdpMarriageDate.Text != "")
            {
                cPersonnel.MarriageDate = Date.selectedDate(fdpMarriageDate, erpPersonnel).Date;
            }
            else
            {
                cPersonnel.MarriageDate = DateTime.MinValue.Date;
            }

            #endregion
        }
        #endregion
        #region Function

        /// <summary>
        /// Passes key handling for date pickers on to the shared Date helper.
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Handled is set to true to reject a key. The form's own KeyPress is wired here too, and
        /// KeyPreview is on, so only a date picker's keys are filtered; the other boxes take
        /// letters.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender is FarsiLibrary.Win.Controls.FADatePicker)
                e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// Acts only when the picker holds a date other than MinValue but shows no text: it sets
        /// the date to now and then clears the text again.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker txtdate = sender as FarsiLibrary.Win.Controls.FADatePicker;
            if (txtdate.SelectedDateTime != DateTime.MinValue)
            {
                if (txtdate.SelectedDateTime != null)
                {
                    if (txtdate.Text == "")
                    {
                        txtdate.SelectedDateTime = DateTime.Now;
                        txtdate.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// The Delete key clears the selection of a drop-down list, which SetProperty then stores
        /// as "".
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (sender is ComboBox)
                {
                    ((ComboBox)sender).SelectedIndex = -1;
                }
            }
        }

        #endregion

        /// <summary>
        /// This Function Call Insert Method From cPersonnel
        /// </summary>
        private bool InsertFunction()
        {
            // A limit of 0 or -1 means no limit; with a limit of 50 and 50 rows already in the
            // grid, the limit message is shown and nothing is inserted.
            if (grdPersonnel.RowCount < PersonnelManagementDatabase.mLimitationCount || PersonnelManagementDatabase.mLimitationCount == 0 || PersonnelManagementDatabase.mLimitationCount == -1)
            {
                if (cPersonnel.Insert())
                {
                    if (!string.IsNullOrEmpty(PersonnelManagementDatabase.ConnectionStringForDataCenter))
                    {
                        // The copy points the shared connection at the data center and closes it,
                        // so the personnel connection is closed first and opened again after.
                        SqlClient.CloseConnection();
                        cPersonnelDataCenter.Insert();
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                MessageBox.Show(rm.GetString("LimitationCount"));
                return false;
            }
        }
        /// <summary>
        /// This Function Call Update Method From cPersonnel
        /// </summary>
        private bool UpdateFunction()
        {
            if (cPersonnel.Update())
            {
                if (!string.IsNullOrEmpty(PersonnelManagementDatabase.ConnectionStringForDataCenter))
                {
                    SqlClient.CloseConnection();
                    cPersonnelDataCenter.Update();
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                }
                return true;
            }
            else
            {
                return false;

            }
        }
        /// <summary>
        /// Closes the open dropdown lists before ReloadFunction refills them.
        /// </summary>
        private void DroppedDown()
        {
            this.cmbBirthPlace.DroppedDown = false;
            this.cmbIssuePalce.DroppedDown = false;
            this.cmbSex.DroppedDown = false;
            this.cmbNationality.DroppedDown = false;
            this.cmbReligion.DroppedDown = false;
        }
        /// <summary>
        /// Accepts only the digits '0' to '9' (codes 48 to 57) and backspace (code 8); any other
        /// key is rejected.
        /// </summary>
        private void txtNationalNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(System.Convert.ToInt16(e.KeyChar)<48 || System.Convert.ToInt16(e.KeyChar)>57)
            {
                if(e.KeyChar !=8)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Grows the detail group to fill the scrolling panel but never shrinks it below its
        /// current size. When the panel is smaller than the group, the panel's AutoScroll shows
        /// scrollbars.
        /// </summary>
        private void pnlPersonnel1_Resize(object sender, EventArgs e)
        {
            if (grpIdentification.Width < pnlPersonnel1.Width)
            {
                grpIdentification.Width = pnlPersonnel1.Width;
            }
            if (grpIdentification.Height < pnlPersonnel1.Height)
            {
                grpIdentification.Height = pnlPersonnel1.Height;
            }
        }

    }
}
