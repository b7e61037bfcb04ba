namespace PersonnelManagement
{
    partial class frmMedicalHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicalHistory));
            Janus.Windows.GridEX.GridEXLayout grdMedicalHistory_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlMedicalHistory = new System.Windows.Forms.Panel();
            this.tlpMedicalHistory = new System.Windows.Forms.TableLayoutPanel();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsMedicalHistory = new BaseTools.ToolStrip();
            this.grpMedicalHistory = new System.Windows.Forms.GroupBox();
            this.tlpMedicalHistory1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdMedicalHistory = new Janus.Windows.GridEX.GridEX();
            this.erpMedicalHistory = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMedicalHistory.SuspendLayout();
            this.tlpMedicalHistory.SuspendLayout();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.grpMedicalHistory.SuspendLayout();
            this.tlpMedicalHistory1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMedicalHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpMedicalHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMedicalHistory
            // 
            this.pnlMedicalHistory.Controls.Add(this.tlpMedicalHistory);
            this.pnlMedicalHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMedicalHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlMedicalHistory.Name = "pnlMedicalHistory";
            this.pnlMedicalHistory.Size = new System.Drawing.Size(897, 778);
            this.pnlMedicalHistory.TabIndex = 0;
            // 
            // tlpMedicalHistory
            // 
            this.tlpMedicalHistory.ColumnCount = 1;
            this.tlpMedicalHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMedicalHistory.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpMedicalHistory.Controls.Add(this.tlsMedicalHistory, 0, 0);
            this.tlpMedicalHistory.Controls.Add(this.grpMedicalHistory, 0, 2);
            this.tlpMedicalHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMedicalHistory.Location = new System.Drawing.Point(0, 0);
            this.tlpMedicalHistory.Name = "tlpMedicalHistory";
            this.tlpMedicalHistory.RowCount = 3;
            this.tlpMedicalHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMedicalHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpMedicalHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpMedicalHistory.Size = new System.Drawing.Size(897, 778);
            this.tlpMedicalHistory.TabIndex = 102;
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
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.WhiteHeader;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(885, 276);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsMedicalHistory
            // 
            this.tlsMedicalHistory.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsMedicalHistory.Location = new System.Drawing.Point(0, 0);
            this.tlsMedicalHistory.Name = "tlsMedicalHistory";
            this.tlsMedicalHistory.Size = new System.Drawing.Size(897, 25);
            this.tlsMedicalHistory.TabIndex = 101;
            this.tlsMedicalHistory.TabStop = true;
            this.tlsMedicalHistory.Text = "toolStrip1";
            this.tlsMedicalHistory.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsMedicalHistory_ItemClicked);
            // 
            // grpMedicalHistory
            // 
            this.grpMedicalHistory.Controls.Add(this.tlpMedicalHistory1);
            this.grpMedicalHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMedicalHistory.Enabled = false;
            this.grpMedicalHistory.Location = new System.Drawing.Point(3, 326);
            this.grpMedicalHistory.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpMedicalHistory.Name = "grpMedicalHistory";
            this.grpMedicalHistory.Size = new System.Drawing.Size(891, 449);
            this.grpMedicalHistory.TabIndex = 103;
            this.grpMedicalHistory.TabStop = false;
            // 
            // tlpMedicalHistory1
            // 
            this.tlpMedicalHistory1.ColumnCount = 2;
            this.tlpMedicalHistory1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMedicalHistory1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMedicalHistory1.Controls.Add(this.label1, 0, 0);
            this.tlpMedicalHistory1.Controls.Add(this.grdMedicalHistory, 1, 0);
            this.tlpMedicalHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMedicalHistory1.Location = new System.Drawing.Point(3, 16);
            this.tlpMedicalHistory1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpMedicalHistory1.Name = "tlpMedicalHistory1";
            this.tlpMedicalHistory1.RowCount = 1;
            this.tlpMedicalHistory1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMedicalHistory1.Size = new System.Drawing.Size(885, 430);
            this.tlpMedicalHistory1.TabIndex = 0;
            // 
            // grdMedicalHistory
            // 
            this.grdMedicalHistory.AlternatingRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdMedicalHistory.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            grdMedicalHistory_DesignTimeLayout.LayoutString = resources.GetString("grdMedicalHistory_DesignTimeLayout.LayoutString");
            this.grdMedicalHistory.DesignTimeLayout = grdMedicalHistory_DesignTimeLayout;
            this.grdMedicalHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMedicalHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdMedicalHistory.GroupByBoxVisible = false;
            this.grdMedicalHistory.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this.grdMedicalHistory.Location = new System.Drawing.Point(18, 3);
            this.grdMedicalHistory.Name = "grdMedicalHistory";
            this.grdMedicalHistory.RowHeaderFormatStyle.ForeColor = System.Drawing.Color.White;
            this.grdMedicalHistory.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdMedicalHistory.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdMedicalHistory.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdMedicalHistory.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdMedicalHistory.Size = new System.Drawing.Size(864, 424);
            this.grdMedicalHistory.TabIndex = 0;
            this.grdMedicalHistory.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // erpMedicalHistory
            // 
            this.erpMedicalHistory.ContainerControl = this;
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
            this.label1.Padding = new System.Windows.Forms.Padding(0, 42, 0, 0);
            this.label1.Size = new System.Drawing.Size(15, 430);
            this.label1.TabIndex = 44;
            this.label1.Text = "*";
            // 
            // frmMedicalHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlMedicalHistory);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmMedicalHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Medical History";
            this.pnlMedicalHistory.ResumeLayout(false);
            this.tlpMedicalHistory.ResumeLayout(false);
            this.tlpMedicalHistory.PerformLayout();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.grpMedicalHistory.ResumeLayout(false);
            this.tlpMedicalHistory1.ResumeLayout(false);
            this.tlpMedicalHistory1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMedicalHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpMedicalHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMedicalHistory;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.GroupBox grpMedicalHistory;
        private Janus.Windows.GridEX.GridEX grdMedicalHistory;
        private System.Windows.Forms.ErrorProvider erpMedicalHistory;
        private System.Windows.Forms.TableLayoutPanel tlpMedicalHistory;
        private BaseTools.ToolStrip tlsMedicalHistory;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpMedicalHistory1;
        private System.Windows.Forms.Label label1;
    }
}
