namespace PayManagement
{
    partial class Output
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout grdReportFilter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Output));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.grdReportFilter = new Janus.Windows.GridEX.GridEX();
            this.tlpFilter1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSum = new System.Windows.Forms.Label();
            this.pnlFilterValue = new System.Windows.Forms.Panel();
            this.multicmbFilterValue = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cmbFilterValue = new System.Windows.Forms.ComboBox();
            this.fdpFilterValue = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtFilterValue = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.lblField = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblCondition = new System.Windows.Forms.Label();
            this.lblFilterValue = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.lblSort = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.chkSum = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.txtColumn = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtSize = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.tlpSelection = new System.Windows.Forms.TableLayoutPanel();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtListDescription = new System.Windows.Forms.TextBox();
            this.lblListDescription = new System.Windows.Forms.Label();
            this.lblListNumber = new System.Windows.Forms.Label();
            this.txtListNumber = new System.Windows.Forms.TextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnFile1 = new System.Windows.Forms.Button();
            this.lblIssueDate = new System.Windows.Forms.Label();
            this.fdpDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.grpDetail = new System.Windows.Forms.GroupBox();
            this.tlpDetail = new System.Windows.Forms.TableLayoutPanel();
            this.txtLineSeparator = new System.Windows.Forms.TextBox();
            this.lblColumnSeparator = new System.Windows.Forms.Label();
            this.lblLineSeparator = new System.Windows.Forms.Label();
            this.txtColumnSeparator = new System.Windows.Forms.TextBox();
            this.grpFilter.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReportFilter)).BeginInit();
            this.tlpFilter1.SuspendLayout();
            this.pnlFilterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multicmbFilterValue)).BeginInit();
            this.tlpSelection.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            this.grpDetail.SuspendLayout();
            this.tlpDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.tlpFilter);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFilter.Location = new System.Drawing.Point(0, 71);
            this.grpFilter.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.grpFilter.Size = new System.Drawing.Size(811, 235);
            this.grpFilter.TabIndex = 1;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 2;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.label3, 0, 1);
            this.tlpFilter.Controls.Add(this.grdReportFilter, 1, 1);
            this.tlpFilter.Controls.Add(this.tlpFilter1, 1, 0);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(2, 13);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 3;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilter.Size = new System.Drawing.Size(807, 220);
            this.tlpFilter.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 42);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label3.Size = new System.Drawing.Size(15, 158);
            this.label3.TabIndex = 35;
            this.label3.Text = "*";
            // 
            // grdReportFilter
            // 
            this.grdReportFilter.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdReportFilter.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdReportFilter.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdReportFilter.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdReportFilter_DesignTimeLayout.LayoutString = resources.GetString("grdReportFilter_DesignTimeLayout.LayoutString");
            this.grdReportFilter.DesignTimeLayout = grdReportFilter_DesignTimeLayout;
            this.grdReportFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReportFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdReportFilter.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grdReportFilter.GroupByBoxVisible = false;
            this.grdReportFilter.HeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdReportFilter.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdReportFilter.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdReportFilter.Location = new System.Drawing.Point(15, 42);
            this.grdReportFilter.Margin = new System.Windows.Forms.Padding(0);
            this.grdReportFilter.Name = "grdReportFilter";
            this.grdReportFilter.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdReportFilter.Size = new System.Drawing.Size(792, 158);
            this.grdReportFilter.TabIndex = 5;
            this.grdReportFilter.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdReportFilter.TabStop = false;
            this.grdReportFilter.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdReportFilter.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.FormattingRow);
            // 
            // tlpFilter1
            // 
            this.tlpFilter1.ColumnCount = 16;
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpFilter1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilter1.Controls.Add(this.lblSum, 11, 0);
            this.tlpFilter1.Controls.Add(this.pnlFilterValue, 4, 1);
            this.tlpFilter1.Controls.Add(this.txtStart, 1, 1);
            this.tlpFilter1.Controls.Add(this.cmbField, 2, 1);
            this.tlpFilter1.Controls.Add(this.cmbCondition, 3, 1);
            this.tlpFilter1.Controls.Add(this.chkShow, 9, 1);
            this.tlpFilter1.Controls.Add(this.cmbSort, 10, 1);
            this.tlpFilter1.Controls.Add(this.txtEnd, 7, 1);
            this.tlpFilter1.Controls.Add(this.cmbOperator, 6, 1);
            this.tlpFilter1.Controls.Add(this.lblField, 2, 0);
            this.tlpFilter1.Controls.Add(this.lblStart, 1, 0);
            this.tlpFilter1.Controls.Add(this.lblCondition, 3, 0);
            this.tlpFilter1.Controls.Add(this.lblFilterValue, 4, 0);
            this.tlpFilter1.Controls.Add(this.lblOperator, 6, 0);
            this.tlpFilter1.Controls.Add(this.lblEnd, 7, 0);
            this.tlpFilter1.Controls.Add(this.lblColumn, 8, 0);
            this.tlpFilter1.Controls.Add(this.lblShow, 9, 0);
            this.tlpFilter1.Controls.Add(this.lblSort, 10, 0);
            this.tlpFilter1.Controls.Add(this.btnUpdate, 0, 1);
            this.tlpFilter1.Controls.Add(this.chkSum, 11, 1);
            this.tlpFilter1.Controls.Add(this.btnAdd, 14, 1);
            this.tlpFilter1.Controls.Add(this.lblSize, 12, 0);
            this.tlpFilter1.Controls.Add(this.lblPrefix, 13, 0);
            this.tlpFilter1.Controls.Add(this.txtPrefix, 13, 1);
            this.tlpFilter1.Controls.Add(this.txtColumn, 8, 1);
            this.tlpFilter1.Controls.Add(this.txtSize, 12, 1);
            this.tlpFilter1.Controls.Add(this.lblFormat, 5, 0);
            this.tlpFilter1.Controls.Add(this.cmbFormat, 5, 1);
            this.tlpFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter1.Location = new System.Drawing.Point(15, 0);
            this.tlpFilter1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFilter1.Name = "tlpFilter1";
            this.tlpFilter1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.tlpFilter1.RowCount = 3;
            this.tlpFilter1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilter1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpFilter1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpFilter1.Size = new System.Drawing.Size(792, 42);
            this.tlpFilter1.TabIndex = 3;
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSum.Location = new System.Drawing.Point(664, 0);
            this.lblSum.Margin = new System.Windows.Forms.Padding(0);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(31, 20);
            this.lblSum.TabIndex = 21;
            this.lblSum.Text = "Sum";
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFilterValue
            // 
            this.pnlFilterValue.Controls.Add(this.multicmbFilterValue);
            this.pnlFilterValue.Controls.Add(this.cmbFilterValue);
            this.pnlFilterValue.Controls.Add(this.fdpFilterValue);
            this.pnlFilterValue.Controls.Add(this.txtFilterValue);
            this.pnlFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterValue.Location = new System.Drawing.Point(241, 21);
            this.pnlFilterValue.Margin = new System.Windows.Forms.Padding(1);
            this.pnlFilterValue.Name = "pnlFilterValue";
            this.pnlFilterValue.Size = new System.Drawing.Size(101, 21);
            this.pnlFilterValue.TabIndex = 3;
            // 
            // multicmbFilterValue
            // 
            this.multicmbFilterValue.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.multicmbFilterValue.DataMember = null;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.multicmbFilterValue.DesignTimeLayout = gridEXLayout1;
            this.multicmbFilterValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.multicmbFilterValue.Location = new System.Drawing.Point(0, 0);
            this.multicmbFilterValue.Name = "multicmbFilterValue";
            this.multicmbFilterValue.SelectedIndex = -1;
            this.multicmbFilterValue.SelectedItem = null;
            this.multicmbFilterValue.Size = new System.Drawing.Size(101, 20);
            this.multicmbFilterValue.TabIndex = 3;
            this.multicmbFilterValue.ValueMember = "Id";
            this.multicmbFilterValue.Visible = false;
            this.multicmbFilterValue.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // cmbFilterValue
            // 
            this.cmbFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterValue.FormattingEnabled = true;
            this.cmbFilterValue.Location = new System.Drawing.Point(0, 0);
            this.cmbFilterValue.Name = "cmbFilterValue";
            this.cmbFilterValue.Size = new System.Drawing.Size(101, 21);
            this.cmbFilterValue.TabIndex = 3;
            this.cmbFilterValue.Visible = false;
            this.cmbFilterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // fdpFilterValue
            // 
            this.fdpFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpFilterValue.Location = new System.Drawing.Point(0, 0);
            this.fdpFilterValue.MaxLength = 10;
            this.fdpFilterValue.Multiline = true;
            this.fdpFilterValue.Name = "fdpFilterValue";
            this.fdpFilterValue.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpFilterValue.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpFilterValue.Size = new System.Drawing.Size(101, 21);
            this.fdpFilterValue.TabIndex = 3;
            this.fdpFilterValue.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpFilterValue.Visible = false;
            this.fdpFilterValue.Leave += new System.EventHandler(this.faDateFilterValue_Leave);
            this.fdpFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_keyPress);
            this.fdpFilterValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            // 
            // txtFilterValue
            // 
            this.txtFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilterValue.Location = new System.Drawing.Point(0, 0);
            this.txtFilterValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtFilterValue.Name = "txtFilterValue";
            this.txtFilterValue.Size = new System.Drawing.Size(101, 20);
            this.txtFilterValue.TabIndex = 3;
            // 
            // txtStart
            // 
            this.txtStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStart.Location = new System.Drawing.Point(21, 21);
            this.txtStart.Margin = new System.Windows.Forms.Padding(1);
            this.txtStart.MaxLength = 50;
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(41, 20);
            this.txtStart.TabIndex = 0;
            this.txtStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStart_KeyPress);
            // 
            // cmbField
            // 
            this.cmbField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(64, 21);
            this.cmbField.Margin = new System.Windows.Forms.Padding(1);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(112, 21);
            this.cmbField.TabIndex = 1;
            this.cmbField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbCondition
            // 
            this.cmbCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.Location = new System.Drawing.Point(178, 21);
            this.cmbCondition.Margin = new System.Windows.Forms.Padding(1);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(61, 21);
            this.cmbCondition.TabIndex = 2;
            this.cmbCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.BackColor = System.Drawing.SystemColors.Control;
            this.chkShow.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chkShow.Location = new System.Drawing.Point(573, 21);
            this.chkShow.Margin = new System.Windows.Forms.Padding(1);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(35, 21);
            this.chkShow.TabIndex = 8;
            this.chkShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkShow.UseVisualStyleBackColor = false;
            // 
            // cmbSort
            // 
            this.cmbSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Location = new System.Drawing.Point(610, 21);
            this.cmbSort.Margin = new System.Windows.Forms.Padding(1);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(53, 21);
            this.cmbSort.TabIndex = 9;
            this.cmbSort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtEnd
            // 
            this.txtEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEnd.Location = new System.Drawing.Point(492, 21);
            this.txtEnd.Margin = new System.Windows.Forms.Padding(1);
            this.txtEnd.MaxLength = 50;
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(35, 20);
            this.txtEnd.TabIndex = 6;
            this.txtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEnd_KeyPress);
            // 
            // cmbOperator
            // 
            this.cmbOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Location = new System.Drawing.Point(442, 21);
            this.cmbOperator.Margin = new System.Windows.Forms.Padding(1);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(48, 21);
            this.cmbOperator.TabIndex = 5;
            this.cmbOperator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblField.Location = new System.Drawing.Point(63, 0);
            this.lblField.Margin = new System.Windows.Forms.Padding(0);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(114, 20);
            this.lblField.TabIndex = 11;
            this.lblField.Text = "Field";
            this.lblField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStart.Location = new System.Drawing.Point(20, 0);
            this.lblStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(43, 20);
            this.lblStart.TabIndex = 12;
            this.lblStart.Text = "(Start";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCondition.Location = new System.Drawing.Point(177, 0);
            this.lblCondition.Margin = new System.Windows.Forms.Padding(0);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(63, 20);
            this.lblCondition.TabIndex = 13;
            this.lblCondition.Text = "Condition";
            this.lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterValue
            // 
            this.lblFilterValue.AutoSize = true;
            this.lblFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterValue.Location = new System.Drawing.Point(240, 0);
            this.lblFilterValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblFilterValue.Name = "lblFilterValue";
            this.lblFilterValue.Size = new System.Drawing.Size(103, 20);
            this.lblFilterValue.TabIndex = 14;
            this.lblFilterValue.Text = "Value";
            this.lblFilterValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOperator.Location = new System.Drawing.Point(441, 0);
            this.lblOperator.Margin = new System.Windows.Forms.Padding(0);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(50, 20);
            this.lblOperator.TabIndex = 15;
            this.lblOperator.Text = "Operator";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEnd.Location = new System.Drawing.Point(491, 0);
            this.lblEnd.Margin = new System.Windows.Forms.Padding(0);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(37, 20);
            this.lblEnd.TabIndex = 16;
            this.lblEnd.Text = "End)";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColumn.Location = new System.Drawing.Point(528, 0);
            this.lblColumn.Margin = new System.Windows.Forms.Padding(0);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(44, 20);
            this.lblColumn.TabIndex = 17;
            this.lblColumn.Text = "Column";
            this.lblColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShow.Location = new System.Drawing.Point(572, 0);
            this.lblShow.Margin = new System.Windows.Forms.Padding(0);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(37, 20);
            this.lblShow.TabIndex = 18;
            this.lblShow.Text = "Show";
            this.lblShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = true;
            this.lblSort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSort.Location = new System.Drawing.Point(609, 0);
            this.lblSort.Margin = new System.Windows.Forms.Padding(0);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(55, 20);
            this.lblSort.TabIndex = 20;
            this.lblSort.Text = "Sort";
            this.lblSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(0, 20);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(20, 23);
            this.btnUpdate.TabIndex = 21;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // chkSum
            // 
            this.chkSum.AutoSize = true;
            this.chkSum.BackColor = System.Drawing.SystemColors.Control;
            this.chkSum.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chkSum.Location = new System.Drawing.Point(665, 21);
            this.chkSum.Margin = new System.Windows.Forms.Padding(1);
            this.chkSum.Name = "chkSum";
            this.chkSum.Size = new System.Drawing.Size(29, 21);
            this.chkSum.TabIndex = 10;
            this.chkSum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkSum.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(769, 21);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(25, 21);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "...";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize.Location = new System.Drawing.Point(695, 0);
            this.lblSize.Margin = new System.Windows.Forms.Padding(0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(32, 20);
            this.lblSize.TabIndex = 22;
            this.lblSize.Text = "Size";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrefix.Location = new System.Drawing.Point(727, 0);
            this.lblPrefix.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(41, 20);
            this.lblPrefix.TabIndex = 23;
            this.lblPrefix.Text = "Prefix";
            this.lblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrefix.Location = new System.Drawing.Point(728, 21);
            this.txtPrefix.Margin = new System.Windows.Forms.Padding(1);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(39, 20);
            this.txtPrefix.TabIndex = 12;
            // 
            // txtColumn
            // 
            this.txtColumn.DecimalDigits = 0;
            this.txtColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumn.Location = new System.Drawing.Point(529, 21);
            this.txtColumn.Margin = new System.Windows.Forms.Padding(1);
            this.txtColumn.MaxLength = 2;
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.Size = new System.Drawing.Size(42, 20);
            this.txtColumn.TabIndex = 7;
            this.txtColumn.Text = "0";
            // 
            // txtSize
            // 
            this.txtSize.DecimalDigits = 0;
            this.txtSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSize.Location = new System.Drawing.Point(696, 21);
            this.txtSize.Margin = new System.Windows.Forms.Padding(1);
            this.txtSize.MaxLength = 4;
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(30, 20);
            this.txtSize.TabIndex = 11;
            this.txtSize.Text = "0";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormat.Location = new System.Drawing.Point(343, 0);
            this.lblFormat.Margin = new System.Windows.Forms.Padding(0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(98, 20);
            this.lblFormat.TabIndex = 24;
            this.lblFormat.Text = "Format";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFormat
            // 
            this.cmbFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Enabled = false;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(344, 21);
            this.cmbFormat.Margin = new System.Windows.Forms.Padding(1);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(96, 21);
            this.cmbFormat.TabIndex = 4;
            this.cmbFormat.Tag = "false";
            this.cmbFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // tlpSelection
            // 
            this.tlpSelection.ColumnCount = 1;
            this.tlpSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelection.Controls.Add(this.grpTitle, 0, 0);
            this.tlpSelection.Controls.Add(this.grpFilter, 0, 1);
            this.tlpSelection.Controls.Add(this.grpDetail, 0, 2);
            this.tlpSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSelection.Location = new System.Drawing.Point(0, 0);
            this.tlpSelection.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSelection.Name = "tlpSelection";
            this.tlpSelection.RowCount = 4;
            this.tlpSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpSelection.Size = new System.Drawing.Size(811, 356);
            this.tlpSelection.TabIndex = 23;
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.tlpTitle);
            this.grpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTitle.Location = new System.Drawing.Point(1, 1);
            this.grpTitle.Margin = new System.Windows.Forms.Padding(1);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Padding = new System.Windows.Forms.Padding(2);
            this.grpTitle.Size = new System.Drawing.Size(809, 68);
            this.grpTitle.TabIndex = 0;
            this.grpTitle.TabStop = false;
            // 
            // tlpTitle
            // 
            this.tlpTitle.ColumnCount = 8;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.0347F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.71305F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.75365F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.311352F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.4276F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.75963F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpTitle.Controls.Add(this.label2, 0, 1);
            this.tlpTitle.Controls.Add(this.label1, 0, 0);
            this.tlpTitle.Controls.Add(this.txtListDescription, 1, 0);
            this.tlpTitle.Controls.Add(this.lblListDescription, 1, 0);
            this.tlpTitle.Controls.Add(this.lblListNumber, 5, 0);
            this.tlpTitle.Controls.Add(this.txtListNumber, 6, 0);
            this.tlpTitle.Controls.Add(this.lblFilePath, 1, 1);
            this.tlpTitle.Controls.Add(this.txtFilePath, 2, 1);
            this.tlpTitle.Controls.Add(this.btnFile1, 3, 1);
            this.tlpTitle.Controls.Add(this.lblIssueDate, 5, 1);
            this.tlpTitle.Controls.Add(this.fdpDate, 6, 1);
            this.tlpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTitle.Location = new System.Drawing.Point(2, 15);
            this.tlpTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 3;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(805, 51);
            this.tlpTitle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(15, 25);
            this.label2.TabIndex = 34;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(15, 25);
            this.label1.TabIndex = 33;
            this.label1.Text = "*";
            // 
            // txtListDescription
            // 
            this.txtListDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtListDescription.Location = new System.Drawing.Point(105, 3);
            this.txtListDescription.MaxLength = 50;
            this.txtListDescription.Name = "txtListDescription";
            this.txtListDescription.Size = new System.Drawing.Size(237, 20);
            this.txtListDescription.TabIndex = 0;
            // 
            // lblListDescription
            // 
            this.lblListDescription.AutoSize = true;
            this.lblListDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblListDescription.Location = new System.Drawing.Point(18, 0);
            this.lblListDescription.Name = "lblListDescription";
            this.lblListDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblListDescription.Size = new System.Drawing.Size(81, 25);
            this.lblListDescription.TabIndex = 20;
            this.lblListDescription.Text = "List Description";
            // 
            // lblListNumber
            // 
            this.lblListNumber.AutoSize = true;
            this.lblListNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblListNumber.Location = new System.Drawing.Point(380, 0);
            this.lblListNumber.Name = "lblListNumber";
            this.lblListNumber.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblListNumber.Size = new System.Drawing.Size(61, 25);
            this.lblListNumber.TabIndex = 21;
            this.lblListNumber.Text = "List Number";
            // 
            // txtListNumber
            // 
            this.txtListNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtListNumber.Location = new System.Drawing.Point(447, 3);
            this.txtListNumber.MaxLength = 15;
            this.txtListNumber.Name = "txtListNumber";
            this.txtListNumber.Size = new System.Drawing.Size(106, 20);
            this.txtListNumber.TabIndex = 1;
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilePath.Location = new System.Drawing.Point(18, 25);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFilePath.Size = new System.Drawing.Size(81, 25);
            this.lblFilePath.TabIndex = 23;
            this.lblFilePath.Text = "File Path";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilePath.Location = new System.Drawing.Point(105, 28);
            this.txtFilePath.MaxLength = 50;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFilePath.Size = new System.Drawing.Size(237, 20);
            this.txtFilePath.TabIndex = 24;
            // 
            // btnFile1
            // 
            this.btnFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFile1.Location = new System.Drawing.Point(347, 27);
            this.btnFile1.Margin = new System.Windows.Forms.Padding(2);
            this.btnFile1.Name = "btnFile1";
            this.btnFile1.Size = new System.Drawing.Size(21, 21);
            this.btnFile1.TabIndex = 26;
            this.btnFile1.Text = "...";
            this.btnFile1.UseVisualStyleBackColor = true;
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.AutoSize = true;
            this.lblIssueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIssueDate.Location = new System.Drawing.Point(380, 25);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblIssueDate.Size = new System.Drawing.Size(61, 25);
            this.lblIssueDate.TabIndex = 22;
            this.lblIssueDate.Text = "Issue Date";
            // 
            // fdpDate
            // 
            this.fdpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpDate.Location = new System.Drawing.Point(447, 28);
            this.fdpDate.MaxLength = 10;
            this.fdpDate.Multiline = true;
            this.fdpDate.Name = "fdpDate";
            this.fdpDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpDate.Size = new System.Drawing.Size(106, 19);
            this.fdpDate.TabIndex = 2;
            this.fdpDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_keyPress);
            this.fdpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.tlpDetail);
            this.grpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetail.Location = new System.Drawing.Point(0, 307);
            this.grpDetail.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.grpDetail.Size = new System.Drawing.Size(811, 44);
            this.grpDetail.TabIndex = 4;
            this.grpDetail.TabStop = false;
            // 
            // tlpDetail
            // 
            this.tlpDetail.ColumnCount = 9;
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.52035F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.65117F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.52035F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.28539F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.905689F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.476361F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.64071F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 369F));
            this.tlpDetail.Controls.Add(this.txtLineSeparator, 4, 0);
            this.tlpDetail.Controls.Add(this.lblColumnSeparator, 1, 0);
            this.tlpDetail.Controls.Add(this.lblLineSeparator, 3, 0);
            this.tlpDetail.Controls.Add(this.txtColumnSeparator, 2, 0);
            this.tlpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetail.Location = new System.Drawing.Point(2, 13);
            this.tlpDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tlpDetail.Name = "tlpDetail";
            this.tlpDetail.RowCount = 2;
            this.tlpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDetail.Size = new System.Drawing.Size(807, 29);
            this.tlpDetail.TabIndex = 3;
            // 
            // txtLineSeparator
            // 
            this.txtLineSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLineSeparator.Location = new System.Drawing.Point(252, 3);
            this.txtLineSeparator.MaxLength = 10;
            this.txtLineSeparator.Name = "txtLineSeparator";
            this.txtLineSeparator.Size = new System.Drawing.Size(62, 20);
            this.txtLineSeparator.TabIndex = 1;
            // 
            // lblColumnSeparator
            // 
            this.lblColumnSeparator.AutoSize = true;
            this.lblColumnSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColumnSeparator.Location = new System.Drawing.Point(18, 0);
            this.lblColumnSeparator.Name = "lblColumnSeparator";
            this.lblColumnSeparator.Size = new System.Drawing.Size(76, 25);
            this.lblColumnSeparator.TabIndex = 0;
            this.lblColumnSeparator.Text = "Column Separator";
            this.lblColumnSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLineSeparator
            // 
            this.lblLineSeparator.AutoSize = true;
            this.lblLineSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineSeparator.Location = new System.Drawing.Point(170, 0);
            this.lblLineSeparator.Name = "lblLineSeparator";
            this.lblLineSeparator.Size = new System.Drawing.Size(76, 25);
            this.lblLineSeparator.TabIndex = 3;
            this.lblLineSeparator.Text = "Line Separator";
            this.lblLineSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtColumnSeparator
            // 
            this.txtColumnSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumnSeparator.Location = new System.Drawing.Point(100, 3);
            this.txtColumnSeparator.MaxLength = 10;
            this.txtColumnSeparator.Name = "txtColumnSeparator";
            this.txtColumnSeparator.Size = new System.Drawing.Size(64, 20);
            this.txtColumnSeparator.TabIndex = 0;
            // 
            // Output
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpSelection);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Output";
            this.Size = new System.Drawing.Size(811, 356);
            this.grpFilter.ResumeLayout(false);
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReportFilter)).EndInit();
            this.tlpFilter1.ResumeLayout(false);
            this.tlpFilter1.PerformLayout();
            this.pnlFilterValue.ResumeLayout(false);
            this.pnlFilterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multicmbFilterValue)).EndInit();
            this.tlpSelection.ResumeLayout(false);
            this.grpTitle.ResumeLayout(false);
            this.tlpTitle.ResumeLayout(false);
            this.tlpTitle.PerformLayout();
            this.grpDetail.ResumeLayout(false);
            this.tlpDetail.ResumeLayout(false);
            this.tlpDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilter;
        private System.Windows.Forms.TableLayoutPanel tlpFilter1;
        private System.Windows.Forms.Panel pnlFilterValue;
        private System.Windows.Forms.ComboBox cmbFilterValue;
        private FarsiLibrary.Win.Controls.FADatePicker fdpFilterValue;
        private System.Windows.Forms.TextBox txtFilterValue;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.ComboBox cmbCondition;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.ComboBox cmbOperator;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.Label lblFilterValue;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.CheckBox chkSum;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.TableLayoutPanel tlpSelection;
        private System.Windows.Forms.TableLayoutPanel tlpDetail;
        private System.Windows.Forms.TextBox txtLineSeparator;
        private System.Windows.Forms.Label lblColumnSeparator;
        private System.Windows.Forms.Label lblLineSeparator;
        private System.Windows.Forms.TextBox txtColumnSeparator;
        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private System.Windows.Forms.TextBox txtListDescription;
        private System.Windows.Forms.Label lblListDescription;
        private System.Windows.Forms.Label lblListNumber;
        private System.Windows.Forms.TextBox txtListNumber;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnFile1;
        private System.Windows.Forms.Label lblIssueDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpDate;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtColumn;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtSize;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.GroupBox grpDetail;
        private Janus.Windows.GridEX.GridEX grdReportFilter;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo multicmbFilterValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
    }
}
