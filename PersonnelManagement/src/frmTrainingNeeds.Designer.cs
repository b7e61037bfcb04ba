namespace PersonnelManagement
{
    partial class frmTrainingNeeds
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdTrainingNeeds_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTrainingNeeds));
            this.pnlTrainingNeeds = new System.Windows.Forms.Panel();
            this.tlpTrainingNeeds = new System.Windows.Forms.TableLayoutPanel();
            this.grpTrainingNeeds = new System.Windows.Forms.GroupBox();
            this.grdTrainingNeeds = new Janus.Windows.GridEX.GridEX();
            this.tlsTrainingNeeds = new BaseTools.ToolStrip();
            this.grpTrainingNeeds1 = new System.Windows.Forms.GroupBox();
            this.tlpTrainingNeeds1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblTrainingCourse = new System.Windows.Forms.Label();
            this.cmbPosition = new System.Windows.Forms.ComboBox();
            this.cmbTrainingCourse = new System.Windows.Forms.ComboBox();
            this.erpTrainingNeeds = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlTrainingNeeds.SuspendLayout();
            this.tlpTrainingNeeds.SuspendLayout();
            this.grpTrainingNeeds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrainingNeeds)).BeginInit();
            this.grpTrainingNeeds1.SuspendLayout();
            this.tlpTrainingNeeds1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpTrainingNeeds)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTrainingNeeds
            // 
            this.pnlTrainingNeeds.Controls.Add(this.tlpTrainingNeeds);
            this.pnlTrainingNeeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTrainingNeeds.Location = new System.Drawing.Point(0, 0);
            this.pnlTrainingNeeds.Name = "pnlTrainingNeeds";
            this.pnlTrainingNeeds.Size = new System.Drawing.Size(897, 778);
            this.pnlTrainingNeeds.TabIndex = 0;
            // 
            // tlpTrainingNeeds
            // 
            this.tlpTrainingNeeds.ColumnCount = 1;
            this.tlpTrainingNeeds.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTrainingNeeds.Controls.Add(this.grpTrainingNeeds, 0, 1);
            this.tlpTrainingNeeds.Controls.Add(this.tlsTrainingNeeds, 0, 0);
            this.tlpTrainingNeeds.Controls.Add(this.grpTrainingNeeds1, 0, 2);
            this.tlpTrainingNeeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTrainingNeeds.Location = new System.Drawing.Point(0, 0);
            this.tlpTrainingNeeds.Name = "tlpTrainingNeeds";
            this.tlpTrainingNeeds.RowCount = 3;
            this.tlpTrainingNeeds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTrainingNeeds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTrainingNeeds.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTrainingNeeds.Size = new System.Drawing.Size(897, 778);
            this.tlpTrainingNeeds.TabIndex = 102;
            // 
            // grpTrainingNeeds
            // 
            this.grpTrainingNeeds.Controls.Add(this.grdTrainingNeeds);
            this.grpTrainingNeeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrainingNeeds.Location = new System.Drawing.Point(3, 28);
            this.grpTrainingNeeds.Name = "grpTrainingNeeds";
            this.grpTrainingNeeds.Size = new System.Drawing.Size(891, 295);
            this.grpTrainingNeeds.TabIndex = 102;
            this.grpTrainingNeeds.TabStop = false;
            // 
            // grdTrainingNeeds
            // 
            this.grdTrainingNeeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTrainingNeeds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdTrainingNeeds.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            grdTrainingNeeds_Layout_0.IsCurrentLayout = true;
            grdTrainingNeeds_Layout_0.Key = "TrainingNeeds";
            grdTrainingNeeds_Layout_0.LayoutString = resources.GetString("grdTrainingNeeds_Layout_0.LayoutString");
            this.grdTrainingNeeds.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdTrainingNeeds_Layout_0});
            this.grdTrainingNeeds.Location = new System.Drawing.Point(3, 16);
            this.grdTrainingNeeds.Name = "grdTrainingNeeds";
            this.grdTrainingNeeds.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTrainingNeeds.Size = new System.Drawing.Size(885, 276);
            this.grdTrainingNeeds.TabIndex = 0;
            this.grdTrainingNeeds.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdTrainingNeeds.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTrainingNeeds.SelectionChanged += new System.EventHandler(this.grdTrainingNeeds_SelectionChanged);
            // 
            // tlsTrainingNeeds
            // 
            this.tlsTrainingNeeds.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsTrainingNeeds.Location = new System.Drawing.Point(0, 0);
            this.tlsTrainingNeeds.Name = "tlsTrainingNeeds";
            this.tlsTrainingNeeds.Size = new System.Drawing.Size(897, 25);
            this.tlsTrainingNeeds.TabIndex = 101;
            this.tlsTrainingNeeds.TabStop = true;
            this.tlsTrainingNeeds.Text = "toolStrip1";
            this.tlsTrainingNeeds.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsTrainingNeeds_ItemClicked);
            // 
            // grpTrainingNeeds1
            // 
            this.grpTrainingNeeds1.Controls.Add(this.tlpTrainingNeeds1);
            this.grpTrainingNeeds1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrainingNeeds1.Enabled = false;
            this.grpTrainingNeeds1.Location = new System.Drawing.Point(3, 329);
            this.grpTrainingNeeds1.Name = "grpTrainingNeeds1";
            this.grpTrainingNeeds1.Size = new System.Drawing.Size(891, 446);
            this.grpTrainingNeeds1.TabIndex = 103;
            this.grpTrainingNeeds1.TabStop = false;
            // 
            // tlpTrainingNeeds1
            // 
            this.tlpTrainingNeeds1.ColumnCount = 3;
            this.tlpTrainingNeeds1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTrainingNeeds1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpTrainingNeeds1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 780F));
            this.tlpTrainingNeeds1.Controls.Add(this.label1, 0, 1);
            this.tlpTrainingNeeds1.Controls.Add(this.label4, 0, 2);
            this.tlpTrainingNeeds1.Controls.Add(this.lblPosition, 1, 1);
            this.tlpTrainingNeeds1.Controls.Add(this.lblTrainingCourse, 1, 2);
            this.tlpTrainingNeeds1.Controls.Add(this.cmbPosition, 2, 1);
            this.tlpTrainingNeeds1.Controls.Add(this.cmbTrainingCourse, 2, 2);
            this.tlpTrainingNeeds1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTrainingNeeds1.Location = new System.Drawing.Point(3, 16);
            this.tlpTrainingNeeds1.Name = "tlpTrainingNeeds1";
            this.tlpTrainingNeeds1.RowCount = 4;
            this.tlpTrainingNeeds1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpTrainingNeeds1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTrainingNeeds1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpTrainingNeeds1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTrainingNeeds1.Size = new System.Drawing.Size(885, 427);
            this.tlpTrainingNeeds1.TabIndex = 0;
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
            this.label1.TabIndex = 69;
            this.label1.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(0, 41);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 26);
            this.label4.TabIndex = 68;
            this.label4.Text = "*";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPosition.Location = new System.Drawing.Point(18, 15);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPosition.Size = new System.Drawing.Size(84, 26);
            this.lblPosition.TabIndex = 11;
            this.lblPosition.Text = "Position";
            // 
            // lblTrainingCourse
            // 
            this.lblTrainingCourse.AutoSize = true;
            this.lblTrainingCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTrainingCourse.Location = new System.Drawing.Point(18, 41);
            this.lblTrainingCourse.Name = "lblTrainingCourse";
            this.lblTrainingCourse.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTrainingCourse.Size = new System.Drawing.Size(84, 26);
            this.lblTrainingCourse.TabIndex = 27;
            this.lblTrainingCourse.Text = "Training Course";
            // 
            // cmbPosition
            // 
            this.cmbPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosition.FormattingEnabled = true;
            this.cmbPosition.Location = new System.Drawing.Point(108, 18);
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Size = new System.Drawing.Size(217, 21);
            this.cmbPosition.TabIndex = 0;
            this.cmbPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // cmbTrainingCourse
            // 
            this.cmbTrainingCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrainingCourse.FormattingEnabled = true;
            this.cmbTrainingCourse.Location = new System.Drawing.Point(108, 44);
            this.cmbTrainingCourse.Name = "cmbTrainingCourse";
            this.cmbTrainingCourse.Size = new System.Drawing.Size(217, 21);
            this.cmbTrainingCourse.TabIndex = 1;
            this.cmbTrainingCourse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // erpTrainingNeeds
            // 
            this.erpTrainingNeeds.ContainerControl = this;
            // 
            // frmTrainingNeeds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlTrainingNeeds);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmTrainingNeeds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Training Needs";
            this.pnlTrainingNeeds.ResumeLayout(false);
            this.tlpTrainingNeeds.ResumeLayout(false);
            this.tlpTrainingNeeds.PerformLayout();
            this.grpTrainingNeeds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTrainingNeeds)).EndInit();
            this.grpTrainingNeeds1.ResumeLayout(false);
            this.tlpTrainingNeeds1.ResumeLayout(false);
            this.tlpTrainingNeeds1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpTrainingNeeds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTrainingNeeds;
        private System.Windows.Forms.GroupBox grpTrainingNeeds;
        private System.Windows.Forms.ErrorProvider erpTrainingNeeds;
        private Janus.Windows.GridEX.GridEX grdTrainingNeeds;
        private System.Windows.Forms.TableLayoutPanel tlpTrainingNeeds;
        private System.Windows.Forms.GroupBox grpTrainingNeeds1;
        private System.Windows.Forms.TableLayoutPanel tlpTrainingNeeds1;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblTrainingCourse;
        private System.Windows.Forms.ComboBox cmbPosition;
        private System.Windows.Forms.ComboBox cmbTrainingCourse;
        private BaseTools.ToolStrip tlsTrainingNeeds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
