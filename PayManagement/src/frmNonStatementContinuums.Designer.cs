namespace PayManagement
{
    partial class frmNonStatementContinuums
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
            Janus.Windows.GridEX.GridEXLayout grdNonStatementContinuums_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNonStatementContinuums));
            Janus.Windows.GridEX.GridEXLayout grdNonStatement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlNonStatementContinuums = new System.Windows.Forms.Panel();
            this.tlpNonStatementContinuums = new System.Windows.Forms.TableLayoutPanel();
            this.tlpNonStatementContinuums1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdNonStatementContinuums = new Janus.Windows.GridEX.GridEX();
            this.pnlNonStatementContinuums1 = new System.Windows.Forms.Panel();
            this.grpNonStatementContinuums = new System.Windows.Forms.GroupBox();
            this.tlpNonStatementContinuums2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpNonStatementContinuums3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.grdNonStatement = new Janus.Windows.GridEX.GridEX();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsNonStatementContinuums = new BaseTools.ToolStrip();
            this.erpNonStatementContinuums = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlNonStatementContinuums.SuspendLayout();
            this.tlpNonStatementContinuums.SuspendLayout();
            this.tlpNonStatementContinuums1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNonStatementContinuums)).BeginInit();
            this.pnlNonStatementContinuums1.SuspendLayout();
            this.grpNonStatementContinuums.SuspendLayout();
            this.tlpNonStatementContinuums2.SuspendLayout();
            this.tlpNonStatementContinuums3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNonStatement)).BeginInit();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpNonStatementContinuums)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNonStatementContinuums
            // 
            this.pnlNonStatementContinuums.Controls.Add(this.tlpNonStatementContinuums);
            this.pnlNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.pnlNonStatementContinuums.Name = "pnlNonStatementContinuums";
            this.pnlNonStatementContinuums.Size = new System.Drawing.Size(895, 778);
            this.pnlNonStatementContinuums.TabIndex = 0;
            // 
            // tlpNonStatementContinuums
            // 
            this.tlpNonStatementContinuums.ColumnCount = 1;
            this.tlpNonStatementContinuums.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNonStatementContinuums.Controls.Add(this.tlpNonStatementContinuums1, 0, 2);
            this.tlpNonStatementContinuums.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpNonStatementContinuums.Controls.Add(this.tlsNonStatementContinuums, 0, 0);
            this.tlpNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.tlpNonStatementContinuums.Name = "tlpNonStatementContinuums";
            this.tlpNonStatementContinuums.RowCount = 3;
            this.tlpNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpNonStatementContinuums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpNonStatementContinuums.Size = new System.Drawing.Size(895, 778);
            this.tlpNonStatementContinuums.TabIndex = 0;
            // 
            // tlpNonStatementContinuums1
            // 
            this.tlpNonStatementContinuums1.ColumnCount = 2;
            this.tlpNonStatementContinuums1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpNonStatementContinuums1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpNonStatementContinuums1.Controls.Add(this.grdNonStatementContinuums, 0, 0);
            this.tlpNonStatementContinuums1.Controls.Add(this.pnlNonStatementContinuums1, 1, 0);
            this.tlpNonStatementContinuums1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNonStatementContinuums1.Location = new System.Drawing.Point(3, 329);
            this.tlpNonStatementContinuums1.Name = "tlpNonStatementContinuums1";
            this.tlpNonStatementContinuums1.RowCount = 1;
            this.tlpNonStatementContinuums1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNonStatementContinuums1.Size = new System.Drawing.Size(889, 446);
            this.tlpNonStatementContinuums1.TabIndex = 103;
            // 
            // grdNonStatementContinuums
            // 
            this.grdNonStatementContinuums.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdNonStatementContinuums.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdNonStatementContinuums_DesignTimeLayout.LayoutString = resources.GetString("grdNonStatementContinuums_DesignTimeLayout.LayoutString");
            this.grdNonStatementContinuums.DesignTimeLayout = grdNonStatementContinuums_DesignTimeLayout;
            this.grdNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNonStatementContinuums.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdNonStatementContinuums.GroupByBoxVisible = false;
            this.grdNonStatementContinuums.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdNonStatementContinuums.Location = new System.Drawing.Point(3, 3);
            this.grdNonStatementContinuums.Name = "grdNonStatementContinuums";
            this.grdNonStatementContinuums.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdNonStatementContinuums.Size = new System.Drawing.Size(349, 440);
            this.grdNonStatementContinuums.TabIndex = 0;
            this.grdNonStatementContinuums.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdNonStatementContinuums.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdNonStatementContinuums.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdNonStatementContinuums.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdNonStatementContinuums.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdNonStatementContinuums.SelectionChanged += new System.EventHandler(this.grdNonStatementContinuums_SelectionChanged);
            this.grdNonStatementContinuums.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdNonStatementContinuums_FormattingRow);
            // 
            // pnlNonStatementContinuums1
            // 
            this.pnlNonStatementContinuums1.AutoScroll = true;
            this.pnlNonStatementContinuums1.Controls.Add(this.grpNonStatementContinuums);
            this.pnlNonStatementContinuums1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNonStatementContinuums1.Location = new System.Drawing.Point(355, 0);
            this.pnlNonStatementContinuums1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNonStatementContinuums1.Name = "pnlNonStatementContinuums1";
            this.pnlNonStatementContinuums1.Size = new System.Drawing.Size(534, 446);
            this.pnlNonStatementContinuums1.TabIndex = 1;
            this.pnlNonStatementContinuums1.Resize += new System.EventHandler(this.pnlNonStatementContinuums1_Resize);
            // 
            // grpNonStatementContinuums
            // 
            this.grpNonStatementContinuums.Controls.Add(this.tlpNonStatementContinuums2);
            this.grpNonStatementContinuums.Enabled = false;
            this.grpNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.grpNonStatementContinuums.Margin = new System.Windows.Forms.Padding(0);
            this.grpNonStatementContinuums.Name = "grpNonStatementContinuums";
            this.grpNonStatementContinuums.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpNonStatementContinuums.Size = new System.Drawing.Size(502, 367);
            this.grpNonStatementContinuums.TabIndex = 1;
            this.grpNonStatementContinuums.TabStop = false;
            // 
            // tlpNonStatementContinuums2
            // 
            this.tlpNonStatementContinuums2.ColumnCount = 3;
            this.tlpNonStatementContinuums2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpNonStatementContinuums2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNonStatementContinuums2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpNonStatementContinuums2.Controls.Add(this.label2, 0, 1);
            this.tlpNonStatementContinuums2.Controls.Add(this.label1, 0, 0);
            this.tlpNonStatementContinuums2.Controls.Add(this.tlpNonStatementContinuums3, 1, 0);
            this.tlpNonStatementContinuums2.Controls.Add(this.grdNonStatement, 1, 1);
            this.tlpNonStatementContinuums2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNonStatementContinuums2.Location = new System.Drawing.Point(3, 13);
            this.tlpNonStatementContinuums2.Name = "tlpNonStatementContinuums2";
            this.tlpNonStatementContinuums2.RowCount = 2;
            this.tlpNonStatementContinuums2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpNonStatementContinuums2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tlpNonStatementContinuums2.Size = new System.Drawing.Size(496, 351);
            this.tlpNonStatementContinuums2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 319);
            this.label2.TabIndex = 33;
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
            this.label1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 32);
            this.label1.TabIndex = 32;
            this.label1.Text = "*";
            // 
            // tlpNonStatementContinuums3
            // 
            this.tlpNonStatementContinuums3.ColumnCount = 3;
            this.tlpNonStatementContinuums3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpNonStatementContinuums3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpNonStatementContinuums3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNonStatementContinuums3.Controls.Add(this.lblRunDate, 0, 0);
            this.tlpNonStatementContinuums3.Controls.Add(this.fdpRunDate, 1, 0);
            this.tlpNonStatementContinuums3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNonStatementContinuums3.Location = new System.Drawing.Point(18, 3);
            this.tlpNonStatementContinuums3.Name = "tlpNonStatementContinuums3";
            this.tlpNonStatementContinuums3.RowCount = 1;
            this.tlpNonStatementContinuums3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNonStatementContinuums3.Size = new System.Drawing.Size(465, 26);
            this.tlpNonStatementContinuums3.TabIndex = 0;
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(3, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(58, 26);
            this.lblRunDate.TabIndex = 36;
            this.lblRunDate.Text = "RunDate";
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(67, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Horizontal;
            this.fdpRunDate.Size = new System.Drawing.Size(155, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            // 
            // grdNonStatement
            // 
            this.grdNonStatement.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdNonStatement.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdNonStatement.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdNonStatement.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grdNonStatement.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdNonStatement_DesignTimeLayout.LayoutString = resources.GetString("grdNonStatement_DesignTimeLayout.LayoutString");
            this.grdNonStatement.DesignTimeLayout = grdNonStatement_DesignTimeLayout;
            this.grdNonStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNonStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdNonStatement.GroupByBoxVisible = false;
            this.grdNonStatement.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdNonStatement.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdNonStatement.Location = new System.Drawing.Point(18, 35);
            this.grdNonStatement.Name = "grdNonStatement";
            this.grdNonStatement.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdNonStatement.Size = new System.Drawing.Size(465, 313);
            this.grdNonStatement.TabIndex = 1;
            this.grdNonStatement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdNonStatement.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdNonStatement_FormattingRow);
            this.grdNonStatement.Enter += new System.EventHandler(this.grdNonStatement_Enter);
            this.grdNonStatement.RecordAdded += new System.EventHandler(this.grdNonStatement_RecordAdded);
            // 
            // grpPersonnel
            // 
            this.grpPersonnel.Controls.Add(this.grdPersonnel);
            this.grpPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnel.Location = new System.Drawing.Point(3, 28);
            this.grpPersonnel.Name = "grpPersonnel";
            this.grpPersonnel.Size = new System.Drawing.Size(889, 295);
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
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(883, 276);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsNonStatementContinuums
            // 
            this.tlsNonStatementContinuums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsNonStatementContinuums.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsNonStatementContinuums.Location = new System.Drawing.Point(0, 0);
            this.tlsNonStatementContinuums.Name = "tlsNonStatementContinuums";
            this.tlsNonStatementContinuums.Size = new System.Drawing.Size(895, 25);
            this.tlsNonStatementContinuums.TabIndex = 101;
            this.tlsNonStatementContinuums.TabStop = true;
            this.tlsNonStatementContinuums.Text = "toolStrip1";
            this.tlsNonStatementContinuums.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsNonStatementContinuums_ItemClicked);
            // 
            // erpNonStatementContinuums
            // 
            this.erpNonStatementContinuums.ContainerControl = this;
            // 
            // frmNonStatementContinuums
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 778);
            this.Controls.Add(this.pnlNonStatementContinuums);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmNonStatementContinuums";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NonStatement Continuums";
            this.pnlNonStatementContinuums.ResumeLayout(false);
            this.tlpNonStatementContinuums.ResumeLayout(false);
            this.tlpNonStatementContinuums.PerformLayout();
            this.tlpNonStatementContinuums1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNonStatementContinuums)).EndInit();
            this.pnlNonStatementContinuums1.ResumeLayout(false);
            this.grpNonStatementContinuums.ResumeLayout(false);
            this.tlpNonStatementContinuums2.ResumeLayout(false);
            this.tlpNonStatementContinuums2.PerformLayout();
            this.tlpNonStatementContinuums3.ResumeLayout(false);
            this.tlpNonStatementContinuums3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNonStatement)).EndInit();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpNonStatementContinuums)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlNonStatementContinuums;
        private System.Windows.Forms.ErrorProvider erpNonStatementContinuums;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private Janus.Windows.GridEX.GridEX grdNonStatementContinuums;
        private System.Windows.Forms.TableLayoutPanel tlpNonStatementContinuums;
        private System.Windows.Forms.TableLayoutPanel tlpNonStatementContinuums2;
        private System.Windows.Forms.TableLayoutPanel tlpNonStatementContinuums3;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblRunDate;
        private Janus.Windows.GridEX.GridEX grdNonStatement;
        private BaseTools.ToolStrip tlsNonStatementContinuums;
        private System.Windows.Forms.TableLayoutPanel tlpNonStatementContinuums1;
        private System.Windows.Forms.Panel pnlNonStatementContinuums1;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.GroupBox grpNonStatementContinuums;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
