using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using FarsiLibrary.Win.Controls;
namespace PersonnelManagement
{
    public partial class frmJobHistory
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlJobHistory;
        private Janus.Windows.GridEX.GridEX grdJobHistory;
        private System.Windows.Forms.ErrorProvider erpJobHistory;
        private System.Windows.Forms.GroupBox grpCompany;
        private System.Windows.Forms.TableLayoutPanel tlpCompany;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCompanyPhone;
        private System.Windows.Forms.Label lblCompanyAddress;
        private System.Windows.Forms.TextBox txtCompanyAddress;
        private System.Windows.Forms.GroupBox grpEmployment;
        private System.Windows.Forms.TableLayoutPanel tlpEmployment;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblEmployment;
        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.ComboBox cmbEmployment;
        private System.Windows.Forms.Label lblStartDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpEndDate;
        private System.Windows.Forms.TextBox txtCompanyPhone;
        private System.Windows.Forms.Label lblDayOfHistory;
        private System.Windows.Forms.Label lblDayOfInsurance;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtDayOfHistory;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtDayOfInsurance;
        private System.Windows.Forms.Label lblLeaveReason;
        private System.Windows.Forms.TextBox txtLeaveReason;
        private System.Windows.Forms.TextBox txtCompanyName;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpJobHistory;
        private System.Windows.Forms.TableLayoutPanel tlpJobHistory1;
        private BaseTools.ToolStrip tlsJobHistory;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.Panel pnlJobHistory1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region GENERATER WINDOW CODE
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdJobHistory_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobHistory));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlJobHistory = new System.Windows.Forms.Panel();
            this.tlpJobHistory = new System.Windows.Forms.TableLayoutPanel();
            this.tlsJobHistory = new BaseTools.ToolStrip();
            this.grdJobHistory = new Janus.Windows.GridEX.GridEX();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.pnlJobHistory1 = new System.Windows.Forms.Panel();
            this.tlpJobHistory1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpCompany = new System.Windows.Forms.GroupBox();
            this.tlpCompany = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCompanyPhone = new System.Windows.Forms.Label();
            this.lblCompanyAddress = new System.Windows.Forms.Label();
            this.txtCompanyAddress = new System.Windows.Forms.TextBox();
            this.txtCompanyPhone = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.grpEmployment = new System.Windows.Forms.GroupBox();
            this.tlpEmployment = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblEmployment = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.cmbEmployment = new System.Windows.Forms.ComboBox();
            this.lblDayOfHistory = new System.Windows.Forms.Label();
            this.lblDayOfInsurance = new System.Windows.Forms.Label();
            this.txtDayOfHistory = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtDayOfInsurance = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.fdpStartDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdpEndDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblLeaveReason = new System.Windows.Forms.Label();
            this.txtLeaveReason = new System.Windows.Forms.TextBox();
            this.erpJobHistory = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlJobHistory.SuspendLayout();
            this.tlpJobHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobHistory)).BeginInit();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlJobHistory1.SuspendLayout();
            this.tlpJobHistory1.SuspendLayout();
            this.grpCompany.SuspendLayout();
            this.tlpCompany.SuspendLayout();
            this.grpEmployment.SuspendLayout();
            this.tlpEmployment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpJobHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlJobHistory
            // 
            this.pnlJobHistory.Controls.Add(this.tlpJobHistory);
            this.pnlJobHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJobHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlJobHistory.Name = "pnlJobHistory";
            this.pnlJobHistory.Size = new System.Drawing.Size(888, 726);
            this.pnlJobHistory.TabIndex = 0;
            // 
            // tlpJobHistory
            // 
            this.tlpJobHistory.ColumnCount = 1;
            this.tlpJobHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJobHistory.Controls.Add(this.tlsJobHistory, 0, 0);
            this.tlpJobHistory.Controls.Add(this.grdJobHistory, 0, 2);
            this.tlpJobHistory.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpJobHistory.Controls.Add(this.pnlJobHistory1, 0, 3);
            this.tlpJobHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpJobHistory.Location = new System.Drawing.Point(0, 0);
            this.tlpJobHistory.Name = "tlpJobHistory";
            this.tlpJobHistory.RowCount = 4;
            this.tlpJobHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpJobHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpJobHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpJobHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpJobHistory.Size = new System.Drawing.Size(888, 726);
            this.tlpJobHistory.TabIndex = 103;
            // 
            // tlsJobHistory
            // 
            this.tlsJobHistory.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsJobHistory.Location = new System.Drawing.Point(0, 0);
            this.tlsJobHistory.Name = "tlsJobHistory";
            this.tlsJobHistory.Size = new System.Drawing.Size(888, 25);
            this.tlsJobHistory.TabIndex = 101;
            this.tlsJobHistory.TabStop = true;
            this.tlsJobHistory.Text = "toolStrip1";
            this.tlsJobHistory.ItemClicked += tlsJobHistory_ItemClicked;
            // 
            // grdJobHistory
            // 
            this.grdJobHistory.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdJobHistory.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdJobHistory_DesignTimeLayout.LayoutString = resources.GetString("grdJobHistory_DesignTimeLayout.LayoutString");
            this.grdJobHistory.DesignTimeLayout = grdJobHistory_DesignTimeLayout;
            this.grdJobHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdJobHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdJobHistory.GroupByBoxVisible = false;
            this.grdJobHistory.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdJobHistory.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdJobHistory.Location = new System.Drawing.Point(5, 308);
            this.grdJobHistory.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grdJobHistory.Name = "grdJobHistory";
            this.grdJobHistory.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdJobHistory.Size = new System.Drawing.Size(878, 169);
            this.grdJobHistory.TabIndex = 103;
            this.grdJobHistory.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdJobHistory.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdJobHistory.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdJobHistory.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdJobHistory.SelectionChanged += this.grdJobHistory_SelectionChanged;
            this.grdJobHistory.FormattingRow += this.grdJobHistory_FormattingRow;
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
            this.grdPersonnel.Size = new System.Drawing.Size(876, 255);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += this.grdPersonnel_SelectionChanged;
            this.grdPersonnel.FormattingRow += this.grdPersonnel_FormattingRow;
            // 
            // pnlJobHistory1
            // 
            this.pnlJobHistory1.AutoScroll = true;
            this.pnlJobHistory1.Controls.Add(this.tlpJobHistory1);
            this.pnlJobHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJobHistory1.Location = new System.Drawing.Point(3, 483);
            this.pnlJobHistory1.Name = "pnlJobHistory1";
            this.pnlJobHistory1.Size = new System.Drawing.Size(882, 240);
            this.pnlJobHistory1.TabIndex = 104;
            this.pnlJobHistory1.Resize += this.pnlJobHistory1_Resize;
            // 
            // tlpJobHistory1
            // 
            this.tlpJobHistory1.ColumnCount = 1;
            this.tlpJobHistory1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJobHistory1.Controls.Add(this.grpCompany, 0, 1);
            this.tlpJobHistory1.Controls.Add(this.grpEmployment, 0, 0);
            this.tlpJobHistory1.Enabled = false;
            this.tlpJobHistory1.Location = new System.Drawing.Point(0, 0);
            this.tlpJobHistory1.Name = "tlpJobHistory1";
            this.tlpJobHistory1.RowCount = 2;
            this.tlpJobHistory1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tlpJobHistory1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpJobHistory1.Size = new System.Drawing.Size(787, 209);
            this.tlpJobHistory1.TabIndex = 0;
            // 
            // grpCompany
            // 
            this.grpCompany.Controls.Add(this.tlpCompany);
            this.grpCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCompany.Location = new System.Drawing.Point(3, 132);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.grpCompany.Size = new System.Drawing.Size(781, 74);
            this.grpCompany.TabIndex = 1;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Company";
            // 
            // tlpCompany
            // 
            this.tlpCompany.ColumnCount = 5;
            this.tlpCompany.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpCompany.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpCompany.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tlpCompany.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpCompany.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 468F));
            this.tlpCompany.Controls.Add(this.label3, 0, 0);
            this.tlpCompany.Controls.Add(this.lblCompanyName, 1, 0);
            this.tlpCompany.Controls.Add(this.lblCompanyPhone, 3, 0);
            this.tlpCompany.Controls.Add(this.lblCompanyAddress, 3, 1);
            this.tlpCompany.Controls.Add(this.txtCompanyAddress, 4, 1);
            this.tlpCompany.Controls.Add(this.txtCompanyPhone, 4, 0);
            this.tlpCompany.Controls.Add(this.txtCompanyName, 2, 0);
            this.tlpCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCompany.Location = new System.Drawing.Point(3, 13);
            this.tlpCompany.Name = "tlpCompany";
            this.tlpCompany.RowCount = 3;
            this.tlpCompany.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCompany.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCompany.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpCompany.Size = new System.Drawing.Size(775, 59);
            this.tlpCompany.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 25);
            this.label3.TabIndex = 44;
            this.label3.Text = "*";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompanyName.Location = new System.Drawing.Point(18, 0);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCompanyName.Size = new System.Drawing.Size(87, 25);
            this.lblCompanyName.TabIndex = 5;
            this.lblCompanyName.Text = "Name";
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompanyPhone.Location = new System.Drawing.Point(298, 0);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCompanyPhone.Size = new System.Drawing.Size(90, 25);
            this.lblCompanyPhone.TabIndex = 18;
            this.lblCompanyPhone.Text = "Telephone";
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.AutoSize = true;
            this.lblCompanyAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompanyAddress.Location = new System.Drawing.Point(298, 25);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCompanyAddress.Size = new System.Drawing.Size(90, 25);
            this.lblCompanyAddress.TabIndex = 10;
            this.lblCompanyAddress.Text = "Address";
            // 
            // txtCompanyAddress
            // 
            this.txtCompanyAddress.Location = new System.Drawing.Point(394, 28);
            this.txtCompanyAddress.MaxLength = 100;
            this.txtCompanyAddress.Name = "txtCompanyAddress";
            this.txtCompanyAddress.Size = new System.Drawing.Size(362, 20);
            this.txtCompanyAddress.TabIndex = 9;
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(394, 3);
            this.txtCompanyPhone.MaxLength = 15;
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(157, 20);
            this.txtCompanyPhone.TabIndex = 8;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(111, 3);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(157, 20);
            this.txtCompanyName.TabIndex = 7;
            // 
            // grpEmployment
            // 
            this.grpEmployment.Controls.Add(this.tlpEmployment);
            this.grpEmployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEmployment.Location = new System.Drawing.Point(3, 3);
            this.grpEmployment.Name = "grpEmployment";
            this.grpEmployment.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.grpEmployment.Size = new System.Drawing.Size(781, 123);
            this.grpEmployment.TabIndex = 0;
            this.grpEmployment.TabStop = false;
            this.grpEmployment.Text = "Employment";
            // 
            // tlpEmployment
            // 
            this.tlpEmployment.ColumnCount = 5;
            this.tlpEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this.tlpEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 466F));
            this.tlpEmployment.Controls.Add(this.label2, 0, 2);
            this.tlpEmployment.Controls.Add(this.label1, 0, 0);
            this.tlpEmployment.Controls.Add(this.lblPosition, 1, 0);
            this.tlpEmployment.Controls.Add(this.lblEmployment, 1, 1);
            this.tlpEmployment.Controls.Add(this.cmbPosition, 2, 0);
            this.tlpEmployment.Controls.Add(this.cmbEmployment, 2, 1);
            this.tlpEmployment.Controls.Add(this.lblDayOfHistory, 3, 0);
            this.tlpEmployment.Controls.Add(this.lblDayOfInsurance, 3, 1);
            this.tlpEmployment.Controls.Add(this.txtDayOfHistory, 4, 0);
            this.tlpEmployment.Controls.Add(this.txtDayOfInsurance, 4, 1);
            this.tlpEmployment.Controls.Add(this.lblStartDate, 1, 2);
            this.tlpEmployment.Controls.Add(this.lblEndDate, 1, 3);
            this.tlpEmployment.Controls.Add(this.fdpStartDate, 2, 2);
            this.tlpEmployment.Controls.Add(this.fdpEndDate, 2, 3);
            this.tlpEmployment.Controls.Add(this.lblLeaveReason, 3, 2);
            this.tlpEmployment.Controls.Add(this.txtLeaveReason, 4, 2);
            this.tlpEmployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEmployment.Location = new System.Drawing.Point(3, 13);
            this.tlpEmployment.Name = "tlpEmployment";
            this.tlpEmployment.RowCount = 4;
            this.tlpEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpEmployment.Size = new System.Drawing.Size(775, 108);
            this.tlpEmployment.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 25);
            this.label2.TabIndex = 45;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 25);
            this.label1.TabIndex = 44;
            this.label1.Text = "*";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosition.Location = new System.Drawing.Point(18, 0);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPosition.Size = new System.Drawing.Size(87, 25);
            this.lblPosition.TabIndex = 12;
            this.lblPosition.Text = "Position";
            // 
            // lblEmployment
            // 
            this.lblEmployment.AutoSize = true;
            this.lblEmployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployment.Location = new System.Drawing.Point(18, 25);
            this.lblEmployment.Name = "lblEmployment";
            this.lblEmployment.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblEmployment.Size = new System.Drawing.Size(87, 25);
            this.lblEmployment.TabIndex = 7;
            this.lblEmployment.Text = "Employment";
            // 
            // cmbPosition
            // 
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Location = new System.Drawing.Point(111, 3);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(157, 21);
            this.cmbPosition.TabIndex = 0;
            this.cmbPosition.KeyDown += this.keyDown;
            // 
            // cmbEmployment
            // 
            this.cmbEmployment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployment.FormattingEnabled = true;
            this.cmbEmployment.Items.AddRange(new object[] {
            "ایجاد",
            "تسویه",
            "اتمام"});
            this.cmbEmployment.Location = new System.Drawing.Point(111, 28);
            this.cmbEmployment.Name = "cmbEmployment";
            this.cmbEmployment.Size = new System.Drawing.Size(157, 21);
            this.cmbEmployment.TabIndex = 1;
            this.cmbEmployment.KeyDown += this.keyDown;
            // 
            // lblDayOfHistory
            // 
            this.lblDayOfHistory.AutoSize = true;
            this.lblDayOfHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDayOfHistory.Location = new System.Drawing.Point(297, 0);
            this.lblDayOfHistory.Name = "lblDayOfHistory";
            this.lblDayOfHistory.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDayOfHistory.Size = new System.Drawing.Size(93, 25);
            this.lblDayOfHistory.TabIndex = 17;
            this.lblDayOfHistory.Text = "Day Of History";
            // 
            // lblDayOfInsurance
            // 
            this.lblDayOfInsurance.AutoSize = true;
            this.lblDayOfInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDayOfInsurance.Location = new System.Drawing.Point(297, 25);
            this.lblDayOfInsurance.Name = "lblDayOfInsurance";
            this.lblDayOfInsurance.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDayOfInsurance.Size = new System.Drawing.Size(93, 25);
            this.lblDayOfInsurance.TabIndex = 18;
            this.lblDayOfInsurance.Text = "Day Of Insurance";
            // 
            // txtDayOfHistory
            // 
            this.txtDayOfHistory.EditMode = Janus.Windows.GridEX.NumericEditMode.Integer;
            this.txtDayOfHistory.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
            this.txtDayOfHistory.Location = new System.Drawing.Point(396, 3);
            this.txtDayOfHistory.MaxLength = 4;
            this.txtDayOfHistory.Name = "txtDayOfHistory";
            this.txtDayOfHistory.Size = new System.Drawing.Size(76, 20);
            this.txtDayOfHistory.TabIndex = 4;
            this.txtDayOfHistory.Text = "0";
            // 
            // txtDayOfInsurance
            // 
            this.txtDayOfInsurance.EditMode = Janus.Windows.GridEX.NumericEditMode.Integer;
            this.txtDayOfInsurance.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
            this.txtDayOfInsurance.Location = new System.Drawing.Point(396, 28);
            this.txtDayOfInsurance.MaxLength = 4;
            this.txtDayOfInsurance.Name = "txtDayOfInsurance";
            this.txtDayOfInsurance.Size = new System.Drawing.Size(76, 20);
            this.txtDayOfInsurance.TabIndex = 5;
            this.txtDayOfInsurance.Text = "0";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Location = new System.Drawing.Point(18, 50);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStartDate.Size = new System.Drawing.Size(87, 25);
            this.lblStartDate.TabIndex = 16;
            this.lblStartDate.Text = "Start Date";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Location = new System.Drawing.Point(18, 75);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblEndDate.Size = new System.Drawing.Size(87, 33);
            this.lblEndDate.TabIndex = 9;
            this.lblEndDate.Text = "End Date";
            // 
            // fdpStartDate
            // 
            this.fdpStartDate.Location = new System.Drawing.Point(111, 53);
            this.fdpStartDate.MaxLength = 10;
            this.fdpStartDate.Multiline = true;
            this.fdpStartDate.Name = "fdpStartDate";
            this.fdpStartDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpStartDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.None;
            this.fdpStartDate.Size = new System.Drawing.Size(157, 19);
            this.fdpStartDate.TabIndex = 2;
            this.fdpStartDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            this.fdpStartDate.KeyPress += this.Date_KeyPress;
            this.fdpStartDate.KeyDown += this.Date_keyDown;
            this.fdpStartDate.Click += this.DateClick;
            // 
            // fdpEndDate
            // 
            this.fdpEndDate.Location = new System.Drawing.Point(111, 78);
            this.fdpEndDate.MaxLength = 10;
            this.fdpEndDate.Multiline = true;
            this.fdpEndDate.Name = "fdpEndDate";
            this.fdpEndDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpEndDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.None;
            this.fdpEndDate.Size = new System.Drawing.Size(157, 20);
            this.fdpEndDate.TabIndex = 3;
            this.fdpEndDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            this.fdpEndDate.KeyPress += this.Date_KeyPress;
            this.fdpEndDate.KeyDown += this.Date_keyDown;
            this.fdpEndDate.Click += this.DateClick;
            // 
            // lblLeaveReason
            // 
            this.lblLeaveReason.AutoSize = true;
            this.lblLeaveReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLeaveReason.Location = new System.Drawing.Point(297, 50);
            this.lblLeaveReason.Name = "lblLeaveReason";
            this.lblLeaveReason.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLeaveReason.Size = new System.Drawing.Size(93, 25);
            this.lblLeaveReason.TabIndex = 21;
            this.lblLeaveReason.Text = "Leave Reason";
            // 
            // txtLeaveReason
            // 
            this.txtLeaveReason.Location = new System.Drawing.Point(396, 53);
            this.txtLeaveReason.MaxLength = 100;
            this.txtLeaveReason.Name = "txtLeaveReason";
            this.txtLeaveReason.Size = new System.Drawing.Size(363, 20);
            this.txtLeaveReason.TabIndex = 6;
            // 
            // erpJobHistory
            // 
            this.erpJobHistory.ContainerControl = this;
            // 
            // frmJobHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlJobHistory);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmJobHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Job History";
            this.KeyPress += this.Date_KeyPress;
            this.pnlJobHistory.ResumeLayout(false);
            this.tlpJobHistory.ResumeLayout(false);
            this.tlpJobHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobHistory)).EndInit();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlJobHistory1.ResumeLayout(false);
            this.tlpJobHistory1.ResumeLayout(false);
            this.grpCompany.ResumeLayout(false);
            this.tlpCompany.ResumeLayout(false);
            this.tlpCompany.PerformLayout();
            this.grpEmployment.ResumeLayout(false);
            this.tlpEmployment.ResumeLayout(false);
            this.tlpEmployment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpJobHistory)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
