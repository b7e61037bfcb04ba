namespace PersonnelManagement
{
    partial class frmImportTimesTables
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdImportTimesTables_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportTimesTables));
            Janus.Windows.GridEX.GridEXLayout grdTimes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlImportTimesTable = new System.Windows.Forms.Panel();
            this.tlpImportTimesTables = new System.Windows.Forms.TableLayoutPanel();
            this.grpImportTimesTables = new System.Windows.Forms.GroupBox();
            this.grdImportTimesTables = new Janus.Windows.GridEX.GridEX();
            this.tlsImportTimesTables = new BaseTools.ToolStrip();
            this.pnlImportTimesTable1 = new System.Windows.Forms.Panel();
            this.tlpImportTimesTables1 = new System.Windows.Forms.TableLayoutPanel();
            this.gptTitle = new BaseTools.GroupTitle();
            this.grdImportTimesTables1 = new System.Windows.Forms.GroupBox();
            this.tlpImportTimesTables2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDetail = new System.Windows.Forms.TableLayoutPanel();
            this.fdpRunDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtLineSeparator = new System.Windows.Forms.TextBox();
            this.lblColumnSeparator = new System.Windows.Forms.Label();
            this.lblLineSeparator = new System.Windows.Forms.Label();
            this.txtColumnSeparator = new System.Windows.Forms.TextBox();
            this.lblRunDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tlpFilter = new System.Windows.Forms.TableLayoutPanel();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtLength = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblEqual = new System.Windows.Forms.Label();
            this.cmbEqual = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.txtFormat = new System.Windows.Forms.TextBox();
            this.tlpImportPath = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.RichTextBox();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpGrid = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.grdTimes = new Janus.Windows.GridEX.GridEX();
            this.erpImportTimesTables = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlImportTimesTable.SuspendLayout();
            this.tlpImportTimesTables.SuspendLayout();
            this.grpImportTimesTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdImportTimesTables)).BeginInit();
            this.pnlImportTimesTable1.SuspendLayout();
            this.tlpImportTimesTables1.SuspendLayout();
            this.grdImportTimesTables1.SuspendLayout();
            this.tlpImportTimesTables2.SuspendLayout();
            this.tlpDetail.SuspendLayout();
            this.tlpFilter.SuspendLayout();
            this.tlpImportPath.SuspendLayout();
            this.tlpGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpImportTimesTables)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlImportTimesTable
            // 
            this.pnlImportTimesTable.Controls.Add(this.tlpImportTimesTables);
            this.pnlImportTimesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImportTimesTable.Location = new System.Drawing.Point(0, 0);
            this.pnlImportTimesTable.Name = "pnlImportTimesTable";
            this.pnlImportTimesTable.Size = new System.Drawing.Size(897, 778);
            this.pnlImportTimesTable.TabIndex = 0;
            // 
            // tlpImportTimesTables
            // 
            this.tlpImportTimesTables.ColumnCount = 1;
            this.tlpImportTimesTables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImportTimesTables.Controls.Add(this.grpImportTimesTables, 0, 1);
            this.tlpImportTimesTables.Controls.Add(this.tlsImportTimesTables, 0, 0);
            this.tlpImportTimesTables.Controls.Add(this.pnlImportTimesTable1, 0, 2);
            this.tlpImportTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpImportTimesTables.Location = new System.Drawing.Point(0, 0);
            this.tlpImportTimesTables.Name = "tlpImportTimesTables";
            this.tlpImportTimesTables.RowCount = 3;
            this.tlpImportTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpImportTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpImportTimesTables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpImportTimesTables.Size = new System.Drawing.Size(897, 778);
            this.tlpImportTimesTables.TabIndex = 102;
            // 
            // grpImportTimesTables
            // 
            this.grpImportTimesTables.Controls.Add(this.grdImportTimesTables);
            this.grpImportTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpImportTimesTables.Location = new System.Drawing.Point(3, 28);
            this.grpImportTimesTables.Name = "grpImportTimesTables";
            this.grpImportTimesTables.Size = new System.Drawing.Size(891, 295);
            this.grpImportTimesTables.TabIndex = 102;
            this.grpImportTimesTables.TabStop = false;
            // 
            // grdImportTimesTables
            // 
            this.grdImportTimesTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdImportTimesTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdImportTimesTables_Layout_0.IsCurrentLayout = true;
            grdImportTimesTables_Layout_0.Key = "GroupTitle";
            grdImportTimesTables_Layout_0.LayoutString = resources.GetString("grdImportTimesTables_Layout_0.LayoutString");
            this.grdImportTimesTables.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdImportTimesTables_Layout_0});
            this.grdImportTimesTables.Location = new System.Drawing.Point(3, 16);
            this.grdImportTimesTables.Name = "grdImportTimesTables";
            this.grdImportTimesTables.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdImportTimesTables.Size = new System.Drawing.Size(885, 276);
            this.grdImportTimesTables.TabIndex = 0;
            this.grdImportTimesTables.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdImportTimesTables.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdImportTimesTables.SelectionChanged += new System.EventHandler(this.grdImportTimesTables_SelectionChanged);
            this.grdImportTimesTables.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdImportTimesTables_FormattingRow);
            // 
            // tlsImportTimesTables
            // 
            this.tlsImportTimesTables.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsImportTimesTables.Location = new System.Drawing.Point(0, 0);
            this.tlsImportTimesTables.Name = "tlsImportTimesTables";
            this.tlsImportTimesTables.Size = new System.Drawing.Size(897, 25);
            this.tlsImportTimesTables.TabIndex = 101;
            this.tlsImportTimesTables.TabStop = true;
            this.tlsImportTimesTables.Text = "toolStrip1";
            this.tlsImportTimesTables.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsImportTimesTable_ItemClicked);
            // 
            // pnlImportTimesTable1
            // 
            this.pnlImportTimesTable1.AutoScroll = true;
            this.pnlImportTimesTable1.Controls.Add(this.tlpImportTimesTables1);
            this.pnlImportTimesTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImportTimesTable1.Location = new System.Drawing.Point(3, 329);
            this.pnlImportTimesTable1.Name = "pnlImportTimesTable1";
            this.pnlImportTimesTable1.Size = new System.Drawing.Size(891, 446);
            this.pnlImportTimesTable1.TabIndex = 103;
            this.pnlImportTimesTable1.Resize += new System.EventHandler(this.pnlImportTimesTable1_Resize);
            // 
            // tlpImportTimesTables1
            // 
            this.tlpImportTimesTables1.ColumnCount = 1;
            this.tlpImportTimesTables1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImportTimesTables1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportTimesTables1.Controls.Add(this.gptTitle, 0, 0);
            this.tlpImportTimesTables1.Controls.Add(this.grdImportTimesTables1, 0, 1);
            this.tlpImportTimesTables1.Enabled = false;
            this.tlpImportTimesTables1.Location = new System.Drawing.Point(0, 0);
            this.tlpImportTimesTables1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpImportTimesTables1.Name = "tlpImportTimesTables1";
            this.tlpImportTimesTables1.RowCount = 2;
            this.tlpImportTimesTables1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpImportTimesTables1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImportTimesTables1.Size = new System.Drawing.Size(807, 379);
            this.tlpImportTimesTables1.TabIndex = 0;
            // 
            // gptTitle
            // 
            this.gptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gptTitle.Location = new System.Drawing.Point(0, 0);
            this.gptTitle.Margin = new System.Windows.Forms.Padding(0);
            this.gptTitle.Name = "gptTitle";
            this.gptTitle.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.gptTitle.Size = new System.Drawing.Size(807, 43);
            this.gptTitle.TabIndex = 0;
            // 
            // grdImportTimesTables1
            // 
            this.grdImportTimesTables1.Controls.Add(this.tlpImportTimesTables2);
            this.grdImportTimesTables1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdImportTimesTables1.Location = new System.Drawing.Point(0, 43);
            this.grdImportTimesTables1.Margin = new System.Windows.Forms.Padding(0);
            this.grdImportTimesTables1.Name = "grdImportTimesTables1";
            this.grdImportTimesTables1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.grdImportTimesTables1.Size = new System.Drawing.Size(807, 336);
            this.grdImportTimesTables1.TabIndex = 1;
            this.grdImportTimesTables1.TabStop = false;
            // 
            // tlpImportTimesTables2
            // 
            this.tlpImportTimesTables2.ColumnCount = 2;
            this.tlpImportTimesTables2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImportTimesTables2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpImportTimesTables2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportTimesTables2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportTimesTables2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportTimesTables2.Controls.Add(this.tlpDetail, 0, 3);
            this.tlpImportTimesTables2.Controls.Add(this.tlpFilter, 0, 1);
            this.tlpImportTimesTables2.Controls.Add(this.tlpImportPath, 0, 0);
            this.tlpImportTimesTables2.Controls.Add(this.tlpGrid, 0, 2);
            this.tlpImportTimesTables2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpImportTimesTables2.Location = new System.Drawing.Point(2, 13);
            this.tlpImportTimesTables2.Name = "tlpImportTimesTables2";
            this.tlpImportTimesTables2.RowCount = 4;
            this.tlpImportTimesTables2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tlpImportTimesTables2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpImportTimesTables2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpImportTimesTables2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpImportTimesTables2.Size = new System.Drawing.Size(803, 321);
            this.tlpImportTimesTables2.TabIndex = 0;
            // 
            // tlpDetail
            // 
            this.tlpDetail.ColumnCount = 11;
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDetail.Controls.Add(this.fdpRunDate, 8, 0);
            this.tlpDetail.Controls.Add(this.txtLineSeparator, 5, 0);
            this.tlpDetail.Controls.Add(this.lblColumnSeparator, 1, 0);
            this.tlpDetail.Controls.Add(this.lblLineSeparator, 4, 0);
            this.tlpDetail.Controls.Add(this.txtColumnSeparator, 2, 0);
            this.tlpDetail.Controls.Add(this.lblRunDate, 7, 0);
            this.tlpDetail.Controls.Add(this.label3, 3, 0);
            this.tlpDetail.Controls.Add(this.label4, 6, 0);
            this.tlpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDetail.Location = new System.Drawing.Point(3, 296);
            this.tlpDetail.Name = "tlpDetail";
            this.tlpDetail.RowCount = 2;
            this.tlpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDetail.Size = new System.Drawing.Size(785, 60);
            this.tlpDetail.TabIndex = 4;
            // 
            // fdpRunDate
            // 
            this.fdpRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fdpRunDate.Location = new System.Drawing.Point(594, 3);
            this.fdpRunDate.MaxLength = 10;
            this.fdpRunDate.Multiline = true;
            this.fdpRunDate.Name = "fdpRunDate";
            this.fdpRunDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpRunDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpRunDate.Size = new System.Drawing.Size(123, 19);
            this.fdpRunDate.TabIndex = 2;
            this.fdpRunDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpRunDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpRunDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            this.fdpRunDate.Click += new System.EventHandler(this.DateClick);
            // 
            // txtLineSeparator
            // 
            this.txtLineSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLineSeparator.Location = new System.Drawing.Point(405, 3);
            this.txtLineSeparator.MaxLength = 10;
            this.txtLineSeparator.Name = "txtLineSeparator";
            this.txtLineSeparator.Size = new System.Drawing.Size(97, 20);
            this.txtLineSeparator.TabIndex = 1;
            this.txtLineSeparator.Leave += new System.EventHandler(this.txtLineSeparator_Leave);
            this.txtLineSeparator.Enter += new System.EventHandler(this.txtLineSeparator_Enter);
            // 
            // lblColumnSeparator
            // 
            this.lblColumnSeparator.AutoSize = true;
            this.lblColumnSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColumnSeparator.Location = new System.Drawing.Point(13, 0);
            this.lblColumnSeparator.Name = "lblColumnSeparator";
            this.lblColumnSeparator.Size = new System.Drawing.Size(91, 25);
            this.lblColumnSeparator.TabIndex = 0;
            this.lblColumnSeparator.Text = "Column Separator";
            this.lblColumnSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLineSeparator
            // 
            this.lblLineSeparator.AutoSize = true;
            this.lblLineSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineSeparator.Location = new System.Drawing.Point(322, 0);
            this.lblLineSeparator.Name = "lblLineSeparator";
            this.lblLineSeparator.Size = new System.Drawing.Size(77, 25);
            this.lblLineSeparator.TabIndex = 3;
            this.lblLineSeparator.Text = "Line Separator";
            this.lblLineSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtColumnSeparator
            // 
            this.txtColumnSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtColumnSeparator.Location = new System.Drawing.Point(110, 3);
            this.txtColumnSeparator.MaxLength = 10;
            this.txtColumnSeparator.Name = "txtColumnSeparator";
            this.txtColumnSeparator.Size = new System.Drawing.Size(112, 20);
            this.txtColumnSeparator.TabIndex = 0;
            this.txtColumnSeparator.Leave += new System.EventHandler(this.txtColumnSeparator_Leave);
            this.txtColumnSeparator.Enter += new System.EventHandler(this.txtColumnSeparator_Enter);
            // 
            // lblRunDate
            // 
            this.lblRunDate.AutoSize = true;
            this.lblRunDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRunDate.Location = new System.Drawing.Point(523, 0);
            this.lblRunDate.Name = "lblRunDate";
            this.lblRunDate.Size = new System.Drawing.Size(65, 25);
            this.lblRunDate.TabIndex = 4;
            this.lblRunDate.Text = "Run Date";
            this.lblRunDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(300, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label3.Size = new System.Drawing.Size(16, 25);
            this.label3.TabIndex = 33;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(505, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.label4.Size = new System.Drawing.Size(12, 25);
            this.label4.TabIndex = 34;
            this.label4.Text = "*";
            // 
            // tlpFilter
            // 
            this.tlpFilter.ColumnCount = 8;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 286F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tlpFilter.Controls.Add(this.btnUpdate, 1, 1);
            this.tlpFilter.Controls.Add(this.btnAdd, 6, 1);
            this.tlpFilter.Controls.Add(this.lblStart, 2, 0);
            this.tlpFilter.Controls.Add(this.txtStart, 2, 1);
            this.tlpFilter.Controls.Add(this.lblLength, 3, 0);
            this.tlpFilter.Controls.Add(this.txtLength, 3, 1);
            this.tlpFilter.Controls.Add(this.lblEqual, 4, 0);
            this.tlpFilter.Controls.Add(this.cmbEqual, 4, 1);
            this.tlpFilter.Controls.Add(this.lblFormat, 5, 0);
            this.tlpFilter.Controls.Add(this.txtFormat, 5, 1);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFilter.Location = new System.Drawing.Point(0, 89);
            this.tlpFilter.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFilter.Name = "tlpFilter";
            this.tlpFilter.RowCount = 2;
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Size = new System.Drawing.Size(791, 44);
            this.tlpFilter.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(14, 21);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(19, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(711, 21);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 1, 2, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(74, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStart.Location = new System.Drawing.Point(33, 0);
            this.lblStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(106, 20);
            this.lblStart.TabIndex = 2;
            this.lblStart.Text = "Start";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStart
            // 
            this.txtStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStart.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtStart.Location = new System.Drawing.Point(34, 23);
            this.txtStart.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(104, 20);
            this.txtStart.TabIndex = 1;
            this.txtStart.Text = "0";
            this.txtStart.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLength.Location = new System.Drawing.Point(139, 0);
            this.lblLength.Margin = new System.Windows.Forms.Padding(0);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(91, 20);
            this.lblLength.TabIndex = 3;
            this.lblLength.Text = "Length";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLength
            // 
            this.txtLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLength.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtLength.Location = new System.Drawing.Point(140, 23);
            this.txtLength.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(89, 20);
            this.txtLength.TabIndex = 2;
            this.txtLength.Text = "0";
            this.txtLength.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
            // 
            // lblEqual
            // 
            this.lblEqual.AutoSize = true;
            this.lblEqual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEqual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEqual.Location = new System.Drawing.Point(230, 0);
            this.lblEqual.Margin = new System.Windows.Forms.Padding(0);
            this.lblEqual.Name = "lblEqual";
            this.lblEqual.Size = new System.Drawing.Size(286, 20);
            this.lblEqual.TabIndex = 4;
            this.lblEqual.Text = "Equal";
            this.lblEqual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbEqual
            // 
            this.cmbEqual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEqual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEqual.FormattingEnabled = true;
            this.cmbEqual.Location = new System.Drawing.Point(231, 23);
            this.cmbEqual.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.cmbEqual.Name = "cmbEqual";
            this.cmbEqual.Size = new System.Drawing.Size(284, 21);
            this.cmbEqual.TabIndex = 3;
            this.cmbEqual.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormat.Location = new System.Drawing.Point(516, 0);
            this.lblFormat.Margin = new System.Windows.Forms.Padding(0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(195, 20);
            this.lblFormat.TabIndex = 9;
            this.lblFormat.Text = "Format";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFormat
            // 
            this.txtFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFormat.Location = new System.Drawing.Point(517, 23);
            this.txtFormat.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.txtFormat.MaxLength = 50;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.Size = new System.Drawing.Size(193, 20);
            this.txtFormat.TabIndex = 4;
            this.txtFormat.Text = "DD:HH:MM";
            this.txtFormat.Leave += new System.EventHandler(this.txtFormat_Leave);
            this.txtFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFormat_KeyPress);
            this.txtFormat.Enter += new System.EventHandler(this.txtFormat_Enter);
            // 
            // tlpImportPath
            // 
            this.tlpImportPath.ColumnCount = 4;
            this.tlpImportPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpImportPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 695F));
            this.tlpImportPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpImportPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpImportPath.Controls.Add(this.btnOpen, 2, 1);
            this.tlpImportPath.Controls.Add(this.txtFile, 1, 1);
            this.tlpImportPath.Controls.Add(this.txtFilePath, 1, 0);
            this.tlpImportPath.Controls.Add(this.label1, 0, 1);
            this.tlpImportPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpImportPath.Location = new System.Drawing.Point(0, 0);
            this.tlpImportPath.Margin = new System.Windows.Forms.Padding(0);
            this.tlpImportPath.Name = "tlpImportPath";
            this.tlpImportPath.Padding = new System.Windows.Forms.Padding(3);
            this.tlpImportPath.RowCount = 2;
            this.tlpImportPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImportPath.Size = new System.Drawing.Size(791, 89);
            this.tlpImportPath.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpen.Location = new System.Drawing.Point(710, 24);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(76, 62);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtFile
            // 
            this.txtFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFile.Location = new System.Drawing.Point(15, 26);
            this.txtFile.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(692, 57);
            this.txtFile.TabIndex = 0;
            this.txtFile.Text = "";
            this.txtFile.SelectionChanged += new System.EventHandler(this.txtFile_SelectionChanged);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilePath.Location = new System.Drawing.Point(16, 3);
            this.txtFilePath.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(691, 20);
            this.txtFilePath.TabIndex = 3;
            this.txtFilePath.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label1.Size = new System.Drawing.Size(12, 63);
            this.label1.TabIndex = 33;
            this.label1.Text = "*";
            // 
            // tlpGrid
            // 
            this.tlpGrid.ColumnCount = 2;
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.Controls.Add(this.label2, 0, 0);
            this.tlpGrid.Controls.Add(this.grdTimes, 1, 0);
            this.tlpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGrid.Location = new System.Drawing.Point(0, 133);
            this.tlpGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tlpGrid.Name = "tlpGrid";
            this.tlpGrid.RowCount = 1;
            this.tlpGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGrid.Size = new System.Drawing.Size(791, 160);
            this.tlpGrid.TabIndex = 3;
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
            this.label2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label2.Size = new System.Drawing.Size(12, 160);
            this.label2.TabIndex = 33;
            this.label2.Text = "*";
            // 
            // grdTimes
            // 
            this.grdTimes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdTimes.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            this.grdTimes.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdTimes_DesignTimeLayout.LayoutString = resources.GetString("grdTimes_DesignTimeLayout.LayoutString");
            this.grdTimes.DesignTimeLayout = grdTimes_DesignTimeLayout;
            this.grdTimes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdTimes.GroupByBoxVisible = false;
            this.grdTimes.Location = new System.Drawing.Point(15, 0);
            this.grdTimes.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grdTimes.Name = "grdTimes";
            this.grdTimes.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTimes.Size = new System.Drawing.Size(773, 157);
            this.grdTimes.TabIndex = 0;
            this.grdTimes.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdTimes.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdTimes.TableHeaderFormatStyle.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Near;
            this.grdTimes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTimes.SelectionChanged += new System.EventHandler(this.grdImportTimeTable_SelectionChanged);
            // 
            // erpImportTimesTables
            // 
            this.erpImportTimesTables.ContainerControl = this;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmImportTimesTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlImportTimesTable);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmImportTimesTables";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Import Times Tables";
            this.pnlImportTimesTable.ResumeLayout(false);
            this.tlpImportTimesTables.ResumeLayout(false);
            this.tlpImportTimesTables.PerformLayout();
            this.grpImportTimesTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdImportTimesTables)).EndInit();
            this.pnlImportTimesTable1.ResumeLayout(false);
            this.tlpImportTimesTables1.ResumeLayout(false);
            this.grdImportTimesTables1.ResumeLayout(false);
            this.tlpImportTimesTables2.ResumeLayout(false);
            this.tlpDetail.ResumeLayout(false);
            this.tlpDetail.PerformLayout();
            this.tlpFilter.ResumeLayout(false);
            this.tlpFilter.PerformLayout();
            this.tlpImportPath.ResumeLayout(false);
            this.tlpImportPath.PerformLayout();
            this.tlpGrid.ResumeLayout(false);
            this.tlpGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpImportTimesTables)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlImportTimesTable;
        private System.Windows.Forms.GroupBox grpImportTimesTables;
        private System.Windows.Forms.ErrorProvider erpImportTimesTables;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Janus.Windows.GridEX.GridEX grdTimes;
        private System.Windows.Forms.TableLayoutPanel tlpImportTimesTables2;
        private System.Windows.Forms.TableLayoutPanel tlpDetail;
        private System.Windows.Forms.TextBox txtLineSeparator;
        private System.Windows.Forms.Label lblColumnSeparator;
        private System.Windows.Forms.Label lblLineSeparator;
        private System.Windows.Forms.TextBox txtColumnSeparator;
        private System.Windows.Forms.TableLayoutPanel tlpFilter;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtLength;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblEqual;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtStart;
        private System.Windows.Forms.ComboBox cmbEqual;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TableLayoutPanel tlpImportPath;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.RichTextBox txtFile;
        private System.Windows.Forms.Label lblRunDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpRunDate;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.TextBox txtFormat;
        private System.Windows.Forms.TableLayoutPanel tlpImportTimesTables;
        private System.Windows.Forms.Button btnUpdate;
        private BaseTools.ToolStrip tlsImportTimesTables;
        private System.Windows.Forms.Panel pnlImportTimesTable1;
        private System.Windows.Forms.TableLayoutPanel tlpGrid;
        private Janus.Windows.GridEX.GridEX grdImportTimesTables;
        private BaseTools.GroupTitle gptTitle;
        private System.Windows.Forms.TableLayoutPanel tlpImportTimesTables1;
        private System.Windows.Forms.GroupBox grdImportTimesTables1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
    }
}
