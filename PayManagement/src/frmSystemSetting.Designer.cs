namespace PayManagement
{
    partial class frmSystemSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemSetting));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlSystemSetting = new System.Windows.Forms.Panel();
            this.tlpSystemSetting = new System.Windows.Forms.TableLayoutPanel();
            this.grpSystemSetting1 = new System.Windows.Forms.GroupBox();
            this.tlpSystemSetting1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.fdpSystemRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblSystemRunDate = new System.Windows.Forms.Label();
            this.lblTaxCalculation = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rdbMonthly = new System.Windows.Forms.RadioButton();
            this.rdbYearly = new System.Windows.Forms.RadioButton();
            this.grpSystemSetting = new System.Windows.Forms.GroupBox();
            this.grdSystemSetting = new Janus.Windows.GridEX.GridEX();
            this.tlsSystemSetting = new BaseTools.ToolStrip();
            this.erpSystemSetting = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlSystemSetting.SuspendLayout();
            this.tlpSystemSetting.SuspendLayout();
            this.grpSystemSetting1.SuspendLayout();
            this.tlpSystemSetting1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpSystemSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSystemSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSystemSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSystemSetting
            // 
            this.pnlSystemSetting.Controls.Add(this.tlpSystemSetting);
            this.pnlSystemSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSystemSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlSystemSetting.Name = "pnlSystemSetting";
            this.pnlSystemSetting.Size = new System.Drawing.Size(895, 778);
            this.pnlSystemSetting.TabIndex = 0;
            // 
            // tlpSystemSetting
            // 
            this.tlpSystemSetting.ColumnCount = 1;
            this.tlpSystemSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSystemSetting.Controls.Add(this.grpSystemSetting1, 0, 2);
            this.tlpSystemSetting.Controls.Add(this.grpSystemSetting, 0, 1);
            this.tlpSystemSetting.Controls.Add(this.tlsSystemSetting, 0, 0);
            this.tlpSystemSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSystemSetting.Location = new System.Drawing.Point(0, 0);
            this.tlpSystemSetting.Name = "tlpSystemSetting";
            this.tlpSystemSetting.RowCount = 3;
            this.tlpSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpSystemSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpSystemSetting.Size = new System.Drawing.Size(895, 778);
            this.tlpSystemSetting.TabIndex = 102;
            // 
            // grpSystemSetting1
            // 
            this.grpSystemSetting1.Controls.Add(this.tlpSystemSetting1);
            this.grpSystemSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSystemSetting1.Enabled = false;
            this.grpSystemSetting1.Location = new System.Drawing.Point(3, 329);
            this.grpSystemSetting1.Name = "grpSystemSetting1";
            this.grpSystemSetting1.Size = new System.Drawing.Size(889, 446);
            this.grpSystemSetting1.TabIndex = 103;
            this.grpSystemSetting1.TabStop = false;
            // 
            // tlpSystemSetting1
            // 
            this.tlpSystemSetting1.ColumnCount = 3;
            this.tlpSystemSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpSystemSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tlpSystemSetting1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 708F));
            this.tlpSystemSetting1.Controls.Add(this.label1, 0, 1);
            this.tlpSystemSetting1.Controls.Add(this.fdpSystemRunDate, 1, 1);
            this.tlpSystemSetting1.Controls.Add(this.lblSystemRunDate, 1, 1);
            this.tlpSystemSetting1.Controls.Add(this.lblTaxCalculation, 1, 2);
            this.tlpSystemSetting1.Controls.Add(this.tableLayoutPanel1, 2, 2);
            this.tlpSystemSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSystemSetting1.Location = new System.Drawing.Point(3, 16);
            this.tlpSystemSetting1.Name = "tlpSystemSetting1";
            this.tlpSystemSetting1.RowCount = 4;
            this.tlpSystemSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpSystemSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpSystemSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpSystemSetting1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpSystemSetting1.Size = new System.Drawing.Size(883, 427);
            this.tlpSystemSetting1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(14, 24);
            this.label1.TabIndex = 32;
            this.label1.Text = "*";
            // 
            // fdpSystemRunDate
            // 
            this.fdpSystemRunDate.Location = new System.Drawing.Point(178, 13);
            this.fdpSystemRunDate.MaxLength = 10;
            this.fdpSystemRunDate.Multiline = true;
            this.fdpSystemRunDate.Name = "fdpSystemRunDate";
            this.fdpSystemRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpSystemRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.None;
            this.fdpSystemRunDate.Size = new System.Drawing.Size(157, 18);
            this.fdpSystemRunDate.TabIndex = 12;
            this.fdpSystemRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpSystemRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fdpSystemRunDate_KeyPress);
            this.fdpSystemRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fdpSystemRunDate_KeyDown);
            // 
            // lblSystemRunDate
            // 
            this.lblSystemRunDate.AutoSize = true;
            this.lblSystemRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSystemRunDate.Location = new System.Drawing.Point(20, 10);
            this.lblSystemRunDate.Name = "lblSystemRunDate";
            this.lblSystemRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSystemRunDate.Size = new System.Drawing.Size(152, 24);
            this.lblSystemRunDate.TabIndex = 11;
            this.lblSystemRunDate.Text = "Tax Calculation";
            // 
            // lblTaxCalculation
            // 
            this.lblTaxCalculation.AutoSize = true;
            this.lblTaxCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxCalculation.Location = new System.Drawing.Point(20, 34);
            this.lblTaxCalculation.Name = "lblTaxCalculation";
            this.lblTaxCalculation.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTaxCalculation.Size = new System.Drawing.Size(152, 24);
            this.lblTaxCalculation.TabIndex = 33;
            this.lblTaxCalculation.Text = "Tax Calculation";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 549F));
            this.tableLayoutPanel1.Controls.Add(this.rdbMonthly, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rdbYearly, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(175, 34);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 24);
            this.tableLayoutPanel1.TabIndex = 34;
            // 
            // rdbMonthly
            // 
            this.rdbMonthly.AutoSize = true;
            this.rdbMonthly.Checked = true;
            this.rdbMonthly.Location = new System.Drawing.Point(3, 3);
            this.rdbMonthly.Name = "rdbMonthly";
            this.rdbMonthly.Size = new System.Drawing.Size(62, 17);
            this.rdbMonthly.TabIndex = 0;
            this.rdbMonthly.TabStop = true;
            this.rdbMonthly.Text = "Monthly";
            this.rdbMonthly.UseVisualStyleBackColor = true;
            // 
            // rdbYearly
            // 
            this.rdbYearly.AutoSize = true;
            this.rdbYearly.Location = new System.Drawing.Point(83, 3);
            this.rdbYearly.Name = "rdbYearly";
            this.rdbYearly.Size = new System.Drawing.Size(54, 17);
            this.rdbYearly.TabIndex = 1;
            this.rdbYearly.Text = "Yearly";
            this.rdbYearly.UseVisualStyleBackColor = true;
            // 
            // grpSystemSetting
            // 
            this.grpSystemSetting.Controls.Add(this.grdSystemSetting);
            this.grpSystemSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSystemSetting.Location = new System.Drawing.Point(3, 28);
            this.grpSystemSetting.Name = "grpSystemSetting";
            this.grpSystemSetting.Size = new System.Drawing.Size(889, 295);
            this.grpSystemSetting.TabIndex = 102;
            this.grpSystemSetting.TabStop = false;
            // 
            // grdSystemSetting
            // 
            this.grdSystemSetting.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdSystemSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSystemSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdSystemSetting.GroupByBoxVisible = false;
            gridEXLayout1.IsCurrentLayout = true;
            gridEXLayout1.Key = "SystemSetting";
            gridEXLayout1.LayoutString = resources.GetString("grdSystemSetting_Layout_0.LayoutString");
            gridEXLayout2.Key = "Warning";
            gridEXLayout2.LayoutString = resources.GetString("grdSystemSetting_Layout_1.LayoutString");
            this.grdSystemSetting.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEXLayout1,
            gridEXLayout2});
            this.grdSystemSetting.Location = new System.Drawing.Point(3, 16);
            this.grdSystemSetting.Name = "grdSystemSetting";
            this.grdSystemSetting.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdSystemSetting.Size = new System.Drawing.Size(883, 276);
            this.grdSystemSetting.TabIndex = 0;
            this.grdSystemSetting.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdSystemSetting.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdSystemSetting.SelectionChanged += new System.EventHandler(this.grdSystemSetting_SelectionChanged);
            this.grdSystemSetting.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdSystemSetting_FormattingRow);
            // 
            // tlsSystemSetting
            // 
            this.tlsSystemSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsSystemSetting.Location = new System.Drawing.Point(0, 0);
            this.tlsSystemSetting.Name = "tlsSystemSetting";
            this.tlsSystemSetting.Size = new System.Drawing.Size(895, 25);
            this.tlsSystemSetting.TabIndex = 101;
            this.tlsSystemSetting.TabStop = true;
            this.tlsSystemSetting.Text = "toolStrip1";
            this.tlsSystemSetting.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsSystemSetting_ItemClicked);
            // 
            // erpSystemSetting
            // 
            this.erpSystemSetting.ContainerControl = this;
            // 
            // frmSystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 778);
            this.Controls.Add(this.pnlSystemSetting);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmSystemSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "System Setting";
            this.pnlSystemSetting.ResumeLayout(false);
            this.tlpSystemSetting.ResumeLayout(false);
            this.tlpSystemSetting.PerformLayout();
            this.grpSystemSetting1.ResumeLayout(false);
            this.tlpSystemSetting1.ResumeLayout(false);
            this.tlpSystemSetting1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpSystemSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSystemSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpSystemSetting)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlSystemSetting;
        private System.Windows.Forms.GroupBox grpSystemSetting1;
        private System.Windows.Forms.TableLayoutPanel tlpSystemSetting1;
        private System.Windows.Forms.Label lblSystemRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpSystemRunDate;
        private System.Windows.Forms.ErrorProvider erpSystemSetting;
        private System.Windows.Forms.GroupBox grpSystemSetting;
        private System.Windows.Forms.TableLayoutPanel tlpSystemSetting;
        private BaseTools.ToolStrip tlsSystemSetting;
        private Janus.Windows.GridEX.GridEX grdSystemSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTaxCalculation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rdbMonthly;
        private System.Windows.Forms.RadioButton rdbYearly;
    }
}
