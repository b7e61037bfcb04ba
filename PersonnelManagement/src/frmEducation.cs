/*
 * Lets a user view and edit education records for personnel. An upper grid lists personnel, a
 * lower grid lists the selected person's education rows, and a panel of editor fields is enabled
 * only during New, Edit or Copy. Toolbar clicks go through tlsEducation_ItemClicked to the public
 * *Function methods. Each one sets enumFunctionState, switches buttons with
 * ToolStripButton_Enabled and the editor with Controls_Enabled, then calls ApplyAccessLevel so
 * permissions win over the generic state. Save copies the editor into the shared cprsEducation
 * object via SetProperty, inserts or updates, refetches and reselects the saved row. Selecting an
 * education row loads its values back into the editor and stores its certificate and course keys
 * in cprsEducation.EditId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using BaseInformationManagementBll;
using BaseTools;
using General;
using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;

namespace PersonnelManagement
{
    public class frmEducation : Form
    {
        /// <summary>
        /// Business object whose Fetch result is bound to grdPersonnel; it is used only by
        /// Fetch("Personnel").
        /// </summary>
        private CPersonnel cPersonnel = new CPersonnel();
        /// <summary>
        /// Shared state for the education record. SetProperty and grdEducation_SelectionChanged
        /// write its properties and EditId, and Insert, Update, Delete and Fetch are called on this
        /// same instance, so the order of those calls decides what each one sees.
        /// </summary>
        private CEducation cprsEducation = new CEducation();
        /// <summary>
        /// Used by SetProperty for the "msgPersonnel" error text. UpdateLayoutResource builds its
        /// own local manager instead of using this one.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        /// <summary>
        /// _LogError is the source prefix for event-log entries. strCertificate and strCourse hold
        /// the editor text captured in SetProperty, so SaveFunction can find the saved row again
        /// after refetching.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmPersonnel",strCertificate="",strCourse="";

        /// <summary>
        /// Set to New by both NewFunction and CopyFunction and to Edit by EditFunction.
        /// SaveFunction reads it to choose insert or update, and ReloadFunction reads it to decide
        /// whether to refill the combos.
        /// </summary>
        private Methods.FunctionState enumFunctionState;

        public  frmEducation(frmMain form)
        {
            // Must run first, because UpdateLayoutResource and every later step touch the controls
            // created here.
            InitializeComponent();
            
            UpdateLayoutResource();
            
            // The current culture's text direction decides whether the whole form is mirrored.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            // One connection is opened around both the combo fill and the personnel fetch. If
            // grdPersonnel_SelectionChanged runs while it is open, that handler reuses it instead
            // of opening its own.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

            FillCombo();
            Fetch("Personnel");
            
            SqlClient.CloseConnection();

            // With no personnel row there is nothing to attach education to, so New, Edit, Copy
            // and Delete all start disabled.
            if (grdPersonnel.CurrentRow == null)
                ToolStripButton_Enabled("Start");
            
            // Runs after the button states are set, because it can only disable buttons; it never
            // enables them.
            ApplyAccessLevel();
            
            // Stored for PreviewFunction, which writes to the parent and opens a report tab on it.
            parentForm = form;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlEducation;
        private Janus.Windows.GridEX.GridEX grdEducation;
        private System.Windows.Forms.ErrorProvider erpEducation;
        private System.Windows.Forms.GroupBox grpEducation;
        private System.Windows.Forms.TableLayoutPanel tlpEducation2;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.ComboBox cmbCertificate;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblAverage;
        private System.Windows.Forms.GroupBox grpInstitute;
        private System.Windows.Forms.TableLayoutPanel tlpInstitute;
        private System.Windows.Forms.Label lblInstitute;
        private System.Windows.Forms.ComboBox cmbInstitute;
        private System.Windows.Forms.Label lblInstituteName;
        private System.Windows.Forms.Label lblInstitutePlace;
        private System.Windows.Forms.Label lblInstituteAddress;
        private System.Windows.Forms.ComboBox cmbInstitutePlace;
        private System.Windows.Forms.TextBox txtInstituteName;
        private System.Windows.Forms.TextBox txtInstituteAddress;
        private System.Windows.Forms.MaskedTextBox txtAverage;
        private FarsiLibrary.Win.Controls.FADatePicker fdpStartDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpEndDate;
        private System.Windows.Forms.TableLayoutPanel tlpEducation;
        private System.Windows.Forms.CheckBox chkAssessment;
        private BaseTools.ToolStrip tlsEducation;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.Panel pnlEducation1;
        private System.Windows.Forms.TableLayoutPanel tlpEducation1;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. It includes the txtAverage mask "00.00" with '0' as the prompt
        /// character, so an untouched field reads "00.00". The editor table tlpEducation1 also
        /// starts disabled until New, Edit or Copy enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdEducation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEducation));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlEducation = new System.Windows.Forms.Panel();
            this.tlpEducation = new System.Windows.Forms.TableLayoutPanel();
            this.grdEducation = new Janus.Windows.GridEX.GridEX();
            this.tlsEducation = new BaseTools.ToolStrip();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.pnlEducation1 = new System.Windows.Forms.Panel();
            this.tlpEducation1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpEducation = new System.Windows.Forms.GroupBox();
            this.tlpEducation2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbCertificate = new System.Windows.Forms.ComboBox();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblAverage = new System.Windows.Forms.Label();
            this.txtAverage = new System.Windows.Forms.MaskedTextBox();
            this.fdpEndDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdpStartDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.chkAssessment = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpInstitute = new System.Windows.Forms.GroupBox();
            this.tlpInstitute = new System.Windows.Forms.TableLayoutPanel();
            this.lblInstitute = new System.Windows.Forms.Label();
            this.cmbInstitute = new System.Windows.Forms.ComboBox();
            this.lblInstituteName = new System.Windows.Forms.Label();
            this.txtInstituteName = new System.Windows.Forms.TextBox();
            this.lblInstitutePlace = new System.Windows.Forms.Label();
            this.lblInstituteAddress = new System.Windows.Forms.Label();
            this.cmbInstitutePlace = new System.Windows.Forms.ComboBox();
            this.txtInstituteAddress = new System.Windows.Forms.TextBox();
            this.erpEducation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlEducation.SuspendLayout();
            this.tlpEducation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEducation)).BeginInit();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlEducation1.SuspendLayout();
            this.tlpEducation1.SuspendLayout();
            this.grpEducation.SuspendLayout();
            this.tlpEducation2.SuspendLayout();
            this.grpInstitute.SuspendLayout();
            this.tlpInstitute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpEducation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEducation
            // 
            this.pnlEducation.Controls.Add(this.tlpEducation);
            this.pnlEducation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEducation.Location = new System.Drawing.Point(0, 0);
            this.pnlEducation.Name = "pnlEducation";
            this.pnlEducation.Size = new System.Drawing.Size(888, 726);
            this.pnlEducation.TabIndex = 0;
            // 
            // tlpEducation
            // 
            this.tlpEducation.ColumnCount = 1;
            this.tlpEducation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEducation.Controls.Add(this.grdEducation, 0, 2);
            this.tlpEducation.Controls.Add(this.tlsEducation, 0, 0);
            this.tlpEducation.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpEducation.Controls.Add(this.pnlEducation1, 0, 3);
            this.tlpEducation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEducation.Location = new System.Drawing.Point(0, 0);
            this.tlpEducation.Name = "tlpEducation";
            this.tlpEducation.RowCount = 4;
            this.tlpEducation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpEducation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpEducation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpEducation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpEducation.Size = new System.Drawing.Size(888, 726);
            this.tlpEducation.TabIndex = 103;
            // 
            // grdEducation
            // 
            this.grdEducation.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdEducation.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdEducation_DesignTimeLayout.LayoutString = resources.GetString("grdEducation_DesignTimeLayout.LayoutString");
            this.grdEducation.DesignTimeLayout = grdEducation_DesignTimeLayout;
            this.grdEducation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEducation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdEducation.GroupByBoxVisible = false;
            this.grdEducation.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdEducation.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdEducation.Location = new System.Drawing.Point(5, 308);
            this.grdEducation.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grdEducation.Name = "grdEducation";
            this.grdEducation.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdEducation.Size = new System.Drawing.Size(878, 169);
            this.grdEducation.TabIndex = 103;
            this.grdEducation.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdEducation.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdEducation.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdEducation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdEducation.SelectionChanged += new System.EventHandler(this.grdEducation_SelectionChanged);
            this.grdEducation.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdEducation_FormattingRow);
            // 
            // tlsEducation
            // 
            this.tlsEducation.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsEducation.Location = new System.Drawing.Point(0, 0);
            this.tlsEducation.Name = "tlsEducation";
            this.tlsEducation.Size = new System.Drawing.Size(888, 25);
            this.tlsEducation.TabIndex = 101;
            this.tlsEducation.TabStop = true;
            this.tlsEducation.Text = "toolStrip1";
            this.tlsEducation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsEducation_ItemClicked);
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
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // pnlEducation1
            // 
            this.pnlEducation1.AutoScroll = true;
            this.pnlEducation1.Controls.Add(this.tlpEducation1);
            this.pnlEducation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEducation1.Location = new System.Drawing.Point(3, 483);
            this.pnlEducation1.Name = "pnlEducation1";
            this.pnlEducation1.Size = new System.Drawing.Size(882, 240);
            this.pnlEducation1.TabIndex = 104;
            this.pnlEducation1.Resize += new System.EventHandler(this.pnlEducation1_Resize);
            // 
            // tlpEducation1
            // 
            this.tlpEducation1.ColumnCount = 2;
            this.tlpEducation1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEducation1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 516F));
            this.tlpEducation1.Controls.Add(this.grpEducation, 0, 0);
            this.tlpEducation1.Controls.Add(this.grpInstitute, 1, 0);
            this.tlpEducation1.Enabled = false;
            this.tlpEducation1.Location = new System.Drawing.Point(0, 0);
            this.tlpEducation1.Name = "tlpEducation1";
            this.tlpEducation1.RowCount = 1;
            this.tlpEducation1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tlpEducation1.Size = new System.Drawing.Size(816, 196);
            this.tlpEducation1.TabIndex = 0;
            // 
            // grpEducation
            // 
            this.grpEducation.Controls.Add(this.tlpEducation2);
            this.grpEducation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEducation.Location = new System.Drawing.Point(3, 3);
            this.grpEducation.Name = "grpEducation";
            this.grpEducation.Size = new System.Drawing.Size(294, 190);
            this.grpEducation.TabIndex = 0;
            this.grpEducation.TabStop = false;
            this.grpEducation.Text = "Education";
            // 
            // tlpEducation2
            // 
            this.tlpEducation2.ColumnCount = 4;
            this.tlpEducation2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpEducation2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpEducation2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpEducation2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpEducation2.Controls.Add(this.lblCertificate, 1, 0);
            this.tlpEducation2.Controls.Add(this.lblCourse, 1, 1);
            this.tlpEducation2.Controls.Add(this.cmbCertificate, 2, 0);
            this.tlpEducation2.Controls.Add(this.cmbCourse, 2, 1);
            this.tlpEducation2.Controls.Add(this.lblStartDate, 1, 2);
            this.tlpEducation2.Controls.Add(this.lblEndDate, 1, 3);
            this.tlpEducation2.Controls.Add(this.lblAverage, 1, 4);
            this.tlpEducation2.Controls.Add(this.txtAverage, 2, 4);
            this.tlpEducation2.Controls.Add(this.fdpEndDate, 2, 3);
            this.tlpEducation2.Controls.Add(this.fdpStartDate, 2, 2);
            this.tlpEducation2.Controls.Add(this.chkAssessment, 2, 5);
            this.tlpEducation2.Controls.Add(this.label2, 0, 1);
            this.tlpEducation2.Controls.Add(this.label1, 0, 0);
            this.tlpEducation2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEducation2.Location = new System.Drawing.Point(3, 16);
            this.tlpEducation2.Name = "tlpEducation2";
            this.tlpEducation2.RowCount = 8;
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpEducation2.Size = new System.Drawing.Size(288, 171);
            this.tlpEducation2.TabIndex = 38;
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCertificate.Location = new System.Drawing.Point(18, 0);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCertificate.Size = new System.Drawing.Size(74, 24);
            this.lblCertificate.TabIndex = 12;
            this.lblCertificate.Text = "Certificate";
            // 
            // lblCourse
            // 
            this.lblCourse.AutoSize = true;
            this.lblCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse.Location = new System.Drawing.Point(18, 24);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCourse.Size = new System.Drawing.Size(74, 24);
            this.lblCourse.TabIndex = 7;
            this.lblCourse.Text = "Course";
            // 
            // cmbCertificate
            // 
            this.cmbCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCertificate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertificate.FormattingEnabled = true;
            this.cmbCertificate.Location = new System.Drawing.Point(98, 3);
            this.cmbCertificate.Name = "cmbCertificate";
            this.cmbCertificate.Size = new System.Drawing.Size(179, 21);
            this.cmbCertificate.TabIndex = 0;
            this.cmbCertificate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbCourse
            // 
            this.cmbCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse.FormattingEnabled = true;
            this.cmbCourse.Items.AddRange(new object[] {
            "ایجاد",
            "تسویه",
            "اتمام"});
            this.cmbCourse.Location = new System.Drawing.Point(98, 27);
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Size = new System.Drawing.Size(179, 21);
            this.cmbCourse.TabIndex = 1;
            this.cmbCourse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartDate.Location = new System.Drawing.Point(18, 48);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStartDate.Size = new System.Drawing.Size(74, 24);
            this.lblStartDate.TabIndex = 16;
            this.lblStartDate.Text = "Start Date";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndDate.Location = new System.Drawing.Point(18, 72);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblEndDate.Size = new System.Drawing.Size(74, 24);
            this.lblEndDate.TabIndex = 9;
            this.lblEndDate.Text = "End Date";
            // 
            // lblAverage
            // 
            this.lblAverage.AutoSize = true;
            this.lblAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAverage.Location = new System.Drawing.Point(18, 96);
            this.lblAverage.Name = "lblAverage";
            this.lblAverage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblAverage.Size = new System.Drawing.Size(74, 24);
            this.lblAverage.TabIndex = 11;
            this.lblAverage.Text = "Average";
            // 
            // txtAverage
            // 
            this.txtAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAverage.Location = new System.Drawing.Point(98, 99);
            this.txtAverage.Mask = "00.00";
            this.txtAverage.Name = "txtAverage";
            this.txtAverage.PromptChar = '0';
            this.txtAverage.Size = new System.Drawing.Size(179, 20);
            this.txtAverage.TabIndex = 4;
            this.txtAverage.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // fdpEndDate
            // 
            this.fdpEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpEndDate.Location = new System.Drawing.Point(98, 75);
            this.fdpEndDate.MaxLength = 10;
            this.fdpEndDate.Multiline = true;
            this.fdpEndDate.Name = "fdpEndDate";
            this.fdpEndDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpEndDate.Size = new System.Drawing.Size(179, 18);
            this.fdpEndDate.TabIndex = 3;
            this.fdpEndDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpEndDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpEndDate.Click += new System.EventHandler(this.DateClick);
            // 
            // fdpStartDate
            // 
            this.fdpStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpStartDate.Location = new System.Drawing.Point(98, 51);
            this.fdpStartDate.MaxLength = 10;
            this.fdpStartDate.Multiline = true;
            this.fdpStartDate.Name = "fdpStartDate";
            this.fdpStartDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpStartDate.Size = new System.Drawing.Size(179, 18);
            this.fdpStartDate.TabIndex = 2;
            this.fdpStartDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpStartDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpStartDate.Click += new System.EventHandler(this.DateClick);
            // 
            // chkAssessment
            // 
            this.chkAssessment.AutoSize = true;
            this.chkAssessment.Checked = true;
            this.chkAssessment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssessment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAssessment.Location = new System.Drawing.Point(98, 123);
            this.chkAssessment.Name = "chkAssessment";
            this.chkAssessment.Size = new System.Drawing.Size(179, 18);
            this.chkAssessment.TabIndex = 5;
            this.chkAssessment.Text = "Assessment";
            this.chkAssessment.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 24);
            this.label2.TabIndex = 32;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 24);
            this.label1.TabIndex = 31;
            this.label1.Text = "*";
            // 
            // grpInstitute
            // 
            this.grpInstitute.Controls.Add(this.tlpInstitute);
            this.grpInstitute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInstitute.Location = new System.Drawing.Point(303, 3);
            this.grpInstitute.Name = "grpInstitute";
            this.grpInstitute.Size = new System.Drawing.Size(510, 190);
            this.grpInstitute.TabIndex = 1;
            this.grpInstitute.TabStop = false;
            this.grpInstitute.Text = "Institute";
            // 
            // tlpInstitute
            // 
            this.tlpInstitute.ColumnCount = 4;
            this.tlpInstitute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpInstitute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpInstitute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpInstitute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            this.tlpInstitute.Controls.Add(this.lblInstitute, 1, 0);
            this.tlpInstitute.Controls.Add(this.cmbInstitute, 2, 0);
            this.tlpInstitute.Controls.Add(this.lblInstituteName, 1, 1);
            this.tlpInstitute.Controls.Add(this.txtInstituteName, 2, 1);
            this.tlpInstitute.Controls.Add(this.lblInstitutePlace, 1, 2);
            this.tlpInstitute.Controls.Add(this.lblInstituteAddress, 1, 3);
            this.tlpInstitute.Controls.Add(this.cmbInstitutePlace, 2, 2);
            this.tlpInstitute.Controls.Add(this.txtInstituteAddress, 2, 3);
            this.tlpInstitute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInstitute.Location = new System.Drawing.Point(3, 16);
            this.tlpInstitute.Name = "tlpInstitute";
            this.tlpInstitute.RowCount = 5;
            this.tlpInstitute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInstitute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInstitute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInstitute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tlpInstitute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpInstitute.Size = new System.Drawing.Size(504, 171);
            this.tlpInstitute.TabIndex = 40;
            // 
            // lblInstitute
            // 
            this.lblInstitute.AutoSize = true;
            this.lblInstitute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstitute.Location = new System.Drawing.Point(18, 0);
            this.lblInstitute.Name = "lblInstitute";
            this.lblInstitute.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInstitute.Size = new System.Drawing.Size(74, 24);
            this.lblInstitute.TabIndex = 5;
            this.lblInstitute.Text = "Institute";
            // 
            // cmbInstitute
            // 
            this.cmbInstitute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInstitute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstitute.FormattingEnabled = true;
            this.cmbInstitute.Location = new System.Drawing.Point(98, 3);
            this.cmbInstitute.Name = "cmbInstitute";
            this.cmbInstitute.Size = new System.Drawing.Size(179, 21);
            this.cmbInstitute.TabIndex = 6;
            this.cmbInstitute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblInstituteName
            // 
            this.lblInstituteName.AutoSize = true;
            this.lblInstituteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstituteName.Location = new System.Drawing.Point(18, 24);
            this.lblInstituteName.Name = "lblInstituteName";
            this.lblInstituteName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInstituteName.Size = new System.Drawing.Size(74, 24);
            this.lblInstituteName.TabIndex = 8;
            this.lblInstituteName.Text = "Name";
            // 
            // txtInstituteName
            // 
            this.txtInstituteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInstituteName.Location = new System.Drawing.Point(98, 27);
            this.txtInstituteName.MaxLength = 50;
            this.txtInstituteName.Name = "txtInstituteName";
            this.txtInstituteName.Size = new System.Drawing.Size(179, 20);
            this.txtInstituteName.TabIndex = 7;
            // 
            // lblInstitutePlace
            // 
            this.lblInstitutePlace.AutoSize = true;
            this.lblInstitutePlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstitutePlace.Location = new System.Drawing.Point(18, 48);
            this.lblInstitutePlace.Name = "lblInstitutePlace";
            this.lblInstitutePlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInstitutePlace.Size = new System.Drawing.Size(74, 24);
            this.lblInstitutePlace.TabIndex = 18;
            this.lblInstitutePlace.Text = "City";
            // 
            // lblInstituteAddress
            // 
            this.lblInstituteAddress.AutoSize = true;
            this.lblInstituteAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstituteAddress.Location = new System.Drawing.Point(18, 72);
            this.lblInstituteAddress.Name = "lblInstituteAddress";
            this.lblInstituteAddress.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInstituteAddress.Size = new System.Drawing.Size(74, 97);
            this.lblInstituteAddress.TabIndex = 10;
            this.lblInstituteAddress.Text = "Address";
            // 
            // cmbInstitutePlace
            // 
            this.cmbInstitutePlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbInstitutePlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstitutePlace.FormattingEnabled = true;
            this.cmbInstitutePlace.Location = new System.Drawing.Point(98, 51);
            this.cmbInstitutePlace.Name = "cmbInstitutePlace";
            this.cmbInstitutePlace.Size = new System.Drawing.Size(179, 21);
            this.cmbInstitutePlace.TabIndex = 8;
            this.cmbInstitutePlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtInstituteAddress
            // 
            this.txtInstituteAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInstituteAddress.Location = new System.Drawing.Point(98, 75);
            this.txtInstituteAddress.MaxLength = 100;
            this.txtInstituteAddress.Multiline = true;
            this.txtInstituteAddress.Name = "txtInstituteAddress";
            this.txtInstituteAddress.Size = new System.Drawing.Size(179, 91);
            this.txtInstituteAddress.TabIndex = 9;
            // 
            // erpEducation
            // 
            this.erpEducation.ContainerControl = this;
            // 
            // frmEducation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlEducation);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmEducation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Education";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.pnlEducation.ResumeLayout(false);
            this.tlpEducation.ResumeLayout(false);
            this.tlpEducation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEducation)).EndInit();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlEducation1.ResumeLayout(false);
            this.tlpEducation1.ResumeLayout(false);
            this.grpEducation.ResumeLayout(false);
            this.tlpEducation2.ResumeLayout(false);
            this.tlpEducation2.PerformLayout();
            this.grpInstitute.ResumeLayout(false);
            this.tlpInstitute.ResumeLayout(false);
            this.tlpInstitute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpEducation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Personnel

        // event for UI user interaction
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Main window that PreviewFunction uses to open the reports tab.
        /// </summary>
        private frmMain parentForm;

        // get panel for page
        public Panel panel
        {
            // Exposes the root panel, which holds all of this form's content.
            get { return pnlEducation; }
        }
        
        // get grid
        public Janus.Windows.GridEX.GridEX PersonnelGrid
        {
            // Exposes the personnel grid to callers outside the form.
            get { return grdPersonnel; }
        }

        #endregion

        #region InitializeForm

        /// <summary>
        /// Applies resource-file text to the top-level controls. IgnoreCase is false, so keys must
        /// match exactly. Any failure is written to the event log rather than thrown, so the form
        /// still opens with its designer text.
        /// </summary>
        private void UpdateLayoutResource()
        {
            ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
            rm.IgnoreCase = false;

            try
            {
                foreach (Control control in this.Controls)
                    Methods.setText(rm, control);
            }
            catch (Exception exc)
            {
                EventLogHandler.WriteLog(exc.Message, EventLogEntryType.Error, _LogError + "." + MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region ApplyAccessLevel

        /// <summary>
        /// Only turns buttons off, so it must follow every ToolStripButton_Enabled call that
        /// re-enables them. If the access data set is null or has no tables, nothing is restricted.
        /// Copy shares the New permission. Errors are shown in a message box and the buttons keep
        /// their current state.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    //new
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education", CGeneral.IdentityItem.AllowNew) == false)
                    {
                        tlsEducation.tlbNew.Enabled = false;
                        tlsEducation.tlbCopy.Enabled = false;
                    }

                    //edit
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education", CGeneral.IdentityItem.AllowEdit) == false)
                        tlsEducation.tlbEdit.Enabled = false;

                    //delete
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education", CGeneral.IdentityItem.AllowDelete) == false)
                        tlsEducation.tlbDelete.Enabled = false;

                    //print
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education", CGeneral.IdentityItem.AllowPrint) == false)
                        tlsEducation.tlbPrint.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region ToolStripButton_Enabled

        /// <summary>
        /// Maps a state name to toolbar states. "None" (browsing with no education rows) allows
        /// only New. "Start" (no personnel) disables all four record buttons. "Save" and "Cancel"
        /// also serve as the browsing state with a selected row. Unknown names change nothing, and
        /// Print is controlled only by ApplyAccessLevel.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsEducation.tlbNew.Enabled = true;
                    tlsEducation.tlbEdit.Enabled = false;
                    tlsEducation.tlbCopy.Enabled = false;
                    tlsEducation.tlbDelete.Enabled = false;
                    break;

                case "Start":
                    tlsEducation.tlbNew.Enabled = false;
                    tlsEducation.tlbEdit.Enabled = false;
                    tlsEducation.tlbCopy.Enabled = false;
                    tlsEducation.tlbDelete.Enabled = false;
                    break;

                // Edit mode: record buttons and Close are off, Save and Cancel are on, Reload
                // appears, and the button that started the mode shows as checked.
                case "New":
                case "Edit":
                case "Copy":
                    tlsEducation.tlbNew.Enabled = false;
                    tlsEducation.tlbEdit.Enabled = false;
                    tlsEducation.tlbCopy.Enabled = false;
                    tlsEducation.tlbDelete.Enabled = false;

                    tlsEducation.tlbClose.Enabled = false;
                    tlsEducation.tlbSave.Enabled = true;
                    tlsEducation.tlbCancel.Enabled = true;
                    tlsEducation.tlbReload.Visible = true;

                    if (strButtonName == "New")
                        tlsEducation.tlbNew.Checked = true;
                    else if (strButtonName == "Edit")
                        tlsEducation.tlbEdit.Checked = true;
                    else
                        tlsEducation.tlbCopy.Checked = true;
                    break;

                // Delete and AfterDelete only toggle the checked mark around the delete call;
                // enablement is left to ToolStripButtonEnabled afterwards.
                case "Delete":
                    tlsEducation.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsEducation.tlbDelete.Checked = false;
                    break;

                // Leaves edit mode: re-enables the record buttons and Close, clears all checked
                // marks and hides Reload again.
                case "Save":
                case "Cancel":
                    tlsEducation.tlbNew.Enabled = true;
                    tlsEducation.tlbEdit.Enabled = true;
                    tlsEducation.tlbCopy.Enabled = true;
                    tlsEducation.tlbDelete.Enabled = true;

                    tlsEducation.tlbClose.Enabled = true;
                    tlsEducation.tlbSave.Enabled = false;
                    tlsEducation.tlbCancel.Enabled = false;

                    tlsEducation.tlbNew.Checked = false;
                    tlsEducation.tlbEdit.Checked = false;
                    tlsEducation.tlbCopy.Checked = false;
                    tlsEducation.tlbDelete.Checked = false;

                    tlsEducation.tlbReload.Visible = false;
                    break;
            }
        }

        #endregion 

        #region FillCombo

        /// <summary>
        /// Fills the four lookup combos from their tables, passing each combo's current selection
        /// index. A connection must already be open; the constructor and ReloadFunction open one
        /// around this call.
        /// </summary>
        private void FillCombo()
        {
            Methods.setCombo(cmbInstitute, cmbInstitute.SelectedIndex, "dbGeneralData.dbo.tblInstitute");
            Methods.setCombo(cmbInstitutePlace, cmbInstitutePlace.SelectedIndex, "dbGeneralData.dbo.tblCity");
            Methods.setCombo(cmbCertificate, cmbCertificate.SelectedIndex, "dbGeneralData.dbo.tblCertificate");
            Methods.setCombo(cmbCourse, cmbCourse.SelectedIndex, "dbGeneralData.dbo.tblCourse");
        }

        #endregion

        #region Functions

        #region New Function

        /// <summary>
        /// Guarded by tlbNew.Enabled, so calls from outside the toolbar follow the same state and
        /// permission rules as a click.
        /// </summary>
        public void  NewFunction()
        {
            if (tlsEducation.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;
                ToolStripButton_Enabled("New");

                Controls_Enabled("New");

                ApplyAccessLevel();
                // Only New clears the editor; Edit and Copy keep the values
                // grdEducation_SelectionChanged loaded from the selected row.
                EmptyControls();

                cmbCertificate.Focus();
            }
        }

        #endregion

        #region Edit Function

        /// <summary>
        /// Enables the editor over the currently loaded row. Saving will then call Update on
        /// cprsEducation, whose EditId still holds the keys of that row.
        /// </summary>
        public void EditFunction()
        {
            if (tlsEducation.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");

                Controls_Enabled("Edit");

                ApplyAccessLevel();
                cmbCertificate.Focus();
            }
        }

        #endregion

        #region Copy Function

        /// <summary>
        /// Uses the New state, not a Copy state, so SaveFunction inserts a new record prefilled
        /// from the selected row's values.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsEducation.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;
                ToolStripButton_Enabled("Copy");

                Controls_Enabled("Copy");

                ApplyAccessLevel();
                cmbCertificate.Focus();
            }
        }

        #endregion

        #region Delete Function

        /// <summary>
        /// Deletes the record cprsEducation currently describes, as set by the last education
        /// selection.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsEducation.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                // On success the row is removed from the grid locally instead of refetched. The
                // selection handler is then rerun so the editor shows the new current row or is
                // cleared.
                if (cprsEducation.Delete())
                {
                    grdEducation.CurrentRow.Delete();
                    grdEducation.Refresh();

                    grdEducation_SelectionChanged(this, EventArgs.Empty); 
                }
                ToolStripButton_Enabled("AfterDelete");
                // Chooses between browsing states depending on whether any education row is left,
                // e.g. deleting the only row gives "None".
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        #endregion
        
        #region Save Function

        /// <summary>
        /// IsEmpty is reset before SetProperty, which sets it when no personnel row is selected.
        /// Validation helpers it calls may also set it. Nothing is written when it ends up true.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsEducation.tlbSave.Enabled)
            {
                bool boolResult = false;
                
                Methods.IsEmpty = false;

                SetProperty();

                if (Methods.IsEmpty == false)
                {
                    // The finally block closes the connection even if the insert or update throws.
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

                        // If the state is neither New nor Edit, boolResult stays false and the
                        // form stays in edit mode.
                        if (enumFunctionState == Methods.FunctionState.New)
                            boolResult = InsertFunction();
                        else if (enumFunctionState == Methods.FunctionState.Edit)
                            boolResult = UpdateFunction();

                        if (boolResult)
                        {
                            ToolStripButton_Enabled("Save");

                            Controls_Enabled("Save");

                            ApplyAccessLevel();
                            // Refetches the current person's rows, then searches by the captured
                            // certificate text and then by course. The course search starts at the
                            // row the first search reached minus one, with row 0 giving -1. For
                            // example, a certificate match at row 3 makes the course search start
                            // at 2.
                            Fetch("Education");

                            grdEducation.Find(grdEducation.RootTable.Columns["Certificate"], 
                                Janus.Windows.GridEX.ConditionOperator.Equal, strCertificate, -1, 1);
                            
                            grdEducation.Find(grdEducation.RootTable.Columns["Course"],
                                Janus.Windows.GridEX.ConditionOperator.Equal, strCourse, grdEducation.Row==0?-1:grdEducation.Row - 1, 1);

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

        #endregion

        #region Cancel Function

        /// <summary>
        /// Discards edits by re-running the education selection handler, which reloads the editor
        /// from the current row or clears it. ToolStripButtonEnabled then corrects the buttons when
        /// the grid is empty.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsEducation.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");

                Controls_Enabled("Cancel");

                ToolStripButtonEnabled();
                ApplyAccessLevel();

                grdEducation_SelectionChanged(this, EventArgs.Empty); 
                grdPersonnel.Focus();
            }
        }

        #endregion

        #region Reload Function

        /// <summary>
        /// Works only in the New and Edit states, which includes Copy. Open dropdowns are closed
        /// before the combos are refilled under a fresh connection.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case Methods.FunctionState.New:
                case Methods.FunctionState.Edit:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        #endregion

        #region Preview Function

        // print 
        public void PreviewFunction()
        {
            // Both names are set on the parent before addTab, so the reports tab that opens can
            // read them.
            parentForm.objectName = "Education";
            parentForm.parentObjectName = "Personnel";

            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        #endregion

        #region Help Function

        public void HelpFunction()
        {
        }

        #endregion

        #region Close Function

        /// <summary>
        /// Close is disabled during editing, so the tab cannot be removed mid-edit. It also needs a
        /// handler attached to RemoveTabEvent.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsEducation.tlbClose.Enabled && RemoveTabEvent!=null)
                RemoveTabEvent("Education");
        }

        #endregion

        #endregion

        #region Calss

        private bool InsertFunction()
        {
            // The boolean result decides whether SaveFunction leaves edit mode and refreshes the
            // grid.
            return cprsEducation.Insert();
        }

        private bool UpdateFunction()
        {
            return cprsEducation.Update();
        }

        #endregion

        #region Empty Functions

        /// <summary>
        /// Clears every control inside tlpEducation1 through the shared helper, passing the error
        /// provider. It then puts Assessment back to checked, which matches its designer default.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control ctr in tlpEducation1.Controls)
                Methods.emptyControls(ctr, erpEducation);
            
            chkAssessment.Checked = true;
        }

        /// <summary>
        /// Unbinds the education grid when no personnel row is selected.
        /// </summary>
        private void EmptyGrid()
        {
            grdEducation.DataSource = null;
            grdEducation.SetDataBinding(grdEducation.DataSource, "");
        }

        #endregion

        #region Fetch

        /// <summary>
        /// "Education" reads Id from grdPersonnel.CurrentRow, so callers must make sure a personnel
        /// row exists. Any other name is ignored.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "Education")
            {
                grdEducation.DataSource = cprsEducation.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdEducation.SetDataBinding(grdEducation.DataSource, "");
            }
        }

        #endregion

        #region Set Controls Property

        /// <summary>
        /// Copies the editor into cprsEducation. A missing institute or city becomes an empty
        /// string, while Certificate and Course go through checkValue with the error provider (they
        /// carry the red asterisks).
        /// </summary>
        private void SetProperty()
        {
            if (grdPersonnel.CurrentRow != null)
            {
                strCertificate = cmbCertificate.Text;
                strCourse = cmbCourse.Text;

                cprsEducation.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                cprsEducation.Institute = cmbInstitute.SelectedIndex != -1 ? cmbInstitute.SelectedValue.ToString() : "";
                cprsEducation.InstituteName = txtInstituteName.Text.Trim();
                cprsEducation.InstitutePlace = cmbInstitutePlace.SelectedIndex != -1 ? cmbInstitutePlace.SelectedValue.ToString() : "";
                cprsEducation.InstituteAddress = txtInstituteAddress.Text.Trim();
                cprsEducation.Certificate = Methods.checkValue(cmbCertificate, erpEducation);
                cprsEducation.Course = Methods.checkValue(cmbCourse, erpEducation);
                
                // An empty date is stored as DateTime.MinValue.Date. grdEducation_SelectionChanged
                // treats that same value as "no date" and leaves the picker blank.
                if (fdpStartDate.Text != "")
                    cprsEducation.StartDate = Date.selectedDate(fdpStartDate, erpEducation).Date;
                else
                    cprsEducation.StartDate = DateTime.MinValue.Date;

                if (fdpEndDate.Text != "")
                    cprsEducation.EndDate = Date.selectedDate(fdpEndDate, erpEducation).Date;
                else
                    cprsEducation.EndDate = DateTime.MinValue.Date;

                // Because the prompt character is '0', an untouched average reads "00.00" and is
                // stored as an empty string; "15.50" is stored as typed.
                cprsEducation.Average = txtAverage.Text.Trim() != "00.00" ? txtAverage.Text.Trim() : "";
                cprsEducation.Assessment = chkAssessment.Checked;
            }
            else
            {
                // Without a personnel row, the error is shown on the grid and IsEmpty stops
                // SaveFunction.
                erpEducation.SetError(grdPersonnel, rm.GetString("msgPersonnel"));
                Methods.IsEmpty = true;
            }
        }

        /// <summary>
        /// Picks the browsing state: all record buttons when an education row is selected,
        /// otherwise only New.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdEducation.CurrentRow != null)
                ToolStripButton_Enabled("Save");
            else
                ToolStripButton_Enabled("None");
        }

        #endregion

        #region Keys

        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        /// <summary>
        /// Also wired to the form's KeyPress, which KeyPreview sends every key to. The type check
        /// limits filtering to the date pickers, and a true result from checkDate suppresses the
        /// key.
        /// </summary>
        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender is FarsiLibrary.Win.Controls.FADatePicker)
                e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// The combos are drop-down lists and cannot be typed empty, so Delete clears the selection
        /// instead.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && sender is ComboBox)
                ((ComboBox)sender).SelectedIndex = -1;
        }

        #endregion

        #region Personnel

        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            // Updates the education grid caption before the rows are refetched.
            GridHeader();

            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                // Opens a connection only when none is open, and closes only the one it opened.
                // This leaves a connection opened by the constructor or SaveFunction for its
                // opener to close.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    Fetch("Education");
                    SqlClient.CloseConnection();
                }
                else
                    Fetch("Education");
                
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // With no personnel row, the education grid and editor are cleared and the record
                // buttons disabled.
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// Changes only the displayed birth date text: Persian calendar for right-to-left cultures,
        /// the default format otherwise. The cell value is unchanged.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            else
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
        } 

        #endregion

        #region Education

        /// <summary>
        /// Clears first, so fields skipped below, such as dates stored as MinValue, do not keep
        /// values from the previous row.
        /// </summary>
        private void grdEducation_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();

            if (grdEducation.CurrentRow != null)
            {
                cprsEducation.PersonnelId = (string)grdPersonnel.CurrentRow.Cells["Id"].Value;
                // Setting Text selects the matching list item, and the two SelectedValue reads
                // below depend on that match. The cells are cast directly to string and bool.
                cmbCertificate.Text = (string)grdEducation.CurrentRow.Cells["Certificate"].Value;
                cmbCourse.Text = (string)grdEducation.CurrentRow.Cells["Course"].Value;

                if (Convert.ToDateTime(grdEducation.CurrentRow.Cells["StartDate"].Value) != DateTime.MinValue.Date)
                {
                    fdpStartDate.SelectedDateTime = Convert.ToDateTime(grdEducation.CurrentRow.Cells["StartDate"].Value);
                    fdpStartDate.UpdateTextValue();
                }

                if (Convert.ToDateTime(grdEducation.CurrentRow.Cells["EndDate"].Value) != DateTime.MinValue.Date)
                {
                    fdpEndDate.SelectedDateTime = Convert.ToDateTime(grdEducation.CurrentRow.Cells["EndDate"].Value);
                    fdpEndDate.UpdateTextValue();
                }

                txtAverage.Text = (string)grdEducation.CurrentRow.Cells["Average"].Value;
                cmbInstitute.Text = (string)grdEducation.CurrentRow.Cells["Institute"].Value;
                cmbInstitutePlace.Text = (string)grdEducation.CurrentRow.Cells["InstitutePlace"].Value;
                txtInstituteName.Text = (string)grdEducation.CurrentRow.Cells["InstituteName"].Value;
                txtInstituteAddress.Text = (string)grdEducation.CurrentRow.Cells["InstituteAddress"].Value;
                chkAssessment.Checked = (bool)grdEducation.CurrentRow.Cells["Assessment"].Value;

                ((object[])cprsEducation.EditId)[0] = cmbCertificate.SelectedValue.ToString();
                ((object[])cprsEducation.EditId)[1] = cmbCourse.SelectedValue.ToString();
                // Editor focus follows a selected row; with no row, focus goes back to the
                // personnel grid.
                cmbCertificate.Focus();
            }
            else
                grdPersonnel.Focus();
        }

        /// <summary>
        /// Formats both date cells for display by culture, in the same way as the personnel birth
        /// date.
        /// </summary>
        private void grdEducation_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["StartDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                e.Row.Cells["EndDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));

            }
            else
            {
                e.Row.Cells["StartDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                e.Row.Cells["EndDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["EndDate"].Value));
            }
        } 

        #endregion

        #region Set Grid Header

        /// <summary>
        /// The caption joins Name and LastName with one space; for example "A" and "B" give "A B".
        /// It is blanked when no personnel row is selected.
        /// </summary>
        private void GridHeader()
        {
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
                grdEducation.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() +
                    " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                grdEducation.RootTable.Caption = "";

            grdEducation.Refresh();
        }

        #endregion

        #region Controls Enabled

        /// <summary>
        /// Editing disables both grids so no selection change can reload the editor or overwrite
        /// cprsEducation before Save or Cancel. Save and Cancel unlock them again.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdEducation.Enabled = false;
                    
                    tlpEducation1.Enabled = true;
                    break;

                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdEducation.Enabled = true;
                    
                    tlpEducation1.Enabled = false;
                    break;
            }
        }

        #endregion

        #region Form Events

        #region Form Resize

        /// <summary>
        /// Only grows the editor table to fill the panel and never shrinks it below its designer
        /// size. When the panel is smaller, its AutoScroll shows scroll bars.
        /// </summary>
        private void pnlEducation1_Resize(object sender, EventArgs e)
        {
            if (tlpEducation1.Width < pnlEducation1.Width)
                tlpEducation1.Width = pnlEducation1.Width;

            if (tlpEducation1.Height < pnlEducation1.Height)
                tlpEducation1.Height = pnlEducation1.Height;

        }

        #endregion

        #region DateClick

        /// <summary>
        /// When a picker has a selected date but empty text, this sets the selection to the current
        /// date and keeps the text empty. It is wired only to the two date pickers.
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            FarsiLibrary.Win.Controls.FADatePicker dtpControl = sender as FarsiLibrary.Win.Controls.FADatePicker;

            if (dtpControl.SelectedDateTime != DateTime.MinValue && dtpControl.Text == "")
            {
                dtpControl.SelectedDateTime = DateTime.Now;
                dtpControl.Text = "";
            }
        }

        #endregion

        #region ToolStrip

        /// <summary>
        /// Toolbar items are identified by their Tag string; tags not listed here are ignored. Each
        /// case calls the matching public function, which checks its own button state.
        /// </summary>
        private void tlsEducation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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

        #endregion

        #endregion

        #region DroppedDown

        /// <summary>
        /// Closes every open lookup list so ReloadFunction does not refill a list while it is
        /// dropped down.
        /// </summary>
        private void DroppedDown()
        {
            cmbInstitute.DroppedDown = false;
            cmbInstitutePlace.DroppedDown = false;

            cmbCertificate.DroppedDown = false;
            cmbCourse.DroppedDown = false;
        }

        #endregion
    }
}
