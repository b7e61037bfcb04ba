#pragma warning disable 1591

namespace PersonnelManagement
{
    partial class frmInterview
    {
        /// <summary>
        /// Holds erpInterview so that the provider is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container, which owns erpInterview. It runs only when disposing
        /// is true, and base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grid layouts are read from the form's resources by key. Renaming a grid also means
        /// renaming its LayoutString resource entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdInterview_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterview));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlInterview = new System.Windows.Forms.Panel();
            this.tlpInterview = new System.Windows.Forms.TableLayoutPanel();
            this.grdInterview = new Janus.Windows.GridEX.GridEX();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsInterview = new BaseTools.ToolStrip();
            this.pnlInterview1 = new System.Windows.Forms.Panel();
            this.grpInterview = new System.Windows.Forms.GroupBox();
            this.tlpInterview2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInterviewerName = new System.Windows.Forms.Label();
            this.lblInterviewerLastName = new System.Windows.Forms.Label();
            this.lblInterviewDate = new System.Windows.Forms.Label();
            this.lblOpinion = new System.Windows.Forms.Label();
            this.fdpInterviewDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtInterviewerName = new System.Windows.Forms.TextBox();
            this.txtInterviewerLastName = new System.Windows.Forms.TextBox();
            this.txtOpinion = new System.Windows.Forms.TextBox();
            this.erpInterview = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlInterview.SuspendLayout();
            this.tlpInterview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInterview)).BeginInit();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlInterview1.SuspendLayout();
            this.grpInterview.SuspendLayout();
            this.tlpInterview2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInterview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInterview
            // 
            this.pnlInterview.Controls.Add(this.tlpInterview);
            this.pnlInterview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInterview.Location = new System.Drawing.Point(0, 0);
            this.pnlInterview.Name = "pnlInterview";
            this.pnlInterview.Size = new System.Drawing.Size(888, 726);
            this.pnlInterview.TabIndex = 0;
            // 
            // tlpInterview
            // 
            this.tlpInterview.ColumnCount = 1;
            this.tlpInterview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInterview.Controls.Add(this.grdInterview, 0, 2);
            this.tlpInterview.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpInterview.Controls.Add(this.tlsInterview, 0, 0);
            this.tlpInterview.Controls.Add(this.pnlInterview1, 0, 3);
            this.tlpInterview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInterview.Location = new System.Drawing.Point(0, 0);
            this.tlpInterview.Name = "tlpInterview";
            this.tlpInterview.RowCount = 4;
            this.tlpInterview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpInterview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpInterview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpInterview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpInterview.Size = new System.Drawing.Size(888, 726);
            this.tlpInterview.TabIndex = 103;
            // 
            // grdInterview
            // 
            this.grdInterview.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdInterview.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdInterview_DesignTimeLayout.LayoutString = resources.GetString("grdInterview_DesignTimeLayout.LayoutString");
            this.grdInterview.DesignTimeLayout = grdInterview_DesignTimeLayout;
            this.grdInterview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInterview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdInterview.GroupByBoxVisible = false;
            this.grdInterview.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdInterview.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdInterview.Location = new System.Drawing.Point(5, 308);
            this.grdInterview.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grdInterview.Name = "grdInterview";
            this.grdInterview.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdInterview.Size = new System.Drawing.Size(878, 169);
            this.grdInterview.TabIndex = 103;
            this.grdInterview.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdInterview.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdInterview.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdInterview.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdInterview.SelectionChanged += new System.EventHandler(this.grdInterview_SelectionChanged);
            this.grdInterview.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdInterview_FormattingRow);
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
            this.grdPersonnel.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdPersonnel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnel.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdPersonnel.Location = new System.Drawing.Point(3, 16);
            this.grdPersonnel.Name = "grdPersonnel";
            this.grdPersonnel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnel.Size = new System.Drawing.Size(876, 255);
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsInterview
            // 
            this.tlsInterview.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsInterview.Location = new System.Drawing.Point(0, 0);
            this.tlsInterview.Name = "tlsInterview";
            this.tlsInterview.Size = new System.Drawing.Size(888, 25);
            this.tlsInterview.TabIndex = 101;
            this.tlsInterview.TabStop = true;
            this.tlsInterview.Text = "toolStrip1";
            this.tlsInterview.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsInterview_ItemClicked);
            // 
            // pnlInterview1
            // 
            this.pnlInterview1.AutoScroll = true;
            this.pnlInterview1.Controls.Add(this.grpInterview);
            this.pnlInterview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInterview1.Location = new System.Drawing.Point(3, 483);
            this.pnlInterview1.Name = "pnlInterview1";
            this.pnlInterview1.Size = new System.Drawing.Size(882, 240);
            this.pnlInterview1.TabIndex = 104;
            this.pnlInterview1.Resize += new System.EventHandler(this.pnlInterview1_Resize);
            // 
            // grpInterview
            // 
            this.grpInterview.Controls.Add(this.tlpInterview2);
            this.grpInterview.Enabled = false;
            this.grpInterview.Location = new System.Drawing.Point(0, 0);
            this.grpInterview.Name = "grpInterview";
            this.grpInterview.Size = new System.Drawing.Size(766, 170);
            this.grpInterview.TabIndex = 0;
            this.grpInterview.TabStop = false;
            // 
            // tlpInterview2
            // 
            this.tlpInterview2.ColumnCount = 3;
            this.tlpInterview2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpInterview2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpInterview2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 698F));
            this.tlpInterview2.Controls.Add(this.label3, 0, 2);
            this.tlpInterview2.Controls.Add(this.label2, 0, 1);
            this.tlpInterview2.Controls.Add(this.label1, 0, 0);
            this.tlpInterview2.Controls.Add(this.lblInterviewerName, 1, 0);
            this.tlpInterview2.Controls.Add(this.lblInterviewerLastName, 1, 1);
            this.tlpInterview2.Controls.Add(this.lblInterviewDate, 1, 2);
            this.tlpInterview2.Controls.Add(this.lblOpinion, 1, 3);
            this.tlpInterview2.Controls.Add(this.fdpInterviewDate, 2, 2);
            this.tlpInterview2.Controls.Add(this.txtInterviewerName, 2, 0);
            this.tlpInterview2.Controls.Add(this.txtInterviewerLastName, 2, 1);
            this.tlpInterview2.Controls.Add(this.txtOpinion, 2, 3);
            this.tlpInterview2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInterview2.Location = new System.Drawing.Point(3, 16);
            this.tlpInterview2.Name = "tlpInterview2";
            this.tlpInterview2.RowCount = 5;
            this.tlpInterview2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpInterview2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpInterview2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpInterview2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpInterview2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlpInterview2.Size = new System.Drawing.Size(760, 151);
            this.tlpInterview2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 52);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(12, 26);
            this.label3.TabIndex = 45;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 26);
            this.label2.TabIndex = 44;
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
            this.label1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 26);
            this.label1.TabIndex = 43;
            this.label1.Text = "*";
            // 
            // lblInterviewerName
            // 
            this.lblInterviewerName.AutoSize = true;
            this.lblInterviewerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInterviewerName.Location = new System.Drawing.Point(18, 0);
            this.lblInterviewerName.Name = "lblInterviewerName";
            this.lblInterviewerName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInterviewerName.Size = new System.Drawing.Size(113, 26);
            this.lblInterviewerName.TabIndex = 5;
            this.lblInterviewerName.Text = "Interviewer Name";
            // 
            // lblInterviewerLastName
            // 
            this.lblInterviewerLastName.AutoSize = true;
            this.lblInterviewerLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInterviewerLastName.Location = new System.Drawing.Point(18, 26);
            this.lblInterviewerLastName.Name = "lblInterviewerLastName";
            this.lblInterviewerLastName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInterviewerLastName.Size = new System.Drawing.Size(113, 26);
            this.lblInterviewerLastName.TabIndex = 8;
            this.lblInterviewerLastName.Text = "Interviewer LastName";
            // 
            // lblInterviewDate
            // 
            this.lblInterviewDate.AutoSize = true;
            this.lblInterviewDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInterviewDate.Location = new System.Drawing.Point(18, 52);
            this.lblInterviewDate.Name = "lblInterviewDate";
            this.lblInterviewDate.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInterviewDate.Size = new System.Drawing.Size(113, 26);
            this.lblInterviewDate.TabIndex = 18;
            this.lblInterviewDate.Text = "Interview Date";
            // 
            // lblOpinion
            // 
            this.lblOpinion.AutoSize = true;
            this.lblOpinion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpinion.Location = new System.Drawing.Point(18, 78);
            this.lblOpinion.Name = "lblOpinion";
            this.lblOpinion.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblOpinion.Size = new System.Drawing.Size(113, 62);
            this.lblOpinion.TabIndex = 10;
            this.lblOpinion.Text = "Opinion";
            // 
            // fdpInterviewDate
            // 
            this.fdpInterviewDate.Location = new System.Drawing.Point(137, 55);
            this.fdpInterviewDate.MaxLength = 10;
            this.fdpInterviewDate.Multiline = true;
            this.fdpInterviewDate.Name = "fdpInterviewDate";
            this.fdpInterviewDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpInterviewDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Day;
            this.fdpInterviewDate.Size = new System.Drawing.Size(168, 20);
            this.fdpInterviewDate.TabIndex = 2;
            this.fdpInterviewDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpInterviewDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpInterviewDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            this.fdpInterviewDate.Click += new System.EventHandler(this.DateClick);
            // 
            // txtInterviewerName
            // 
            this.txtInterviewerName.Location = new System.Drawing.Point(137, 3);
            this.txtInterviewerName.MaxLength = 50;
            this.txtInterviewerName.Name = "txtInterviewerName";
            this.txtInterviewerName.Size = new System.Drawing.Size(168, 20);
            this.txtInterviewerName.TabIndex = 0;
            // 
            // txtInterviewerLastName
            // 
            this.txtInterviewerLastName.Location = new System.Drawing.Point(137, 29);
            this.txtInterviewerLastName.MaxLength = 50;
            this.txtInterviewerLastName.Name = "txtInterviewerLastName";
            this.txtInterviewerLastName.Size = new System.Drawing.Size(168, 20);
            this.txtInterviewerLastName.TabIndex = 1;
            // 
            // txtOpinion
            // 
            this.txtOpinion.Location = new System.Drawing.Point(137, 81);
            this.txtOpinion.MaxLength = 200;
            this.txtOpinion.Multiline = true;
            this.txtOpinion.Name = "txtOpinion";
            this.txtOpinion.Size = new System.Drawing.Size(602, 55);
            this.txtOpinion.TabIndex = 3;
            // 
            // erpInterview
            // 
            this.erpInterview.ContainerControl = this;
            // 
            // frmInterview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlInterview);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmInterview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Interview";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.pnlInterview.ResumeLayout(false);
            this.tlpInterview.ResumeLayout(false);
            this.tlpInterview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInterview)).EndInit();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlInterview1.ResumeLayout(false);
            this.grpInterview.ResumeLayout(false);
            this.tlpInterview2.ResumeLayout(false);
            this.tlpInterview2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInterview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlInterview;
        private Janus.Windows.GridEX.GridEX grdInterview;
        private System.Windows.Forms.ErrorProvider erpInterview;
        private System.Windows.Forms.GroupBox grpInterview;
        private System.Windows.Forms.TableLayoutPanel tlpInterview2;
        private System.Windows.Forms.Label lblInterviewerName;
        private System.Windows.Forms.Label lblInterviewerLastName;
        private System.Windows.Forms.Label lblInterviewDate;
        private System.Windows.Forms.Label lblOpinion;
        private FarsiLibrary.Win.Controls.FADatePicker fdpInterviewDate;
        private System.Windows.Forms.TextBox txtInterviewerName;
        private System.Windows.Forms.TextBox txtInterviewerLastName;
        private System.Windows.Forms.TextBox txtOpinion;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpInterview;
        private BaseTools.ToolStrip tlsInterview;
        private System.Windows.Forms.Panel pnlInterview1;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
