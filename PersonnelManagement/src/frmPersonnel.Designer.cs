namespace PersonnelManagement
{
    partial class frmPersonnel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonnel));
            this.pnlPersonnel = new System.Windows.Forms.Panel();
            this.tlpPersonnel = new System.Windows.Forms.TableLayoutPanel();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsPersonnel = new BaseTools.ToolStrip();
            this.pnlPersonnel1 = new System.Windows.Forms.Panel();
            this.grpIdentification = new System.Windows.Forms.GroupBox();
            this.tlpIdentification = new System.Windows.Forms.TableLayoutPanel();
            this.tlpPicture = new System.Windows.Forms.TableLayoutPanel();
            this.lblRemovePicture = new System.Windows.Forms.LinkLabel();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.picPersonnel = new System.Windows.Forms.PictureBox();
            this.btnPicture = new System.Windows.Forms.Button();
            this.tlpIdentification1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPersonnelNumber = new System.Windows.Forms.Label();
            this.txtPersonnelNumber = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblReligion = new System.Windows.Forms.Label();
            this.cmbReligion = new System.Windows.Forms.ComboBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.lblIdentificationNumber = new System.Windows.Forms.Label();
            this.lblFatherName = new System.Windows.Forms.Label();
            this.txtIdentificationNumber = new System.Windows.Forms.TextBox();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.lblNationalNumber = new System.Windows.Forms.Label();
            this.lblIssueDate = new System.Windows.Forms.Label();
            this.fdpIssueDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblIssuePlace = new System.Windows.Forms.Label();
            this.cmbIssuePalce = new System.Windows.Forms.ComboBox();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.fdpBirthDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblBirthPlace = new System.Windows.Forms.Label();
            this.cmbBirthPlace = new System.Windows.Forms.ComboBox();
            this.lblBirthDepartment = new System.Windows.Forms.Label();
            this.txtBirthDepartment = new System.Windows.Forms.TextBox();
            this.lblNationality = new System.Windows.Forms.Label();
            this.cmbNationality = new System.Windows.Forms.ComboBox();
            this.lblMarriage = new System.Windows.Forms.Label();
            this.cmbMarriage = new System.Windows.Forms.ComboBox();
            this.lblMarriageDate = new System.Windows.Forms.Label();
            this.fdpMarriageDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtNationalNumber = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.erpPersonnel = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPersonnel.SuspendLayout();
            this.tlpPersonnel.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlPersonnel1.SuspendLayout();
            this.grpIdentification.SuspendLayout();
            this.tlpIdentification.SuspendLayout();
            this.tlpPicture.SuspendLayout();
            this.pnlPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPersonnel)).BeginInit();
            this.tlpIdentification1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPersonnel
            // 
            this.pnlPersonnel.Controls.Add(this.tlpPersonnel);
            this.pnlPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnel.Location = new System.Drawing.Point(0, 0);
            this.pnlPersonnel.Name = "pnlPersonnel";
            this.pnlPersonnel.Size = new System.Drawing.Size(888, 726);
            this.pnlPersonnel.TabIndex = 0;
            // 
            // tlpPersonnel
            // 
            this.tlpPersonnel.ColumnCount = 1;
            this.tlpPersonnel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnel.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpPersonnel.Controls.Add(this.tlsPersonnel, 0, 0);
            this.tlpPersonnel.Controls.Add(this.pnlPersonnel1, 0, 2);
            this.tlpPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnel.Location = new System.Drawing.Point(0, 0);
            this.tlpPersonnel.Name = "tlpPersonnel";
            this.tlpPersonnel.RowCount = 3;
            this.tlpPersonnel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPersonnel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPersonnel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpPersonnel.Size = new System.Drawing.Size(888, 726);
            this.tlpPersonnel.TabIndex = 103;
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
            this.grdPersonnel.GroupRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2003;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.Dropdown;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(876, 255);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCell;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsPersonnel
            // 
            this.tlsPersonnel.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsPersonnel.Location = new System.Drawing.Point(0, 0);
            this.tlsPersonnel.Name = "tlsPersonnel";
            this.tlsPersonnel.Size = new System.Drawing.Size(888, 25);
            this.tlsPersonnel.TabIndex = 101;
            this.tlsPersonnel.TabStop = true;
            this.tlsPersonnel.Text = "toolStrip1";
            this.tlsPersonnel.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsPersonnel_ItemClicked);
            // 
            // pnlPersonnel1
            // 
            this.pnlPersonnel1.AutoScroll = true;
            this.pnlPersonnel1.Controls.Add(this.grpIdentification);
            this.pnlPersonnel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnel1.Location = new System.Drawing.Point(3, 308);
            this.pnlPersonnel1.Name = "pnlPersonnel1";
            this.pnlPersonnel1.Size = new System.Drawing.Size(882, 415);
            this.pnlPersonnel1.TabIndex = 104;
            this.pnlPersonnel1.Resize += new System.EventHandler(this.pnlPersonnel1_Resize);
            // 
            // grpIdentification
            // 
            this.grpIdentification.Controls.Add(this.tlpIdentification);
            this.grpIdentification.Enabled = false;
            this.grpIdentification.Location = new System.Drawing.Point(0, 0);
            this.grpIdentification.Name = "grpIdentification";
            this.grpIdentification.Size = new System.Drawing.Size(837, 273);
            this.grpIdentification.TabIndex = 3;
            this.grpIdentification.TabStop = false;
            // 
            // tlpIdentification
            // 
            this.tlpIdentification.ColumnCount = 4;
            this.tlpIdentification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 663F));
            this.tlpIdentification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpIdentification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpIdentification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIdentification.Controls.Add(this.tlpPicture, 2, 0);
            this.tlpIdentification.Controls.Add(this.tlpIdentification1, 0, 0);
            this.tlpIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIdentification.Location = new System.Drawing.Point(3, 16);
            this.tlpIdentification.Name = "tlpIdentification";
            this.tlpIdentification.RowCount = 1;
            this.tlpIdentification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIdentification.Size = new System.Drawing.Size(831, 254);
            this.tlpIdentification.TabIndex = 1;
            // 
            // tlpPicture
            // 
            this.tlpPicture.ColumnCount = 2;
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpPicture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlpPicture.Controls.Add(this.lblRemovePicture, 1, 2);
            this.tlpPicture.Controls.Add(this.pnlPicture, 1, 1);
            this.tlpPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPicture.Location = new System.Drawing.Point(703, 3);
            this.tlpPicture.Name = "tlpPicture";
            this.tlpPicture.RowCount = 4;
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpPicture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPicture.Size = new System.Drawing.Size(124, 248);
            this.tlpPicture.TabIndex = 4;
            // 
            // lblRemovePicture
            // 
            this.lblRemovePicture.AutoSize = true;
            this.lblRemovePicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemovePicture.Location = new System.Drawing.Point(3, 114);
            this.lblRemovePicture.Name = "lblRemovePicture";
            this.lblRemovePicture.Size = new System.Drawing.Size(118, 17);
            this.lblRemovePicture.TabIndex = 20;
            this.lblRemovePicture.TabStop = true;
            this.lblRemovePicture.Text = "Remove Picture";
            this.lblRemovePicture.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblRemovePicture.Click += new System.EventHandler(this.lblRemovePicture_Click);
            // 
            // pnlPicture
            // 
            this.pnlPicture.Controls.Add(this.picPersonnel);
            this.pnlPicture.Controls.Add(this.btnPicture);
            this.pnlPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicture.Location = new System.Drawing.Point(3, 15);
            this.pnlPicture.Name = "pnlPicture";
            this.pnlPicture.Size = new System.Drawing.Size(118, 96);
            this.pnlPicture.TabIndex = 22;
            // 
            // picPersonnel
            // 
            this.picPersonnel.Image = global::PersonnelManagement.Properties.Resources.Personnel;
            this.picPersonnel.Location = new System.Drawing.Point(4, 4);
            this.picPersonnel.Name = "picPersonnel";
            this.picPersonnel.Size = new System.Drawing.Size(109, 87);
            this.picPersonnel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPersonnel.TabIndex = 21;
            this.picPersonnel.TabStop = false;
            this.picPersonnel.Click += new System.EventHandler(this.picPersonnel_Click);
            // 
            // btnPicture
            // 
            this.btnPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPicture.Location = new System.Drawing.Point(0, 0);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new System.Drawing.Size(118, 96);
            this.btnPicture.TabIndex = 22;
            this.btnPicture.UseVisualStyleBackColor = true;
            this.btnPicture.Click += new System.EventHandler(this.picPersonnel_Click);
            // 
            // tlpIdentification1
            // 
            this.tlpIdentification1.ColumnCount = 7;
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpIdentification1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpIdentification1.Controls.Add(this.label7, 0, 7);
            this.tlpIdentification1.Controls.Add(this.label6, 0, 6);
            this.tlpIdentification1.Controls.Add(this.label5, 0, 5);
            this.tlpIdentification1.Controls.Add(this.label4, 0, 4);
            this.tlpIdentification1.Controls.Add(this.label3, 0, 3);
            this.tlpIdentification1.Controls.Add(this.label2, 0, 2);
            this.tlpIdentification1.Controls.Add(this.label1, 0, 1);
            this.tlpIdentification1.Controls.Add(this.lblLastName, 1, 4);
            this.tlpIdentification1.Controls.Add(this.txtLastName, 2, 4);
            this.tlpIdentification1.Controls.Add(this.txtName, 2, 3);
            this.tlpIdentification1.Controls.Add(this.lblName, 1, 3);
            this.tlpIdentification1.Controls.Add(this.lblPersonnelNumber, 1, 1);
            this.tlpIdentification1.Controls.Add(this.txtPersonnelNumber, 2, 1);
            this.tlpIdentification1.Controls.Add(this.lblReligion, 4, 6);
            this.tlpIdentification1.Controls.Add(this.cmbReligion, 5, 6);
            this.tlpIdentification1.Controls.Add(this.lblSex, 1, 2);
            this.tlpIdentification1.Controls.Add(this.cmbSex, 2, 2);
            this.tlpIdentification1.Controls.Add(this.lblIdentificationNumber, 1, 6);
            this.tlpIdentification1.Controls.Add(this.lblFatherName, 1, 5);
            this.tlpIdentification1.Controls.Add(this.txtIdentificationNumber, 2, 6);
            this.tlpIdentification1.Controls.Add(this.txtFatherName, 2, 5);
            this.tlpIdentification1.Controls.Add(this.lblNationalNumber, 1, 7);
            this.tlpIdentification1.Controls.Add(this.lblIssueDate, 4, 4);
            this.tlpIdentification1.Controls.Add(this.fdpIssueDate, 5, 4);
            this.tlpIdentification1.Controls.Add(this.lblIssuePlace, 4, 3);
            this.tlpIdentification1.Controls.Add(this.cmbIssuePalce, 5, 3);
            this.tlpIdentification1.Controls.Add(this.lblBirthDate, 4, 1);
            this.tlpIdentification1.Controls.Add(this.fdpBirthDate, 5, 1);
            this.tlpIdentification1.Controls.Add(this.lblBirthPlace, 4, 2);
            this.tlpIdentification1.Controls.Add(this.cmbBirthPlace, 5, 2);
            this.tlpIdentification1.Controls.Add(this.lblBirthDepartment, 4, 5);
            this.tlpIdentification1.Controls.Add(this.txtBirthDepartment, 5, 5);
            this.tlpIdentification1.Controls.Add(this.lblNationality, 4, 7);
            this.tlpIdentification1.Controls.Add(this.cmbNationality, 5, 7);
            this.tlpIdentification1.Controls.Add(this.lblMarriage, 4, 8);
            this.tlpIdentification1.Controls.Add(this.cmbMarriage, 5, 8);
            this.tlpIdentification1.Controls.Add(this.lblMarriageDate, 4, 9);
            this.tlpIdentification1.Controls.Add(this.fdpMarriageDate, 5, 9);
            this.tlpIdentification1.Controls.Add(this.txtNationalNumber, 2, 7);
            this.tlpIdentification1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIdentification1.Location = new System.Drawing.Point(3, 3);
            this.tlpIdentification1.Name = "tlpIdentification1";
            this.tlpIdentification1.RowCount = 12;
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpIdentification1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpIdentification1.Size = new System.Drawing.Size(657, 248);
            this.tlpIdentification1.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(0, 165);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label7.Size = new System.Drawing.Size(12, 25);
            this.label7.TabIndex = 49;
            this.label7.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(0, 140);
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
            this.label5.Location = new System.Drawing.Point(0, 115);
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
            this.label4.Location = new System.Drawing.Point(0, 90);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 25);
            this.label4.TabIndex = 46;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 65);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 25);
            this.label3.TabIndex = 45;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 40);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 25);
            this.label2.TabIndex = 44;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 25);
            this.label1.TabIndex = 43;
            this.label1.Text = "*";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastName.Location = new System.Drawing.Point(18, 90);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLastName.Size = new System.Drawing.Size(114, 25);
            this.lblLastName.TabIndex = 5;
            this.lblLastName.Text = "LastName";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(138, 93);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(147, 20);
            this.txtLastName.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(138, 68);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(147, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(18, 65);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblName.Size = new System.Drawing.Size(114, 25);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name";
            // 
            // lblPersonnelNumber
            // 
            this.lblPersonnelNumber.AutoSize = true;
            this.lblPersonnelNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPersonnelNumber.Location = new System.Drawing.Point(18, 15);
            this.lblPersonnelNumber.Name = "lblPersonnelNumber";
            this.lblPersonnelNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPersonnelNumber.Size = new System.Drawing.Size(114, 25);
            this.lblPersonnelNumber.TabIndex = 3;
            this.lblPersonnelNumber.Text = "Personnel Number";
            // 
            // txtPersonnelNumber
            // 
            this.txtPersonnelNumber.DecimalDigits = 0;
            this.txtPersonnelNumber.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.txtPersonnelNumber.Location = new System.Drawing.Point(138, 18);
            this.txtPersonnelNumber.MaxLength = 8;
            this.txtPersonnelNumber.Name = "txtPersonnelNumber";
            this.txtPersonnelNumber.Size = new System.Drawing.Size(147, 20);
            this.txtPersonnelNumber.TabIndex = 0;
            this.txtPersonnelNumber.Text = "0";
            // 
            // lblReligion
            // 
            this.lblReligion.AutoSize = true;
            this.lblReligion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReligion.Location = new System.Drawing.Point(323, 140);
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblReligion.Size = new System.Drawing.Size(114, 25);
            this.lblReligion.TabIndex = 17;
            this.lblReligion.Text = "Religion";
            // 
            // cmbReligion
            // 
            this.cmbReligion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReligion.FormattingEnabled = true;
            this.cmbReligion.Location = new System.Drawing.Point(443, 143);
            this.cmbReligion.Name = "cmbReligion";
            this.cmbReligion.Size = new System.Drawing.Size(154, 21);
            this.cmbReligion.TabIndex = 12;
            this.cmbReligion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSex.Location = new System.Drawing.Point(18, 40);
            this.lblSex.Name = "lblSex";
            this.lblSex.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSex.Size = new System.Drawing.Size(114, 25);
            this.lblSex.TabIndex = 14;
            this.lblSex.Text = "Sex";
            // 
            // cmbSex
            // 
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Location = new System.Drawing.Point(138, 43);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(147, 21);
            this.cmbSex.TabIndex = 1;
            this.cmbSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblIdentificationNumber
            // 
            this.lblIdentificationNumber.AutoSize = true;
            this.lblIdentificationNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIdentificationNumber.Location = new System.Drawing.Point(18, 140);
            this.lblIdentificationNumber.Name = "lblIdentificationNumber";
            this.lblIdentificationNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIdentificationNumber.Size = new System.Drawing.Size(114, 25);
            this.lblIdentificationNumber.TabIndex = 6;
            this.lblIdentificationNumber.Text = "Identification Number";
            // 
            // lblFatherName
            // 
            this.lblFatherName.AutoSize = true;
            this.lblFatherName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFatherName.Location = new System.Drawing.Point(18, 115);
            this.lblFatherName.Name = "lblFatherName";
            this.lblFatherName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFatherName.Size = new System.Drawing.Size(114, 25);
            this.lblFatherName.TabIndex = 7;
            this.lblFatherName.Text = "Father Name";
            // 
            // txtIdentificationNumber
            // 
            this.txtIdentificationNumber.Location = new System.Drawing.Point(138, 143);
            this.txtIdentificationNumber.MaxLength = 15;
            this.txtIdentificationNumber.Name = "txtIdentificationNumber";
            this.txtIdentificationNumber.Size = new System.Drawing.Size(147, 20);
            this.txtIdentificationNumber.TabIndex = 5;
            // 
            // txtFatherName
            // 
            this.txtFatherName.Location = new System.Drawing.Point(138, 118);
            this.txtFatherName.MaxLength = 50;
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Size = new System.Drawing.Size(147, 20);
            this.txtFatherName.TabIndex = 4;
            // 
            // lblNationalNumber
            // 
            this.lblNationalNumber.AutoSize = true;
            this.lblNationalNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNationalNumber.Location = new System.Drawing.Point(18, 165);
            this.lblNationalNumber.Name = "lblNationalNumber";
            this.lblNationalNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNationalNumber.Size = new System.Drawing.Size(114, 25);
            this.lblNationalNumber.TabIndex = 13;
            this.lblNationalNumber.Text = "National Number";
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.AutoSize = true;
            this.lblIssueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssueDate.Location = new System.Drawing.Point(323, 90);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIssueDate.Size = new System.Drawing.Size(114, 25);
            this.lblIssueDate.TabIndex = 12;
            this.lblIssueDate.Text = "Issue Date";
            // 
            // fdpIssueDate
            // 
            this.fdpIssueDate.Location = new System.Drawing.Point(443, 93);
            this.fdpIssueDate.MaxLength = 10;
            this.fdpIssueDate.Multiline = true;
            this.fdpIssueDate.Name = "fdpIssueDate";
            this.fdpIssueDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpIssueDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpIssueDate.Size = new System.Drawing.Size(154, 19);
            this.fdpIssueDate.TabIndex = 10;
            this.fdpIssueDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2k7;
            this.fdpIssueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpIssueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpIssueDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblIssuePlace
            // 
            this.lblIssuePlace.AutoSize = true;
            this.lblIssuePlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssuePlace.Location = new System.Drawing.Point(323, 65);
            this.lblIssuePlace.Name = "lblIssuePlace";
            this.lblIssuePlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIssuePlace.Size = new System.Drawing.Size(114, 25);
            this.lblIssuePlace.TabIndex = 11;
            this.lblIssuePlace.Text = "Issue Place";
            // 
            // cmbIssuePalce
            // 
            this.cmbIssuePalce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIssuePalce.FormattingEnabled = true;
            this.cmbIssuePalce.Location = new System.Drawing.Point(443, 68);
            this.cmbIssuePalce.Name = "cmbIssuePalce";
            this.cmbIssuePalce.Size = new System.Drawing.Size(154, 21);
            this.cmbIssuePalce.TabIndex = 9;
            this.cmbIssuePalce.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = true;
            this.lblBirthDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthDate.Location = new System.Drawing.Point(323, 15);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBirthDate.Size = new System.Drawing.Size(114, 25);
            this.lblBirthDate.TabIndex = 8;
            this.lblBirthDate.Text = "Birth Date";
            // 
            // fdpBirthDate
            // 
            this.fdpBirthDate.Location = new System.Drawing.Point(443, 18);
            this.fdpBirthDate.MaxLength = 10;
            this.fdpBirthDate.Multiline = true;
            this.fdpBirthDate.Name = "fdpBirthDate";
            this.fdpBirthDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpBirthDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpBirthDate.Size = new System.Drawing.Size(154, 19);
            this.fdpBirthDate.TabIndex = 7;
            this.fdpBirthDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2k7;
            this.fdpBirthDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpBirthDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpBirthDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblBirthPlace
            // 
            this.lblBirthPlace.AutoSize = true;
            this.lblBirthPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthPlace.Location = new System.Drawing.Point(323, 40);
            this.lblBirthPlace.Name = "lblBirthPlace";
            this.lblBirthPlace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBirthPlace.Size = new System.Drawing.Size(114, 25);
            this.lblBirthPlace.TabIndex = 9;
            this.lblBirthPlace.Text = "Birth Place";
            // 
            // cmbBirthPlace
            // 
            this.cmbBirthPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirthPlace.FormattingEnabled = true;
            this.cmbBirthPlace.Location = new System.Drawing.Point(443, 43);
            this.cmbBirthPlace.Name = "cmbBirthPlace";
            this.cmbBirthPlace.Size = new System.Drawing.Size(154, 21);
            this.cmbBirthPlace.TabIndex = 8;
            this.cmbBirthPlace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblBirthDepartment
            // 
            this.lblBirthDepartment.AutoSize = true;
            this.lblBirthDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBirthDepartment.Location = new System.Drawing.Point(323, 115);
            this.lblBirthDepartment.Name = "lblBirthDepartment";
            this.lblBirthDepartment.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblBirthDepartment.Size = new System.Drawing.Size(114, 25);
            this.lblBirthDepartment.TabIndex = 10;
            this.lblBirthDepartment.Text = "Birth Department";
            // 
            // txtBirthDepartment
            // 
            this.txtBirthDepartment.Location = new System.Drawing.Point(443, 118);
            this.txtBirthDepartment.MaxLength = 50;
            this.txtBirthDepartment.Name = "txtBirthDepartment";
            this.txtBirthDepartment.Size = new System.Drawing.Size(154, 20);
            this.txtBirthDepartment.TabIndex = 11;
            // 
            // lblNationality
            // 
            this.lblNationality.AutoSize = true;
            this.lblNationality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNationality.Location = new System.Drawing.Point(323, 165);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNationality.Size = new System.Drawing.Size(114, 25);
            this.lblNationality.TabIndex = 15;
            this.lblNationality.Text = "Nationality";
            // 
            // cmbNationality
            // 
            this.cmbNationality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNationality.FormattingEnabled = true;
            this.cmbNationality.Location = new System.Drawing.Point(443, 168);
            this.cmbNationality.Name = "cmbNationality";
            this.cmbNationality.Size = new System.Drawing.Size(154, 21);
            this.cmbNationality.TabIndex = 13;
            this.cmbNationality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblMarriage
            // 
            this.lblMarriage.AutoSize = true;
            this.lblMarriage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarriage.Location = new System.Drawing.Point(323, 190);
            this.lblMarriage.Name = "lblMarriage";
            this.lblMarriage.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMarriage.Size = new System.Drawing.Size(114, 25);
            this.lblMarriage.TabIndex = 16;
            this.lblMarriage.Text = "Marriage";
            // 
            // cmbMarriage
            // 
            this.cmbMarriage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarriage.FormattingEnabled = true;
            this.cmbMarriage.Location = new System.Drawing.Point(443, 193);
            this.cmbMarriage.Name = "cmbMarriage";
            this.cmbMarriage.Size = new System.Drawing.Size(154, 21);
            this.cmbMarriage.TabIndex = 14;
            this.cmbMarriage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblMarriageDate
            // 
            this.lblMarriageDate.AutoSize = true;
            this.lblMarriageDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarriageDate.Location = new System.Drawing.Point(323, 215);
            this.lblMarriageDate.Name = "lblMarriageDate";
            this.lblMarriageDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMarriageDate.Size = new System.Drawing.Size(114, 25);
            this.lblMarriageDate.TabIndex = 10;
            this.lblMarriageDate.Text = "Marriage Date";
            // 
            // fdpMarriageDate
            // 
            this.fdpMarriageDate.Location = new System.Drawing.Point(443, 218);
            this.fdpMarriageDate.MaxLength = 10;
            this.fdpMarriageDate.Multiline = true;
            this.fdpMarriageDate.Name = "fdpMarriageDate";
            this.fdpMarriageDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpMarriageDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpMarriageDate.Size = new System.Drawing.Size(154, 19);
            this.fdpMarriageDate.TabIndex = 15;
            this.fdpMarriageDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2k7;
            this.fdpMarriageDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpMarriageDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpMarriageDate.Click += new System.EventHandler(this.DateClick);
            // 
            // txtNationalNumber
            // 
            this.txtNationalNumber.Location = new System.Drawing.Point(138, 168);
            this.txtNationalNumber.MaxLength = 10;
            this.txtNationalNumber.Name = "txtNationalNumber";
            this.txtNationalNumber.Size = new System.Drawing.Size(147, 20);
            this.txtNationalNumber.TabIndex = 6;
            this.txtNationalNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNationalNumber_KeyPress);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // erpPersonnel
            // 
            this.erpPersonnel.ContainerControl = this;
            // 
            // frmPersonnel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlPersonnel);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmPersonnel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Personnel Identification Information";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.pnlPersonnel.ResumeLayout(false);
            this.tlpPersonnel.ResumeLayout(false);
            this.tlpPersonnel.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlPersonnel1.ResumeLayout(false);
            this.grpIdentification.ResumeLayout(false);
            this.tlpIdentification.ResumeLayout(false);
            this.tlpPicture.ResumeLayout(false);
            this.tlpPicture.PerformLayout();
            this.pnlPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPersonnel)).EndInit();
            this.tlpIdentification1.ResumeLayout(false);
            this.tlpIdentification1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlPersonnel;
        private System.Windows.Forms.Label lblPersonnelNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblBirthDate;
        private System.Windows.Forms.Label lblBirthPlace;
        private System.Windows.Forms.Label lblBirthDepartment;
        private System.Windows.Forms.Label lblFatherName;
        private System.Windows.Forms.Label lblIdentificationNumber;
        private System.Windows.Forms.Label lblNationalNumber;
        private System.Windows.Forms.Label lblIssueDate;
        private System.Windows.Forms.Label lblIssuePlace;
        private System.Windows.Forms.Label lblReligion;
        private System.Windows.Forms.Label lblNationality;
        private System.Windows.Forms.Label lblMarriage;
        private System.Windows.Forms.Label lblMarriageDate;
        private System.Windows.Forms.ComboBox cmbBirthPlace;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtPersonnelNumber;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtBirthDepartment;
        private System.Windows.Forms.TextBox txtFatherName;
        private System.Windows.Forms.TextBox txtIdentificationNumber;
        private FarsiLibrary.Win.Controls.FADatePicker fdpBirthDate;
        private System.Windows.Forms.ComboBox cmbIssuePalce;
        private FarsiLibrary.Win.Controls.FADatePicker fdpIssueDate;
        private System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.ComboBox cmbReligion;
        private System.Windows.Forms.ComboBox cmbNationality;
        private System.Windows.Forms.GroupBox grpIdentification;
        private System.Windows.Forms.ComboBox cmbMarriage;
        private FarsiLibrary.Win.Controls.FADatePicker fdpMarriageDate;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpIdentification;
        private System.Windows.Forms.TableLayoutPanel tlpIdentification1;
        private System.Windows.Forms.TableLayoutPanel tlpPicture;
        private System.Windows.Forms.LinkLabel lblRemovePicture;
        private System.Windows.Forms.PictureBox picPersonnel;
        private BaseTools.ToolStrip tlsPersonnel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlPersonnel1;
        private System.Windows.Forms.ErrorProvider erpPersonnel;
        private System.Windows.Forms.Button btnPicture;
        private System.Windows.Forms.Panel pnlPicture;
        private System.Windows.Forms.TextBox txtNationalNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
