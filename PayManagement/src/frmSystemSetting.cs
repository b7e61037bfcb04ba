/*
 * Shows the system-setting rows in a read-only grid and lets the user change the selected row's
 * run date and its monthly or yearly tax choice. The constructor loads localized texts, mirrors
 * the form for right-to-left cultures, fetches rows inside an open/close connection pair, then
 * sets the toolbar state and applies access rights. Toolbar clicks are routed by each item's Tag
 * to the matching Function method. EditFunction records the Update state and unlocks the editing
 * group; SaveFunction then copies the controls into cSystemSetting through setProperty, persists
 * the change and refetches the grid. Selecting a row writes its key into cSystemSetting.EditId,
 * which the later update depends on.
 */
#region

using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using BaseTools;
using Janus.Windows.GridEX;
using System.Reflection;
using System.Resources;
using BaseInformationManagementBll;
using General;

using PayManagementBll;

#endregion

namespace PayManagement
{
    public partial class frmSystemSetting : Form
    {
        #region Event

        /// <summary>
        /// Raised only by CloseFunction, with the key "SystemSetting", so the host can remove this
        /// form's tab; if no handler is attached, closing does nothing.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        #endregion        

        #region Properties
        public Panel panel
        {
            get { return pnlSystemSetting; }
        }

        public GridEX Grid
        {
            get { return grdSystemSetting; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Set to Update only by EditFunction, and SaveFunction persists only in that state, so a
        /// Save without a prior Edit writes nothing.
        /// </summary>
        private Methods.FunctionState enumFunctionState;

        /// <summary>
        /// Shared business object: SelectionChanged writes the row key into EditId, setProperty
        /// fills SysRunDate and TaxCalculation, and UpdateFunction persists them.
        /// </summary>
        PayManagementBll.CSystemSetting cSystemSetting = new CSystemSetting();
        private ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly());

        public frmSystemSetting()
        {
            InitializeComponent();

            // Must follow InitializeComponent so that the controls whose texts are replaced
            // already exist.
            UpdateLayoutResource();

            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            // The connection stays open only for the initial Fetch.
            SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);

            //->Fetch data
            Fetch();

            SqlClient.CloseConnection();

            // "Start" leaves Edit as the only enabled action among New, Edit, Copy and Delete;
            // ApplyAccessLevel runs afterwards so missing rights can still turn Edit off.
            ToolStripButton_Enabled("Start");
            ApplyAccessLevel();

            tlsSystemSetting.tlbPrint.Visible = false;
        }

        private void UpdateLayoutResource()
        {
            // Resource keys are matched case-sensitively.
            rm.IgnoreCase = false;

            // Any exception is swallowed, so the loop stops at the first failure, the remaining
            // controls keep their designer text, and construction continues.
            try
            {
                foreach (Control c in Controls)
                {
                    Methods.setText(rm, c);
                }
            }
            catch
            { }
        }

        #endregion

        #region Function

        //->Apply AccessLevel
        private void ApplyAccessLevel()
        {
            try
            {
                // Rights are checked only once an access-level set with at least one table is
                // loaded; otherwise the buttons keep the state ToolStripButton_Enabled gave them.
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    // Each right can only disable buttons, never enable them, so this method has
                    // to run after every ToolStripButton_Enabled call; that is why Edit, Save and
                    // Cancel each call it again.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "System Setting", CGeneral.IdentityItem.New) == false)
                    {
                        tlsSystemSetting.tlbNew.Enabled = false;
                        tlsSystemSetting.tlbCopy.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "System Setting", CGeneral.IdentityItem.Update) == false)
                    {
                        tlsSystemSetting.tlbEdit.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "System Setting", CGeneral.IdentityItem.Remove) == false)
                    {
                        tlsSystemSetting.tlbDelete.Enabled = false;
                    }

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "System Setting", CGeneral.IdentityItem.Preview) == false)
                    {
                        tlsSystemSetting.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported as the full exception text and are not rethrown.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only while Cancel is enabled, which is only in edit mode.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsSystemSetting.tlbCancel.Enabled == true)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // With a current row this repeats the "Save" button state; without one it also
                // disables Edit, Copy and Delete.
                ToolStripButtonEnabled();

                ApplyAccessLevel();

                EmptyControls();

                // Called directly because the selection has not changed; it reloads the date
                // picker from the current row after EmptyControls cleared it.
                grdSystemSetting_SelectionChanged(this, EventArgs.Empty);
                grdSystemSetting.Focus();
            }
        }

        public void CloseFunction()
        {
            if (tlsSystemSetting.tlbClose.Enabled == true)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("SystemSetting");
                }
            }
        }

        /// <summary>
        /// Toggles between browse mode (grid enabled, editing group disabled) and edit mode (the
        /// reverse). New, Edit and Copy enter edit mode, Save and Cancel return to browse mode, and
        /// any other name changes nothing.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                    grdSystemSetting.Enabled = false;
                    grpSystemSetting1.Enabled = true;
                    break;
                case "Edit":
                    grdSystemSetting.Enabled = false;
                    grpSystemSetting1.Enabled = true;
                    break;
                case "Copy":
                    grdSystemSetting.Enabled = false;
                    grpSystemSetting1.Enabled = true;
                    break;
                case "Delete":
                    break;
                case "Save":
                    grdSystemSetting.Enabled = true;
                    grpSystemSetting1.Enabled = false;
                    break;
                case "Cancel":
                    grdSystemSetting.Enabled = true;
                    grpSystemSetting1.Enabled = false;
                    break;
                case "Print":
                    break;
                case "Help":
                    break;
                case "Close":
                    break;
            }
        }

        public void CopyFunction()
        {
        }

        public void DeleteFunction()
        {
        }

        public void EditFunction()
        {
            if (tlsSystemSetting.tlbEdit.Enabled == true)
            {
                // SaveFunction reads this state to decide whether to call UpdateFunction.
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");

                ApplyAccessLevel();

                fdpSystemRunDate.Focus();
            }
        }

        /// <summary>
        /// Only the controls in the editing table are passed to Methods.emptyControls, each
        /// together with the error provider.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control c in tlpSystemSetting1.Controls)
            {
                Methods.emptyControls(c, erpSystemSetting);
            }
        }

        /// <summary>
        /// Both callers open the connection first. The data is then rebound to the grid with an
        /// empty data member.
        /// </summary>
        private void Fetch()
        {
            grdSystemSetting.DataSource = cSystemSetting.Fetch();
            grdSystemSetting.SetDataBinding(grdSystemSetting.DataSource, "");
        }

        public void HelpFunction()
        {
        }

        public void NewFunction()
        {
        }

        public void PreviewFunction()
        {
        }

        public void SaveFunction()
        {
            if (tlsSystemSetting.tlbSave.Enabled == true)
            {
                bool IsSaved = false;

                // Methods.IsEmpty is a shared flag that is reset here; setProperty sets it to true
                // when no grid row is current, which skips the database work.
                Methods.IsEmpty = false;
                setProperty();

                if (Methods.IsEmpty == false)
                {
                    try
                    {
                        SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);

                        // If the state is not Update or the update returns false, the form stays
                        // in edit mode so the user can correct the input or cancel.
                        if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            IsSaved = UpdateFunction();
                        }

                        if (IsSaved == true)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");

                            ApplyAccessLevel();

                            // The static system date changes only after a successful update, and
                            // it takes the picker's date with the time part dropped.
                            CSystemSetting.SystemDate = fdpSystemRunDate.SelectedDateTime.Date;

                            Fetch();
                            grdSystemSetting.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even when the update throws; the exception
                        // still propagates.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        private void setProperty()
        {
            // The run date is assigned only when checkValue returns a non-empty string. It passes
            // through Date.firstOfMonth and is stored with its time part dropped.
            if (grdSystemSetting.CurrentRow != null)
            {

                //->SystemRunDate
                if (Methods.checkValue(fdpSystemRunDate, erpSystemSetting) != "")
                    cSystemSetting.SysRunDate = Date.firstOfMonth(fdpSystemRunDate, erpSystemSetting).Date;

                // Monthly maps to 0 and Yearly, the only other radio button, maps to 1.
                if (rdbMonthly.Checked == true)
                    cSystemSetting.TaxCalculation =0;
                else
                    cSystemSetting.TaxCalculation =1;

            }
            else
            {
                Methods.IsEmpty = true;
            }
        }

        private void ToolStripButtonEnabled()
        {
            if (grdSystemSetting.CurrentRow != null)
            {
                ToolStripButton_Enabled("Save");
            }
            else
            {
                ToolStripButton_Enabled("None");
            }
        }

        /// <summary>
        /// Maps a mode name to toolbar states. "None" leaves New, Save and Cancel untouched. The
        /// New/Edit/Copy group disables everything, Close included, enables Save and Cancel, and
        /// checks the pressed button. Save and Cancel re-enable Edit and Close and uncheck Edit
        /// only. Unknown names change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsSystemSetting.tlbEdit.Enabled = false;
                    tlsSystemSetting.tlbCopy.Enabled = false;
                    tlsSystemSetting.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    tlsSystemSetting.tlbNew.Enabled = false;
                    tlsSystemSetting.tlbEdit.Enabled = true;
                    tlsSystemSetting.tlbCopy.Enabled = false;
                    tlsSystemSetting.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsSystemSetting.tlbNew.Enabled = false;
                    tlsSystemSetting.tlbEdit.Enabled = false;
                    tlsSystemSetting.tlbCopy.Enabled = false;
                    tlsSystemSetting.tlbDelete.Enabled = false;
                    tlsSystemSetting.tlbClose.Enabled = false;
                    tlsSystemSetting.tlbSave.Enabled = true;
                    tlsSystemSetting.tlbCancel.Enabled = true;

                    switch (strButtonName)
                    {
                        case "New":
                            tlsSystemSetting.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            tlsSystemSetting.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            tlsSystemSetting.tlbCopy.Checked = true;
                            break;
                    }
                    break;
                case "Delete":
                    tlsSystemSetting.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsSystemSetting.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":

                    tlsSystemSetting.tlbEdit.Enabled = true;
                    tlsSystemSetting.tlbClose.Enabled = true;
                    tlsSystemSetting.tlbSave.Enabled = false;
                    tlsSystemSetting.tlbCancel.Enabled = false;

                    tlsSystemSetting.tlbEdit.Checked = false;

                    break;
                case "Print":
                    break;
                case "Help":
                    break;
                case "Close":
                    break;
            }
        }

        private bool UpdateFunction()
        {
           // The caller has to open the connection first; the result comes straight from the
           // business object.
           return cSystemSetting.Update();           
        }

        private void fdpSystemRunDate_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        private void fdpSystemRunDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The result of Date.checkDate becomes Handled, so when it returns true the typed
            // character is discarded.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        private void grdSystemSetting_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // A fresh style is assigned to each row so that one row's colour does not carry over
            // to the rows after it.
            GridEXFormatStyle style = new GridEXFormatStyle();
            e.Row.RowStyle = style;

            // A Calculation value of 2 gives a Moccasin row, while 0 or a negative value gives
            // White.
            if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                e.Row.RowStyle.BackColor = Color.Moccasin;
            else
                e.Row.RowStyle.BackColor = Color.White;

            // In right-to-left cultures both date columns are shown as Persian dates; otherwise
            // Date.DefaultDate formats them.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["SysRunDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["SysRunDate"].Value));
                e.Row.Cells["SysDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["SysDate"].Value));
            }
            else
            {
                e.Row.Cells["SysRunDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["SysRunDate"].Value));
                e.Row.Cells["SysDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["SysDate"].Value));
            }
        }

        private void grdSystemSetting_SelectionChanged(object sender, EventArgs e)
        {
            if (grdSystemSetting.CurrentRow != null)
            {
                // Rows without a data row are skipped. Otherwise the row's SysRunDate becomes the
                // first element of EditId, which identifies the row to update, and the same date
                // is loaded into the picker, with UpdateTextValue refreshing its shown text.
                if (grdSystemSetting.CurrentRow.DataRow != null)
                {
                    (cSystemSetting.EditId as object[])[0] = Convert.ToDateTime(grdSystemSetting.CurrentRow.Cells["SysRunDate"].Value);

                    fdpSystemRunDate.SelectedDateTime = Convert.ToDateTime(grdSystemSetting.CurrentRow.Cells["SysRunDate"].Value);
                    fdpSystemRunDate.UpdateTextValue();

                    fdpSystemRunDate.Focus();
                }
            }
        }

        private void tlsSystemSetting_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every toolbar item needs a Tag, because its text picks the action; tags that match
            // no case are ignored.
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
