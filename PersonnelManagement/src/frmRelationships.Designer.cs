namespace PersonnelManagement
{
    partial class frmRelationships
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelationships));
            Janus.Windows.GridEX.GridEXLayout grdRelationships_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlRelationships = new System.Windows.Forms.Panel();
            this.tlpRelationships = new System.Windows.Forms.TableLayoutPanel();
            this.tlsRelationships = new BaseTools.ToolStrip();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.pnlRelationships1 = new System.Windows.Forms.Panel();
            this.grpRelationships = new System.Windows.Forms.GroupBox();
            this.tlpRelationships2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBirthPlace = new System.Windows.Forms.ComboBox();
            this.txtJob = new System.Windows.Forms.TextBox();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.cmbCertificate = new System.Windows.Forms.ComboBox();
            this.lblRelation = new System.Windows.Forms.Label();
            this.cmbRelation = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblMilitary = new System.Windows.Forms.Label();
            this.lblMarriage = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblIssuePlace = new System.Windows.Forms.Label();
            this.lblBirthPlace = new System.Windows.Forms.Label();
            this.cmbMarriage = new System.Windows.Forms.ComboBox();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.lblIdentificationNumber = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblNationalNumber = new System.Windows.Forms.Label();
            this.lblFatherName = new System.Windows.Forms.Label();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.lblCourse = new System.Windows.Forms.Label();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtIdentificationNumber = new System.Windows.Forms.TextBox();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.fdpBirthDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.cmbIssuePlace = new System.Windows.Forms.ComboBox();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.cmbMilitary = new System.Windows.Forms.ComboBox();
            this.chkSponsor = new System.Windows.Forms.CheckBox();
            this.chkChild = new System.Windows.Forms.CheckBox();
            this.txtNationalNumber = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdRelationships = new Janus.Windows.GridEX.GridEX();
            this.erpRelationships = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.pnlRelationships.SuspendLayout();
            this.tlpRelationships.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlRelationships1.SuspendLayout();
            this.grpRelationships.SuspendLayout();
            this.tlpRelationships2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRelationships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpRelationships)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRelationships
            // 
            this.pnlRelationships.Controls.Add(this.tlpRelationships);
            this.pnlRelationships.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRelationships.Location = new System.Drawing.Point(0, 0);
            this.pnlRelationships.Name = "pnlRelationships";
            this.pnlRelationships.Size = new System.Drawing.Size(888, 726);
            this.pnlRelationships.TabIndex = 0;
            // 
            // tlpRelationships
            // 
            this.tlpRelationships.ColumnCount = 1;
            this.tlpRelationships.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRelationships.Controls.Add(this.tlsRelationships, 0, 0);
            this.tlpRelationships.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpRelationships.Controls.Add(this.pnlRelationships1, 0, 3);
            this.tlpRelationships.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tlpRelationships.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRelationships.Location = new System.Drawing.Point(0, 0);
            this.tlpRelationships.Name = "tlpRelationships";
            this.tlpRelationships.RowCount = 4;
            this.tlpRelationships.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpRelationships.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRelationships.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpRelationships.Size = new System.Drawing.Size(888, 726);
            this.tlpRelationships.TabIndex = 103;
            // 
            // tlsRelationships
            // 
            this.tlsRelationships.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsRelationships.Location = new System.Drawing.Point(0, 0);
            this.tlsRelationships.Name = "tlsRelationships";
            this.tlsRelationships.Size = new System.Drawing.Size(888, 25);
            this.tlsRelationships.TabIndex = 101;
            this.tlsRelationships.TabStop = true;
            this.tlsRelationships.Text = "toolStrip1";
            this.tlsRelationships.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsRelationships_ItemClicked);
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
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(876, 255);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.MoveToNextField;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            // 
            // pnlRelationships1
            // 
            this.pnlRelationships1.AutoScroll = true;
            this.pnlRelationships1.Controls.Add(this.grpRelationships);
            this.pnlRelationships1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRelationships1.Location = new System.Drawing.Point(3, 483);
            this.pnlRelationships1.Name = "pnlRelationships1";
            this.pnlRelationships1.Size = new System.Drawing.Size(882, 240);
            this.pnlRelationships1.TabIndex = 104;
            this.pnlRelationships1.Resize += new System.EventHandler(this.pnlRelationships1_Resize);
            // 
            // grpRelationships
            // 
            this.grpRelationships.Controls.Add(this.tlpRelationships2);
            this.grpRelationships.Enabled = false;
            this.grpRelationships.Location = new System.Drawing.Point(0, 0);
            this.grpRelationships.Name = "grpRelationships";
            this.grpRelationships.Size = new System.Drawing.Size(818, 201);
            this.grpRelationships.TabIndex = 0;
            this.grpRelationships.TabStop = false;
            // 
            // tlpRelationships2
            // 
            this.tlpRelationships2.ColumnCount = 7;
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpRelationships2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tlpRelationships2.Controls.Add(this.label6, 0, 5);
            this.tlpRelationships2.Controls.Add(this.label5, 0, 2);
            this.tlpRelationships2.Controls.Add(this.label4, 0, 1);
            this.tlpRelationships2.Controls.Add(this.label1, 0, 0);
            this.tlpRelationships2.Controls.Add(this.cmbBirthPlace, 4, 1);
            this.tlpRelationships2.Controls.Add(this.txtJob, 6, 2);
            this.tlpRelationships2.Controls.Add(this.cmbCourse, 6, 1);
            this.tlpRelationships2.Controls.Add(this.cmbCertificate, 6, 0);
            this.tlpRelationships2.Controls.Add(this.lblRelation, 1, 0);
            this.tlpRelationships2.Controls.Add(this.cmbRelation, 2, 0);
            this.tlpRelationships2.Controls.Add(this.lblName, 1, 1);
            this.tlpRelationships2.Controls.Add(this.lblMilitary, 3, 5);
            this.tlpRelationships2.Controls.Add(this.lblMarriage, 3, 4);
            this.tlpRelationships2.Controls.Add(this.lblSex, 3, 3);
            this.tlpRelationships2.Controls.Add(this.lblIssuePlace, 3, 2);
            this.tlpRelationships2.Controls.Add(this.lblBirthPlace, 3, 1);
            this.tlpRelationships2.Controls.Add(this.cmbMarriage, 4, 4);
            this.tlpRelationships2.Controls.Add(this.lblBirthDate, 3, 0);
            this.tlpRelationships2.Controls.Add(this.lblIdentificationNumber, 1, 4);
            this.tlpRelationships2.Controls.Add(this.lblLastName, 1, 2);
            this.tlpRelationships2.Controls.Add(this.lblNationalNumber, 1, 5);
            this.tlpRelationships2.Controls.Add(this.lblFatherName, 1, 3);
            this.tlpRelationships2.Controls.Add(this.lblCertificate, 5, 0);
            this.tlpRelationships2.Controls.Add(this.lblCourse, 5, 1);
            this.tlpRelationships2.Controls.Add(this.lblJob, 5, 2);
            this.tlpRelationships2.Controls.Add(this.txtName, 2, 1);
            this.tlpRelationships2.Controls.Add(this.txtLastName, 2, 2);
            this.tlpRelationships2.Controls.Add(this.txtIdentificationNumber, 2, 4);
            this.tlpRelationships2.Controls.Add(this.txtFatherName, 2, 3);
            this.tlpRelationships2.Controls.Add(this.fdpBirthDate, 4, 0);
            this.tlpRelationships2.Controls.Add(this.cmbIssuePlace, 4, 2);
            this.tlpRelationships2.Controls.Add(this.cmbSex, 4, 3);
            this.tlpRelationships2.Controls.Add(this.cmbMilitary, 4, 5);
            this.tlpRelationships2.Controls.Add(this.chkSponsor, 6, 3);
            this.tlpRelationships2.Controls.Add(this.chkChild, 6, 4);
            this.tlpRelationships2.Controls.Add(this.txtNationalNumber, 2, 5);
            this.tlpRelationships2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRelationships2.Location = new System.Drawing.Point(3, 16);
            this.tlpRelationships2.Name = "tlpRelationships2";
            this.tlpRelationships2.RowCount = 7;
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpRelationships2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRelationships2.Size = new System.Drawing.Size(812, 182);
            this.tlpRelationships2.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(0, 125);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label6.Size = new System.Drawing.Size(12, 25);
            this.label6.TabIndex = 48;
            this.label6.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(0, 50);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label5.Size = new System.Drawing.Size(12, 25);
            this.label5.TabIndex = 47;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(0, 25);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 25);
            this.label4.TabIndex = 46;
            this.label4.Text = "*";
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
            this.label1.Size = new System.Drawing.Size(12, 25);
            this.label1.TabIndex = 43;
            this.label1.Text = "*";
            // 
            // cmbBirthPlace
            // 
            this.cmbBirthPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirthPlace.FormattingEnabled = true;
            this.cmbBirthPlace.Location = new System.Drawing.Point(388, 28);
            this.cmbBirthPlace.Name = "cmbBirthPlace";
            this.cmbBirthPlace.Size = new System.Drawing.Size(157, 21);
            this.cmbBirthPlace.TabIndex = 7;
            this.cmbBirthPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtJob
            // 
            this.txtJob.Location = new System.Drawing.Point(630, 53);
            this.txtJob.MaxLength = 50;
            this.txtJob.Name = "txtJob";
            this.txtJob.Size = new System.Drawing.Size(151, 20);
            this.txtJob.TabIndex = 14;
            // 
            // cmbCourse
            // 
            this.cmbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse.FormattingEnabled = true;
            this.cmbCourse.Location = new System.Drawing.Point(630, 28);
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Size = new System.Drawing.Size(151, 21);
            this.cmbCourse.TabIndex = 13;
            this.cmbCourse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbCertificate
            // 
            this.cmbCertificate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertificate.FormattingEnabled = true;
            this.cmbCertificate.Location = new System.Drawing.Point(630, 3);
            this.cmbCertificate.Name = "cmbCertificate";
            this.cmbCertificate.Size = new System.Drawing.Size(151, 21);
            this.cmbCertificate.TabIndex = 12;
            this.cmbCertificate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblRelation
            // 
            this.lblRelation.AutoSize = true;
            this.lblRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRelation.Location = new System.Drawing.Point(18, 0);
            this.lblRelation.Name = "lblRelation";
            this.lblRelation.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRelation.Size = new System.Drawing.Size(107, 25);
            this.lblRelation.TabIndex = 5;
            this.lblRelation.Text = "Relation";
            // 
            // cmbRelation
            // 
            this.cmbRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelation.FormattingEnabled = true;
            this.cmbRelation.Location = new System.Drawing.Point(131, 3);
            this.cmbRelation.Name = "cmbRelation";
            this.cmbRelation.Size = new System.Drawing.Size(157, 21);
            this.cmbRelation.TabIndex = 0;
            this.cmbRelation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(18, 25);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblName.Size = new System.Drawing.Size(107, 25);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "Name";
            // 
            // lblMilitary
            // 
            this.lblMilitary.AutoSize = true;
            this.lblMilitary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMilitary.Location = new System.Drawing.Point(316, 125);
            this.lblMilitary.Name = "lblMilitary";
            this.lblMilitary.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMilitary.Size = new System.Drawing.Size(66, 25);
            this.lblMilitary.TabIndex = 15;
            this.lblMilitary.Text = "Military";
            // 
            // lblMarriage
            // 
            this.lblMarriage.AutoSize = true;
            this.lblMarriage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarriage.Location = new System.Drawing.Point(316, 100);
            this.lblMarriage.Name = "lblMarriage";
            this.lblMarriage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMarriage.Size = new System.Drawing.Size(66, 25);
            this.lblMarriage.TabIndex = 14;
            this.lblMarriage.Text = "Marriage";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSex.Location = new System.Drawing.Point(316, 75);
            this.lblSex.Name = "lblSex";
            this.lblSex.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSex.Size = new System.Drawing.Size(66, 25);
            this.lblSex.TabIndex = 13;
            this.lblSex.Text = "Sex";
            // 
            // lblIssuePlace
            // 
            this.lblIssuePlace.AutoSize = true;
            this.lblIssuePlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssuePlace.Location = new System.Drawing.Point(316, 50);
            this.lblIssuePlace.Name = "lblIssuePlace";
            this.lblIssuePlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIssuePlace.Size = new System.Drawing.Size(66, 25);
            this.lblIssuePlace.TabIndex = 11;
            this.lblIssuePlace.Text = "Issue Place";
            // 
            // lblBirthPlace
            // 
            this.lblBirthPlace.AutoSize = true;
            this.lblBirthPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthPlace.Location = new System.Drawing.Point(316, 25);
            this.lblBirthPlace.Name = "lblBirthPlace";
            this.lblBirthPlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBirthPlace.Size = new System.Drawing.Size(66, 25);
            this.lblBirthPlace.TabIndex = 9;
            this.lblBirthPlace.Text = "Birth Place";
            // 
            // cmbMarriage
            // 
            this.cmbMarriage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarriage.FormattingEnabled = true;
            this.cmbMarriage.Location = new System.Drawing.Point(388, 103);
            this.cmbMarriage.Name = "cmbMarriage";
            this.cmbMarriage.Size = new System.Drawing.Size(157, 21);
            this.cmbMarriage.TabIndex = 10;
            this.cmbMarriage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = true;
            this.lblBirthDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthDate.Location = new System.Drawing.Point(316, 0);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBirthDate.Size = new System.Drawing.Size(66, 25);
            this.lblBirthDate.TabIndex = 16;
            this.lblBirthDate.Text = "Birth Date";
            // 
            // lblIdentificationNumber
            // 
            this.lblIdentificationNumber.AutoSize = true;
            this.lblIdentificationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIdentificationNumber.Location = new System.Drawing.Point(18, 100);
            this.lblIdentificationNumber.Name = "lblIdentificationNumber";
            this.lblIdentificationNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIdentificationNumber.Size = new System.Drawing.Size(107, 25);
            this.lblIdentificationNumber.TabIndex = 18;
            this.lblIdentificationNumber.Text = "Identification Number";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastName.Location = new System.Drawing.Point(18, 50);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLastName.Size = new System.Drawing.Size(107, 25);
            this.lblLastName.TabIndex = 12;
            this.lblLastName.Text = "LastName";
            // 
            // lblNationalNumber
            // 
            this.lblNationalNumber.AutoSize = true;
            this.lblNationalNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNationalNumber.Location = new System.Drawing.Point(18, 125);
            this.lblNationalNumber.Name = "lblNationalNumber";
            this.lblNationalNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNationalNumber.Size = new System.Drawing.Size(107, 25);
            this.lblNationalNumber.TabIndex = 10;
            this.lblNationalNumber.Text = "National Number";
            // 
            // lblFatherName
            // 
            this.lblFatherName.AutoSize = true;
            this.lblFatherName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFatherName.Location = new System.Drawing.Point(18, 75);
            this.lblFatherName.Name = "lblFatherName";
            this.lblFatherName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFatherName.Size = new System.Drawing.Size(107, 25);
            this.lblFatherName.TabIndex = 7;
            this.lblFatherName.Text = "Father Name";
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCertificate.Location = new System.Drawing.Point(566, 0);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCertificate.Size = new System.Drawing.Size(58, 25);
            this.lblCertificate.TabIndex = 19;
            this.lblCertificate.Text = "Certificate";
            // 
            // lblCourse
            // 
            this.lblCourse.AutoSize = true;
            this.lblCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCourse.Location = new System.Drawing.Point(566, 25);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Size = new System.Drawing.Size(58, 25);
            this.lblCourse.TabIndex = 20;
            this.lblCourse.Text = "Course";
            // 
            // lblJob
            // 
            this.lblJob.AutoSize = true;
            this.lblJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblJob.Location = new System.Drawing.Point(566, 50);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(58, 25);
            this.lblJob.TabIndex = 21;
            this.lblJob.Text = "Job";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(131, 28);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(157, 20);
            this.txtName.TabIndex = 1;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(131, 53);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(157, 20);
            this.txtLastName.TabIndex = 2;
            // 
            // txtIdentificationNumber
            // 
            this.txtIdentificationNumber.Location = new System.Drawing.Point(131, 103);
            this.txtIdentificationNumber.MaxLength = 15;
            this.txtIdentificationNumber.Name = "txtIdentificationNumber";
            this.txtIdentificationNumber.Size = new System.Drawing.Size(157, 20);
            this.txtIdentificationNumber.TabIndex = 4;
            // 
            // txtFatherName
            // 
            this.txtFatherName.Location = new System.Drawing.Point(131, 78);
            this.txtFatherName.MaxLength = 50;
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Size = new System.Drawing.Size(157, 20);
            this.txtFatherName.TabIndex = 3;
            // 
            // fdpBirthDate
            // 
            this.fdpBirthDate.Location = new System.Drawing.Point(388, 3);
            this.fdpBirthDate.MaxLength = 10;
            this.fdpBirthDate.Multiline = true;
            this.fdpBirthDate.Name = "fdpBirthDate";
            this.fdpBirthDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpBirthDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.YearMonthDay;
            this.fdpBirthDate.Size = new System.Drawing.Size(157, 19);
            this.fdpBirthDate.TabIndex = 6;
            this.fdpBirthDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007;
            this.fdpBirthDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpBirthDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpBirthDate.Click += new System.EventHandler(this.DateClick);
            // 
            // cmbIssuePlace
            // 
            this.cmbIssuePlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIssuePlace.FormattingEnabled = true;
            this.cmbIssuePlace.Location = new System.Drawing.Point(388, 53);
            this.cmbIssuePlace.Name = "cmbIssuePlace";
            this.cmbIssuePlace.Size = new System.Drawing.Size(157, 21);
            this.cmbIssuePlace.TabIndex = 8;
            this.cmbIssuePlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbSex
            // 
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Location = new System.Drawing.Point(388, 78);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(157, 21);
            this.cmbSex.TabIndex = 9;
            this.cmbSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbMilitary
            // 
            this.cmbMilitary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMilitary.FormattingEnabled = true;
            this.cmbMilitary.Location = new System.Drawing.Point(388, 128);
            this.cmbMilitary.Name = "cmbMilitary";
            this.cmbMilitary.Size = new System.Drawing.Size(157, 21);
            this.cmbMilitary.TabIndex = 11;
            this.cmbMilitary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // chkSponsor
            // 
            this.chkSponsor.AutoSize = true;
            this.chkSponsor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSponsor.Location = new System.Drawing.Point(630, 78);
            this.chkSponsor.Name = "chkSponsor";
            this.chkSponsor.Size = new System.Drawing.Size(232, 19);
            this.chkSponsor.TabIndex = 15;
            this.chkSponsor.Text = "Sponsor";
            this.chkSponsor.UseVisualStyleBackColor = true;
            // 
            // chkChild
            // 
            this.chkChild.AutoSize = true;
            this.chkChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkChild.Location = new System.Drawing.Point(630, 103);
            this.chkChild.Name = "chkChild";
            this.chkChild.Size = new System.Drawing.Size(232, 19);
            this.chkChild.TabIndex = 16;
            this.chkChild.Text = "Child";
            this.chkChild.UseVisualStyleBackColor = true;
            // 
            // txtNationalNumber
            // 
            this.txtNationalNumber.Location = new System.Drawing.Point(131, 128);
            this.txtNationalNumber.MaxLength = 10;
            this.txtNationalNumber.Name = "txtNationalNumber";
            this.txtNationalNumber.Size = new System.Drawing.Size(157, 20);
            this.txtNationalNumber.TabIndex = 5;
            this.txtNationalNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRelationNationalNumber_KeyPress);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblCaption, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grdRelationships, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 308);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(882, 169);
            this.tableLayoutPanel2.TabIndex = 105;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.ForeColor = System.Drawing.Color.Blue;
            this.lblCaption.Location = new System.Drawing.Point(3, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(876, 20);
            this.lblCaption.TabIndex = 104;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grdRelationships
            // 
            this.grdRelationships.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdRelationships.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdRelationships_DesignTimeLayout.LayoutString = resources.GetString("grdRelationships_DesignTimeLayout.LayoutString");
            this.grdRelationships.DesignTimeLayout = grdRelationships_DesignTimeLayout;
            this.grdRelationships.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRelationships.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdRelationships.GroupByBoxVisible = false;
            this.grdRelationships.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdRelationships.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdRelationships.Location = new System.Drawing.Point(3, 20);
            this.grdRelationships.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grdRelationships.Name = "grdRelationships";
            this.grdRelationships.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdRelationships.Size = new System.Drawing.Size(876, 146);
            this.grdRelationships.TabIndex = 103;
            this.grdRelationships.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.MoveToNextField;
            this.grdRelationships.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdRelationships.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.grdRelationships.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdRelationships.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdRelationships_FormattingRow);
            this.grdRelationships.SelectionChanged += new System.EventHandler(this.grdRelationships_SelectionChanged);
            // 
            // erpRelationships
            // 
            this.erpRelationships.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 6, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(393, 23);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(157, 21);
            this.comboBox1.TabIndex = 7;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(635, 43);
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(151, 20);
            this.textBox1.TabIndex = 14;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(635, 28);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(151, 21);
            this.comboBox2.TabIndex = 13;
            // 
            // frmRelationships
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlRelationships);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmRelationships";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Relationships";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.pnlRelationships.ResumeLayout(false);
            this.tlpRelationships.ResumeLayout(false);
            this.tlpRelationships.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlRelationships1.ResumeLayout(false);
            this.grpRelationships.ResumeLayout(false);
            this.tlpRelationships2.ResumeLayout(false);
            this.tlpRelationships2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRelationships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpRelationships)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRelationships;
        private Janus.Windows.GridEX.GridEX grdRelationships;
        private System.Windows.Forms.ErrorProvider erpRelationships;
        private System.Windows.Forms.GroupBox grpRelationships;
        private System.Windows.Forms.TableLayoutPanel tlpRelationships2;
        private System.Windows.Forms.Label lblRelation;
        private System.Windows.Forms.ComboBox cmbRelation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblMilitary;
        private System.Windows.Forms.Label lblMarriage;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblIssuePlace;
        private System.Windows.Forms.Label lblBirthPlace;
        private System.Windows.Forms.ComboBox cmbMarriage;
        private FarsiLibrary.Win.Controls.FADatePicker fdpBirthDate;
        private System.Windows.Forms.Label lblBirthDate;
        private System.Windows.Forms.Label lblIdentificationNumber;
        private System.Windows.Forms.Label lblNationalNumber;
        private System.Windows.Forms.Label lblFatherName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtJob;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.ComboBox cmbCertificate;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtIdentificationNumber;
        private System.Windows.Forms.TextBox txtFatherName;
        private System.Windows.Forms.ComboBox cmbIssuePlace;
        private System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.ComboBox cmbMilitary;
        private System.Windows.Forms.CheckBox chkSponsor;
        private System.Windows.Forms.CheckBox chkChild;
        private System.Windows.Forms.ComboBox cmbBirthPlace;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpRelationships;
        private BaseTools.ToolStrip tlsRelationships;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.Panel pnlRelationships1;
        private System.Windows.Forms.TextBox txtNationalNumber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;


    }
}
