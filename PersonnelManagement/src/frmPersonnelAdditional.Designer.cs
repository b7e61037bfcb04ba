using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using BaseTools;
using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;
using BaseInformationManagementBll;
using System.Resources;
using System.Reflection;
using System.Threading;
using FarsiLibrary.Win.Controls;
using General;

namespace PersonnelManagement
{
    public class frmPersonnelAdditional : Form
    {
        IContainer components;
        Panel pnlPersonnelAdditional;
        ErrorProvider erpPersonnelAdditional;
        GroupBox grpPersonnel;
        GridEX grdPersonnel;
        TableLayoutPanel tlpPersonnelAdditioanal;
        BaseTools.ToolStrip tlsPersonnelAdditional;
        Janus.Windows.UI.Tab.UITab uitPersonnelAdditional;
        Janus.Windows.UI.Tab.UITabPage tabPhysical;
        GroupBox grpPhysical;
        TableLayoutPanel tlpPhysical;
        Janus.Windows.GridEX.EditControls.NumericEditBox txtTall;
        Label lblTall;
        ComboBox cmbBodily;
        ComboBox cmbTrousersSize;
        ComboBox cmbClothingSize;
        ComboBox cmbShoeSize;
        ComboBox cmbPhysical;
        ComboBox cmbEyeColor;
        ComboBox cmbHairColor;
        Label lblBodily;
        Label lblTrousersSize;
        Label lblClothingSize;
        Label lblShoeSize;
        Label lblPhysical;
        Label lblEyeColor;
        Label lblHairColor;
        Label lblSkinColor;
        ComboBox cmbSkinColor;
        Label lblWeight;
        MaskedTextBox txtWeight;
        Janus.Windows.UI.Tab.UITabPage tabMilitary;
        GroupBox grpMilitary;
        TableLayoutPanel tlpMilitary;
        GroupBox grpPrerogative;
        TableLayoutPanel tlpPrerogative;
        ComboBox cmbPrerogativeRelation;
        ComboBox cmbPrerogative;
        Label lblPrerogativeRelation;
        Label lblPrerogativePercent;
        Label lblPrerogativeDuration;
        Label lblPrerogative;
        Janus.Windows.GridEX.EditControls.NumericEditBox txtPrerogativePercent;
        MaskedTextBox txtPrerogativeDuration;
        GroupBox grpMilitary1;
        TableLayoutPanel tlpMilitary1;
        Label lblMilitaryDuration;
        Label lblMilitaryPlace;
        Label lblMilitary;
        ComboBox cmbMilitary;
        TextBox txtMilitaryPlace;
        MaskedTextBox txtMilitaryDuration;
        Janus.Windows.UI.Tab.UITabPage tabGuaranteeIntroduction;
        GroupBox grpGauranteeIntroduction;
        TableLayoutPanel tlpGuaranteeIntroduction;
        GroupBox grpIntroduction;
        TableLayoutPanel tlpIntroduction;
        TextBox txtIntroductionName;
        Label lblIntroductionLastName;
        Label lblIntroductionName;
        TextBox txtIntroductionLastName;
        GroupBox grpGuarantee;
        TableLayoutPanel tlpGuarantee;
        ComboBox cmbGuaranteeType;
        ComboBox cmbGuaranteeIssuePlace;
        Label lblGuaranteeTelephone;
        Label lblGuaranteeJob;
        Label lblGuaranteeLastName;
        TextBox txtGuaranteeName;
        Label lblGuaranteeNumber;
        TextBox txtGuaranteeNumber;
        TextBox txtGuaranteeLastName;
        Label lblGuaranteeDate;
        Label lblGuaranteeIdentificationNumber;
        Label lblGuaranteeBirthPlace;
        Label lblGuaranteeIssuePlace;
        Label lblGuaranteeType;
        Label lblGuaranteeValue;
        TextBox txtGuaranteeIdentificationNumber;
        Label lblGuaranteeName;
        TextBox txtGuaranteeJob;
        Label lblGuaranteeAddress;
        TextBox txtGuaranteeAddress;
        TextBox txtGuaranteeTelephone;
        ComboBox cmbGuranteeBirthPlace;
        FADatePicker fdpGuaranteeDate;
        Janus.Windows.GridEX.EditControls.NumericEditBox txtGuaranteeValue;
        Janus.Windows.UI.Tab.UITabPage tabOther;
        GroupBox grpOther;
        TableLayoutPanel tlpOther;
        Label lblLanguage;
        ComboBox cmbLanguage;
        Label lblPassPortNumber;
        TextBox txtPassPortNumber;
        Label lblDrivingCertificateNo;
        TextBox txtDrivingCertificateNo;
        Label lblWorkCondition;
        ComboBox cmbWorkCondition;
        Label lblMembership;
        Label lblMachine;
        ComboBox cmbMembership;
        ComboBox cmbMachine;
        GroupBox grpPersonnel1;
        Label lblCaption;
        TableLayoutPanel tlpPersonnelAdditional;

        #region Variables

        PersonnelManagementBll.Personnel.CPersonnel cPersonnel = new PersonnelManagementBll.Personnel.CPersonnel();
        CPersonnelAdditional cprsAdditional = new CPersonnelAdditional();
        ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        CCollection cprsCollection;
        Methods.FunctionState enumFunctionState;
        frmMain parentForm;

        #endregion

        #region Constructors

        public frmPersonnelAdditional(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();

            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch();
            SqlClient.CloseConnection();

            ToolStripButtonEnabled();
            ApplyAccessLevel();
            this.parentForm = form;
        }

        #endregion

        #region Resource

        string _LogError = "PersonnelManagement.frmPersonnel";

        /// <summary>
        /// Updates the layout resource.
        /// </summary>
        private void UpdateLayoutResource()
        {
            ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
            rm.IgnoreCase = false;
            try
            {
                foreach (Control cntrl in this.Controls)
                    Methods.setText(rm, cntrl);
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, System.Diagnostics.EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region Events
        public event RemoveTabDelegate RemoveTabEvent;

        #endregion

        #region Properties

        public Panel panel
        {
            get
            {
                return this.pnlPersonnelAdditional;
            }
        }
        public GridEX grid
        {
            get
            {
                return this.grdPersonnel;
            }
        }

        public BaseTools.ToolStrip toolStrip
        {
            get
            {
                return this.tlsPersonnelAdditional;
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// Applys the access level.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count > 0)
                {
                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional", General.CGeneral.IdentityItem.isNew))
                    {
                        this.tlsPersonnelAdditional.tlbNew.Enabled = false;
                        this.tlsPersonnelAdditional.tlbCopy.Enabled = false;
                    }

                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional", General.CGeneral.IdentityItem.isEdit))
                    {
                        this.tlsPersonnelAdditional.tlbEdit.Enabled = false;
                    }

                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional", General.CGeneral.IdentityItem.isDelete))
                    {
                        this.tlsPersonnelAdditional.tlbDelete.Enabled = false;
                    }

                    if (!General.CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional", General.CGeneral.IdentityItem.isPrint))
                    {
                        this.tlsPersonnelAdditional.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// On Click Button Cancel  
        /// </summary>
        public void CancelFunction()
        {
            if (this.tlsPersonnelAdditional.tlbCancel.Enabled == true)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                this.grdPersonnel_SelectionChanged(this, new EventArgs());
                this.grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// On Click Button Close
        /// </summary>
        public void CloseFunction()
        {
            if (this.tlsPersonnelAdditional.tlbClose.Enabled == true && this.RemoveTabEvent != null)
                this.RemoveTabEvent("PersonnelAdditional");
        }

        /// <summary>
        /// Sets the state of the controls in the form regarding to ToolStrip buttons status.
        /// </summary>
        /// <param name="strButtonName">Name of the button</param>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grpPhysical.Enabled = true;
                    grpMilitary.Enabled = true;
                    grpGauranteeIntroduction.Enabled = true;
                    grpOther.Enabled = true;
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grpPhysical.Enabled = false;
                    grpMilitary.Enabled = false;
                    grpGauranteeIntroduction.Enabled = false;
                    grpOther.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// On Click Button Copy
        /// </summary>
        public void CopyFunction()
        {
            if (this.tlsPersonnelAdditional.tlbCopy.Enabled == true)
            {
                this.enumFunctionState = Methods.FunctionState.insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                this.cmbSkinColor.Focus();
            }
        }

        /// <summary>
        /// Set Today, if no date
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FADatePicker FADatePicker = (FADatePicker)sender;
            if (FADatePicker.SelectedDateTime != DateTime.MinValue)
            {
                if (FADatePicker.Text == "")
                {
                    FADatePicker.SelectedDateTime = DateTime.Now;
                    FADatePicker.Text = "";
                }
            }
        }

        /// <summary>
        /// On Click Button Delete
        /// </summary>
        public void DeleteFunction()
        {
            if (this.tlsPersonnelAdditional.tlbDelete.Enabled == true)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsAdditional.Delete())
                    this.grdPersonnel_SelectionChanged(this, new EventArgs());
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButton_Enabled("None");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                this.grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Closes the droppedDown controls.
        /// </summary>
        private void DroppedDown()
        {
            this.cmbSkinColor.DroppedDown = false;
            this.cmbHairColor.DroppedDown = false;
            this.cmbEyeColor.DroppedDown = false;
            this.cmbShoeSize.DroppedDown = false;
            this.cmbClothingSize.DroppedDown = false;
            this.cmbTrousersSize.DroppedDown = false;
            this.cmbBodily.DroppedDown = false;
            this.cmbPhysical.DroppedDown = false;
            this.cmbMilitary.DroppedDown = false;
            this.cmbPrerogative.DroppedDown = false;
            this.cmbPrerogativeRelation.DroppedDown = false;
            this.cmbGuranteeBirthPlace.DroppedDown = false;
            this.cmbGuaranteeIssuePlace.DroppedDown = false;
            this.cmbGuaranteeType.DroppedDown = false;
            this.cmbWorkCondition.DroppedDown = false;
            this.cmbMachine.DroppedDown = false;
            cmbMembership.DroppedDown = false;
            cmbLanguage.DroppedDown = false;
        }

        /// <summary>
        /// On Click Button Edit
        /// </summary>
        public void EditFunction()
        {
            if (this.tlsPersonnelAdditional.tlbEdit.Enabled == true)
            {
                this.enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                this.cmbSkinColor.Focus();
            }
        }

        /// <summary>
        /// Empties the controls.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control cntrl in this.uitPersonnelAdditional.Controls)
            {
                Methods.emptyControls(cntrl, erpPersonnelAdditional);
            }
        }

        /// <summary>
        /// Fetch Data To Grid
        /// </summary>
        private void Fetch()
        {
            this.grdPersonnel.DataSource = cPersonnel.Fetch();
            this.grdPersonnel.SetDataBinding(this.grdPersonnel.DataSource, String.Empty);
        }

        /// <summary>
        /// Fills combobox with data.
        /// </summary>
        private void FillCombo()
        {
            Methods.setCombo(this.cmbSkinColor, cmbSkinColor.SelectedIndex, "dbGeneralData.dbo.tblColor", new string[0]);
            Methods.setCombo(this.cmbHairColor, cmbHairColor.SelectedIndex, "dbGeneralData.dbo.tblColor", new string[0]);
            Methods.setCombo(this.cmbEyeColor, cmbEyeColor.SelectedIndex, "dbGeneralData.dbo.tblColor", new string[0]);
            Methods.setCombo(this.cmbShoeSize, cmbShoeSize.SelectedIndex, "dbGeneralData.dbo.tblClothingSize", new string[0]);
            Methods.setCombo(this.cmbClothingSize, cmbClothingSize.SelectedIndex, "dbGeneralData.dbo.tblClothingSize", new string[0]);
            Methods.setCombo(this.cmbTrousersSize, cmbTrousersSize.SelectedIndex, "dbGeneralData.dbo.tblClothingSize", new string[0]);
            Methods.setCombo(this.cmbBodily, cmbBodily.SelectedIndex, "dbGeneralData.dbo.tblBodily", new string[0]);
            Methods.setCombo(this.cmbPhysical, cmbPhysical.SelectedIndex, "dbGeneralData.dbo.tblPhysical", new string[0]);
            Methods.setCombo(this.cmbMilitary, cmbMilitary.SelectedIndex, "dbGeneralData.dbo.tblMilitary", new string[0]);
            Methods.setCombo(this.cmbPrerogative, cmbPrerogative.SelectedIndex, "dbGeneralData.dbo.tblPrerogative", new string[0]);
            Methods.setCombo(this.cmbPrerogativeRelation, cmbPrerogativeRelation.SelectedIndex, "dbGeneralData.dbo.tblRelationship", new string[0]);
            Methods.setCombo(this.cmbGuranteeBirthPlace, cmbGuranteeBirthPlace.SelectedIndex, "dbGeneralData.dbo.tblCity", new string[0]);
            Methods.setCombo(this.cmbGuaranteeIssuePlace, cmbGuaranteeIssuePlace.SelectedIndex, "dbGeneralData.dbo.tblCity", new string[0]);
            Methods.setCombo(this.cmbGuaranteeType, cmbGuaranteeType.SelectedIndex, "dbGeneralData.dbo.tblGuarantee", new string[0]);
            Methods.setCombo(this.cmbWorkCondition, cmbWorkCondition.SelectedIndex, "dbGeneralData.dbo.tblWorkCondition", new string[0]);
            Methods.setCombo(this.cmbMachine, cmbMachine.SelectedIndex, "dbGeneralData.dbo.tblTransport", new string[0]);
            Methods.setCombo(this.cmbMembership, cmbMembership.SelectedIndex, "dbGeneralData.dbo.tblMembership", new string[0]);
            Methods.setCombo(this.cmbLanguage, cmbLanguage.SelectedIndex, "dbGeneralData.dbo.tblLanguage", new string[0]);
        }

        /// <summary>
        /// Help Button
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// On Change Grid Head Caption
        /// </summary>
        public void GroupHeader()
        {
            if (this.grdPersonnel.CurrentRow != null && this.grdPersonnel.CurrentRow.DataRow != null)
                this.lblCaption.Text = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " +
                grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                this.lblCaption.Text = "";
        }

        /// <summary>
        /// Insert Function In Database
        /// </summary>
        private bool InsertFunction()
        {
            return (cprsAdditional.Insert());
        }

        /// <summary>
        /// On Click Button New
        /// </summary>
        public void NewFunction()
        {
            if (this.tlsPersonnelAdditional.tlbNew.Enabled == true)
            {
                this.enumFunctionState = Methods.FunctionState.insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                this.cmbSkinColor.Focus();
            }
        }

        /// <summary>
        /// Preview Function
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "PersonnelAdditional";
            parentForm.parentObjectName = "Personnel";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// On Click Button Reload Combobox
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case Methods.FunctionState.insert:
                case Methods.FunctionState.Edit:
                    DroppedDown(); 
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        /// <summary>
        /// On Click Button Save
        /// </summary>
        public void SaveFunction()
        {
            if (this.tlsPersonnelAdditional.tlbSave.Enabled == true)
            {
                bool check = false;

                Methods.IsEmpty = false;

                this.SetProperty();

                if (!Methods.IsEmpty)
                {

                    if (enumFunctionState == Methods.FunctionState.insert)
                    {
                        check = InsertFunction();
                    }
                    else if (enumFunctionState == Methods.FunctionState.Edit)
                        check = UpdateFunction();
                    if (check)
                    {
                        ToolStripButton_Enabled("Save");
                        Controls_Enabled("Save");
                        ApplyAccessLevel();
                        this.grdPersonnel_SelectionChanged(this, new EventArgs());
                        this.uitPersonnelAdditional.SelectedIndex = 0;
                        this.grdPersonnel.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the property.
        /// </summary>
        private void SetProperty()
        {
            cprsAdditional.HairColor = this.cmbHairColor.SelectedIndex != -1 ? this.cmbHairColor.SelectedValue.ToString() : "";
            cprsAdditional.EyeColor = this.cmbEyeColor.SelectedIndex != -1 ? this.cmbEyeColor.SelectedValue.ToString() : "";
            cprsAdditional.SkinColor = this.cmbSkinColor.SelectedIndex != -1 ? this.cmbSkinColor.SelectedValue.ToString() : "";
            cprsAdditional.Physical = this.cmbPhysical.SelectedIndex != -1 ? this.cmbPhysical.SelectedValue.ToString() : "";
            cprsAdditional.ShoeSize = this.cmbShoeSize.SelectedIndex != -1 ? this.cmbShoeSize.SelectedValue.ToString() : "";
            cprsAdditional.ClothingSize = this.cmbClothingSize.SelectedIndex != -1 ? this.cmbClothingSize.SelectedValue.ToString() : "";
            cprsAdditional.TrousersSize = this.cmbTrousersSize.SelectedIndex != -1 ? this.cmbTrousersSize.SelectedValue.ToString() : "";
            cprsAdditional.Bodily = this.cmbBodily.SelectedIndex != -1 ? this.cmbBodily.SelectedValue.ToString() : "";

            cprsAdditional.Military = this.cmbMilitary.SelectedIndex != -1 ? this.cmbMilitary.SelectedValue.ToString() : "";
            cprsAdditional.MilitaryPlace = this.txtMilitaryPlace.Text.Trim();
            cprsAdditional.MilitaryDuration = this.txtMilitaryDuration.Text;

            cprsAdditional.Prerogative = this.cmbPrerogative.SelectedIndex != -1 ? this.cmbPrerogative.SelectedValue.ToString() : "";
            cprsAdditional.PrerogativeDuration = this.txtPrerogativeDuration.Text.Trim();
            cprsAdditional.PrerogativePercent = this.txtPrerogativePercent.Value.ToString();
            cprsAdditional.PrerogativeRelation = this.cmbPrerogativeRelation.SelectedIndex != -1 ? this.cmbPrerogativeRelation.SelectedValue.ToString() : "";

            cprsAdditional.IntroductionName = this.txtIntroductionName.Text.Trim();
            cprsAdditional.IntroductionLastName = this.txtIntroductionLastName.Text.Trim();

            cprsAdditional.GuaranteeName = this.txtGuaranteeName.Text.Trim();
            cprsAdditional.GuaranteeLastName = this.txtGuaranteeLastName.Text.Trim();
            cprsAdditional.GuaranteeIdentificationNumber = this.txtGuaranteeIdentificationNumber.Text.Trim();
            cprsAdditional.GuaranteeBirthPlace = this.cmbGuranteeBirthPlace.SelectedIndex != -1 ? this.cmbGuranteeBirthPlace.SelectedValue.ToString() : "";
            cprsAdditional.GuaranteeIssuePlace = this.cmbGuaranteeIssuePlace.SelectedIndex != -1 ? this.cmbGuaranteeIssuePlace.SelectedValue.ToString() : "";
            cprsAdditional.GuaranteeJob = this.txtGuaranteeJob.Text.Trim();
            cprsAdditional.GuaranteeAddress = this.txtGuaranteeAddress.Text.Trim();
            cprsAdditional.GuaranteePhone = this.txtGuaranteeTelephone.Text.Trim();
            cprsAdditional.GuaranteeNumber = this.txtGuaranteeNumber.Text.Trim();
            if (this.fdpGuaranteeDate.Text != "")
                cprsAdditional.GuaranteeDate = Date.selectedDate(fdpGuaranteeDate, erpPersonnelAdditional).Date;
            else
                cprsAdditional.GuaranteeDate = DateTime.MinValue.Date;
            cprsAdditional.Guarantee = this.cmbGuaranteeType.SelectedIndex != -1 ? this.cmbGuaranteeType.SelectedValue.ToString() : "";
            cprsAdditional.GuaranteeValue = this.txtGuaranteeValue.Value.ToString();

            cprsAdditional.WorkCondition = this.cmbWorkCondition.SelectedIndex != -1 ? this.cmbWorkCondition.SelectedValue.ToString() : "";
            cprsAdditional.Machine = this.cmbMachine.SelectedIndex != -1 ? this.cmbMachine.SelectedValue.ToString() : "";
            cprsAdditional.Membership = this.cmbMembership.SelectedIndex != -1 ? this.cmbMembership.SelectedValue.ToString() : "";

            cprsAdditional.Weight = this.txtWeight.Text.Trim() != "000.00" ? this.txtWeight.Text.Trim() : "";
            cprsAdditional.Tall = this.txtTall.Text.Trim();

            cprsAdditional.PassPortNumber = this.txtPassPortNumber.Text.Trim();
            cprsAdditional.DrivingCertificateNo = this.txtDrivingCertificateNo.Text.Trim();
            cprsAdditional.Language = this.cmbLanguage.SelectedIndex != -1 ? this.cmbLanguage.SelectedValue.ToString() : "";
        }

        /// <summary>
        /// Sets the state of the buttons in ToolStrip.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (this.grdPersonnel.CurrentRow == null)
            {
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// Sets the state of buttons in ToolStrip.
        /// </summary>
        /// <param name="strButtonName">Name of the button</param>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    this.tlsPersonnelAdditional.tlbNew.Enabled = true;
                    this.tlsPersonnelAdditional.tlbEdit.Enabled = false;
                    this.tlsPersonnelAdditional.tlbCopy.Enabled = false;
                    this.tlsPersonnelAdditional.tlbDelete.Enabled = false;
                    break;
                case "Start":
                    this.tlsPersonnelAdditional.tlbNew.Enabled = false;
                    this.tlsPersonnelAdditional.tlbEdit.Enabled = false;
                    this.tlsPersonnelAdditional.tlbCopy.Enabled = false;
                    this.tlsPersonnelAdditional.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                    this.tlsPersonnelAdditional.tlbNew.Enabled = false;
                    this.tlsPersonnelAdditional.tlbEdit.Enabled = false;
                    this.tlsPersonnelAdditional.tlbCopy.Enabled = false;
                    this.tlsPersonnelAdditional.tlbDelete.Enabled = false;
                    this.tlsPersonnelAdditional.tlbClose.Enabled = false;
                    this.tlsPersonnelAdditional.tlbSave.Enabled = true;
                    this.tlsPersonnelAdditional.tlbCancel.Enabled = true;
                    this.tlsPersonnelAdditional.tlbReload.Visible = true;

                    switch (strButtonName)
                    {
                        case "New":
                            this.tlsPersonnelAdditional.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            this.tlsPersonnelAdditional.tlbEdit.Checked = true;
                            break;
                    }
                    break;
                case "Delete":
                    this.tlsPersonnelAdditional.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    this.tlsPersonnelAdditional.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    this.tlsPersonnelAdditional.tlbNew.Enabled = false;
                    this.tlsPersonnelAdditional.tlbEdit.Enabled = true;
                    this.tlsPersonnelAdditional.tlbCopy.Enabled = false;
                    this.tlsPersonnelAdditional.tlbDelete.Enabled = true;
                    this.tlsPersonnelAdditional.tlbClose.Enabled = true;
                    this.tlsPersonnelAdditional.tlbSave.Enabled = false;
                    this.tlsPersonnelAdditional.tlbCancel.Enabled = false;
                    this.tlsPersonnelAdditional.tlbNew.Checked = false;
                    this.tlsPersonnelAdditional.tlbEdit.Checked = false;
                    this.tlsPersonnelAdditional.tlbCopy.Checked = false;
                    this.tlsPersonnelAdditional.tlbDelete.Checked = false;
                    this.tlsPersonnelAdditional.tlbReload.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Update Function In Database
        /// </summary>
        private bool UpdateFunction()
        {
            return (cprsAdditional.Update());
        }

        #endregion

        #region Grid Control

        /// <summary>
        /// Date_s the day down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void Date_KeyDown(object sender, KeyEventArgs e) { Date.keyDown(sender, e); }

        /// <summary>
        /// Date_s the day press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Check Digit
           if (sender is FADatePicker)
               e.Handled= Date.checkDate(e.KeyChar);

        }

        /// <summary>
        /// Handles the FormattingRow event of the grdPersonnel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.GridEX.RowLoadEventArgs"/> instance containing the event data.</param>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the grdPersonnel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GroupHeader();

            if (this.grdPersonnel.CurrentRow != null && this.grdPersonnel.CurrentRow.DataRow != null)
            {
                EmptyControls();
                cprsCollection = new CCollection();
                if (SqlClient.sqlCon.State != System.Data.ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    cprsCollection = cprsAdditional.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                    SqlClient.CloseConnection();
                }
                else
                    cprsCollection = cprsAdditional.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());

                if (cprsCollection.Count > 0)
                {
                    cprsAdditional = (CPersonnelAdditional)cprsCollection[0];

                    if (cprsAdditional.HairColor != "")
                        this.cmbHairColor.SelectedValue = Convert.ToInt32(cprsAdditional.HairColor);

                    if (cprsAdditional.EyeColor != "")
                        this.cmbEyeColor.SelectedValue = Convert.ToInt32(cprsAdditional.EyeColor);

                    if (cprsAdditional.SkinColor != "")
                        this.cmbSkinColor.SelectedValue = Convert.ToInt32(cprsAdditional.SkinColor);

                    if (cprsAdditional.Physical != "")
                        this.cmbPhysical.SelectedValue = Convert.ToInt32(cprsAdditional.Physical);

                    if (cprsAdditional.ShoeSize != "")
                        this.cmbShoeSize.SelectedValue = Convert.ToInt32(cprsAdditional.ShoeSize);

                    if (cprsAdditional.ClothingSize != "")
                        this.cmbClothingSize.SelectedValue = Convert.ToInt32(cprsAdditional.ClothingSize);

                    if (cprsAdditional.TrousersSize != "")
                        this.cmbTrousersSize.SelectedValue = Convert.ToInt32(cprsAdditional.TrousersSize);

                    if (cprsAdditional.Bodily != "")
                        this.cmbBodily.SelectedValue = Convert.ToInt32(cprsAdditional.Bodily);

                    if (cprsAdditional.Military != "")
                        this.cmbMilitary.SelectedValue = Convert.ToInt32(cprsAdditional.Military);

                    this.txtMilitaryPlace.Text = cprsAdditional.MilitaryPlace;

                    this.txtMilitaryDuration.Text = cprsAdditional.MilitaryDuration;

                    if (cprsAdditional.Prerogative != "")
                        this.cmbPrerogative.SelectedValue = Convert.ToInt32(cprsAdditional.Prerogative);

                    this.txtPrerogativeDuration.Text = cprsAdditional.PrerogativeDuration;

                    this.txtPrerogativePercent.Text = cprsAdditional.PrerogativePercent.ToString();

                    if (cprsAdditional.PrerogativeRelation != "")
                        this.cmbPrerogativeRelation.SelectedValue = Convert.ToInt32(cprsAdditional.PrerogativeRelation);

                    this.txtIntroductionName.Text = cprsAdditional.IntroductionName;

                    this.txtIntroductionLastName.Text = cprsAdditional.IntroductionLastName;

                    this.txtGuaranteeName.Text = cprsAdditional.GuaranteeName;

                    this.txtGuaranteeLastName.Text = cprsAdditional.GuaranteeLastName;

                    this.txtGuaranteeIdentificationNumber.Text = cprsAdditional.GuaranteeIdentificationNumber;

                    if (cprsAdditional.GuaranteeBirthPlace != "")
                        this.cmbGuranteeBirthPlace.SelectedValue = Convert.ToInt32(cprsAdditional.GuaranteeBirthPlace);

                    if (cprsAdditional.GuaranteeIssuePlace != "")
                        this.cmbGuaranteeIssuePlace.SelectedValue = Convert.ToInt32(cprsAdditional.GuaranteeIssuePlace);

                    this.txtGuaranteeJob.Text = cprsAdditional.GuaranteeJob;

                    this.txtGuaranteeAddress.Text = cprsAdditional.GuaranteeAddress;

                    this.txtGuaranteeTelephone.Text = cprsAdditional.GuaranteePhone;

                    this.txtGuaranteeNumber.Text = cprsAdditional.GuaranteeNumber;

                    if (cprsAdditional.GuaranteeDate != DateTime.MinValue.Date)
                    {
                        fdpGuaranteeDate.SelectedDateTime = cprsAdditional.GuaranteeDate;
                        fdpGuaranteeDate.UpdateTextValue();
                    }

                    if (cprsAdditional.Guarantee != "")
                        this.cmbGuaranteeType.SelectedValue = Convert.ToInt32(cprsAdditional.Guarantee);

                    this.txtGuaranteeValue.Text = cprsAdditional.GuaranteeValue;

                    if (cprsAdditional.WorkCondition != "")
                        this.cmbWorkCondition.SelectedValue = Convert.ToInt32(cprsAdditional.WorkCondition);

                    if (cprsAdditional.Machine != "")
                        this.cmbMachine.SelectedValue = Convert.ToInt32(cprsAdditional.Machine);

                    if (cprsAdditional.Membership != "")
                        cmbMembership.SelectedValue = Convert.ToInt32(cprsAdditional.Membership);

                    this.txtWeight.Text = cprsAdditional.Weight;
                    this.txtTall.Text = cprsAdditional.Tall;
                    this.txtPassPortNumber.Text = cprsAdditional.PassPortNumber;
                    this.txtDrivingCertificateNo.Text = cprsAdditional.DrivingCertificateNo;
                    if (cprsAdditional.Language != "")
                        cmbLanguage.SelectedValue = Convert.ToInt32(cprsAdditional.Language);

                    this.cmbSkinColor.Focus();
                    ToolStripButton_Enabled("Save");
                    Controls_Enabled("Save");
                }
                else
                {
                    ToolStripButton_Enabled("None");
                }
                ((object[])cprsAdditional.EditId)[0] = (string)grdPersonnel.CurrentRow.Cells["Id"].Value;
                ApplyAccessLevel();
            }
            else
            {
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// Keys the down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (sender is ComboBox)
                    ((ComboBox)sender).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Handles the Resize event of the resize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void resize(object sender, EventArgs e)
        {
            if (((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0] is GroupBox)
            {
                if (((GroupBox)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Width < ((Janus.Windows.UI.Tab.UITabPage)sender).Width)
                {
                    ((GroupBox)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Width = ((Janus.Windows.UI.Tab.UITabPage)sender).Width;
                    ((GroupBox)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Height = ((Janus.Windows.UI.Tab.UITabPage)sender).Height;
                }
            }
            else if (((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0] is TableLayoutPanel)
            {
                if (((TableLayoutPanel)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Width < ((Janus.Windows.UI.Tab.UITabPage)sender).Width)
                {
                    ((TableLayoutPanel)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Width = ((Janus.Windows.UI.Tab.UITabPage)sender).Width;
                }
                if (((TableLayoutPanel)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Height < ((Janus.Windows.UI.Tab.UITabPage)sender).Height)
                {
                    ((TableLayoutPanel)((Janus.Windows.UI.Tab.UITabPage)sender).Controls[0]).Height = ((Janus.Windows.UI.Tab.UITabPage)sender).Height;
                }
            }
        }

        /// <summary>
        /// Handles the ItemClicked event of the tlsPersonnelAdditional control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        private void tlsPersonnelAdditional_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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

        /// <summary>
        /// Handles the Leave event of the txtWebSite control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtWebSite_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Globalization.CultureInfo.CurrentCulture);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonnelAdditional));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlPersonnelAdditional = new System.Windows.Forms.Panel();
            this.tlpPersonnelAdditioanal = new System.Windows.Forms.TableLayoutPanel();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsPersonnelAdditional = new BaseTools.ToolStrip();
            this.grpPersonnel1 = new System.Windows.Forms.GroupBox();
            this.tlpPersonnelAdditional = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.uitPersonnelAdditional = new Janus.Windows.UI.Tab.UITab();
            this.tabPhysical = new Janus.Windows.UI.Tab.UITabPage();
            this.grpPhysical = new System.Windows.Forms.GroupBox();
            this.tlpPhysical = new System.Windows.Forms.TableLayoutPanel();
            this.txtTall = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblTall = new System.Windows.Forms.Label();
            this.cmbBodily = new System.Windows.Forms.ComboBox();
            this.cmbTrousersSize = new System.Windows.Forms.ComboBox();
            this.cmbClothingSize = new System.Windows.Forms.ComboBox();
            this.cmbShoeSize = new System.Windows.Forms.ComboBox();
            this.cmbPhysical = new System.Windows.Forms.ComboBox();
            this.cmbEyeColor = new System.Windows.Forms.ComboBox();
            this.cmbHairColor = new System.Windows.Forms.ComboBox();
            this.lblBodily = new System.Windows.Forms.Label();
            this.lblTrousersSize = new System.Windows.Forms.Label();
            this.lblClothingSize = new System.Windows.Forms.Label();
            this.lblShoeSize = new System.Windows.Forms.Label();
            this.lblPhysical = new System.Windows.Forms.Label();
            this.lblEyeColor = new System.Windows.Forms.Label();
            this.lblHairColor = new System.Windows.Forms.Label();
            this.lblSkinColor = new System.Windows.Forms.Label();
            this.cmbSkinColor = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.MaskedTextBox();
            this.tabMilitary = new Janus.Windows.UI.Tab.UITabPage();
            this.grpMilitary = new System.Windows.Forms.GroupBox();
            this.tlpMilitary = new System.Windows.Forms.TableLayoutPanel();
            this.grpPrerogative = new System.Windows.Forms.GroupBox();
            this.tlpPrerogative = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPrerogativeRelation = new System.Windows.Forms.ComboBox();
            this.cmbPrerogative = new System.Windows.Forms.ComboBox();
            this.lblPrerogativeRelation = new System.Windows.Forms.Label();
            this.lblPrerogativePercent = new System.Windows.Forms.Label();
            this.lblPrerogativeDuration = new System.Windows.Forms.Label();
            this.lblPrerogative = new System.Windows.Forms.Label();
            this.txtPrerogativePercent = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtPrerogativeDuration = new System.Windows.Forms.MaskedTextBox();
            this.grpMilitary1 = new System.Windows.Forms.GroupBox();
            this.tlpMilitary1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMilitaryDuration = new System.Windows.Forms.Label();
            this.lblMilitaryPlace = new System.Windows.Forms.Label();
            this.lblMilitary = new System.Windows.Forms.Label();
            this.cmbMilitary = new System.Windows.Forms.ComboBox();
            this.txtMilitaryPlace = new System.Windows.Forms.TextBox();
            this.txtMilitaryDuration = new System.Windows.Forms.MaskedTextBox();
            this.tabGuaranteeIntroduction = new Janus.Windows.UI.Tab.UITabPage();
            this.grpGauranteeIntroduction = new System.Windows.Forms.GroupBox();
            this.tlpGuaranteeIntroduction = new System.Windows.Forms.TableLayoutPanel();
            this.grpIntroduction = new System.Windows.Forms.GroupBox();
            this.tlpIntroduction = new System.Windows.Forms.TableLayoutPanel();
            this.txtIntroductionName = new System.Windows.Forms.TextBox();
            this.lblIntroductionLastName = new System.Windows.Forms.Label();
            this.lblIntroductionName = new System.Windows.Forms.Label();
            this.txtIntroductionLastName = new System.Windows.Forms.TextBox();
            this.grpGuarantee = new System.Windows.Forms.GroupBox();
            this.tlpGuarantee = new System.Windows.Forms.TableLayoutPanel();
            this.cmbGuaranteeType = new System.Windows.Forms.ComboBox();
            this.cmbGuaranteeIssuePlace = new System.Windows.Forms.ComboBox();
            this.lblGuaranteeTelephone = new System.Windows.Forms.Label();
            this.lblGuaranteeJob = new System.Windows.Forms.Label();
            this.lblGuaranteeLastName = new System.Windows.Forms.Label();
            this.txtGuaranteeName = new System.Windows.Forms.TextBox();
            this.lblGuaranteeNumber = new System.Windows.Forms.Label();
            this.txtGuaranteeNumber = new System.Windows.Forms.TextBox();
            this.txtGuaranteeLastName = new System.Windows.Forms.TextBox();
            this.lblGuaranteeDate = new System.Windows.Forms.Label();
            this.lblGuaranteeIdentificationNumber = new System.Windows.Forms.Label();
            this.lblGuaranteeBirthPlace = new System.Windows.Forms.Label();
            this.lblGuaranteeIssuePlace = new System.Windows.Forms.Label();
            this.lblGuaranteeType = new System.Windows.Forms.Label();
            this.lblGuaranteeValue = new System.Windows.Forms.Label();
            this.txtGuaranteeIdentificationNumber = new System.Windows.Forms.TextBox();
            this.lblGuaranteeName = new System.Windows.Forms.Label();
            this.txtGuaranteeJob = new System.Windows.Forms.TextBox();
            this.lblGuaranteeAddress = new System.Windows.Forms.Label();
            this.txtGuaranteeAddress = new System.Windows.Forms.TextBox();
            this.txtGuaranteeTelephone = new System.Windows.Forms.TextBox();
            this.cmbGuranteeBirthPlace = new System.Windows.Forms.ComboBox();
            this.fdpGuaranteeDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtGuaranteeValue = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tabOther = new Janus.Windows.UI.Tab.UITabPage();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.tlpOther = new System.Windows.Forms.TableLayoutPanel();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblPassPortNumber = new System.Windows.Forms.Label();
            this.txtPassPortNumber = new System.Windows.Forms.TextBox();
            this.lblDrivingCertificateNo = new System.Windows.Forms.Label();
            this.txtDrivingCertificateNo = new System.Windows.Forms.TextBox();
            this.lblWorkCondition = new System.Windows.Forms.Label();
            this.cmbWorkCondition = new System.Windows.Forms.ComboBox();
            this.lblMembership = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.cmbMembership = new System.Windows.Forms.ComboBox();
            this.cmbMachine = new System.Windows.Forms.ComboBox();
            this.erpPersonnelAdditional = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPersonnelAdditional.SuspendLayout();
            this.tlpPersonnelAdditioanal.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.grpPersonnel1.SuspendLayout();
            this.tlpPersonnelAdditional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uitPersonnelAdditional)).BeginInit();
            this.uitPersonnelAdditional.SuspendLayout();
            this.tabPhysical.SuspendLayout();
            this.grpPhysical.SuspendLayout();
            this.tlpPhysical.SuspendLayout();
            this.tabMilitary.SuspendLayout();
            this.grpMilitary.SuspendLayout();
            this.tlpMilitary.SuspendLayout();
            this.grpPrerogative.SuspendLayout();
            this.tlpPrerogative.SuspendLayout();
            this.grpMilitary1.SuspendLayout();
            this.tlpMilitary1.SuspendLayout();
            this.tabGuaranteeIntroduction.SuspendLayout();
            this.grpGauranteeIntroduction.SuspendLayout();
            this.tlpGuaranteeIntroduction.SuspendLayout();
            this.grpIntroduction.SuspendLayout();
            this.tlpIntroduction.SuspendLayout();
            this.grpGuarantee.SuspendLayout();
            this.tlpGuarantee.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.grpOther.SuspendLayout();
            this.tlpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelAdditional)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPersonnelAdditional
            // 
            this.pnlPersonnelAdditional.Controls.Add(this.tlpPersonnelAdditioanal);
            this.pnlPersonnelAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnelAdditional.Location = new System.Drawing.Point(0, 0);
            this.pnlPersonnelAdditional.Name = "pnlPersonnelAdditional";
            this.pnlPersonnelAdditional.Size = new System.Drawing.Size(888, 726);
            this.pnlPersonnelAdditional.TabIndex = 0;
            // 
            // tlpPersonnelAdditioanal
            // 
            this.tlpPersonnelAdditioanal.ColumnCount = 1;
            this.tlpPersonnelAdditioanal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAdditioanal.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpPersonnelAdditioanal.Controls.Add(this.tlsPersonnelAdditional, 0, 0);
            this.tlpPersonnelAdditioanal.Controls.Add(this.grpPersonnel1, 0, 2);
            this.tlpPersonnelAdditioanal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelAdditioanal.Location = new System.Drawing.Point(0, 0);
            this.tlpPersonnelAdditioanal.Name = "tlpPersonnelAdditioanal";
            this.tlpPersonnelAdditioanal.RowCount = 3;
            this.tlpPersonnelAdditioanal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPersonnelAdditioanal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPersonnelAdditioanal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpPersonnelAdditioanal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAdditioanal.Size = new System.Drawing.Size(888, 726);
            this.tlpPersonnelAdditioanal.TabIndex = 103;
            // 
            // grpPersonnel
            // 
            this.grpPersonnel.Controls.Add(this.grdPersonnel);
            this.grpPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnel.Location = new System.Drawing.Point(3, 28);
            this.grpPersonnel.Name = "grpPersonnel";
            this.grpPersonnel.Size = new System.Drawing.Size(882, 274);
            this.grpPersonnel.TabIndex = 102;
            this.grpPersonnel.TabStop = false;
            // 
            // grdPersonnel
            // 
            this.grdPersonnel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            grdPersonnel_DesignTimeLayout.LayoutString = resources.GetString("grdPersonnel_DesignTimeLayout.LayoutString");
            this.grdPersonnel.DesignTimeLayout = grdPersonnel_DesignTimeLayout;
            this.grdPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPersonnel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWithHighlight;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPersonnel.Size = new System.Drawing.Size(876, 255);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsPersonnelAdditional
            // 
            this.tlsPersonnelAdditional.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsPersonnelAdditional.Location = new System.Drawing.Point(0, 0);
            this.tlsPersonnelAdditional.Name = "tlsPersonnelAdditional";
            this.tlsPersonnelAdditional.Size = new System.Drawing.Size(888, 25);
            this.tlsPersonnelAdditional.TabIndex = 101;
            this.tlsPersonnelAdditional.TabStop = true;
            this.tlsPersonnelAdditional.Text = "toolStrip1";
            this.tlsPersonnelAdditional.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsPersonnelAdditional_ItemClicked);
            // 
            // grpPersonnel1
            // 
            this.grpPersonnel1.Controls.Add(this.tlpPersonnelAdditional);
            this.grpPersonnel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnel1.ForeColor = System.Drawing.Color.Blue;
            this.grpPersonnel1.Location = new System.Drawing.Point(3, 305);
            this.grpPersonnel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpPersonnel1.Name = "grpPersonnel1";
            this.grpPersonnel1.Size = new System.Drawing.Size(882, 418);
            this.grpPersonnel1.TabIndex = 103;
            this.grpPersonnel1.TabStop = false;
            // 
            // tlpPersonnelAdditional
            // 
            this.tlpPersonnelAdditional.ColumnCount = 1;
            this.tlpPersonnelAdditional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAdditional.Controls.Add(this.lblCaption, 0, 0);
            this.tlpPersonnelAdditional.Controls.Add(this.uitPersonnelAdditional, 0, 1);
            this.tlpPersonnelAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelAdditional.Location = new System.Drawing.Point(3, 16);
            this.tlpPersonnelAdditional.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPersonnelAdditional.Name = "tlpPersonnelAdditional";
            this.tlpPersonnelAdditional.RowCount = 2;
            this.tlpPersonnelAdditional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAdditional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAdditional.Size = new System.Drawing.Size(876, 399);
            this.tlpPersonnelAdditional.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.ForeColor = System.Drawing.Color.Blue;
            this.lblCaption.Location = new System.Drawing.Point(1, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(874, 17);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uitPersonnelAdditional
            // 
            this.uitPersonnelAdditional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uitPersonnelAdditional.ForeColor = System.Drawing.Color.Black;
            this.uitPersonnelAdditional.Location = new System.Drawing.Point(1, 20);
            this.uitPersonnelAdditional.Margin = new System.Windows.Forms.Padding(1, 0, 0, 3);
            this.uitPersonnelAdditional.Name = "uitPersonnelAdditional";
            this.uitPersonnelAdditional.Padding = new System.Windows.Forms.Padding(3);
            this.uitPersonnelAdditional.Size = new System.Drawing.Size(875, 376);
            this.uitPersonnelAdditional.TabIndex = 0;
            this.uitPersonnelAdditional.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabPhysical,
            this.tabMilitary,
            this.tabGuaranteeIntroduction,
            this.tabOther});
            this.uitPersonnelAdditional.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Right;
            this.uitPersonnelAdditional.TextOrientation = Janus.Windows.UI.Tab.TextOrientation.Horizontal;
            this.uitPersonnelAdditional.UseCompatibleTextRendering = false;
            // 
            // tabPhysical
            // 
            this.tabPhysical.AutoScroll = true;
            this.tabPhysical.Controls.Add(this.grpPhysical);
            this.tabPhysical.Key = "Physical";
            this.tabPhysical.Location = new System.Drawing.Point(117, 1);
            this.tabPhysical.Name = "tabPhysical";
            this.tabPhysical.Size = new System.Drawing.Size(755, 372);
            this.tabPhysical.TabStop = true;
            this.tabPhysical.Text = "Physical";
            this.tabPhysical.Resize += new System.EventHandler(this.resize);
            // 
            // grpPhysical
            // 
            this.grpPhysical.Controls.Add(this.tlpPhysical);
            this.grpPhysical.Enabled = false;
            this.grpPhysical.Location = new System.Drawing.Point(0, 0);
            this.grpPhysical.Name = "grpPhysical";
            this.grpPhysical.Size = new System.Drawing.Size(591, 287);
            this.grpPhysical.TabIndex = 8;
            this.grpPhysical.TabStop = false;
            // 
            // tlpPhysical
            // 
            this.tlpPhysical.ColumnCount = 3;
            this.tlpPhysical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPhysical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpPhysical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 585F));
            this.tlpPhysical.Controls.Add(this.txtTall, 2, 10);
            this.tlpPhysical.Controls.Add(this.lblTall, 1, 10);
            this.tlpPhysical.Controls.Add(this.cmbBodily, 2, 8);
            this.tlpPhysical.Controls.Add(this.cmbTrousersSize, 2, 7);
            this.tlpPhysical.Controls.Add(this.cmbClothingSize, 2, 6);
            this.tlpPhysical.Controls.Add(this.cmbShoeSize, 2, 5);
            this.tlpPhysical.Controls.Add(this.cmbPhysical, 2, 4);
            this.tlpPhysical.Controls.Add(this.cmbEyeColor, 2, 3);
            this.tlpPhysical.Controls.Add(this.cmbHairColor, 2, 2);
            this.tlpPhysical.Controls.Add(this.lblBodily, 1, 8);
            this.tlpPhysical.Controls.Add(this.lblTrousersSize, 1, 7);
            this.tlpPhysical.Controls.Add(this.lblClothingSize, 1, 6);
            this.tlpPhysical.Controls.Add(this.lblShoeSize, 1, 5);
            this.tlpPhysical.Controls.Add(this.lblPhysical, 1, 4);
            this.tlpPhysical.Controls.Add(this.lblEyeColor, 1, 3);
            this.tlpPhysical.Controls.Add(this.lblHairColor, 1, 2);
            this.tlpPhysical.Controls.Add(this.lblSkinColor, 1, 1);
            this.tlpPhysical.Controls.Add(this.cmbSkinColor, 2, 1);
            this.tlpPhysical.Controls.Add(this.lblWeight, 1, 9);
            this.tlpPhysical.Controls.Add(this.txtWeight, 2, 9);
            this.tlpPhysical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPhysical.Location = new System.Drawing.Point(3, 16);
            this.tlpPhysical.Name = "tlpPhysical";
            this.tlpPhysical.RowCount = 12;
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPhysical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPhysical.Size = new System.Drawing.Size(585, 268);
            this.tlpPhysical.TabIndex = 36;
            // 
            // txtTall
            // 
            this.txtTall.EditMode = Janus.Windows.GridEX.NumericEditMode.Static;
            this.txtTall.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
            this.txtTall.Location = new System.Drawing.Point(137, 243);
            this.txtTall.MaxLength = 3;
            this.txtTall.Name = "txtTall";
            this.txtTall.Size = new System.Drawing.Size(76, 20);
            this.txtTall.TabIndex = 9;
            this.txtTall.Text = "0";
            // 
            // lblTall
            // 
            this.lblTall.AutoSize = true;
            this.lblTall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTall.Location = new System.Drawing.Point(23, 240);
            this.lblTall.Name = "lblTall";
            this.lblTall.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTall.Size = new System.Drawing.Size(108, 25);
            this.lblTall.TabIndex = 12;
            this.lblTall.Text = "Tall";
            // 
            // cmbBodily
            // 
            this.cmbBodily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBodily.FormattingEnabled = true;
            this.cmbBodily.Location = new System.Drawing.Point(137, 193);
            this.cmbBodily.Name = "cmbBodily";
            this.cmbBodily.Size = new System.Drawing.Size(186, 21);
            this.cmbBodily.TabIndex = 7;
            this.cmbBodily.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbTrousersSize
            // 
            this.cmbTrousersSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrousersSize.FormattingEnabled = true;
            this.cmbTrousersSize.Location = new System.Drawing.Point(137, 168);
            this.cmbTrousersSize.Name = "cmbTrousersSize";
            this.cmbTrousersSize.Size = new System.Drawing.Size(186, 21);
            this.cmbTrousersSize.TabIndex = 6;
            this.cmbTrousersSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbClothingSize
            // 
            this.cmbClothingSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClothingSize.FormattingEnabled = true;
            this.cmbClothingSize.Location = new System.Drawing.Point(137, 143);
            this.cmbClothingSize.Name = "cmbClothingSize";
            this.cmbClothingSize.Size = new System.Drawing.Size(186, 21);
            this.cmbClothingSize.TabIndex = 5;
            this.cmbClothingSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbShoeSize
            // 
            this.cmbShoeSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShoeSize.FormattingEnabled = true;
            this.cmbShoeSize.Location = new System.Drawing.Point(137, 118);
            this.cmbShoeSize.Name = "cmbShoeSize";
            this.cmbShoeSize.Size = new System.Drawing.Size(186, 21);
            this.cmbShoeSize.TabIndex = 4;
            this.cmbShoeSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbPhysical
            // 
            this.cmbPhysical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhysical.FormattingEnabled = true;
            this.cmbPhysical.Location = new System.Drawing.Point(137, 93);
            this.cmbPhysical.Name = "cmbPhysical";
            this.cmbPhysical.Size = new System.Drawing.Size(186, 21);
            this.cmbPhysical.TabIndex = 3;
            this.cmbPhysical.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbEyeColor
            // 
            this.cmbEyeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEyeColor.FormattingEnabled = true;
            this.cmbEyeColor.Location = new System.Drawing.Point(137, 68);
            this.cmbEyeColor.Name = "cmbEyeColor";
            this.cmbEyeColor.Size = new System.Drawing.Size(186, 21);
            this.cmbEyeColor.TabIndex = 2;
            this.cmbEyeColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbHairColor
            // 
            this.cmbHairColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHairColor.FormattingEnabled = true;
            this.cmbHairColor.Location = new System.Drawing.Point(137, 43);
            this.cmbHairColor.Name = "cmbHairColor";
            this.cmbHairColor.Size = new System.Drawing.Size(186, 21);
            this.cmbHairColor.TabIndex = 1;
            this.cmbHairColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblBodily
            // 
            this.lblBodily.AutoSize = true;
            this.lblBodily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBodily.Location = new System.Drawing.Point(23, 190);
            this.lblBodily.Name = "lblBodily";
            this.lblBodily.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBodily.Size = new System.Drawing.Size(108, 25);
            this.lblBodily.TabIndex = 10;
            this.lblBodily.Text = "Bodily";
            // 
            // lblTrousersSize
            // 
            this.lblTrousersSize.AutoSize = true;
            this.lblTrousersSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTrousersSize.Location = new System.Drawing.Point(23, 165);
            this.lblTrousersSize.Name = "lblTrousersSize";
            this.lblTrousersSize.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTrousersSize.Size = new System.Drawing.Size(108, 25);
            this.lblTrousersSize.TabIndex = 9;
            this.lblTrousersSize.Text = "Trousers Size";
            // 
            // lblClothingSize
            // 
            this.lblClothingSize.AutoSize = true;
            this.lblClothingSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClothingSize.Location = new System.Drawing.Point(23, 140);
            this.lblClothingSize.Name = "lblClothingSize";
            this.lblClothingSize.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblClothingSize.Size = new System.Drawing.Size(108, 25);
            this.lblClothingSize.TabIndex = 8;
            this.lblClothingSize.Text = "Clothing Size";
            // 
            // lblShoeSize
            // 
            this.lblShoeSize.AutoSize = true;
            this.lblShoeSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShoeSize.Location = new System.Drawing.Point(23, 115);
            this.lblShoeSize.Name = "lblShoeSize";
            this.lblShoeSize.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblShoeSize.Size = new System.Drawing.Size(108, 25);
            this.lblShoeSize.TabIndex = 7;
            this.lblShoeSize.Text = "Shoe Size";
            // 
            // lblPhysical
            // 
            this.lblPhysical.AutoSize = true;
            this.lblPhysical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPhysical.Location = new System.Drawing.Point(23, 90);
            this.lblPhysical.Name = "lblPhysical";
            this.lblPhysical.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPhysical.Size = new System.Drawing.Size(108, 25);
            this.lblPhysical.TabIndex = 6;
            this.lblPhysical.Text = "Physical";
            // 
            // lblEyeColor
            // 
            this.lblEyeColor.AutoSize = true;
            this.lblEyeColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEyeColor.Location = new System.Drawing.Point(23, 65);
            this.lblEyeColor.Name = "lblEyeColor";
            this.lblEyeColor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblEyeColor.Size = new System.Drawing.Size(108, 25);
            this.lblEyeColor.TabIndex = 5;
            this.lblEyeColor.Text = "Eye Color";
            // 
            // lblHairColor
            // 
            this.lblHairColor.AutoSize = true;
            this.lblHairColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHairColor.Location = new System.Drawing.Point(23, 40);
            this.lblHairColor.Name = "lblHairColor";
            this.lblHairColor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblHairColor.Size = new System.Drawing.Size(108, 25);
            this.lblHairColor.TabIndex = 4;
            this.lblHairColor.Text = "Hair Color";
            // 
            // lblSkinColor
            // 
            this.lblSkinColor.AutoSize = true;
            this.lblSkinColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSkinColor.Location = new System.Drawing.Point(23, 15);
            this.lblSkinColor.Name = "lblSkinColor";
            this.lblSkinColor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSkinColor.Size = new System.Drawing.Size(108, 25);
            this.lblSkinColor.TabIndex = 3;
            this.lblSkinColor.Text = "Skin Color";
            // 
            // cmbSkinColor
            // 
            this.cmbSkinColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSkinColor.FormattingEnabled = true;
            this.cmbSkinColor.Location = new System.Drawing.Point(137, 18);
            this.cmbSkinColor.Name = "cmbSkinColor";
            this.cmbSkinColor.Size = new System.Drawing.Size(186, 21);
            this.cmbSkinColor.TabIndex = 0;
            this.cmbSkinColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeight.Location = new System.Drawing.Point(23, 215);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblWeight.Size = new System.Drawing.Size(108, 25);
            this.lblWeight.TabIndex = 11;
            this.lblWeight.Text = "Weight";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(137, 218);
            this.txtWeight.Mask = "000.00";
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.PromptChar = '0';
            this.txtWeight.Size = new System.Drawing.Size(76, 20);
            this.txtWeight.TabIndex = 8;
            this.txtWeight.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // tabMilitary
            // 
            this.tabMilitary.AutoScroll = true;
            this.tabMilitary.Controls.Add(this.grpMilitary);
            this.tabMilitary.Key = "Military";
            this.tabMilitary.Location = new System.Drawing.Point(117, 1);
            this.tabMilitary.Name = "tabMilitary";
            this.tabMilitary.Size = new System.Drawing.Size(755, 372);
            this.tabMilitary.TabStop = true;
            this.tabMilitary.Text = "Military";
            this.tabMilitary.Resize += new System.EventHandler(this.resize);
            // 
            // grpMilitary
            // 
            this.grpMilitary.Controls.Add(this.tlpMilitary);
            this.grpMilitary.Enabled = false;
            this.grpMilitary.Location = new System.Drawing.Point(0, 0);
            this.grpMilitary.Name = "grpMilitary";
            this.grpMilitary.Size = new System.Drawing.Size(648, 267);
            this.grpMilitary.TabIndex = 9;
            this.grpMilitary.TabStop = false;
            // 
            // tlpMilitary
            // 
            this.tlpMilitary.ColumnCount = 1;
            this.tlpMilitary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMilitary.Controls.Add(this.grpPrerogative, 0, 1);
            this.tlpMilitary.Controls.Add(this.grpMilitary1, 0, 0);
            this.tlpMilitary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMilitary.Location = new System.Drawing.Point(3, 16);
            this.tlpMilitary.Name = "tlpMilitary";
            this.tlpMilitary.RowCount = 2;
            this.tlpMilitary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tlpMilitary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMilitary.Size = new System.Drawing.Size(642, 248);
            this.tlpMilitary.TabIndex = 42;
            // 
            // grpPrerogative
            // 
            this.grpPrerogative.Controls.Add(this.tlpPrerogative);
            this.grpPrerogative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrerogative.Location = new System.Drawing.Point(3, 106);
            this.grpPrerogative.Name = "grpPrerogative";
            this.grpPrerogative.Size = new System.Drawing.Size(636, 139);
            this.grpPrerogative.TabIndex = 41;
            this.grpPrerogative.TabStop = false;
            this.grpPrerogative.Text = "Prerogative";
            // 
            // tlpPrerogative
            // 
            this.tlpPrerogative.ColumnCount = 3;
            this.tlpPrerogative.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerogative.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpPrerogative.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 562F));
            this.tlpPrerogative.Controls.Add(this.cmbPrerogativeRelation, 2, 3);
            this.tlpPrerogative.Controls.Add(this.cmbPrerogative, 2, 0);
            this.tlpPrerogative.Controls.Add(this.lblPrerogativeRelation, 1, 3);
            this.tlpPrerogative.Controls.Add(this.lblPrerogativePercent, 1, 2);
            this.tlpPrerogative.Controls.Add(this.lblPrerogativeDuration, 1, 1);
            this.tlpPrerogative.Controls.Add(this.lblPrerogative, 1, 0);
            this.tlpPrerogative.Controls.Add(this.txtPrerogativePercent, 2, 2);
            this.tlpPrerogative.Controls.Add(this.txtPrerogativeDuration, 2, 1);
            this.tlpPrerogative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrerogative.Location = new System.Drawing.Point(3, 16);
            this.tlpPrerogative.Name = "tlpPrerogative";
            this.tlpPrerogative.RowCount = 5;
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerogative.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerogative.Size = new System.Drawing.Size(630, 120);
            this.tlpPrerogative.TabIndex = 37;
            // 
            // cmbPrerogativeRelation
            // 
            this.cmbPrerogativeRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrerogativeRelation.FormattingEnabled = true;
            this.cmbPrerogativeRelation.Location = new System.Drawing.Point(137, 78);
            this.cmbPrerogativeRelation.Name = "cmbPrerogativeRelation";
            this.cmbPrerogativeRelation.Size = new System.Drawing.Size(160, 21);
            this.cmbPrerogativeRelation.TabIndex = 6;
            this.cmbPrerogativeRelation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbPrerogative
            // 
            this.cmbPrerogative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrerogative.FormattingEnabled = true;
            this.cmbPrerogative.Location = new System.Drawing.Point(137, 3);
            this.cmbPrerogative.Name = "cmbPrerogative";
            this.cmbPrerogative.Size = new System.Drawing.Size(160, 21);
            this.cmbPrerogative.TabIndex = 3;
            this.cmbPrerogative.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblPrerogativeRelation
            // 
            this.lblPrerogativeRelation.AutoSize = true;
            this.lblPrerogativeRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrerogativeRelation.Location = new System.Drawing.Point(23, 75);
            this.lblPrerogativeRelation.Name = "lblPrerogativeRelation";
            this.lblPrerogativeRelation.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPrerogativeRelation.Size = new System.Drawing.Size(108, 25);
            this.lblPrerogativeRelation.TabIndex = 9;
            this.lblPrerogativeRelation.Text = "Relation";
            // 
            // lblPrerogativePercent
            // 
            this.lblPrerogativePercent.AutoSize = true;
            this.lblPrerogativePercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrerogativePercent.Location = new System.Drawing.Point(23, 50);
            this.lblPrerogativePercent.Name = "lblPrerogativePercent";
            this.lblPrerogativePercent.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPrerogativePercent.Size = new System.Drawing.Size(108, 25);
            this.lblPrerogativePercent.TabIndex = 8;
            this.lblPrerogativePercent.Text = "Percent";
            // 
            // lblPrerogativeDuration
            // 
            this.lblPrerogativeDuration.AutoSize = true;
            this.lblPrerogativeDuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrerogativeDuration.Location = new System.Drawing.Point(23, 25);
            this.lblPrerogativeDuration.Name = "lblPrerogativeDuration";
            this.lblPrerogativeDuration.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPrerogativeDuration.Size = new System.Drawing.Size(108, 25);
            this.lblPrerogativeDuration.TabIndex = 7;
            this.lblPrerogativeDuration.Text = "Duration";
            // 
            // lblPrerogative
            // 
            this.lblPrerogative.AutoSize = true;
            this.lblPrerogative.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrerogative.Location = new System.Drawing.Point(23, 0);
            this.lblPrerogative.Name = "lblPrerogative";
            this.lblPrerogative.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPrerogative.Size = new System.Drawing.Size(108, 25);
            this.lblPrerogative.TabIndex = 6;
            this.lblPrerogative.Text = "Prerogative";
            // 
            // txtPrerogativePercent
            // 
            this.txtPrerogativePercent.Location = new System.Drawing.Point(137, 53);
            this.txtPrerogativePercent.MaxLength = 3;
            this.txtPrerogativePercent.Name = "txtPrerogativePercent";
            this.txtPrerogativePercent.Size = new System.Drawing.Size(160, 20);
            this.txtPrerogativePercent.TabIndex = 5;
            this.txtPrerogativePercent.Text = "0";
            this.txtPrerogativePercent.ValueType = Janus.Windows.GridEX.NumericEditValueType.BigInt;
            // 
            // txtPrerogativeDuration
            // 
            this.txtPrerogativeDuration.Location = new System.Drawing.Point(137, 28);
            this.txtPrerogativeDuration.Mask = "00:00:00";
            this.txtPrerogativeDuration.Name = "txtPrerogativeDuration";
            this.txtPrerogativeDuration.PromptChar = '0';
            this.txtPrerogativeDuration.Size = new System.Drawing.Size(160, 20);
            this.txtPrerogativeDuration.TabIndex = 4;
            this.txtPrerogativeDuration.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // grpMilitary1
            // 
            this.grpMilitary1.Controls.Add(this.tlpMilitary1);
            this.grpMilitary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMilitary1.Location = new System.Drawing.Point(3, 3);
            this.grpMilitary1.Name = "grpMilitary1";
            this.grpMilitary1.Size = new System.Drawing.Size(636, 97);
            this.grpMilitary1.TabIndex = 39;
            this.grpMilitary1.TabStop = false;
            this.grpMilitary1.Text = "Military";
            // 
            // tlpMilitary1
            // 
            this.tlpMilitary1.ColumnCount = 3;
            this.tlpMilitary1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMilitary1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpMilitary1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 562F));
            this.tlpMilitary1.Controls.Add(this.lblMilitaryDuration, 1, 2);
            this.tlpMilitary1.Controls.Add(this.lblMilitaryPlace, 1, 1);
            this.tlpMilitary1.Controls.Add(this.lblMilitary, 1, 0);
            this.tlpMilitary1.Controls.Add(this.cmbMilitary, 2, 0);
            this.tlpMilitary1.Controls.Add(this.txtMilitaryPlace, 2, 1);
            this.tlpMilitary1.Controls.Add(this.txtMilitaryDuration, 2, 2);
            this.tlpMilitary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMilitary1.Location = new System.Drawing.Point(3, 16);
            this.tlpMilitary1.Name = "tlpMilitary1";
            this.tlpMilitary1.RowCount = 3;
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMilitary1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMilitary1.Size = new System.Drawing.Size(630, 78);
            this.tlpMilitary1.TabIndex = 39;
            // 
            // lblMilitaryDuration
            // 
            this.lblMilitaryDuration.AutoSize = true;
            this.lblMilitaryDuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMilitaryDuration.Location = new System.Drawing.Point(23, 50);
            this.lblMilitaryDuration.Name = "lblMilitaryDuration";
            this.lblMilitaryDuration.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMilitaryDuration.Size = new System.Drawing.Size(108, 28);
            this.lblMilitaryDuration.TabIndex = 5;
            this.lblMilitaryDuration.Text = "Duration";
            // 
            // lblMilitaryPlace
            // 
            this.lblMilitaryPlace.AutoSize = true;
            this.lblMilitaryPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMilitaryPlace.Location = new System.Drawing.Point(23, 25);
            this.lblMilitaryPlace.Name = "lblMilitaryPlace";
            this.lblMilitaryPlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMilitaryPlace.Size = new System.Drawing.Size(108, 25);
            this.lblMilitaryPlace.TabIndex = 4;
            this.lblMilitaryPlace.Text = "Place";
            // 
            // lblMilitary
            // 
            this.lblMilitary.AutoSize = true;
            this.lblMilitary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMilitary.Location = new System.Drawing.Point(23, 0);
            this.lblMilitary.Name = "lblMilitary";
            this.lblMilitary.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMilitary.Size = new System.Drawing.Size(108, 25);
            this.lblMilitary.TabIndex = 3;
            this.lblMilitary.Text = "Military";
            // 
            // cmbMilitary
            // 
            this.cmbMilitary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMilitary.FormattingEnabled = true;
            this.cmbMilitary.Location = new System.Drawing.Point(137, 3);
            this.cmbMilitary.Name = "cmbMilitary";
            this.cmbMilitary.Size = new System.Drawing.Size(160, 21);
            this.cmbMilitary.TabIndex = 0;
            this.cmbMilitary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtMilitaryPlace
            // 
            this.txtMilitaryPlace.Location = new System.Drawing.Point(137, 28);
            this.txtMilitaryPlace.MaxLength = 100;
            this.txtMilitaryPlace.Name = "txtMilitaryPlace";
            this.txtMilitaryPlace.Size = new System.Drawing.Size(483, 20);
            this.txtMilitaryPlace.TabIndex = 1;
            // 
            // txtMilitaryDuration
            // 
            this.txtMilitaryDuration.Location = new System.Drawing.Point(137, 53);
            this.txtMilitaryDuration.Mask = "00:00:00";
            this.txtMilitaryDuration.Name = "txtMilitaryDuration";
            this.txtMilitaryDuration.PromptChar = '0';
            this.txtMilitaryDuration.Size = new System.Drawing.Size(160, 20);
            this.txtMilitaryDuration.TabIndex = 2;
            this.txtMilitaryDuration.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // tabGuaranteeIntroduction
            // 
            this.tabGuaranteeIntroduction.AutoScroll = true;
            this.tabGuaranteeIntroduction.Controls.Add(this.grpGauranteeIntroduction);
            this.tabGuaranteeIntroduction.Key = "Guarantee-Introduction";
            this.tabGuaranteeIntroduction.Location = new System.Drawing.Point(117, 1);
            this.tabGuaranteeIntroduction.Name = "tabGuaranteeIntroduction";
            this.tabGuaranteeIntroduction.Size = new System.Drawing.Size(755, 372);
            this.tabGuaranteeIntroduction.TabStop = true;
            this.tabGuaranteeIntroduction.Text = "Guarantee-Introduction";
            this.tabGuaranteeIntroduction.Resize += new System.EventHandler(this.resize);
            // 
            // grpGauranteeIntroduction
            // 
            this.grpGauranteeIntroduction.Controls.Add(this.tlpGuaranteeIntroduction);
            this.grpGauranteeIntroduction.Enabled = false;
            this.grpGauranteeIntroduction.Location = new System.Drawing.Point(0, 0);
            this.grpGauranteeIntroduction.Name = "grpGauranteeIntroduction";
            this.grpGauranteeIntroduction.Size = new System.Drawing.Size(676, 298);
            this.grpGauranteeIntroduction.TabIndex = 10;
            this.grpGauranteeIntroduction.TabStop = false;
            // 
            // tlpGuaranteeIntroduction
            // 
            this.tlpGuaranteeIntroduction.ColumnCount = 1;
            this.tlpGuaranteeIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGuaranteeIntroduction.Controls.Add(this.grpIntroduction, 0, 0);
            this.tlpGuaranteeIntroduction.Controls.Add(this.grpGuarantee, 0, 1);
            this.tlpGuaranteeIntroduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGuaranteeIntroduction.Location = new System.Drawing.Point(3, 16);
            this.tlpGuaranteeIntroduction.Name = "tlpGuaranteeIntroduction";
            this.tlpGuaranteeIntroduction.RowCount = 2;
            this.tlpGuaranteeIntroduction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpGuaranteeIntroduction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGuaranteeIntroduction.Size = new System.Drawing.Size(670, 279);
            this.tlpGuaranteeIntroduction.TabIndex = 11;
            // 
            // grpIntroduction
            // 
            this.grpIntroduction.Controls.Add(this.tlpIntroduction);
            this.grpIntroduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIntroduction.Location = new System.Drawing.Point(3, 3);
            this.grpIntroduction.Name = "grpIntroduction";
            this.grpIntroduction.Size = new System.Drawing.Size(664, 45);
            this.grpIntroduction.TabIndex = 10;
            this.grpIntroduction.TabStop = false;
            this.grpIntroduction.Text = "Introduction";
            // 
            // tlpIntroduction
            // 
            this.tlpIntroduction.ColumnCount = 5;
            this.tlpIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tlpIntroduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlpIntroduction.Controls.Add(this.txtIntroductionName, 2, 0);
            this.tlpIntroduction.Controls.Add(this.lblIntroductionLastName, 3, 0);
            this.tlpIntroduction.Controls.Add(this.lblIntroductionName, 1, 0);
            this.tlpIntroduction.Controls.Add(this.txtIntroductionLastName, 4, 0);
            this.tlpIntroduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIntroduction.Location = new System.Drawing.Point(3, 16);
            this.tlpIntroduction.Name = "tlpIntroduction";
            this.tlpIntroduction.RowCount = 1;
            this.tlpIntroduction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIntroduction.Size = new System.Drawing.Size(658, 26);
            this.tlpIntroduction.TabIndex = 28;
            // 
            // txtIntroductionName
            // 
            this.txtIntroductionName.Location = new System.Drawing.Point(137, 3);
            this.txtIntroductionName.MaxLength = 50;
            this.txtIntroductionName.Name = "txtIntroductionName";
            this.txtIntroductionName.Size = new System.Drawing.Size(170, 20);
            this.txtIntroductionName.TabIndex = 0;
            // 
            // lblIntroductionLastName
            // 
            this.lblIntroductionLastName.AutoSize = true;
            this.lblIntroductionLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntroductionLastName.Location = new System.Drawing.Point(387, 0);
            this.lblIntroductionLastName.Name = "lblIntroductionLastName";
            this.lblIntroductionLastName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIntroductionLastName.Size = new System.Drawing.Size(101, 26);
            this.lblIntroductionLastName.TabIndex = 21;
            this.lblIntroductionLastName.Text = "LastName";
            // 
            // lblIntroductionName
            // 
            this.lblIntroductionName.AutoSize = true;
            this.lblIntroductionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntroductionName.Location = new System.Drawing.Point(23, 0);
            this.lblIntroductionName.Name = "lblIntroductionName";
            this.lblIntroductionName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIntroductionName.Size = new System.Drawing.Size(108, 26);
            this.lblIntroductionName.TabIndex = 19;
            this.lblIntroductionName.Text = "Name";
            // 
            // txtIntroductionLastName
            // 
            this.txtIntroductionLastName.Location = new System.Drawing.Point(494, 3);
            this.txtIntroductionLastName.MaxLength = 50;
            this.txtIntroductionLastName.Name = "txtIntroductionLastName";
            this.txtIntroductionLastName.Size = new System.Drawing.Size(157, 20);
            this.txtIntroductionLastName.TabIndex = 1;
            // 
            // grpGuarantee
            // 
            this.grpGuarantee.Controls.Add(this.tlpGuarantee);
            this.grpGuarantee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGuarantee.Location = new System.Drawing.Point(3, 54);
            this.grpGuarantee.Name = "grpGuarantee";
            this.grpGuarantee.Size = new System.Drawing.Size(664, 222);
            this.grpGuarantee.TabIndex = 10;
            this.grpGuarantee.TabStop = false;
            this.grpGuarantee.Text = "Guarantee";
            // 
            // tlpGuarantee
            // 
            this.tlpGuarantee.ColumnCount = 5;
            this.tlpGuarantee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGuarantee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpGuarantee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 251F));
            this.tlpGuarantee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpGuarantee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlpGuarantee.Controls.Add(this.cmbGuaranteeType, 4, 2);
            this.tlpGuarantee.Controls.Add(this.cmbGuaranteeIssuePlace, 2, 4);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeTelephone, 1, 7);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeJob, 1, 5);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeLastName, 1, 1);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeName, 2, 0);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeNumber, 3, 0);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeNumber, 4, 0);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeLastName, 2, 1);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeDate, 3, 1);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeIdentificationNumber, 1, 2);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeBirthPlace, 1, 3);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeIssuePlace, 1, 4);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeType, 3, 2);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeValue, 3, 3);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeIdentificationNumber, 2, 2);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeName, 1, 0);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeJob, 2, 5);
            this.tlpGuarantee.Controls.Add(this.lblGuaranteeAddress, 1, 6);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeAddress, 2, 6);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeTelephone, 2, 7);
            this.tlpGuarantee.Controls.Add(this.cmbGuranteeBirthPlace, 2, 3);
            this.tlpGuarantee.Controls.Add(this.fdpGuaranteeDate, 4, 1);
            this.tlpGuarantee.Controls.Add(this.txtGuaranteeValue, 4, 3);
            this.tlpGuarantee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGuarantee.Location = new System.Drawing.Point(3, 16);
            this.tlpGuarantee.Name = "tlpGuarantee";
            this.tlpGuarantee.RowCount = 9;
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGuarantee.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGuarantee.Size = new System.Drawing.Size(658, 203);
            this.tlpGuarantee.TabIndex = 29;
            // 
            // cmbGuaranteeType
            // 
            this.cmbGuaranteeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuaranteeType.FormattingEnabled = true;
            this.cmbGuaranteeType.Location = new System.Drawing.Point(494, 53);
            this.cmbGuaranteeType.Name = "cmbGuaranteeType";
            this.cmbGuaranteeType.Size = new System.Drawing.Size(157, 21);
            this.cmbGuaranteeType.TabIndex = 13;
            this.cmbGuaranteeType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbGuaranteeIssuePlace
            // 
            this.cmbGuaranteeIssuePlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuaranteeIssuePlace.FormattingEnabled = true;
            this.cmbGuaranteeIssuePlace.Location = new System.Drawing.Point(137, 104);
            this.cmbGuaranteeIssuePlace.Name = "cmbGuaranteeIssuePlace";
            this.cmbGuaranteeIssuePlace.Size = new System.Drawing.Size(170, 21);
            this.cmbGuaranteeIssuePlace.TabIndex = 7;
            this.cmbGuaranteeIssuePlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblGuaranteeTelephone
            // 
            this.lblGuaranteeTelephone.AutoSize = true;
            this.lblGuaranteeTelephone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeTelephone.Location = new System.Drawing.Point(23, 175);
            this.lblGuaranteeTelephone.Name = "lblGuaranteeTelephone";
            this.lblGuaranteeTelephone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeTelephone.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeTelephone.TabIndex = 44;
            this.lblGuaranteeTelephone.Text = "Telephone";
            // 
            // lblGuaranteeJob
            // 
            this.lblGuaranteeJob.AutoSize = true;
            this.lblGuaranteeJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeJob.Location = new System.Drawing.Point(23, 125);
            this.lblGuaranteeJob.Name = "lblGuaranteeJob";
            this.lblGuaranteeJob.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeJob.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeJob.TabIndex = 34;
            this.lblGuaranteeJob.Text = "Job";
            // 
            // lblGuaranteeLastName
            // 
            this.lblGuaranteeLastName.AutoSize = true;
            this.lblGuaranteeLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeLastName.Location = new System.Drawing.Point(23, 25);
            this.lblGuaranteeLastName.Name = "lblGuaranteeLastName";
            this.lblGuaranteeLastName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeLastName.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeLastName.TabIndex = 25;
            this.lblGuaranteeLastName.Text = "LastName";
            // 
            // txtGuaranteeName
            // 
            this.txtGuaranteeName.Location = new System.Drawing.Point(137, 3);
            this.txtGuaranteeName.MaxLength = 50;
            this.txtGuaranteeName.Name = "txtGuaranteeName";
            this.txtGuaranteeName.Size = new System.Drawing.Size(170, 20);
            this.txtGuaranteeName.TabIndex = 3;
            // 
            // lblGuaranteeNumber
            // 
            this.lblGuaranteeNumber.AutoSize = true;
            this.lblGuaranteeNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeNumber.Location = new System.Drawing.Point(388, 0);
            this.lblGuaranteeNumber.Name = "lblGuaranteeNumber";
            this.lblGuaranteeNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeNumber.Size = new System.Drawing.Size(100, 25);
            this.lblGuaranteeNumber.TabIndex = 21;
            this.lblGuaranteeNumber.Text = "Guarantee Number";
            // 
            // txtGuaranteeNumber
            // 
            this.txtGuaranteeNumber.Location = new System.Drawing.Point(494, 3);
            this.txtGuaranteeNumber.MaxLength = 15;
            this.txtGuaranteeNumber.Name = "txtGuaranteeNumber";
            this.txtGuaranteeNumber.Size = new System.Drawing.Size(157, 20);
            this.txtGuaranteeNumber.TabIndex = 11;
            // 
            // txtGuaranteeLastName
            // 
            this.txtGuaranteeLastName.Location = new System.Drawing.Point(137, 28);
            this.txtGuaranteeLastName.MaxLength = 50;
            this.txtGuaranteeLastName.Name = "txtGuaranteeLastName";
            this.txtGuaranteeLastName.Size = new System.Drawing.Size(170, 20);
            this.txtGuaranteeLastName.TabIndex = 4;
            // 
            // lblGuaranteeDate
            // 
            this.lblGuaranteeDate.AutoSize = true;
            this.lblGuaranteeDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeDate.Location = new System.Drawing.Point(388, 25);
            this.lblGuaranteeDate.Name = "lblGuaranteeDate";
            this.lblGuaranteeDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeDate.Size = new System.Drawing.Size(100, 25);
            this.lblGuaranteeDate.TabIndex = 23;
            this.lblGuaranteeDate.Text = "Guarantee Date";
            // 
            // lblGuaranteeIdentificationNumber
            // 
            this.lblGuaranteeIdentificationNumber.AutoSize = true;
            this.lblGuaranteeIdentificationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeIdentificationNumber.Location = new System.Drawing.Point(23, 50);
            this.lblGuaranteeIdentificationNumber.Name = "lblGuaranteeIdentificationNumber";
            this.lblGuaranteeIdentificationNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeIdentificationNumber.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeIdentificationNumber.TabIndex = 27;
            this.lblGuaranteeIdentificationNumber.Text = "Identification Number";
            // 
            // lblGuaranteeBirthPlace
            // 
            this.lblGuaranteeBirthPlace.AutoSize = true;
            this.lblGuaranteeBirthPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeBirthPlace.Location = new System.Drawing.Point(23, 75);
            this.lblGuaranteeBirthPlace.Name = "lblGuaranteeBirthPlace";
            this.lblGuaranteeBirthPlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeBirthPlace.Size = new System.Drawing.Size(108, 26);
            this.lblGuaranteeBirthPlace.TabIndex = 28;
            this.lblGuaranteeBirthPlace.Text = "Birth Place";
            // 
            // lblGuaranteeIssuePlace
            // 
            this.lblGuaranteeIssuePlace.AutoSize = true;
            this.lblGuaranteeIssuePlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeIssuePlace.Location = new System.Drawing.Point(23, 101);
            this.lblGuaranteeIssuePlace.Name = "lblGuaranteeIssuePlace";
            this.lblGuaranteeIssuePlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeIssuePlace.Size = new System.Drawing.Size(108, 24);
            this.lblGuaranteeIssuePlace.TabIndex = 29;
            this.lblGuaranteeIssuePlace.Text = "Issue Place";
            // 
            // lblGuaranteeType
            // 
            this.lblGuaranteeType.AutoSize = true;
            this.lblGuaranteeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeType.Location = new System.Drawing.Point(388, 50);
            this.lblGuaranteeType.Name = "lblGuaranteeType";
            this.lblGuaranteeType.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeType.Size = new System.Drawing.Size(100, 25);
            this.lblGuaranteeType.TabIndex = 30;
            this.lblGuaranteeType.Text = "Guarantee Type";
            // 
            // lblGuaranteeValue
            // 
            this.lblGuaranteeValue.AutoSize = true;
            this.lblGuaranteeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeValue.Location = new System.Drawing.Point(388, 75);
            this.lblGuaranteeValue.Name = "lblGuaranteeValue";
            this.lblGuaranteeValue.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeValue.Size = new System.Drawing.Size(100, 26);
            this.lblGuaranteeValue.TabIndex = 31;
            this.lblGuaranteeValue.Text = "Guarantee Value";
            // 
            // txtGuaranteeIdentificationNumber
            // 
            this.txtGuaranteeIdentificationNumber.Location = new System.Drawing.Point(137, 53);
            this.txtGuaranteeIdentificationNumber.MaxLength = 15;
            this.txtGuaranteeIdentificationNumber.Name = "txtGuaranteeIdentificationNumber";
            this.txtGuaranteeIdentificationNumber.Size = new System.Drawing.Size(170, 20);
            this.txtGuaranteeIdentificationNumber.TabIndex = 5;
            // 
            // lblGuaranteeName
            // 
            this.lblGuaranteeName.AutoSize = true;
            this.lblGuaranteeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeName.Location = new System.Drawing.Point(23, 0);
            this.lblGuaranteeName.Name = "lblGuaranteeName";
            this.lblGuaranteeName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeName.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeName.TabIndex = 19;
            this.lblGuaranteeName.Text = "Name";
            // 
            // txtGuaranteeJob
            // 
            this.txtGuaranteeJob.Location = new System.Drawing.Point(137, 128);
            this.txtGuaranteeJob.MaxLength = 50;
            this.txtGuaranteeJob.Name = "txtGuaranteeJob";
            this.txtGuaranteeJob.Size = new System.Drawing.Size(170, 20);
            this.txtGuaranteeJob.TabIndex = 8;
            // 
            // lblGuaranteeAddress
            // 
            this.lblGuaranteeAddress.AutoSize = true;
            this.lblGuaranteeAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGuaranteeAddress.Location = new System.Drawing.Point(23, 150);
            this.lblGuaranteeAddress.Name = "lblGuaranteeAddress";
            this.lblGuaranteeAddress.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGuaranteeAddress.Size = new System.Drawing.Size(108, 25);
            this.lblGuaranteeAddress.TabIndex = 43;
            this.lblGuaranteeAddress.Text = "Address";
            // 
            // txtGuaranteeAddress
            // 
            this.txtGuaranteeAddress.Location = new System.Drawing.Point(137, 153);
            this.txtGuaranteeAddress.MaxLength = 100;
            this.txtGuaranteeAddress.Name = "txtGuaranteeAddress";
            this.txtGuaranteeAddress.Size = new System.Drawing.Size(245, 20);
            this.txtGuaranteeAddress.TabIndex = 9;
            // 
            // txtGuaranteeTelephone
            // 
            this.txtGuaranteeTelephone.Location = new System.Drawing.Point(137, 178);
            this.txtGuaranteeTelephone.MaxLength = 15;
            this.txtGuaranteeTelephone.Name = "txtGuaranteeTelephone";
            this.txtGuaranteeTelephone.Size = new System.Drawing.Size(170, 20);
            this.txtGuaranteeTelephone.TabIndex = 10;
            // 
            // cmbGuranteeBirthPlace
            // 
            this.cmbGuranteeBirthPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuranteeBirthPlace.FormattingEnabled = true;
            this.cmbGuranteeBirthPlace.Location = new System.Drawing.Point(137, 78);
            this.cmbGuranteeBirthPlace.Name = "cmbGuranteeBirthPlace";
            this.cmbGuranteeBirthPlace.Size = new System.Drawing.Size(170, 21);
            this.cmbGuranteeBirthPlace.TabIndex = 6;
            this.cmbGuranteeBirthPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // fdpGuaranteeDate
            // 
            this.fdpGuaranteeDate.Location = new System.Drawing.Point(494, 28);
            this.fdpGuaranteeDate.MaxLength = 10;
            this.fdpGuaranteeDate.Multiline = true;
            this.fdpGuaranteeDate.Name = "fdpGuaranteeDate";
            this.fdpGuaranteeDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpGuaranteeDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpGuaranteeDate.Size = new System.Drawing.Size(157, 19);
            this.fdpGuaranteeDate.TabIndex = 12;
            this.fdpGuaranteeDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpGuaranteeDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpGuaranteeDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpGuaranteeDate.Click += new System.EventHandler(this.DateClick);
            // 
            // txtGuaranteeValue
            // 
            this.txtGuaranteeValue.DecimalDigits = 0;
            this.txtGuaranteeValue.EditMode = Janus.Windows.GridEX.NumericEditMode.Static;
            this.txtGuaranteeValue.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.txtGuaranteeValue.Location = new System.Drawing.Point(494, 78);
            this.txtGuaranteeValue.MaxLength = 10;
            this.txtGuaranteeValue.Name = "txtGuaranteeValue";
            this.txtGuaranteeValue.Size = new System.Drawing.Size(157, 20);
            this.txtGuaranteeValue.TabIndex = 14;
            this.txtGuaranteeValue.Text = "ريال 0";
            // 
            // tabOther
            // 
            this.tabOther.AutoScroll = true;
            this.tabOther.Controls.Add(this.grpOther);
            this.tabOther.Key = "Other";
            this.tabOther.Location = new System.Drawing.Point(117, 1);
            this.tabOther.Name = "tabOther";
            this.tabOther.Size = new System.Drawing.Size(755, 372);
            this.tabOther.TabStop = true;
            this.tabOther.Text = "Other";
            this.tabOther.Resize += new System.EventHandler(this.resize);
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.tlpOther);
            this.grpOther.Enabled = false;
            this.grpOther.Location = new System.Drawing.Point(0, 0);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(648, 267);
            this.grpOther.TabIndex = 12;
            this.grpOther.TabStop = false;
            // 
            // tlpOther
            // 
            this.tlpOther.ColumnCount = 3;
            this.tlpOther.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOther.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tlpOther.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 589F));
            this.tlpOther.Controls.Add(this.lblLanguage, 1, 1);
            this.tlpOther.Controls.Add(this.cmbLanguage, 2, 1);
            this.tlpOther.Controls.Add(this.lblPassPortNumber, 1, 2);
            this.tlpOther.Controls.Add(this.txtPassPortNumber, 2, 2);
            this.tlpOther.Controls.Add(this.lblDrivingCertificateNo, 1, 3);
            this.tlpOther.Controls.Add(this.txtDrivingCertificateNo, 2, 3);
            this.tlpOther.Controls.Add(this.lblWorkCondition, 1, 4);
            this.tlpOther.Controls.Add(this.cmbWorkCondition, 2, 4);
            this.tlpOther.Controls.Add(this.lblMembership, 1, 6);
            this.tlpOther.Controls.Add(this.lblMachine, 1, 5);
            this.tlpOther.Controls.Add(this.cmbMembership, 1, 6);
            this.tlpOther.Controls.Add(this.cmbMachine, 2, 5);
            this.tlpOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOther.Location = new System.Drawing.Point(3, 16);
            this.tlpOther.Name = "tlpOther";
            this.tlpOther.RowCount = 8;
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpOther.Size = new System.Drawing.Size(642, 248);
            this.tlpOther.TabIndex = 38;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLanguage.Location = new System.Drawing.Point(23, 15);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLanguage.Size = new System.Drawing.Size(120, 25);
            this.lblLanguage.TabIndex = 44;
            this.lblLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(149, 18);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(182, 21);
            this.cmbLanguage.TabIndex = 0;
            this.cmbLanguage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblPassPortNumber
            // 
            this.lblPassPortNumber.AutoSize = true;
            this.lblPassPortNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPassPortNumber.Location = new System.Drawing.Point(23, 40);
            this.lblPassPortNumber.Name = "lblPassPortNumber";
            this.lblPassPortNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPassPortNumber.Size = new System.Drawing.Size(120, 25);
            this.lblPassPortNumber.TabIndex = 42;
            this.lblPassPortNumber.Text = "PassPort Number";
            // 
            // txtPassPortNumber
            // 
            this.txtPassPortNumber.Location = new System.Drawing.Point(149, 43);
            this.txtPassPortNumber.MaxLength = 15;
            this.txtPassPortNumber.Name = "txtPassPortNumber";
            this.txtPassPortNumber.Size = new System.Drawing.Size(182, 20);
            this.txtPassPortNumber.TabIndex = 1;
            // 
            // lblDrivingCertificateNo
            // 
            this.lblDrivingCertificateNo.AutoSize = true;
            this.lblDrivingCertificateNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDrivingCertificateNo.Location = new System.Drawing.Point(23, 65);
            this.lblDrivingCertificateNo.Name = "lblDrivingCertificateNo";
            this.lblDrivingCertificateNo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDrivingCertificateNo.Size = new System.Drawing.Size(120, 25);
            this.lblDrivingCertificateNo.TabIndex = 43;
            this.lblDrivingCertificateNo.Text = "Driving Certificate No";
            // 
            // txtDrivingCertificateNo
            // 
            this.txtDrivingCertificateNo.Location = new System.Drawing.Point(149, 68);
            this.txtDrivingCertificateNo.MaxLength = 15;
            this.txtDrivingCertificateNo.Name = "txtDrivingCertificateNo";
            this.txtDrivingCertificateNo.Size = new System.Drawing.Size(182, 20);
            this.txtDrivingCertificateNo.TabIndex = 2;
            // 
            // lblWorkCondition
            // 
            this.lblWorkCondition.AutoSize = true;
            this.lblWorkCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWorkCondition.Location = new System.Drawing.Point(23, 90);
            this.lblWorkCondition.Name = "lblWorkCondition";
            this.lblWorkCondition.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblWorkCondition.Size = new System.Drawing.Size(120, 25);
            this.lblWorkCondition.TabIndex = 3;
            this.lblWorkCondition.Text = "Work Condition";
            // 
            // cmbWorkCondition
            // 
            this.cmbWorkCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkCondition.FormattingEnabled = true;
            this.cmbWorkCondition.Location = new System.Drawing.Point(149, 93);
            this.cmbWorkCondition.Name = "cmbWorkCondition";
            this.cmbWorkCondition.Size = new System.Drawing.Size(182, 21);
            this.cmbWorkCondition.TabIndex = 3;
            this.cmbWorkCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblMembership
            // 
            this.lblMembership.AutoSize = true;
            this.lblMembership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMembership.Location = new System.Drawing.Point(23, 140);
            this.lblMembership.Name = "lblMembership";
            this.lblMembership.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMembership.Size = new System.Drawing.Size(120, 25);
            this.lblMembership.TabIndex = 13;
            this.lblMembership.Text = "Membership";
            // 
            // lblMachine
            // 
            this.lblMachine.AutoSize = true;
            this.lblMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMachine.Location = new System.Drawing.Point(23, 115);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMachine.Size = new System.Drawing.Size(120, 25);
            this.lblMachine.TabIndex = 4;
            this.lblMachine.Text = "Machine";
            // 
            // cmbMembership
            // 
            this.cmbMembership.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMembership.FormattingEnabled = true;
            this.cmbMembership.Location = new System.Drawing.Point(149, 143);
            this.cmbMembership.Name = "cmbMembership";
            this.cmbMembership.Size = new System.Drawing.Size(182, 21);
            this.cmbMembership.TabIndex = 5;
            this.cmbMembership.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbMachine
            // 
            this.cmbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMachine.FormattingEnabled = true;
            this.cmbMachine.Location = new System.Drawing.Point(149, 118);
            this.cmbMachine.Name = "cmbMachine";
            this.cmbMachine.Size = new System.Drawing.Size(182, 21);
            this.cmbMachine.TabIndex = 4;
            this.cmbMachine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // erpPersonnelAdditional
            // 
            this.erpPersonnelAdditional.ContainerControl = this;
            // 
            // frmPersonnelAdditional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlPersonnelAdditional);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmPersonnelAdditional";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Personnel Additional Information";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.pnlPersonnelAdditional.ResumeLayout(false);
            this.tlpPersonnelAdditioanal.ResumeLayout(false);
            this.tlpPersonnelAdditioanal.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.grpPersonnel1.ResumeLayout(false);
            this.tlpPersonnelAdditional.ResumeLayout(false);
            this.tlpPersonnelAdditional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uitPersonnelAdditional)).EndInit();
            this.uitPersonnelAdditional.ResumeLayout(false);
            this.tabPhysical.ResumeLayout(false);
            this.grpPhysical.ResumeLayout(false);
            this.tlpPhysical.ResumeLayout(false);
            this.tlpPhysical.PerformLayout();
            this.tabMilitary.ResumeLayout(false);
            this.grpMilitary.ResumeLayout(false);
            this.tlpMilitary.ResumeLayout(false);
            this.grpPrerogative.ResumeLayout(false);
            this.tlpPrerogative.ResumeLayout(false);
            this.tlpPrerogative.PerformLayout();
            this.grpMilitary1.ResumeLayout(false);
            this.tlpMilitary1.ResumeLayout(false);
            this.tlpMilitary1.PerformLayout();
            this.tabGuaranteeIntroduction.ResumeLayout(false);
            this.grpGauranteeIntroduction.ResumeLayout(false);
            this.tlpGuaranteeIntroduction.ResumeLayout(false);
            this.grpIntroduction.ResumeLayout(false);
            this.tlpIntroduction.ResumeLayout(false);
            this.tlpIntroduction.PerformLayout();
            this.grpGuarantee.ResumeLayout(false);
            this.tlpGuarantee.ResumeLayout(false);
            this.tlpGuarantee.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.grpOther.ResumeLayout(false);
            this.tlpOther.ResumeLayout(false);
            this.tlpOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelAdditional)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
