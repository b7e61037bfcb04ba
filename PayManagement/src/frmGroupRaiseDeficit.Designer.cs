namespace PayManagement
{
    partial class frmGroupRaiseDeficit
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
            Janus.Windows.GridEX.GridEXLayout grdGroupRaiseDeficit_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupRaiseDeficit));
            Janus.Windows.GridEX.GridEXLayout grdDetail_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlGroupRaiseDeficit = new System.Windows.Forms.Panel();
            this.tlpGroupRaiseDeficit = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupRaiseDeficit = new System.Windows.Forms.GroupBox();
            this.grdGroupRaiseDeficit = new Janus.Windows.GridEX.GridEX();
            this.tlsGroupRaiseDeficit = new BaseTools.ToolStrip();
            this.pnlGroupRaiseDeficit1 = new System.Windows.Forms.Panel();
            this.tlpGroupRaiseDeficit1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpGroupRaiseDeficit1 = new System.Windows.Forms.GroupBox();
            this.tlpGroupRaiseDeficit2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdDetail = new Janus.Windows.GridEX.GridEX();
            this.tlpGroupRaiseDeficit3 = new System.Windows.Forms.TableLayoutPanel();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fltGroupRaiseDeficit = new BaseTools.Filter();
            this.gptTitle = new BaseTools.GroupTitle();
            this.erpGroupRaiseDeficit = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlGroupRaiseDeficit.SuspendLayout();
            this.tlpGroupRaiseDeficit.SuspendLayout();
            this.grpGroupRaiseDeficit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupRaiseDeficit)).BeginInit();
            this.pnlGroupRaiseDeficit1.SuspendLayout();
            this.tlpGroupRaiseDeficit1.SuspendLayout();
            this.grpGroupRaiseDeficit1.SuspendLayout();
            this.tlpGroupRaiseDeficit2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.tlpGroupRaiseDeficit3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupRaiseDeficit)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupRaiseDeficit
            // 
            this.pnlGroupRaiseDeficit.Controls.Add(this.tlpGroupRaiseDeficit);
            this.pnlGroupRaiseDeficit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupRaiseDeficit.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupRaiseDeficit.Name = "pnlGroupRaiseDeficit";
            this.pnlGroupRaiseDeficit.Size = new System.Drawing.Size(951, 778);
            this.pnlGroupRaiseDeficit.TabIndex = 0;
            // 
            // tlpGroupRaiseDeficit
            // 
            this.tlpGroupRaiseDeficit.ColumnCount = 1;
            this.tlpGroupRaiseDeficit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit.Controls.Add(this.grpGroupRaiseDeficit, 0, 1);
            this.tlpGroupRaiseDeficit.Controls.Add(this.tlsGroupRaiseDeficit, 0, 0);
            this.tlpGroupRaiseDeficit.Controls.Add(this.pnlGroupRaiseDeficit1, 0, 2);
            this.tlpGroupRaiseDeficit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupRaiseDeficit.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupRaiseDeficit.Name = "tlpGroupRaiseDeficit";
            this.tlpGroupRaiseDeficit.RowCount = 3;
            this.tlpGroupRaiseDeficit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpGroupRaiseDeficit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpGroupRaiseDeficit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpGroupRaiseDeficit.Size = new System.Drawing.Size(951, 778);
            this.tlpGroupRaiseDeficit.TabIndex = 103;
            // 
            // grpGroupRaiseDeficit
            // 
            this.grpGroupRaiseDeficit.Controls.Add(this.grdGroupRaiseDeficit);
            this.grpGroupRaiseDeficit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupRaiseDeficit.Location = new System.Drawing.Point(3, 28);
            this.grpGroupRaiseDeficit.Name = "grpGroupRaiseDeficit";
            this.grpGroupRaiseDeficit.Size = new System.Drawing.Size(945, 295);
            this.grpGroupRaiseDeficit.TabIndex = 102;
            this.grpGroupRaiseDeficit.TabStop = false;
            // 
            // grdGroupRaiseDeficit
            // 
            this.grdGroupRaiseDeficit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGroupRaiseDeficit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdGroupRaiseDeficit_Layout_0.IsCurrentLayout = true;
            grdGroupRaiseDeficit_Layout_0.Key = "GroupTitle";
            grdGroupRaiseDeficit_Layout_0.LayoutString = resources.GetString("grdGroupRaiseDeficit_Layout_0.LayoutString");
            this.grdGroupRaiseDeficit.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdGroupRaiseDeficit_Layout_0});
            this.grdGroupRaiseDeficit.Location = new System.Drawing.Point(3, 16);
            this.grdGroupRaiseDeficit.Name = "grdGroupRaiseDeficit";
            this.grdGroupRaiseDeficit.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdGroupRaiseDeficit.Size = new System.Drawing.Size(939, 276);
            this.grdGroupRaiseDeficit.TabIndex = 0;
            this.grdGroupRaiseDeficit.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdGroupRaiseDeficit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdGroupRaiseDeficit.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdGroupRaiseDeficit_FormattingRow);
            this.grdGroupRaiseDeficit.SelectionChanged += new System.EventHandler(this.grdGroupRaiseDeficit_SelectionChanged);
            // 
            // tlsGroupRaiseDeficit
            // 
            this.tlsGroupRaiseDeficit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsGroupRaiseDeficit.Location = new System.Drawing.Point(0, 0);
            this.tlsGroupRaiseDeficit.Name = "tlsGroupRaiseDeficit";
            this.tlsGroupRaiseDeficit.Size = new System.Drawing.Size(951, 25);
            this.tlsGroupRaiseDeficit.TabIndex = 101;
            this.tlsGroupRaiseDeficit.TabStop = true;
            this.tlsGroupRaiseDeficit.Text = "toolStrip1";
            this.tlsGroupRaiseDeficit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsGroupRaiseDeficit_ItemClicked);
            // 
            // pnlGroupRaiseDeficit1
            // 
            this.pnlGroupRaiseDeficit1.AutoScroll = true;
            this.pnlGroupRaiseDeficit1.Controls.Add(this.tlpGroupRaiseDeficit1);
            this.pnlGroupRaiseDeficit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupRaiseDeficit1.Location = new System.Drawing.Point(3, 329);
            this.pnlGroupRaiseDeficit1.Name = "pnlGroupRaiseDeficit1";
            this.pnlGroupRaiseDeficit1.Size = new System.Drawing.Size(945, 446);
            this.pnlGroupRaiseDeficit1.TabIndex = 103;
            this.pnlGroupRaiseDeficit1.Resize += new System.EventHandler(this.pnlGroupRaiseDeficit1_Resize);
            // 
            // tlpGroupRaiseDeficit1
            // 
            this.tlpGroupRaiseDeficit1.ColumnCount = 1;
            this.tlpGroupRaiseDeficit1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit1.Controls.Add(this.grpGroupRaiseDeficit1, 0, 2);
            this.tlpGroupRaiseDeficit1.Controls.Add(this.fltGroupRaiseDeficit, 0, 1);
            this.tlpGroupRaiseDeficit1.Controls.Add(this.gptTitle, 0, 0);
            this.tlpGroupRaiseDeficit1.Enabled = false;
            this.tlpGroupRaiseDeficit1.Location = new System.Drawing.Point(0, 0);
            this.tlpGroupRaiseDeficit1.Name = "tlpGroupRaiseDeficit1";
            this.tlpGroupRaiseDeficit1.RowCount = 3;
            this.tlpGroupRaiseDeficit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpGroupRaiseDeficit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpGroupRaiseDeficit1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit1.Size = new System.Drawing.Size(735, 392);
            this.tlpGroupRaiseDeficit1.TabIndex = 0;
            // 
            // grpGroupRaiseDeficit1
            // 
            this.grpGroupRaiseDeficit1.Controls.Add(this.tlpGroupRaiseDeficit2);
            this.grpGroupRaiseDeficit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGroupRaiseDeficit1.Location = new System.Drawing.Point(0, 215);
            this.grpGroupRaiseDeficit1.Margin = new System.Windows.Forms.Padding(0);
            this.grpGroupRaiseDeficit1.Name = "grpGroupRaiseDeficit1";
            this.grpGroupRaiseDeficit1.Size = new System.Drawing.Size(735, 177);
            this.grpGroupRaiseDeficit1.TabIndex = 2;
            this.grpGroupRaiseDeficit1.TabStop = false;
            this.grpGroupRaiseDeficit1.Text = "RaiseDeficit";
            // 
            // tlpGroupRaiseDeficit2
            // 
            this.tlpGroupRaiseDeficit2.ColumnCount = 2;
            this.tlpGroupRaiseDeficit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGroupRaiseDeficit2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit2.Controls.Add(this.label2, 0, 0);
            this.tlpGroupRaiseDeficit2.Controls.Add(this.label1, 0, 1);
            this.tlpGroupRaiseDeficit2.Controls.Add(this.grdDetail, 1, 1);
            this.tlpGroupRaiseDeficit2.Controls.Add(this.tlpGroupRaiseDeficit3, 1, 0);
            this.tlpGroupRaiseDeficit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupRaiseDeficit2.Location = new System.Drawing.Point(3, 16);
            this.tlpGroupRaiseDeficit2.Name = "tlpGroupRaiseDeficit2";
            this.tlpGroupRaiseDeficit2.RowCount = 2;
            this.tlpGroupRaiseDeficit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpGroupRaiseDeficit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGroupRaiseDeficit2.Size = new System.Drawing.Size(729, 158);
            this.tlpGroupRaiseDeficit2.TabIndex = 0;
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
            this.label1.Size = new System.Drawing.Size(12, 126);
            this.label1.TabIndex = 32;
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
            this.grdDetail.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FromStartWithRowFilter;
            this.grdDetail.Location = new System.Drawing.Point(15, 35);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDetail.Size = new System.Drawing.Size(711, 120);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdDetail.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdDetail_FormattingRow);
            this.grdDetail.RecordAdded += new System.EventHandler(this.grdDetail_RecordAdded);
            this.grdDetail.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdDetail_InitCustomEdit);
            this.grdDetail.Enter += new System.EventHandler(this.grdDetail_Enter);
            // 
            // tlpGroupRaiseDeficit3
            // 
            this.tlpGroupRaiseDeficit3.ColumnCount = 3;
            this.tlpGroupRaiseDeficit3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tlpGroupRaiseDeficit3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tlpGroupRaiseDeficit3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit3.Controls.Add(this.fdpRunDate, 0, 0);
            this.tlpGroupRaiseDeficit3.Controls.Add(this.lblRunDate, 0, 0);
            this.tlpGroupRaiseDeficit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroupRaiseDeficit3.Location = new System.Drawing.Point(15, 3);
            this.tlpGroupRaiseDeficit3.Name = "tlpGroupRaiseDeficit3";
            this.tlpGroupRaiseDeficit3.RowCount = 1;
            this.tlpGroupRaiseDeficit3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGroupRaiseDeficit3.Size = new System.Drawing.Size(711, 26);
            this.tlpGroupRaiseDeficit3.TabIndex = 0;
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(72, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Both;
            this.fdpRunDate.Size = new System.Drawing.Size(145, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Hana;
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_keyPress);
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
            // fltGroupRaiseDeficit
            // 
            this.fltGroupRaiseDeficit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fltGroupRaiseDeficit.Location = new System.Drawing.Point(0, 43);
            this.fltGroupRaiseDeficit.Margin = new System.Windows.Forms.Padding(0);
            this.fltGroupRaiseDeficit.Name = "fltGroupRaiseDeficit";
            this.fltGroupRaiseDeficit.Size = new System.Drawing.Size(735, 172);
            this.fltGroupRaiseDeficit.TabIndex = 1;
            // 
            // gptTitle
            // 
            this.gptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gptTitle.Location = new System.Drawing.Point(0, 0);
            this.gptTitle.Margin = new System.Windows.Forms.Padding(0);
            this.gptTitle.Name = "gptTitle";
            this.gptTitle.Size = new System.Drawing.Size(735, 43);
            this.gptTitle.TabIndex = 0;
            // 
            // erpGroupRaiseDeficit
            // 
            this.erpGroupRaiseDeficit.ContainerControl = this;
            // 
            // frmGroupRaiseDeficit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 778);
            this.Controls.Add(this.pnlGroupRaiseDeficit);
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmGroupRaiseDeficit";
            this.Text = "Group Raise-Deficit";
            this.pnlGroupRaiseDeficit.ResumeLayout(false);
            this.tlpGroupRaiseDeficit.ResumeLayout(false);
            this.tlpGroupRaiseDeficit.PerformLayout();
            this.grpGroupRaiseDeficit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupRaiseDeficit)).EndInit();
            this.pnlGroupRaiseDeficit1.ResumeLayout(false);
            this.tlpGroupRaiseDeficit1.ResumeLayout(false);
            this.grpGroupRaiseDeficit1.ResumeLayout(false);
            this.tlpGroupRaiseDeficit2.ResumeLayout(false);
            this.tlpGroupRaiseDeficit2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.tlpGroupRaiseDeficit3.ResumeLayout(false);
            this.tlpGroupRaiseDeficit3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpGroupRaiseDeficit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGroupRaiseDeficit;
        private System.Windows.Forms.ErrorProvider erpGroupRaiseDeficit;
        private System.Windows.Forms.GroupBox grpGroupRaiseDeficit;
        private BaseTools.Filter fltGroupRaiseDeficit;
        private System.Windows.Forms.GroupBox grpGroupRaiseDeficit1;
        private System.Windows.Forms.TableLayoutPanel tlpGroupRaiseDeficit2;
        private Janus.Windows.GridEX.GridEX grdDetail;
        private System.Windows.Forms.TableLayoutPanel tlpGroupRaiseDeficit;
        private System.Windows.Forms.TableLayoutPanel tlpGroupRaiseDeficit1;
        private BaseTools.ToolStrip tlsGroupRaiseDeficit;
        private Janus.Windows.GridEX.GridEX grdGroupRaiseDeficit;
        private BaseTools.GroupTitle gptTitle;
        private System.Windows.Forms.Panel pnlGroupRaiseDeficit1;
        private System.Windows.Forms.TableLayoutPanel tlpGroupRaiseDeficit3;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblRunDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
