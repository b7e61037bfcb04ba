namespace PayManagement
{
    partial class frmOutputFiles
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
            Janus.Windows.GridEX.GridEXLayout grdOutputFiles_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutputFiles));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Insure1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Insure1Summary");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Other");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Insure", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Maskan");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Melat");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Other Banks");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Bank", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Tax1");
            this.pnlOutputFiles = new System.Windows.Forms.Panel();
            this.tlpOutputFiles = new System.Windows.Forms.TableLayoutPanel();
            this.grpOutputFiles = new System.Windows.Forms.GroupBox();
            this.grdOutputFiles = new Janus.Windows.GridEX.GridEX();
            this.tlsOutputFiles = new BaseTools.ToolStrip();
            this.tlpOutputFiles1 = new System.Windows.Forms.TableLayoutPanel();
            this.trvOutPutFiles = new System.Windows.Forms.TreeView();
            this.imgOutputFiles = new System.Windows.Forms.ImageList(this.components);
            this.pnlOutputFiles1 = new System.Windows.Forms.Panel();
            this.otpFile = new Output();
            this.erpOutputFiles = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlOutputFiles.SuspendLayout();
            this.tlpOutputFiles.SuspendLayout();
            this.grpOutputFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutputFiles)).BeginInit();
            this.tlpOutputFiles1.SuspendLayout();
            this.pnlOutputFiles1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpOutputFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlOutputFiles
            // 
            this.pnlOutputFiles.AutoScroll = true;
            this.pnlOutputFiles.Controls.Add(this.tlpOutputFiles);
            this.pnlOutputFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutputFiles.Location = new System.Drawing.Point(0, 0);
            this.pnlOutputFiles.Name = "pnlOutputFiles";
            this.pnlOutputFiles.Size = new System.Drawing.Size(907, 778);
            this.pnlOutputFiles.TabIndex = 104;
            // 
            // tlpOutputFiles
            // 
            this.tlpOutputFiles.ColumnCount = 1;
            this.tlpOutputFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputFiles.Controls.Add(this.grpOutputFiles, 0, 1);
            this.tlpOutputFiles.Controls.Add(this.tlsOutputFiles, 0, 0);
            this.tlpOutputFiles.Controls.Add(this.tlpOutputFiles1, 0, 2);
            this.tlpOutputFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputFiles.Location = new System.Drawing.Point(0, 0);
            this.tlpOutputFiles.Name = "tlpOutputFiles";
            this.tlpOutputFiles.RowCount = 3;
            this.tlpOutputFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpOutputFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpOutputFiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpOutputFiles.Size = new System.Drawing.Size(907, 778);
            this.tlpOutputFiles.TabIndex = 111;
            // 
            // grpOutputFiles
            // 
            this.grpOutputFiles.Controls.Add(this.grdOutputFiles);
            this.grpOutputFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutputFiles.Location = new System.Drawing.Point(3, 28);
            this.grpOutputFiles.Name = "grpOutputFiles";
            this.grpOutputFiles.Size = new System.Drawing.Size(901, 295);
            this.grpOutputFiles.TabIndex = 102;
            this.grpOutputFiles.TabStop = false;
            // 
            // grdOutputFiles
            // 
            this.grdOutputFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOutputFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdOutputFiles_Layout_0.IsCurrentLayout = true;
            grdOutputFiles_Layout_0.Key = "GroupTitle";
            grdOutputFiles_Layout_0.LayoutString = resources.GetString("grdOutputFiles_Layout_0.LayoutString");
            this.grdOutputFiles.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdOutputFiles_Layout_0});
            this.grdOutputFiles.Location = new System.Drawing.Point(3, 16);
            this.grdOutputFiles.Name = "grdOutputFiles";
            this.grdOutputFiles.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdOutputFiles.Size = new System.Drawing.Size(895, 276);
            this.grdOutputFiles.TabIndex = 0;
            this.grdOutputFiles.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdOutputFiles.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdOutputFiles.SelectionChanged += new System.EventHandler(this.grdOutputFiles_SelectionChanged);
            this.grdOutputFiles.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdOutputFiles_FormattingRow);
            // 
            // tlsOutputFiles
            // 
            this.tlsOutputFiles.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsOutputFiles.Location = new System.Drawing.Point(0, 0);
            this.tlsOutputFiles.Name = "tlsOutputFiles";
            this.tlsOutputFiles.Size = new System.Drawing.Size(907, 25);
            this.tlsOutputFiles.TabIndex = 101;
            this.tlsOutputFiles.TabStop = true;
            this.tlsOutputFiles.Text = "toolStrip1";
            this.tlsOutputFiles.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsOutputFiles_ItemClicked);
            // 
            // tlpOutputFiles1
            // 
            this.tlpOutputFiles1.ColumnCount = 2;
            this.tlpOutputFiles1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpOutputFiles1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputFiles1.Controls.Add(this.trvOutPutFiles, 0, 0);
            this.tlpOutputFiles1.Controls.Add(this.pnlOutputFiles1, 1, 0);
            this.tlpOutputFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputFiles1.Location = new System.Drawing.Point(0, 326);
            this.tlpOutputFiles1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpOutputFiles1.Name = "tlpOutputFiles1";
            this.tlpOutputFiles1.RowCount = 1;
            this.tlpOutputFiles1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputFiles1.Size = new System.Drawing.Size(907, 452);
            this.tlpOutputFiles1.TabIndex = 103;
            // 
            // trvOutPutFiles
            // 
            this.trvOutPutFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvOutPutFiles.HideSelection = false;
            this.trvOutPutFiles.Location = new System.Drawing.Point(3, 3);
            this.trvOutPutFiles.Name = "trvOutPutFiles";
            treeNode1.Name = "Insure1";
            treeNode1.Tag = "Insure1";
            treeNode1.Text = "Insure1";
            treeNode2.Name = "Insure1Summary";
            treeNode2.Tag = "Insure1Summary";
            treeNode2.Text = "Insure1Summary";
            treeNode3.Name = "Other";
            treeNode3.Tag = "Other";
            treeNode3.Text = "Other";
            treeNode4.Name = "Insure";
            treeNode4.Tag = "Insure";
            treeNode4.Text = "Insure";
            treeNode5.Name = "Maskan";
            treeNode5.Text = "Maskan";
            treeNode6.Name = "Melat";
            treeNode6.Text = "Melat";
            treeNode7.Name = "OtherBanks";
            treeNode7.Text = "Other Banks";
            treeNode8.Name = "Bank";
            treeNode8.Tag = "Bank";
            treeNode8.Text = "Bank";
            treeNode9.Name = "Tax1";
            treeNode9.Tag = "Tax1";
            treeNode9.Text = "Tax1";
            this.trvOutPutFiles.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode8,
            treeNode9});
            this.trvOutPutFiles.RightToLeftLayout = true;
            this.trvOutPutFiles.Size = new System.Drawing.Size(124, 446);
            this.trvOutPutFiles.StateImageList = this.imgOutputFiles;
            this.trvOutPutFiles.TabIndex = 0;
            this.trvOutPutFiles.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvOutPutFiles_BeforeExpand);
            this.trvOutPutFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvOutPutFiles_AfterSelect);
            // 
            // imgOutputFiles
            // 
            this.imgOutputFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOutputFiles.ImageStream")));
            this.imgOutputFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOutputFiles.Images.SetKeyName(0, "tick.jpg");
            this.imgOutputFiles.Images.SetKeyName(1, "tick1.jpg");
            // 
            // pnlOutputFiles1
            // 
            this.pnlOutputFiles1.AutoScroll = true;
            this.pnlOutputFiles1.Controls.Add(this.otpFile);
            this.pnlOutputFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutputFiles1.Location = new System.Drawing.Point(130, 0);
            this.pnlOutputFiles1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOutputFiles1.Name = "pnlOutputFiles1";
            this.pnlOutputFiles1.Size = new System.Drawing.Size(777, 452);
            this.pnlOutputFiles1.TabIndex = 1;
            this.pnlOutputFiles1.Resize += new System.EventHandler(this.pnlOutputFiles1_Resize);
            // 
            // otpFile
            // 
            this.otpFile.AutoScroll = true;
            this.otpFile.Enabled = false;
            this.otpFile.Location = new System.Drawing.Point(0, 0);
            this.otpFile.Margin = new System.Windows.Forms.Padding(0);
            this.otpFile.Name = "otpFile";
            this.otpFile.ReportName = "";
            this.otpFile.ReportPath = "\\Reports\\";
            this.otpFile.Size = new System.Drawing.Size(731, 357);
            this.otpFile.TabIndex = 0;
            // 
            // erpOutputFiles
            // 
            this.erpOutputFiles.ContainerControl = this;
            // 
            // frmOutputFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 778);
            this.Controls.Add(this.pnlOutputFiles);
            this.Name = "frmOutputFiles";
            this.Text = "OutputFiles";
            this.pnlOutputFiles.ResumeLayout(false);
            this.tlpOutputFiles.ResumeLayout(false);
            this.tlpOutputFiles.PerformLayout();
            this.grpOutputFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOutputFiles)).EndInit();
            this.tlpOutputFiles1.ResumeLayout(false);
            this.pnlOutputFiles1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpOutputFiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOutputFiles;
        private System.Windows.Forms.TableLayoutPanel tlpOutputFiles;
        private System.Windows.Forms.GroupBox grpOutputFiles;
        private System.Windows.Forms.ErrorProvider erpOutputFiles;
        private System.Windows.Forms.TableLayoutPanel tlpOutputFiles1;
        private System.Windows.Forms.TreeView trvOutPutFiles;
        private Output otpFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private BaseTools.ToolStrip tlsOutputFiles;
        private Janus.Windows.GridEX.GridEX grdOutputFiles;
        private System.Windows.Forms.ImageList imgOutputFiles;
        private System.Windows.Forms.Panel pnlOutputFiles1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
