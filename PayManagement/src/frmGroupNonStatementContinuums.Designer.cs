namespace PayManagement
{
    partial class frmGroupNonStatementContinuums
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
            Janus.Windows.GridEX.GridEXLayout grdGroupNonStatementContinuums_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupNonStatementContinuums));
            Janus.Windows.GridEX.GridEXLayout grdDetail_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlGroupNonStatementContinuums = new System.Windows.Forms.Panel();
            this.tlpGroupNonStatementContinuums = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupNonStatementContinuums = new System.Windows.Forms.GroupBox();
            this.grdGroupNonStatementContinuums = new Janus.Windows.GridEX.GridEX();
            this.tlsGroupNonStatementContinuums = new BaseTools.ToolStrip();
            this.pnlGroupNonStatementContinuums1 = new System.Windows.Forms.Panel();
            this.tlpGroupNonStatementContinuums1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpGroupNonStatementContinuums3 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdDetail = new Janus.Windows.GridEX.GridEX();
            this.tlpGroupNonStatementContinuums4 = new System.Windows.Forms.TableLayoutPanel();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fltGroupNonStatementContinuums = new BaseTools.Filter();
            this.gptTitle = new BaseTools.GroupTitle();
            this.erpGroupNonStatementContinuums = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlGroupNonStatementContinuums.SuspendLayout();
            this.tlpGroupNonStatementContinuums.SuspendLayout();
            this.grpGroupNonStatementContinuums.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupNonStatementContinuums)).BeginInit();
            this.pnlGroupNonStatementContinuums1.SuspendLayout();
            this.tlpGroupNonStatementContinuums1.SuspendLayout();
            this.tlpGroupNonStatementContinuums3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.tlpGroupNonStatementContinuums4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupNonStatementContinuums)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupNonStatementContinuums
            // 
            this.pnlGroupNonStatementContinuums.Controls.Add(this.tlpGroupNonStatementContinuums);
            this.pnlGroupNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupNonStatementContinuums.Name = "pnlGroupNonStatementContinuums";
            this.pnlGroupNonStatementContinuums.Size = new System.Drawing.Size(895, 778);
            this.pnlGroupNonStatementContinuums.TabIndex = 0;
            // 
            // tlpGroupNonStatementContinuums
            // 
            this.tlpGroupNonStatementContinuums.ColumnCount = 1;
            this.tlpGroupNonStatementContinuums.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupNonStatementContinuums.Controls.Add(this.grpGroupNonStatementContinuums, 0, 1);
            this.tlpGroupNonStatementContinuums.Controls.Add(this.tlsGroupNonStatementContinuums, 0, 0);
            this.tlpGroupNonStatementContinuums.Controls.Add(this.pnlGroupNonStatementContinuums1, 0, 2);
            this.tlpGroupNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupNonStatementContinuums.Name = "tlpGroupNonStatementContinuums";
            this.tlpGroupNonStatementContinuums.RowCount = 3;
            this.tlpGroupNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpGroupNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpGroupNonStatementContinuums.Size = new System.Drawing.Size(895, 778);
            this.tlpGroupNonStatementContinuums.TabIndex = 102;
            // 
            // grpGroupNonStatementContinuums
            // 
            this.grpGroupNonStatementContinuums.Controls.Add(this.grdGroupNonStatementContinuums);
            this.grpGroupNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupNonStatementContinuums.Location = new System.Drawing.Point(3, 28);
            this.grpGroupNonStatementContinuums.Name = "grpGroupNonStatementContinuums";
            this.grpGroupNonStatementContinuums.Size = new System.Drawing.Size(889, 295);
            this.grpGroupNonStatementContinuums.TabIndex = 102;
            this.grpGroupNonStatementContinuums.TabStop = false;
            // 
            // grdGroupNonStatementContinuums
            // 
            this.grdGroupNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGroupNonStatementContinuums.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdGroupNonStatementContinuums_Layout_0.IsCurrentLayout = true;
            grdGroupNonStatementContinuums_Layout_0.Key = "GroupTitle";
            grdGroupNonStatementContinuums_Layout_0.LayoutString = resources.GetString("grdGroupNonStatementContinuums_Layout_0.LayoutString");
            this.grdGroupNonStatementContinuums.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdGroupNonStatementContinuums_Layout_0});
            this.grdGroupNonStatementContinuums.Location = new System.Drawing.Point(3, 16);
            this.grdGroupNonStatementContinuums.Name = "grdGroupNonStatementContinuums";
            this.grdGroupNonStatementContinuums.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdGroupNonStatementContinuums.Size = new System.Drawing.Size(883, 276);
            this.grdGroupNonStatementContinuums.TabIndex = 0;
            this.grdGroupNonStatementContinuums.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdGroupNonStatementContinuums.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdGroupNonStatementContinuums.SelectionChanged += new System.EventHandler(this.grdGroupNonStatementContinuums_SelectionChanged);
            this.grdGroupNonStatementContinuums.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdGroupNonStatementContinuums_FormattingRow);
            // 
            // tlsGroupNonStatementContinuums
            // 
            this.tlsGroupNonStatementContinuums.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsGroupNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.tlsGroupNonStatementContinuums.Name = "tlsGroupNonStatementContinuums";
            this.tlsGroupNonStatementContinuums.Size = new System.Drawing.Size(895, 25);
            this.tlsGroupNonStatementContinuums.TabIndex = 101;
            this.tlsGroupNonStatementContinuums.TabStop = true;
            this.tlsGroupNonStatementContinuums.Text = "toolStrip1";
            this.tlsGroupNonStatementContinuums.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsGroupNonStatementContinuums_ItemClicked);
            // 
            // pnlGroupNonStatementContinuums1
            // 
            this.pnlGroupNonStatementContinuums1.AutoScroll = true;
            this.pnlGroupNonStatementContinuums1.Controls.Add(this.tlpGroupNonStatementContinuums1);
            this.pnlGroupNonStatementContinuums1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupNonStatementContinuums1.Location = new System.Drawing.Point(3, 329);
            this.pnlGroupNonStatementContinuums1.Name = "pnlGroupNonStatementContinuums1";
            this.pnlGroupNonStatementContinuums1.Size = new System.Drawing.Size(889, 446);
            this.pnlGroupNonStatementContinuums1.TabIndex = 103;
            this.pnlGroupNonStatementContinuums1.Resize += new System.EventHandler(this.pnlGroupNonStatementContinuums1_Resize);
            // 
            // tlpGroupNonStatementContinuums1
            // 
            this.tlpGroupNonStatementContinuums1.ColumnCount = 1;
            this.tlpGroupNonStatementContinuums1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupNonStatementContinuums1.Controls.Add(this.tlpGroupNonStatementContinuums3, 0, 2);
            this.tlpGroupNonStatementContinuums1.Controls.Add(this.fltGroupNonStatementContinuums, 0, 1);
            this.tlpGroupNonStatementContinuums1.Controls.Add(this.gptTitle, 0, 0);
            this.tlpGroupNonStatementContinuums1.Enabled = false;
            this.tlpGroupNonStatementContinuums1.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupNonStatementContinuums1.Name = "tlpGroupNonStatementContinuums1";
            this.tlpGroupNonStatementContinuums1.RowCount = 3;
            this.tlpGroupNonStatementContinuums1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpGroupNonStatementContinuums1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpGroupNonStatementContinuums1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupNonStatementContinuums1.Size = new System.Drawing.Size(713, 360);
            this.tlpGroupNonStatementContinuums1.TabIndex = 0;
            // 
            // tlpGroupNonStatementContinuums3
            // 
            this.tlpGroupNonStatementContinuums3.ColumnCount = 2;
            this.tlpGroupNonStatementContinuums3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGroupNonStatementContinuums3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 804F));
            this.tlpGroupNonStatementContinuums3.Controls.Add(this.label2, 0, 0);
            this.tlpGroupNonStatementContinuums3.Controls.Add(this.label1, 0, 1);
            this.tlpGroupNonStatementContinuums3.Controls.Add(this.grdDetail, 1, 1);
            this.tlpGroupNonStatementContinuums3.Controls.Add(this.tlpGroupNonStatementContinuums4, 1, 0);
            this.tlpGroupNonStatementContinuums3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupNonStatementContinuums3.Location = new System.Drawing.Point(3, 218);
            this.tlpGroupNonStatementContinuums3.Name = "tlpGroupNonStatementContinuums3";
            this.tlpGroupNonStatementContinuums3.RowCount = 2;
            this.tlpGroupNonStatementContinuums3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpGroupNonStatementContinuums3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tlpGroupNonStatementContinuums3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupNonStatementContinuums3.Size = new System.Drawing.Size(707, 139);
            this.tlpGroupNonStatementContinuums3.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 32);
            this.label2.TabIndex = 33;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 109);
            this.label1.TabIndex = 31;
            this.label1.Text = "*";
            // 
            // grdDetail
            // 
            this.grdDetail.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDetail.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDetail.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdDetail.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grdDetail.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdDetail_DesignTimeLayout.LayoutString = resources.GetString("grdDetail_DesignTimeLayout.LayoutString");
            this.grdDetail.DesignTimeLayout = grdDetail_DesignTimeLayout;
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdDetail.GroupByBoxVisible = false;
            this.grdDetail.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdDetail.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdDetail.Location = new System.Drawing.Point(15, 35);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDetail.Size = new System.Drawing.Size(798, 103);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdDetail.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdDetail_FormattingRow);
            this.grdDetail.Enter += new System.EventHandler(this.grdDetail_Enter);
            this.grdDetail.RecordAdded += new System.EventHandler(this.grdDetail_RecordAdded);
            // 
            // tlpGroupNonStatementContinuums4
            // 
            this.tlpGroupNonStatementContinuums4.ColumnCount = 3;
            this.tlpGroupNonStatementContinuums4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpGroupNonStatementContinuums4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tlpGroupNonStatementContinuums4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupNonStatementContinuums4.Controls.Add(this.fdpRunDate, 0, 0);
            this.tlpGroupNonStatementContinuums4.Controls.Add(this.lblRunDate, 0, 0);
            this.tlpGroupNonStatementContinuums4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupNonStatementContinuums4.Location = new System.Drawing.Point(15, 3);
            this.tlpGroupNonStatementContinuums4.Name = "tlpGroupNonStatementContinuums4";
            this.tlpGroupNonStatementContinuums4.RowCount = 1;
            this.tlpGroupNonStatementContinuums4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupNonStatementContinuums4.Size = new System.Drawing.Size(798, 26);
            this.tlpGroupNonStatementContinuums4.TabIndex = 0;
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(72, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Day;
            this.fdpRunDate.Size = new System.Drawing.Size(145, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_keyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(3, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(63, 26);
            this.lblRunDate.TabIndex = 36;
            this.lblRunDate.Text = "RunDate";
            // 
            // fltGroupNonStatementContinuums
            // 
            this.fltGroupNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fltGroupNonStatementContinuums.Location = new System.Drawing.Point(3, 46);
            this.fltGroupNonStatementContinuums.Name = "fltGroupNonStatementContinuums";
            this.fltGroupNonStatementContinuums.Size = new System.Drawing.Size(707, 166);
            this.fltGroupNonStatementContinuums.TabIndex = 1;
            // 
            // gptTitle
            // 
            this.gptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gptTitle.Location = new System.Drawing.Point(0, 0);
            this.gptTitle.Margin = new System.Windows.Forms.Padding(0);
            this.gptTitle.Name = "gptTitle";
            this.gptTitle.Size = new System.Drawing.Size(713, 43);
            this.gptTitle.TabIndex = 0;
            // 
            // erpGroupNonStatementContinuums
            // 
            this.erpGroupNonStatementContinuums.ContainerControl = this;
            // 
            // frmGroupNonStatementContinuums
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 778);
            this.Controls.Add(this.pnlGroupNonStatementContinuums);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmGroupNonStatementContinuums";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Group NonStatement Continuums";
            this.pnlGroupNonStatementContinuums.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums.PerformLayout();
            this.grpGroupNonStatementContinuums.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupNonStatementContinuums)).EndInit();
            this.pnlGroupNonStatementContinuums1.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums1.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums3.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.tlpGroupNonStatementContinuums4.ResumeLayout(false);
            this.tlpGroupNonStatementContinuums4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupNonStatementContinuums)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGroupNonStatementContinuums;
        private System.Windows.Forms.ErrorProvider erpGroupNonStatementContinuums;
        private System.Windows.Forms.GroupBox grpGroupNonStatementContinuums;
        private BaseTools.Filter fltGroupNonStatementContinuums;
        private System.Windows.Forms.TableLayoutPanel tlpGroupNonStatementContinuums;
        private System.Windows.Forms.TableLayoutPanel tlpGroupNonStatementContinuums1;
        private System.Windows.Forms.TableLayoutPanel tlpGroupNonStatementContinuums3;
        private System.Windows.Forms.TableLayoutPanel tlpGroupNonStatementContinuums4;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblRunDate;
        private Janus.Windows.GridEX.GridEX grdDetail;
        private BaseTools.ToolStrip tlsGroupNonStatementContinuums;
        private Janus.Windows.GridEX.GridEX grdGroupNonStatementContinuums;
        private BaseTools.GroupTitle gptTitle;
        private System.Windows.Forms.Panel pnlGroupNonStatementContinuums1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
