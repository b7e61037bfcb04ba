namespace PersonnelManagement
{
    partial class frmGroupTimesTablesSetting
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
            Janus.Windows.GridEX.GridEXLayout grdGroupTimesTablesSetting_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupTimesTablesSetting));
            this.pnlGroupTimesTablesSetting = new System.Windows.Forms.Panel();
            this.tlpGroupTimesTablesSetting = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupTimesTablesSetting = new System.Windows.Forms.GroupBox();
            this.grdGroupTimesTablesSetting = new Janus.Windows.GridEX.GridEX();
            this.tlsGroupTimesTablesSetting = new BaseTools.ToolStrip();
            this.pnlGroupTimesTablesSetting1 = new System.Windows.Forms.Panel();
            this.tlpGroupTimesTablesSetting1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupTimesTablesSetting1 = new System.Windows.Forms.GroupBox();
            this.tlpGroupTimesTablesSetting2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMonthlyWorkTimes = new System.Windows.Forms.Label();
            this.lblDailyWorkTimes = new System.Windows.Forms.Label();
            this.txtMonthlyWorkTimes = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtDailyWorkTimes = new System.Windows.Forms.MaskedTextBox();
            this.lblAdjustDate = new System.Windows.Forms.Label();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdpAdjustDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblDailyWorkTimesDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fltGroupFilter = new BaseTools.Filter();
            this.gptTitle = new BaseTools.GroupTitle();
            this.erpGroupTimesTablesSetting = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpInsuranceStatement = new System.Windows.Forms.GroupBox();
            this.pnlGroupTimesTablesSetting.SuspendLayout();
            this.tlpGroupTimesTablesSetting.SuspendLayout();
            this.grpGroupTimesTablesSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupTimesTablesSetting)).BeginInit();
            this.pnlGroupTimesTablesSetting1.SuspendLayout();
            this.tlpGroupTimesTablesSetting1.SuspendLayout();
            this.grpGroupTimesTablesSetting1.SuspendLayout();
            this.tlpGroupTimesTablesSetting2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupTimesTablesSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupTimesTablesSetting
            // 
            this.pnlGroupTimesTablesSetting.Controls.Add(this.tlpGroupTimesTablesSetting);
            this.pnlGroupTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupTimesTablesSetting.Name = "pnlGroupTimesTablesSetting";
            this.pnlGroupTimesTablesSetting.Size = new System.Drawing.Size(897, 778);
            this.pnlGroupTimesTablesSetting.TabIndex = 0;
            // 
            // tlpGroupTimesTablesSetting
            // 
            this.tlpGroupTimesTablesSetting.ColumnCount = 1;
            this.tlpGroupTimesTablesSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupTimesTablesSetting.Controls.Add(this.grpGroupTimesTablesSetting, 0, 1);
            this.tlpGroupTimesTablesSetting.Controls.Add(this.tlsGroupTimesTablesSetting, 0, 0);
            this.tlpGroupTimesTablesSetting.Controls.Add(this.pnlGroupTimesTablesSetting1, 0, 2);
            this.tlpGroupTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupTimesTablesSetting.Name = "tlpGroupTimesTablesSetting";
            this.tlpGroupTimesTablesSetting.RowCount = 3;
            this.tlpGroupTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpGroupTimesTablesSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpGroupTimesTablesSetting.Size = new System.Drawing.Size(897, 778);
            this.tlpGroupTimesTablesSetting.TabIndex = 102;
            // 
            // grpGroupTimesTablesSetting
            // 
            this.grpGroupTimesTablesSetting.Controls.Add(this.grdGroupTimesTablesSetting);
            this.grpGroupTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupTimesTablesSetting.Location = new System.Drawing.Point(3, 28);
            this.grpGroupTimesTablesSetting.Name = "grpGroupTimesTablesSetting";
            this.grpGroupTimesTablesSetting.Size = new System.Drawing.Size(891, 295);
            this.grpGroupTimesTablesSetting.TabIndex = 102;
            this.grpGroupTimesTablesSetting.TabStop = false;
            // 
            // grdGroupTimesTablesSetting
            // 
            this.grdGroupTimesTablesSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGroupTimesTablesSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdGroupTimesTablesSetting_Layout_0.IsCurrentLayout = true;
            grdGroupTimesTablesSetting_Layout_0.Key = "GroupTitle";
            grdGroupTimesTablesSetting_Layout_0.LayoutString = resources.GetString("grdGroupTimesTablesSetting_Layout_0.LayoutString");
            this.grdGroupTimesTablesSetting.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdGroupTimesTablesSetting_Layout_0});
            this.grdGroupTimesTablesSetting.Location = new System.Drawing.Point(3, 16);
            this.grdGroupTimesTablesSetting.Name = "grdGroupTimesTablesSetting";
            this.grdGroupTimesTablesSetting.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdGroupTimesTablesSetting.Size = new System.Drawing.Size(885, 276);
            this.grdGroupTimesTablesSetting.TabIndex = 0;
            this.grdGroupTimesTablesSetting.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCell;
            this.grdGroupTimesTablesSetting.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdGroupTimesTablesSetting.SelectionChanged += new System.EventHandler(this.grdGroupTimesTablesSetting_SelectionChanged);
            this.grdGroupTimesTablesSetting.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdGroupTimesTablesSetting_FormattingRow);
            // 
            // tlsGroupTimesTablesSetting
            // 
            this.tlsGroupTimesTablesSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsGroupTimesTablesSetting.Location = new System.Drawing.Point(0, 0);
            this.tlsGroupTimesTablesSetting.Name = "tlsGroupTimesTablesSetting";
            this.tlsGroupTimesTablesSetting.Size = new System.Drawing.Size(897, 25);
            this.tlsGroupTimesTablesSetting.TabIndex = 101;
            this.tlsGroupTimesTablesSetting.TabStop = true;
            this.tlsGroupTimesTablesSetting.Text = "toolStrip1";
            this.tlsGroupTimesTablesSetting.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsGroupTimesTableSetting_ItemClicked);
            // 
            // pnlGroupTimesTablesSetting1
            // 
            this.pnlGroupTimesTablesSetting1.AutoScroll = true;
            this.pnlGroupTimesTablesSetting1.Controls.Add(this.tlpGroupTimesTablesSetting1);
            this.pnlGroupTimesTablesSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupTimesTablesSetting1.Location = new System.Drawing.Point(3, 329);
            this.pnlGroupTimesTablesSetting1.Name = "pnlGroupTimesTablesSetting1";
            this.pnlGroupTimesTablesSetting1.Size = new System.Drawing.Size(891, 446);
            this.pnlGroupTimesTablesSetting1.TabIndex = 103;
            this.pnlGroupTimesTablesSetting1.Resize += new System.EventHandler(this.pnlGroupTimesTableSetting1_Resize);
            // 
            // tlpGroupTimesTablesSetting1
            // 
            this.tlpGroupTimesTablesSetting1.ColumnCount = 1;
            this.tlpGroupTimesTablesSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupTimesTablesSetting1.Controls.Add(this.grpGroupTimesTablesSetting1, 0, 2);
            this.tlpGroupTimesTablesSetting1.Controls.Add(this.fltGroupFilter, 0, 1);
            this.tlpGroupTimesTablesSetting1.Controls.Add(this.gptTitle, 0, 0);
            this.tlpGroupTimesTablesSetting1.Enabled = false;
            this.tlpGroupTimesTablesSetting1.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupTimesTablesSetting1.Name = "tlpGroupTimesTablesSetting1";
            this.tlpGroupTimesTablesSetting1.RowCount = 3;
            this.tlpGroupTimesTablesSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpGroupTimesTablesSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpGroupTimesTablesSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupTimesTablesSetting1.Size = new System.Drawing.Size(660, 358);
            this.tlpGroupTimesTablesSetting1.TabIndex = 0;
            // 
            // grpGroupTimesTablesSetting1
            // 
            this.grpGroupTimesTablesSetting1.Controls.Add(this.tlpGroupTimesTablesSetting2);
            this.grpGroupTimesTablesSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupTimesTablesSetting1.Location = new System.Drawing.Point(3, 218);
            this.grpGroupTimesTablesSetting1.Name = "grpGroupTimesTablesSetting1";
            this.grpGroupTimesTablesSetting1.Size = new System.Drawing.Size(654, 137);
            this.grpGroupTimesTablesSetting1.TabIndex = 2;
            this.grpGroupTimesTablesSetting1.TabStop = false;
            // 
            // tlpGroupTimesTablesSetting2
            // 
            this.tlpGroupTimesTablesSetting2.ColumnCount = 4;
            this.tlpGroupTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGroupTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpGroupTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tlpGroupTimesTablesSetting2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 581F));
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.lblMonthlyWorkTimes, 1, 3);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.lblDailyWorkTimes, 1, 4);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.txtMonthlyWorkTimes, 2, 3);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.txtDailyWorkTimes, 2, 4);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.lblAdjustDate, 1, 2);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.lblRunDate, 1, 1);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.fdpRunDate, 2, 1);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.fdpAdjustDate, 2, 2);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.lblDailyWorkTimesDescription, 3, 4);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.label1, 0, 1);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.label2, 0, 3);
            this.tlpGroupTimesTablesSetting2.Controls.Add(this.label3, 0, 4);
            this.tlpGroupTimesTablesSetting2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupTimesTablesSetting2.Location = new System.Drawing.Point(3, 16);
            this.tlpGroupTimesTablesSetting2.Name = "tlpGroupTimesTablesSetting2";
            this.tlpGroupTimesTablesSetting2.RowCount = 6;
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGroupTimesTablesSetting2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGroupTimesTablesSetting2.Size = new System.Drawing.Size(648, 118);
            this.tlpGroupTimesTablesSetting2.TabIndex = 0;
            // 
            // lblMonthlyWorkTimes
            // 
            this.lblMonthlyWorkTimes.AutoSize = true;
            this.lblMonthlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlyWorkTimes.Location = new System.Drawing.Point(18, 67);
            this.lblMonthlyWorkTimes.Name = "lblMonthlyWorkTimes";
            this.lblMonthlyWorkTimes.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMonthlyWorkTimes.Size = new System.Drawing.Size(108, 26);
            this.lblMonthlyWorkTimes.TabIndex = 5;
            this.lblMonthlyWorkTimes.Text = "Monthly Work Times";
            // 
            // lblDailyWorkTimes
            // 
            this.lblDailyWorkTimes.AutoSize = true;
            this.lblDailyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDailyWorkTimes.Location = new System.Drawing.Point(18, 93);
            this.lblDailyWorkTimes.Name = "lblDailyWorkTimes";
            this.lblDailyWorkTimes.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDailyWorkTimes.Size = new System.Drawing.Size(108, 26);
            this.lblDailyWorkTimes.TabIndex = 6;
            this.lblDailyWorkTimes.Text = "Daily Work Times";
            // 
            // txtMonthlyWorkTimes
            // 
            this.txtMonthlyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonthlyWorkTimes.EditMode = Janus.Windows.GridEX.NumericEditMode.NumericMode;
            this.txtMonthlyWorkTimes.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Mask;
            this.txtMonthlyWorkTimes.FormatString = "0";
            this.txtMonthlyWorkTimes.Location = new System.Drawing.Point(132, 70);
            this.txtMonthlyWorkTimes.MaxLength = 3;
            this.txtMonthlyWorkTimes.Name = "txtMonthlyWorkTimes";
            this.txtMonthlyWorkTimes.Size = new System.Drawing.Size(158, 20);
            this.txtMonthlyWorkTimes.TabIndex = 2;
            this.txtMonthlyWorkTimes.Text = "0";
            // 
            // txtDailyWorkTimes
            // 
            this.txtDailyWorkTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDailyWorkTimes.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDailyWorkTimes.Location = new System.Drawing.Point(132, 96);
            this.txtDailyWorkTimes.Mask = "00:00";
            this.txtDailyWorkTimes.Name = "txtDailyWorkTimes";
            this.txtDailyWorkTimes.PromptChar = '0';
            this.txtDailyWorkTimes.Size = new System.Drawing.Size(158, 20);
            this.txtDailyWorkTimes.TabIndex = 3;
            this.txtDailyWorkTimes.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblAdjustDate
            // 
            this.lblAdjustDate.AutoSize = true;
            this.lblAdjustDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdjustDate.Location = new System.Drawing.Point(18, 41);
            this.lblAdjustDate.Name = "lblAdjustDate";
            this.lblAdjustDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblAdjustDate.Size = new System.Drawing.Size(108, 26);
            this.lblAdjustDate.TabIndex = 12;
            this.lblAdjustDate.Text = "Adjust Date";
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(18, 15);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(108, 26);
            this.lblRunDate.TabIndex = 7;
            this.lblRunDate.Text = "Run Date";
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(132, 18);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpRunDate.Size = new System.Drawing.Size(158, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // fdpAdjustDate
            // 
            this.fdpAdjustDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpAdjustDate.Location = new System.Drawing.Point(132, 44);
            this.fdpAdjustDate.MaxLength = 10;
            this.fdpAdjustDate.Multiline = true;
            this.fdpAdjustDate.Name = "fdpAdjustDate";
            this.fdpAdjustDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpAdjustDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpAdjustDate.Size = new System.Drawing.Size(158, 20);
            this.fdpAdjustDate.TabIndex = 1;
            this.fdpAdjustDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007;
            this.fdpAdjustDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpAdjustDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpAdjustDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblDailyWorkTimesDescription
            // 
            this.lblDailyWorkTimesDescription.AutoSize = true;
            this.lblDailyWorkTimesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDailyWorkTimesDescription.Location = new System.Drawing.Point(296, 93);
            this.lblDailyWorkTimesDescription.Name = "lblDailyWorkTimesDescription";
            this.lblDailyWorkTimesDescription.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDailyWorkTimesDescription.Size = new System.Drawing.Size(575, 26);
            this.lblDailyWorkTimesDescription.TabIndex = 13;
            this.lblDailyWorkTimesDescription.Text = "Hours:Minutes";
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
            this.label1.Size = new System.Drawing.Size(12, 26);
            this.label1.TabIndex = 32;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 67);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 26);
            this.label2.TabIndex = 33;
            this.label2.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 93);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 26);
            this.label3.TabIndex = 34;
            this.label3.Text = "*";
            // 
            // fltGroupFilter
            // 
            this.fltGroupFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fltGroupFilter.Location = new System.Drawing.Point(0, 43);
            this.fltGroupFilter.Margin = new System.Windows.Forms.Padding(0);
            this.fltGroupFilter.Name = "fltGroupFilter";
            this.fltGroupFilter.Size = new System.Drawing.Size(660, 172);
            this.fltGroupFilter.TabIndex = 1;
            // 
            // gptTitle
            // 
            this.gptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gptTitle.Location = new System.Drawing.Point(0, 0);
            this.gptTitle.Margin = new System.Windows.Forms.Padding(0);
            this.gptTitle.Name = "gptTitle";
            this.gptTitle.Size = new System.Drawing.Size(660, 43);
            this.gptTitle.TabIndex = 0;
            // 
            // erpGroupTimesTablesSetting
            // 
            this.erpGroupTimesTablesSetting.ContainerControl = this;
            // 
            // grpInsuranceStatement
            // 
            this.grpInsuranceStatement.Location = new System.Drawing.Point(0, 0);
            this.grpInsuranceStatement.Name = "grpInsuranceStatement";
            this.grpInsuranceStatement.Size = new System.Drawing.Size(200, 100);
            this.grpInsuranceStatement.TabIndex = 0;
            this.grpInsuranceStatement.TabStop = false;
            // 
            // frmGroupTimesTablesSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlGroupTimesTablesSetting);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmGroupTimesTablesSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Group Times Tables Setting";
            this.pnlGroupTimesTablesSetting.ResumeLayout(false);
            this.tlpGroupTimesTablesSetting.ResumeLayout(false);
            this.tlpGroupTimesTablesSetting.PerformLayout();
            this.grpGroupTimesTablesSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupTimesTablesSetting)).EndInit();
            this.pnlGroupTimesTablesSetting1.ResumeLayout(false);
            this.tlpGroupTimesTablesSetting1.ResumeLayout(false);
            this.grpGroupTimesTablesSetting1.ResumeLayout(false);
            this.tlpGroupTimesTablesSetting2.ResumeLayout(false);
            this.tlpGroupTimesTablesSetting2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupTimesTablesSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGroupTimesTablesSetting;
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return this.grdGroupTimesTablesSetting; }
        }
        public System.Windows.Forms.Panel panel
        {
            get { return pnlGroupTimesTablesSetting; }
        }
        private BaseTools.GroupTitle gptTitle;
        private System.Windows.Forms.GroupBox grpGroupTimesTablesSetting;
        private Janus.Windows.GridEX.GridEX grdGroupTimesTablesSetting;
        public event RemoveTabDelegate RemoveTabEvent;
        private System.Windows.Forms.GroupBox grpInsuranceStatement;
        private System.Windows.Forms.ErrorProvider erpGroupTimesTablesSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpGroupTimesTablesSetting1;
        private System.Windows.Forms.TableLayoutPanel tlpGroupTimesTablesSetting2;
        private System.Windows.Forms.Label lblMonthlyWorkTimes;
        private System.Windows.Forms.Label lblDailyWorkTimes;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtMonthlyWorkTimes;
        private System.Windows.Forms.MaskedTextBox txtDailyWorkTimes;
        private System.Windows.Forms.Label lblAdjustDate;
        private System.Windows.Forms.Label lblRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpAdjustDate;
        private System.Windows.Forms.Label lblDailyWorkTimesDescription;
        private BaseTools.Filter fltGroupFilter;
        private System.Windows.Forms.TableLayoutPanel tlpGroupTimesTablesSetting;
        private System.Windows.Forms.TableLayoutPanel tlpGroupTimesTablesSetting1;
        private BaseTools.ToolStrip tlsGroupTimesTablesSetting;
        private System.Windows.Forms.Panel pnlGroupTimesTablesSetting1;
    }
}
