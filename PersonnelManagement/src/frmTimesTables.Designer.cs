namespace PersonnelManagement
{
    partial class frmTimesTables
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
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimesTables));
            Janus.Windows.GridEX.GridEXLayout grdTimesTables_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdTimes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlTimesTables = new System.Windows.Forms.Panel();
            this.tlpTimesTables = new System.Windows.Forms.TableLayoutPanel();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsTimesTables = new BaseTools.ToolStrip();
            this.tlpTimesTable1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdTimesTables = new Janus.Windows.GridEX.GridEX();
            this.pnlTimesTables1 = new System.Windows.Forms.Panel();
            this.grpTimesTables = new System.Windows.Forms.GroupBox();
            this.tlpTimesTable2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tlpRunDate = new System.Windows.Forms.TableLayoutPanel();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.grdTimes = new Janus.Windows.GridEX.GridEX();
            this.erpTimesTables = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlTimesTables.SuspendLayout();
            this.tlpTimesTables.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.tlpTimesTable1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimesTables)).BeginInit();
            this.pnlTimesTables1.SuspendLayout();
            this.grpTimesTables.SuspendLayout();
            this.tlpTimesTable2.SuspendLayout();
            this.tlpRunDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTimesTables)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTimesTables
            // 
            this.pnlTimesTables.Controls.Add(this.tlpTimesTables);
            this.pnlTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimesTables.Location = new System.Drawing.Point(0, 0);
            this.pnlTimesTables.Name = "pnlTimesTables";
            this.pnlTimesTables.Size = new System.Drawing.Size(897, 778);
            this.pnlTimesTables.TabIndex = 0;
            // 
            // tlpTimesTables
            // 
            this.tlpTimesTables.ColumnCount = 1;
            this.tlpTimesTables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTimesTables.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpTimesTables.Controls.Add(this.tlsTimesTables, 0, 0);
            this.tlpTimesTables.Controls.Add(this.tlpTimesTable1, 0, 2);
            this.tlpTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTables.Location = new System.Drawing.Point(0, 0);
            this.tlpTimesTables.Name = "tlpTimesTables";
            this.tlpTimesTables.RowCount = 3;
            this.tlpTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTimesTables.Size = new System.Drawing.Size(897, 778);
            this.tlpTimesTables.TabIndex = 102;
            // 
            // grpPersonnel
            // 
            this.grpPersonnel.Controls.Add(this.grdPersonnel);
            this.grpPersonnel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnel.Location = new System.Drawing.Point(3, 28);
            this.grpPersonnel.Name = "grpPersonnel";
            this.grpPersonnel.Size = new System.Drawing.Size(891, 295);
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
            this.grdPersonnel.Size = new System.Drawing.Size(885, 276);
            this.grdPersonnel.TabIndex = 1;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsTimesTables
            // 
            this.tlsTimesTables.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsTimesTables.Location = new System.Drawing.Point(0, 0);
            this.tlsTimesTables.Name = "tlsTimesTables";
            this.tlsTimesTables.Size = new System.Drawing.Size(897, 25);
            this.tlsTimesTables.TabIndex = 101;
            this.tlsTimesTables.TabStop = true;
            this.tlsTimesTables.Text = "toolStrip1";
            this.tlsTimesTables.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsTimesTable_ItemClicked);
            // 
            // tlpTimesTable1
            // 
            this.tlpTimesTable1.ColumnCount = 2;
            this.tlpTimesTable1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTimesTable1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTimesTable1.Controls.Add(this.grdTimesTables, 0, 0);
            this.tlpTimesTable1.Controls.Add(this.pnlTimesTables1, 1, 0);
            this.tlpTimesTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTable1.Location = new System.Drawing.Point(3, 329);
            this.tlpTimesTable1.Name = "tlpTimesTable1";
            this.tlpTimesTable1.RowCount = 1;
            this.tlpTimesTable1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTimesTable1.Size = new System.Drawing.Size(891, 446);
            this.tlpTimesTable1.TabIndex = 106;
            // 
            // grdTimesTables
            // 
            this.grdTimesTables.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdTimesTables.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdTimesTables_DesignTimeLayout.LayoutString = resources.GetString("grdTimesTables_DesignTimeLayout.LayoutString");
            this.grdTimesTables.DesignTimeLayout = grdTimesTables_DesignTimeLayout;
            this.grdTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTimesTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdTimesTables.GroupByBoxVisible = false;
            this.grdTimesTables.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.grdTimesTables.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdTimesTables.Location = new System.Drawing.Point(3, 3);
            this.grdTimesTables.Name = "grdTimesTables";
            this.grdTimesTables.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimesTables.Size = new System.Drawing.Size(350, 440);
            this.grdTimesTables.TabIndex = 105;
            this.grdTimesTables.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdTimesTables.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdTimesTables.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdTimesTables.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimesTables.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTimesTables.SelectionChanged += new System.EventHandler(this.grdTimesTables_SelectionChanged);
            this.grdTimesTables.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdTimesTables_FormattingRow);
            // 
            // pnlTimesTables1
            // 
            this.pnlTimesTables1.AutoScroll = true;
            this.pnlTimesTables1.Controls.Add(this.grpTimesTables);
            this.pnlTimesTables1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimesTables1.Location = new System.Drawing.Point(356, 0);
            this.pnlTimesTables1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTimesTables1.Name = "pnlTimesTables1";
            this.pnlTimesTables1.Size = new System.Drawing.Size(535, 446);
            this.pnlTimesTables1.TabIndex = 104;
            this.pnlTimesTables1.Resize += new System.EventHandler(this.pnlTimesTables1_Resize);
            // 
            // grpTimesTables
            // 
            this.grpTimesTables.Controls.Add(this.tlpTimesTable2);
            this.grpTimesTables.Enabled = false;
            this.grpTimesTables.Location = new System.Drawing.Point(0, 0);
            this.grpTimesTables.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpTimesTables.Name = "grpTimesTables";
            this.grpTimesTables.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpTimesTables.Size = new System.Drawing.Size(523, 222);
            this.grpTimesTables.TabIndex = 0;
            this.grpTimesTables.TabStop = false;
            // 
            // tlpTimesTable2
            // 
            this.tlpTimesTable2.ColumnCount = 3;
            this.tlpTimesTable2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTimesTable2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTimesTable2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpTimesTable2.Controls.Add(this.label1, 0, 1);
            this.tlpTimesTable2.Controls.Add(this.label4, 0, 0);
            this.tlpTimesTable2.Controls.Add(this.tlpRunDate, 1, 0);
            this.tlpTimesTable2.Controls.Add(this.grdTimes, 1, 1);
            this.tlpTimesTable2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTimesTable2.Location = new System.Drawing.Point(3, 13);
            this.tlpTimesTable2.Name = "tlpTimesTable2";
            this.tlpTimesTable2.RowCount = 2;
            this.tlpTimesTable2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpTimesTable2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tlpTimesTable2.Size = new System.Drawing.Size(517, 206);
            this.tlpTimesTable2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 174);
            this.label1.TabIndex = 69;
            this.label1.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 32);
            this.label4.TabIndex = 68;
            this.label4.Text = "*";
            // 
            // tlpRunDate
            // 
            this.tlpRunDate.ColumnCount = 3;
            this.tlpRunDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tlpRunDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tlpRunDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRunDate.Controls.Add(this.fdpRunDate, 0, 0);
            this.tlpRunDate.Controls.Add(this.lblRunDate, 0, 0);
            this.tlpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRunDate.Location = new System.Drawing.Point(18, 3);
            this.tlpRunDate.Name = "tlpRunDate";
            this.tlpRunDate.RowCount = 1;
            this.tlpRunDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRunDate.Size = new System.Drawing.Size(486, 26);
            this.tlpRunDate.TabIndex = 0;
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(85, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.None;
            this.fdpRunDate.Size = new System.Drawing.Size(158, 20);
            this.fdpRunDate.TabIndex = 0;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_KeyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(3, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunDate.Size = new System.Drawing.Size(76, 26);
            this.lblRunDate.TabIndex = 36;
            this.lblRunDate.Text = "Run Date";
            // 
            // grdTimes
            // 
            this.grdTimes.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimes.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdTimes.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.grdTimes.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdTimes_DesignTimeLayout.LayoutString = resources.GetString("grdTimes_DesignTimeLayout.LayoutString");
            this.grdTimes.DesignTimeLayout = grdTimes_DesignTimeLayout;
            this.grdTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdTimes.GroupByBoxVisible = false;
            this.grdTimes.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdTimes.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdTimes.Location = new System.Drawing.Point(18, 35);
            this.grdTimes.Name = "grdTimes";
            this.grdTimes.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimes.Size = new System.Drawing.Size(486, 168);
            this.grdTimes.TabIndex = 1;
            this.grdTimes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTimes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdTimes_KeyDown);
            this.grdTimes.Enter += new System.EventHandler(this.grdTimes_Enter);
            this.grdTimes.RecordAdded += new System.EventHandler(this.grdTime_RecordAdded);
            // 
            // erpTimesTables
            // 
            this.erpTimesTables.ContainerControl = this;
            // 
            // frmTimesTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlTimesTables);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmTimesTables";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Times Tables";
            this.pnlTimesTables.ResumeLayout(false);
            this.tlpTimesTables.ResumeLayout(false);
            this.tlpTimesTables.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.tlpTimesTable1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTimesTables)).EndInit();
            this.pnlTimesTables1.ResumeLayout(false);
            this.grpTimesTables.ResumeLayout(false);
            this.tlpTimesTable2.ResumeLayout(false);
            this.tlpTimesTable2.PerformLayout();
            this.tlpRunDate.ResumeLayout(false);
            this.tlpRunDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpTimesTables)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTimesTables;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.ErrorProvider erpTimesTables;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTables;
        private System.Windows.Forms.GroupBox grpTimesTables;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTable2;
        private System.Windows.Forms.TableLayoutPanel tlpRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.Label lblRunDate;
        private Janus.Windows.GridEX.GridEX grdTimes;
        private BaseTools.ToolStrip tlsTimesTables;
        private System.Windows.Forms.Panel pnlTimesTables1;
        private Janus.Windows.GridEX.GridEX grdTimesTables;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpTimesTable1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
