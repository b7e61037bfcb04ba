/*
 * Provides a screen for keeping postal and contact addresses for personnel. The upper grid lists
 * personnel. Selecting a person loads that person's addresses into the lower grid, and selecting
 * an address copies it into the edit fields. The edit group stays disabled until New, Edit or Copy
 * is chosen, and both grids stay locked until Save or Cancel. The toolbar buttons and the shared
 * enumFunctionState field decide whether Save inserts or updates the cprsAddress object. A
 * database connection is opened around each data call and closed afterwards; access-level rules
 * are re-applied after every change of button state.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Reflection;
using PersonnelManagementBll.Personnel;
using BaseInformationManagementBll;
using General;
using BaseTools;
using Janus.Windows.GridEX;
namespace PersonnelManagement
{
    public class frmPersonnelAddress : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPersonnelAddress;
        private System.Windows.Forms.ErrorProvider erpPersonnelAddress;
        private System.Windows.Forms.GroupBox grpPersonnelAddress;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelAddress;
        private Janus.Windows.GridEX.GridEX grdAddress;
        private System.Windows.Forms.GroupBox grpPersonnelAddress1;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelAddress2;
        private System.Windows.Forms.Label lblWebSite;
        private System.Windows.Forms.Label lblE_Mail;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblWorkPhone;
        private System.Windows.Forms.Label lblHomePhone;
        private System.Windows.Forms.Label lblPostCode;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblHousing;
        private System.Windows.Forms.ComboBox cmbHousing;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtE_Mail;
        private System.Windows.Forms.TextBox txtWebSite;
        private BaseTools.ToolStrip tlsPersonnelAddress;
        private System.Windows.Forms.Panel pnlPersonnelAddress1;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelAddress1;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelAddress3;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.TableLayoutPanel tlpHome;
        private System.Windows.Forms.TextBox txtHomePhone;
        private System.Windows.Forms.TextBox txtAreaCode1;
        private System.Windows.Forms.TableLayoutPanel tlpWork;
        private System.Windows.Forms.TextBox txtAreaCode3;
        private System.Windows.Forms.TextBox txtWorkPhone;
        private System.Windows.Forms.TableLayoutPanel tlpMobile;
        private System.Windows.Forms.TextBox txtAreaCode2;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TableLayoutPanel tlpFax;
        private System.Windows.Forms.TextBox txtAreaCode4;
        private System.Windows.Forms.TextBox txtFax;

        /// <summary>
        /// Row index of the address being edited. EditFunction records it so SaveFunction can
        /// select the same row again after the grid is refetched.
        /// </summary>
        private int absolutePosition;
        /// <summary>
        /// Records whether the current edit is an insert (New or Copy) or an update (Edit).
        /// SaveFunction and ReloadFunction branch on it, and nothing resets it after Save or
        /// Cancel.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Main form that receives the report requests from PreviewFunction; it is assigned at the
        /// end of the constructor.
        /// </summary>
        private frmMain parentForm;

        /// <summary>
        /// Raised by CloseFunction with the key "PersonnelAddress". If nothing subscribes, Close
        /// does nothing.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Exposes the root panel, which holds every visible control of the form.
        /// </summary>
        public System.Windows.Forms.Panel panel
        {
            get { return pnlPersonnelAddress; }
        }

        /// <summary>
        /// Exposes the personnel grid to callers outside the form.
        /// </summary>
        public Janus.Windows.GridEX.GridEX PersonnelGrid
        {
            get { return grdPersonnel; }
        }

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
        /// Layout: a 25-pixel toolbar row, then the personnel grid (40%), the address grid (25%)
        /// and the scrollable edit panel (35%). The edit group starts disabled. Digit-only key
        /// filtering is wired to the post code, area code and number boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdAddress_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonnelAddress));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlPersonnelAddress = new System.Windows.Forms.Panel();
            this.tlpPersonnelAddress = new System.Windows.Forms.TableLayoutPanel();
            this.grdAddress = new Janus.Windows.GridEX.GridEX();
            this.grpPersonnelAddress = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsPersonnelAddress = new BaseTools.ToolStrip();
            this.pnlPersonnelAddress1 = new System.Windows.Forms.Panel();
            this.grpPersonnelAddress1 = new System.Windows.Forms.GroupBox();
            this.tlpPersonnelAddress1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpPersonnelAddress2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblHousing = new System.Windows.Forms.Label();
            this.cmbHousing = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.tlpPersonnelAddress3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.lblE_Mail = new System.Windows.Forms.Label();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.txtWebSite = new System.Windows.Forms.TextBox();
            this.txtE_Mail = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblWorkPhone = new System.Windows.Forms.Label();
            this.tlpHome = new System.Windows.Forms.TableLayoutPanel();
            this.txtHomePhone = new System.Windows.Forms.TextBox();
            this.txtAreaCode1 = new System.Windows.Forms.TextBox();
            this.tlpWork = new System.Windows.Forms.TableLayoutPanel();
            this.txtAreaCode3 = new System.Windows.Forms.TextBox();
            this.txtWorkPhone = new System.Windows.Forms.TextBox();
            this.tlpMobile = new System.Windows.Forms.TableLayoutPanel();
            this.txtAreaCode2 = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.tlpFax = new System.Windows.Forms.TableLayoutPanel();
            this.txtAreaCode4 = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.erpPersonnelAddress = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPersonnelAddress.SuspendLayout();
            this.tlpPersonnelAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAddress)).BeginInit();
            this.grpPersonnelAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlPersonnelAddress1.SuspendLayout();
            this.grpPersonnelAddress1.SuspendLayout();
            this.tlpPersonnelAddress1.SuspendLayout();
            this.tlpPersonnelAddress2.SuspendLayout();
            this.tlpPersonnelAddress3.SuspendLayout();
            this.tlpHome.SuspendLayout();
            this.tlpWork.SuspendLayout();
            this.tlpMobile.SuspendLayout();
            this.tlpFax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPersonnelAddress
            // 
            this.pnlPersonnelAddress.Controls.Add(this.tlpPersonnelAddress);
            this.pnlPersonnelAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnelAddress.Location = new System.Drawing.Point(0, 0);
            this.pnlPersonnelAddress.Name = "pnlPersonnelAddress";
            this.pnlPersonnelAddress.Size = new System.Drawing.Size(888, 726);
            this.pnlPersonnelAddress.TabIndex = 0;
            // 
            // tlpPersonnelAddress
            // 
            this.tlpPersonnelAddress.ColumnCount = 1;
            this.tlpPersonnelAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAddress.Controls.Add(this.grdAddress, 0, 2);
            this.tlpPersonnelAddress.Controls.Add(this.grpPersonnelAddress, 0, 1);
            this.tlpPersonnelAddress.Controls.Add(this.tlsPersonnelAddress, 0, 0);
            this.tlpPersonnelAddress.Controls.Add(this.pnlPersonnelAddress1, 0, 3);
            this.tlpPersonnelAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelAddress.Location = new System.Drawing.Point(0, 0);
            this.tlpPersonnelAddress.Name = "tlpPersonnelAddress";
            this.tlpPersonnelAddress.RowCount = 4;
            this.tlpPersonnelAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPersonnelAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPersonnelAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpPersonnelAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpPersonnelAddress.Size = new System.Drawing.Size(888, 726);
            this.tlpPersonnelAddress.TabIndex = 103;
            // 
            // grdAddress
            // 
            this.grdAddress.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdAddress.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grdAddress_DesignTimeLayout.LayoutString = resources.GetString("grdAddress_DesignTimeLayout.LayoutString");
            this.grdAddress.DesignTimeLayout = grdAddress_DesignTimeLayout;
            this.grdAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdAddress.GroupByBoxVisible = false;
            this.grdAddress.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdAddress.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.FirstCharacter;
            this.grdAddress.Location = new System.Drawing.Point(5, 308);
            this.grdAddress.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.grdAddress.Name = "grdAddress";
            this.grdAddress.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdAddress.Size = new System.Drawing.Size(878, 169);
            this.grdAddress.TabIndex = 103;
            this.grdAddress.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdAddress.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdAddress.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdAddress.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdAddress.SelectionChanged += new System.EventHandler(this.grdAddress_SelectionChanged);
            // 
            // grpPersonnelAddress
            // 
            this.grpPersonnelAddress.Controls.Add(this.grdPersonnel);
            this.grpPersonnelAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPersonnelAddress.Location = new System.Drawing.Point(3, 28);
            this.grpPersonnelAddress.Name = "grpPersonnelAddress";
            this.grpPersonnelAddress.Size = new System.Drawing.Size(882, 274);
            this.grpPersonnelAddress.TabIndex = 102;
            this.grpPersonnelAddress.TabStop = false;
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
            // tlsPersonnelAddress
            // 
            this.tlsPersonnelAddress.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsPersonnelAddress.Location = new System.Drawing.Point(0, 0);
            this.tlsPersonnelAddress.Name = "tlsPersonnelAddress";
            this.tlsPersonnelAddress.Size = new System.Drawing.Size(888, 25);
            this.tlsPersonnelAddress.TabIndex = 101;
            this.tlsPersonnelAddress.TabStop = true;
            this.tlsPersonnelAddress.Text = "toolStrip1";
            this.tlsPersonnelAddress.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsPersonnelAddress_ItemClicked);
            // 
            // pnlPersonnelAddress1
            // 
            this.pnlPersonnelAddress1.AutoScroll = true;
            this.pnlPersonnelAddress1.Controls.Add(this.grpPersonnelAddress1);
            this.pnlPersonnelAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnelAddress1.Location = new System.Drawing.Point(3, 483);
            this.pnlPersonnelAddress1.Name = "pnlPersonnelAddress1";
            this.pnlPersonnelAddress1.Size = new System.Drawing.Size(882, 240);
            this.pnlPersonnelAddress1.TabIndex = 104;
            this.pnlPersonnelAddress1.Resize += new System.EventHandler(this.pnlPersonnelAddress1_Resize);
            // 
            // grpPersonnelAddress1
            // 
            this.grpPersonnelAddress1.Controls.Add(this.tlpPersonnelAddress1);
            this.grpPersonnelAddress1.Enabled = false;
            this.grpPersonnelAddress1.Location = new System.Drawing.Point(0, 0);
            this.grpPersonnelAddress1.Name = "grpPersonnelAddress1";
            this.grpPersonnelAddress1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpPersonnelAddress1.Size = new System.Drawing.Size(710, 170);
            this.grpPersonnelAddress1.TabIndex = 0;
            this.grpPersonnelAddress1.TabStop = false;
            // 
            // tlpPersonnelAddress1
            // 
            this.tlpPersonnelAddress1.ColumnCount = 2;
            this.tlpPersonnelAddress1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 349F));
            this.tlpPersonnelAddress1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAddress1.Controls.Add(this.tlpPersonnelAddress2, 0, 0);
            this.tlpPersonnelAddress1.Controls.Add(this.tlpPersonnelAddress3, 1, 0);
            this.tlpPersonnelAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelAddress1.Location = new System.Drawing.Point(3, 13);
            this.tlpPersonnelAddress1.Name = "tlpPersonnelAddress1";
            this.tlpPersonnelAddress1.RowCount = 1;
            this.tlpPersonnelAddress1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAddress1.Size = new System.Drawing.Size(704, 154);
            this.tlpPersonnelAddress1.TabIndex = 1;
            // 
            // tlpPersonnelAddress2
            // 
            this.tlpPersonnelAddress2.ColumnCount = 3;
            this.tlpPersonnelAddress2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpPersonnelAddress2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpPersonnelAddress2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 737F));
            this.tlpPersonnelAddress2.Controls.Add(this.lblPostCode, 1, 2);
            this.tlpPersonnelAddress2.Controls.Add(this.lblAddress, 1, 1);
            this.tlpPersonnelAddress2.Controls.Add(this.lblHousing, 1, 0);
            this.tlpPersonnelAddress2.Controls.Add(this.cmbHousing, 2, 0);
            this.tlpPersonnelAddress2.Controls.Add(this.txtAddress, 2, 1);
            this.tlpPersonnelAddress2.Controls.Add(this.txtPostCode, 2, 2);
            this.tlpPersonnelAddress2.Location = new System.Drawing.Point(2, 0);
            this.tlpPersonnelAddress2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tlpPersonnelAddress2.Name = "tlpPersonnelAddress2";
            this.tlpPersonnelAddress2.RowCount = 4;
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress2.Size = new System.Drawing.Size(345, 154);
            this.tlpPersonnelAddress2.TabIndex = 0;
            // 
            // lblPostCode
            // 
            this.lblPostCode.AutoSize = true;
            this.lblPostCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPostCode.Location = new System.Drawing.Point(18, 120);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPostCode.Size = new System.Drawing.Size(112, 23);
            this.lblPostCode.TabIndex = 5;
            this.lblPostCode.Text = "Post Code";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddress.Location = new System.Drawing.Point(18, 24);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblAddress.Size = new System.Drawing.Size(112, 96);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address";
            // 
            // lblHousing
            // 
            this.lblHousing.AutoSize = true;
            this.lblHousing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHousing.Location = new System.Drawing.Point(18, 0);
            this.lblHousing.Name = "lblHousing";
            this.lblHousing.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblHousing.Size = new System.Drawing.Size(112, 24);
            this.lblHousing.TabIndex = 3;
            this.lblHousing.Text = "Housing";
            // 
            // cmbHousing
            // 
            this.cmbHousing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHousing.FormattingEnabled = true;
            this.cmbHousing.Location = new System.Drawing.Point(136, 3);
            this.cmbHousing.Name = "cmbHousing";
            this.cmbHousing.Size = new System.Drawing.Size(202, 21);
            this.cmbHousing.TabIndex = 0;
            this.cmbHousing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(136, 27);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(202, 90);
            this.txtAddress.TabIndex = 1;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new System.Drawing.Point(136, 123);
            this.txtPostCode.MaxLength = 10;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(202, 20);
            this.txtPostCode.TabIndex = 2;
            this.txtPostCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // tlpPersonnelAddress3
            // 
            this.tlpPersonnelAddress3.ColumnCount = 2;
            this.tlpPersonnelAddress3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpPersonnelAddress3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 737F));
            this.tlpPersonnelAddress3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelAddress3.Controls.Add(this.lblWebSite, 0, 5);
            this.tlpPersonnelAddress3.Controls.Add(this.lblE_Mail, 0, 4);
            this.tlpPersonnelAddress3.Controls.Add(this.lblHomePhone, 0, 0);
            this.tlpPersonnelAddress3.Controls.Add(this.txtWebSite, 1, 5);
            this.tlpPersonnelAddress3.Controls.Add(this.txtE_Mail, 1, 4);
            this.tlpPersonnelAddress3.Controls.Add(this.lblMobile, 0, 1);
            this.tlpPersonnelAddress3.Controls.Add(this.lblFax, 0, 3);
            this.tlpPersonnelAddress3.Controls.Add(this.lblWorkPhone, 0, 2);
            this.tlpPersonnelAddress3.Controls.Add(this.tlpHome, 1, 0);
            this.tlpPersonnelAddress3.Controls.Add(this.tlpWork, 1, 2);
            this.tlpPersonnelAddress3.Controls.Add(this.tlpMobile, 1, 1);
            this.tlpPersonnelAddress3.Controls.Add(this.tlpFax, 1, 3);
            this.tlpPersonnelAddress3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelAddress3.Location = new System.Drawing.Point(351, 0);
            this.tlpPersonnelAddress3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tlpPersonnelAddress3.Name = "tlpPersonnelAddress3";
            this.tlpPersonnelAddress3.RowCount = 7;
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPersonnelAddress3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelAddress3.Size = new System.Drawing.Size(351, 154);
            this.tlpPersonnelAddress3.TabIndex = 1;
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWebSite.Location = new System.Drawing.Point(3, 120);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblWebSite.Size = new System.Drawing.Size(112, 24);
            this.lblWebSite.TabIndex = 28;
            this.lblWebSite.Text = "WebSite";
            // 
            // lblE_Mail
            // 
            this.lblE_Mail.AutoSize = true;
            this.lblE_Mail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblE_Mail.Location = new System.Drawing.Point(3, 96);
            this.lblE_Mail.Name = "lblE_Mail";
            this.lblE_Mail.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblE_Mail.Size = new System.Drawing.Size(112, 24);
            this.lblE_Mail.TabIndex = 27;
            this.lblE_Mail.Text = "E_Mail";
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = true;
            this.lblHomePhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHomePhone.Location = new System.Drawing.Point(3, 0);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblHomePhone.Size = new System.Drawing.Size(112, 24);
            this.lblHomePhone.TabIndex = 6;
            this.lblHomePhone.Text = "Home Phone";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(121, 123);
            this.txtWebSite.MaxLength = 50;
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(202, 20);
            this.txtWebSite.TabIndex = 8;
            this.txtWebSite.Leave += new System.EventHandler(this.txtWebSite_Leave);
            this.txtWebSite.Enter += new System.EventHandler(this.txtWebSite_Enter);
            // 
            // txtE_Mail
            // 
            this.txtE_Mail.Location = new System.Drawing.Point(121, 99);
            this.txtE_Mail.MaxLength = 50;
            this.txtE_Mail.Name = "txtE_Mail";
            this.txtE_Mail.Size = new System.Drawing.Size(202, 20);
            this.txtE_Mail.TabIndex = 7;
            this.txtE_Mail.Leave += new System.EventHandler(this.txtE_Mail_Leave);
            this.txtE_Mail.Enter += new System.EventHandler(this.txtE_Mail_Enter);
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobile.Location = new System.Drawing.Point(3, 24);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMobile.Size = new System.Drawing.Size(112, 24);
            this.lblMobile.TabIndex = 9;
            this.lblMobile.Text = "Moblie";
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFax.Location = new System.Drawing.Point(3, 72);
            this.lblFax.Name = "lblFax";
            this.lblFax.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFax.Size = new System.Drawing.Size(112, 24);
            this.lblFax.TabIndex = 8;
            this.lblFax.Text = "Fax";
            // 
            // lblWorkPhone
            // 
            this.lblWorkPhone.AutoSize = true;
            this.lblWorkPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWorkPhone.Location = new System.Drawing.Point(3, 48);
            this.lblWorkPhone.Name = "lblWorkPhone";
            this.lblWorkPhone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblWorkPhone.Size = new System.Drawing.Size(112, 24);
            this.lblWorkPhone.TabIndex = 7;
            this.lblWorkPhone.Text = "Work Phone";
            // 
            // tlpHome
            // 
            this.tlpHome.ColumnCount = 2;
            this.tlpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpHome.Controls.Add(this.txtHomePhone, 1, 0);
            this.tlpHome.Controls.Add(this.txtAreaCode1, 0, 0);
            this.tlpHome.Location = new System.Drawing.Point(118, 0);
            this.tlpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tlpHome.Name = "tlpHome";
            this.tlpHome.RowCount = 1;
            this.tlpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpHome.Size = new System.Drawing.Size(209, 24);
            this.tlpHome.TabIndex = 3;
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHomePhone.Location = new System.Drawing.Point(44, 3);
            this.txtHomePhone.MaxLength = 8;
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(162, 20);
            this.txtHomePhone.TabIndex = 1;
            this.txtHomePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // txtAreaCode1
            // 
            this.txtAreaCode1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAreaCode1.Location = new System.Drawing.Point(3, 3);
            this.txtAreaCode1.MaxLength = 4;
            this.txtAreaCode1.Name = "txtAreaCode1";
            this.txtAreaCode1.Size = new System.Drawing.Size(35, 20);
            this.txtAreaCode1.TabIndex = 0;
            this.txtAreaCode1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // tlpWork
            // 
            this.tlpWork.ColumnCount = 2;
            this.tlpWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpWork.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpWork.Controls.Add(this.txtAreaCode3, 0, 0);
            this.tlpWork.Controls.Add(this.txtWorkPhone, 1, 0);
            this.tlpWork.Location = new System.Drawing.Point(118, 48);
            this.tlpWork.Margin = new System.Windows.Forms.Padding(0);
            this.tlpWork.Name = "tlpWork";
            this.tlpWork.RowCount = 1;
            this.tlpWork.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWork.Size = new System.Drawing.Size(209, 24);
            this.tlpWork.TabIndex = 5;
            // 
            // txtAreaCode3
            // 
            this.txtAreaCode3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAreaCode3.Location = new System.Drawing.Point(3, 3);
            this.txtAreaCode3.MaxLength = 4;
            this.txtAreaCode3.Name = "txtAreaCode3";
            this.txtAreaCode3.Size = new System.Drawing.Size(35, 20);
            this.txtAreaCode3.TabIndex = 0;
            this.txtAreaCode3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // txtWorkPhone
            // 
            this.txtWorkPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWorkPhone.Location = new System.Drawing.Point(44, 3);
            this.txtWorkPhone.MaxLength = 8;
            this.txtWorkPhone.Name = "txtWorkPhone";
            this.txtWorkPhone.Size = new System.Drawing.Size(162, 20);
            this.txtWorkPhone.TabIndex = 1;
            this.txtWorkPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // tlpMobile
            // 
            this.tlpMobile.ColumnCount = 2;
            this.tlpMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMobile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpMobile.Controls.Add(this.txtAreaCode2, 0, 0);
            this.tlpMobile.Controls.Add(this.txtMobile, 1, 0);
            this.tlpMobile.Location = new System.Drawing.Point(118, 24);
            this.tlpMobile.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMobile.Name = "tlpMobile";
            this.tlpMobile.RowCount = 1;
            this.tlpMobile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMobile.Size = new System.Drawing.Size(209, 24);
            this.tlpMobile.TabIndex = 4;
            // 
            // txtAreaCode2
            // 
            this.txtAreaCode2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAreaCode2.Location = new System.Drawing.Point(3, 3);
            this.txtAreaCode2.MaxLength = 4;
            this.txtAreaCode2.Name = "txtAreaCode2";
            this.txtAreaCode2.Size = new System.Drawing.Size(35, 20);
            this.txtAreaCode2.TabIndex = 0;
            this.txtAreaCode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // txtMobile
            // 
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobile.Location = new System.Drawing.Point(44, 3);
            this.txtMobile.MaxLength = 8;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(162, 20);
            this.txtMobile.TabIndex = 1;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // tlpFax
            // 
            this.tlpFax.ColumnCount = 2;
            this.tlpFax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpFax.Controls.Add(this.txtAreaCode4, 0, 0);
            this.tlpFax.Controls.Add(this.txtFax, 1, 0);
            this.tlpFax.Location = new System.Drawing.Point(118, 72);
            this.tlpFax.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFax.Name = "tlpFax";
            this.tlpFax.RowCount = 1;
            this.tlpFax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFax.Size = new System.Drawing.Size(209, 24);
            this.tlpFax.TabIndex = 6;
            // 
            // txtAreaCode4
            // 
            this.txtAreaCode4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAreaCode4.Location = new System.Drawing.Point(3, 3);
            this.txtAreaCode4.MaxLength = 4;
            this.txtAreaCode4.Name = "txtAreaCode4";
            this.txtAreaCode4.Size = new System.Drawing.Size(35, 20);
            this.txtAreaCode4.TabIndex = 0;
            this.txtAreaCode4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // txtFax
            // 
            this.txtFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFax.Location = new System.Drawing.Point(44, 3);
            this.txtFax.MaxLength = 8;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(162, 20);
            this.txtFax.TabIndex = 1;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
            // 
            // erpPersonnelAddress
            // 
            this.erpPersonnelAddress.ContainerControl = this;
            // 
            // frmPersonnelAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(888, 726);
            this.Controls.Add(this.pnlPersonnelAddress);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmPersonnelAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Personnel Address";
            this.pnlPersonnelAddress.ResumeLayout(false);
            this.tlpPersonnelAddress.ResumeLayout(false);
            this.tlpPersonnelAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAddress)).EndInit();
            this.grpPersonnelAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlPersonnelAddress1.ResumeLayout(false);
            this.grpPersonnelAddress1.ResumeLayout(false);
            this.tlpPersonnelAddress1.ResumeLayout(false);
            this.tlpPersonnelAddress2.ResumeLayout(false);
            this.tlpPersonnelAddress2.PerformLayout();
            this.tlpPersonnelAddress3.ResumeLayout(false);
            this.tlpPersonnelAddress3.PerformLayout();
            this.tlpHome.ResumeLayout(false);
            this.tlpHome.PerformLayout();
            this.tlpWork.ResumeLayout(false);
            this.tlpWork.PerformLayout();
            this.tlpMobile.ResumeLayout(false);
            this.tlpMobile.PerformLayout();
            this.tlpFax.ResumeLayout(false);
            this.tlpFax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelAddress)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Business objects for the personnel list and for the address being shown, inserted,
        /// updated or deleted. The field values that SetProperty writes into cprsAddress persist
        /// between saves.
        /// </summary>
        private CPersonnel cPersonnel = new CPersonnel();
        private CAddress cprsAddress = new CAddress();
        private ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Prefix for event-log sources; the method name is appended when an error is logged.
        /// </summary>
        private string _LogError = "PersonnelManagement.frmPersonnel";
        /// <summary>
        /// Scratch value that holds a stored phone string while grdAddress_SelectionChanged splits
        /// it into area code and number.
        /// </summary>
        private string strAreaCode = "";

        /// <summary>
        /// The resource texts are applied before the right-to-left check so that mirroring acts on
        /// the translated controls. The personnel list and the housing combo are loaded inside one
        /// opened connection.
        /// </summary>
        public frmPersonnelAddress(frmMain form)
        {
            InitializeComponent();
            UpdateLayoutResource();

            // Under a right-to-left culture the whole form is mirrored. E-mail, website and the
            // four phone tables are kept left-to-right so that Latin text and digits read normally
            // and each area code stays to the left of its number.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                Methods.setRightToLeft(this);
                txtE_Mail.RightToLeft = System.Windows.Forms.RightToLeft.No;
                txtWebSite.RightToLeft = System.Windows.Forms.RightToLeft.No;
                tlpHome.RightToLeft = System.Windows.Forms.RightToLeft.No;
                tlpMobile.RightToLeft = System.Windows.Forms.RightToLeft.No;
                tlpWork.RightToLeft = System.Windows.Forms.RightToLeft.No;
                tlpFax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            }

            // The connection stays open through Fetch. If the personnel grid raises
            // SelectionChanged while binding, that handler finds the connection open and reuses
            // it.
            SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
            FillCombo();
            Fetch("Personnel");
            SqlClient.CloseConnection();

            // With no personnel rows, every record button is turned off, New included, because an
            // address needs a person.
            if (grdPersonnel.CurrentRow == null)
            {
                ToolStripButton_Enabled("Start");
            }
            // Runs after the button states are set, because it can only disable buttons.
            ApplyAccessLevel();
            this.parentForm = form;
        }
        /// <summary>
        /// Pushes localized texts from the resource file onto the top-level controls. Any failure
        /// is written to the event log rather than shown to the user.
        /// </summary>
        private void UpdateLayoutResource()
        {
            System.Resources.ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
            rm.IgnoreCase = false;
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    Methods.setText(rm, ctrl);
                }
            }
            catch (Exception ex)
            {
                EventLogHandler.WriteLog(ex.Message, EventLogEntryType.Error, _LogError + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Disables New/Copy, Edit, Delete and Print when the "Personnel Address" rights deny them.
        /// It never enables a button, so callers run it after each ToolStripButton_Enabled call. If
        /// no access data is loaded, or it has no tables, nothing is restricted. Errors are shown
        /// in a message box.
        /// </summary>
        private void ApplyAccessLevel()
        {

            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address", CGeneral.IdentityItem.New))
                    {
                        tlsPersonnelAddress.tlbNew.Enabled = false;
                        tlsPersonnelAddress.tlbCopy.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address", CGeneral.IdentityItem.Edit))
                    {
                        tlsPersonnelAddress.tlbEdit.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address", CGeneral.IdentityItem.Delete))
                    {
                        tlsPersonnelAddress.tlbDelete.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address", CGeneral.IdentityItem.Print))
                    {
                        tlsPersonnelAddress.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Only acts while Cancel is enabled, that is, during New, Edit or Copy. It unlocks the
        /// grids and resets the buttons. It then re-reads the current address row into the fields,
        /// which discards the unsaved edits.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsPersonnelAddress.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                // Trims the buttons again to match whether an address row is current; with none,
                // only New stays enabled.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
                grdAddress_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Close is disabled during New, Edit and Copy, so the tab cannot be removed while an edit
        /// is pending.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsPersonnelAddress.tlbClose.Enabled)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("PersonnelAddress");
                }
            }
        }
        /// <summary>
        /// Locks both grids while the edit group is open, so a selection change cannot reload the
        /// fields mid-edit. Save and Cancel reverse this. Any other name changes nothing.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdAddress.Enabled = false;
                    grpPersonnelAddress1.Enabled = true;
                    break;
                case "Cancel":
                case "Save":
                    grdPersonnel.Enabled = true;
                    grdAddress.Enabled = true;
                    grpPersonnelAddress1.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Same as New but without clearing the fields. Saving then inserts a new address built
        /// from the values of the address that was shown.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsPersonnelAddress.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbHousing.Focus();
            }
        }
        /// <summary>
        /// Delete is marked checked while the business object deletes the current record. Only on
        /// success is the grid row removed and the fields reloaded from whatever row becomes
        /// current.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsPersonnelAddress.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");
                if (cprsAddress.Delete())
                {
                    grdAddress.CurrentRow.Delete();
                    grdAddress.Refresh();
                    grdAddress_SelectionChanged(this, EventArgs.Empty);
                }
                // The check mark is cleared whether or not the delete succeeded.
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }

        }
        /// <summary>
        /// Closes the housing list before ReloadFunction refills it.
        /// </summary>
        private void DroppedDown()
        {
            cmbHousing.DroppedDown = false;
        }

        /// <summary>
        /// Stores the current grid row in absolutePosition so that SaveFunction can return to it
        /// after the refetch.
        /// </summary>
        public void EditFunction()
        {
            if (tlsPersonnelAddress.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                absolutePosition = grdAddress.Row;
                ApplyAccessLevel();
                cmbHousing.Focus();
            }
        }

        /// <summary>
        /// Clears every input inside the edit group and any error marks that erpPersonnelAddress
        /// holds for them.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control ctrl in grpPersonnelAddress1.Controls)
            {
                Methods.emptyControls(ctrl, erpPersonnelAddress);
            }
        }
        /// <summary>
        /// Unbinds the address grid when no person is selected.
        /// </summary>
        private void EmptyGrid()
        {
            grdAddress.DataSource = (null);
            grdAddress.SetDataBinding(grdAddress.DataSource, "");
        }
        /// <summary>
        /// "Personnel" loads the full personnel list. "PersonnelAddress" loads the addresses of the
        /// person in the selected personnel row, using its Id cell, so that row must not be null.
        /// Other names do nothing. The caller opens the connection.
        /// </summary>
        private void Fetch(string objectName)
        {
            if (objectName == "Personnel")
            {
                grdPersonnel.DataSource = cPersonnel.Fetch();
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "PersonnelAddress")
            {
                grdAddress.DataSource = cprsAddress.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdAddress.SetDataBinding(grdAddress.DataSource, "");
            }
        }
        /// <summary>
        /// Loads the housing choices from the housing table into the combo. The caller opens the
        /// connection.
        /// </summary>
        private void FillCombo()
        {
            Methods.setCombo(cmbHousing, cmbHousing.SelectedIndex, "dbGeneralData.dbo.tblHousing", new string[0]);
        }

        /// <summary>
        /// Titles the address grid with the selected person's first and last name joined by a
        /// space, or clears the title when no data row is selected.
        /// </summary>
        private void GridHeader()
        {

            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                grdAddress.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            }
            else
            {
                grdAddress.RootTable.Caption = "";
            }

            grdAddress.Refresh();
        }


        public void HelpFunction()
        {

        }
        /// <summary>
        /// Result of the business-object insert; true makes SaveFunction leave edit mode.
        /// </summary>
        private bool InsertFunction()
        {

            return cprsAddress.Insert();
        }

        /// <summary>
        /// Sets the state to an insert and empties the fields so the new address starts blank.
        /// </summary>
        public void NewFunction()
        {
            if (tlsPersonnelAddress.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                EmptyControls();
                cmbHousing.Focus();
            }
        }
        /// <summary>
        /// Sets the main form's object and parent-object names, then asks it to add, list and focus
        /// the personnel reports tab. Unlike the other commands, it does not check its own button.
        /// </summary>
        public void PreviewFunction()
        {
            parentForm.objectName = "Address";
            parentForm.parentObjectName = "Personnel";
            parentForm.addTab("PersonnelReports");
            parentForm.explorerItems("PersonnelReports");
            parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// The Reload button is only visible between New/Edit/Copy and Save/Cancel. It refills the
        /// housing combo with a fresh connection; the other fields keep their text.
        /// </summary>
        public void ReloadFunction()
        {
            switch (enumFunctionState)
            {
                case Methods.FunctionState.New:
                case Methods.FunctionState.Edit:
                    DroppedDown();
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    FillCombo();
                    SqlClient.CloseConnection();
                    break;
            }
        }

        /// <summary>
        /// Flow: SetProperty validates and copies the fields into cprsAddress. If nothing flags the
        /// input, the record is inserted or updated according to enumFunctionState. On success the
        /// grids are unlocked, the addresses are refetched and a row is reselected. On failure the
        /// form stays in edit mode.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsPersonnelAddress.tlbSave.Enabled)
            {
                bool flag = false;

                    // Methods.IsEmpty is a shared flag that SetProperty raises for blank or
                    // invalid input, so it has to be cleared before each validation.
                    Methods.IsEmpty = false;
                    SetProperty();
                if (!Methods.IsEmpty)
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                        // Copy also sets the state to New, so both New and Copy reach the insert
                        // branch.
                        if (enumFunctionState == Methods.FunctionState.New)
                        {
                            flag = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Edit)
                        {
                            flag = UpdateFunction();
                        }

                        if (flag)
                        {
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch("PersonnelAddress");
                            // A new address is selected as the last row, which assumes the refetch
                            // returns it last. An edited address is selected again by its saved
                            // row index.
                            if (enumFunctionState == Methods.FunctionState.New)
                            {
                                grdAddress.Row = grdAddress.RowCount - 1;
                            }
                            else if (enumFunctionState == Methods.FunctionState.Edit)
                            {
                                grdAddress.Row = absolutePosition;
                            }

                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        // Runs even when the insert or update throws, so the connection never
                        // stays open.
                        SqlClient.CloseConnection();
                    }

                }
            }
        }

        #region Set Properties

        /// <summary>
        /// Copies the edit fields into cprsAddress. It raises Methods.IsEmpty when every field is
        /// blank or when the post code is not exactly 10 characters. The other fields are still
        /// copied when the post code fails, but SaveFunction then skips the save.
        /// </summary>
        private void SetProperty()
        {
            // && binds tighter than ||, so the post code only counts as content when it is
            // non-empty and not "0000000000". A form holding only that value is treated as empty.
            if (cmbHousing.Text != "" || txtAddress.Text != "" || txtPostCode.Text != "" && txtPostCode.Text != "0000000000" || txtHomePhone.Text != "" || txtWorkPhone.Text != "" || txtFax.Text != "" || txtMobile.Text != "" || txtE_Mail.Text != "" || txtWebSite.Text != "")
            {
                cprsAddress.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                cprsAddress.Housing = cmbHousing.SelectedIndex != -1 ? cmbHousing.SelectedValue.ToString() : "";
                cprsAddress.Address = txtAddress.Text;

                // A post code of "0000000000" is stored as an empty string.
                if (txtPostCode.Text != "0000000000")
                {
                    cprsAddress.PostCode = txtPostCode.Text;
                }
                else
                {
                    cprsAddress.PostCode = "";
                }

                if (txtPostCode.Text != "" && txtPostCode.Text != "0000000000")
                {
                    // This means any length other than 10. With MaxLength 10, only shorter codes
                    // reach it; for example "12345" sets the error mark and blocks the save.
                    if (txtPostCode.Text.Length < 10 || txtPostCode.Text.Length > 10)
                    {
                        erpPersonnelAddress.SetError(txtPostCode, rm.GetString("msgPostCode"));
                        Methods.IsEmpty = true;
                    }
                }


                // Each phone is stored as "area-number" from the trimmed boxes. Area "21" and
                // number "5551234" give "21-5551234". An empty area still gives "-5551234". An
                // empty number stores "" even when an area code was typed.
                if (txtHomePhone.Text.Trim() != "")
                {
                    cprsAddress.HomePhone = txtAreaCode1.Text.Trim() + "-" + txtHomePhone.Text.Trim();
                }
                else
                {
                    cprsAddress.HomePhone = "";
                }

                if (txtMobile.Text.Trim() != "")
                {
                    cprsAddress.Mobile = txtAreaCode2.Text.Trim() + "-" + txtMobile.Text.Trim();
                }
                else
                {
                    cprsAddress.Mobile = "";
                }

                if (txtWorkPhone.Text.Trim() != "")
                {
                    cprsAddress.WorkPhone = txtAreaCode3.Text.Trim() + "-" + txtWorkPhone.Text.Trim();
                }
                else
                {
                    cprsAddress.WorkPhone = "";
                }

                if (txtFax.Text.Trim() != "")
                {
                    cprsAddress.Fax = txtAreaCode4.Text.Trim() + "-" + txtFax.Text.Trim();
                }
                else
                {
                    cprsAddress.Fax = "";
                }

                cprsAddress.E_Mail = txtE_Mail.Text;
                cprsAddress.WebPage = txtWebSite.Text;
            }
            else
            {
                Methods.IsEmpty = true;
            }
        }

        #endregion

        #region Toolstrip Buttons' State

        /// <summary>
        /// Re-syncs the toolbar after Cancel, Delete or a change of person. The "Save" case enables
        /// every record button when an address is current; otherwise only New stays on.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdAddress.CurrentRow != null)
            {
                ToolStripButton_Enabled("Save");
            }
            else
            {
                ToolStripButton_Enabled("None");
            }
        }
        /// <summary>
        /// Sets toolbar states by name. "None" and "Start" touch only the four record buttons.
        /// "New", "Edit" and "Copy" enter editing and check the chosen button. "Delete" and
        /// "AfterDelete" only toggle its check mark. "Save" and "Cancel" leave editing. Unknown
        /// names change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsPersonnelAddress.tlbNew.Enabled = true;
                    tlsPersonnelAddress.tlbEdit.Enabled = false;
                    tlsPersonnelAddress.tlbCopy.Enabled = false;
                    tlsPersonnelAddress.tlbDelete.Enabled = false;
                    break;
                // Used when no person is selected, so even New is off.
                case "Start":
                    tlsPersonnelAddress.tlbNew.Enabled = false;
                    tlsPersonnelAddress.tlbEdit.Enabled = false;
                    tlsPersonnelAddress.tlbCopy.Enabled = false;
                    tlsPersonnelAddress.tlbDelete.Enabled = false;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsPersonnelAddress.tlbNew.Enabled = false;
                    tlsPersonnelAddress.tlbEdit.Enabled = false;
                    tlsPersonnelAddress.tlbCopy.Enabled = false;
                    tlsPersonnelAddress.tlbDelete.Enabled = false;
                    tlsPersonnelAddress.tlbClose.Enabled = false;
                    tlsPersonnelAddress.tlbSave.Enabled = true;
                    tlsPersonnelAddress.tlbCancel.Enabled = true;
                    tlsPersonnelAddress.tlbReload.Visible = true;
                    if (strButtonName == "New")
                    {
                        tlsPersonnelAddress.tlbNew.Checked = true;
                    }
                    else if (strButtonName == "Edit")
                    {
                        tlsPersonnelAddress.tlbEdit.Checked = true;
                    }
                    else if (strButtonName == "Copy")
                    {
                        tlsPersonnelAddress.tlbCopy.Checked = true;
                    }
                    break;
                case "Delete":
                    tlsPersonnelAddress.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsPersonnelAddress.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    tlsPersonnelAddress.tlbNew.Enabled = true;
                    tlsPersonnelAddress.tlbEdit.Enabled = true;
                    tlsPersonnelAddress.tlbCopy.Enabled = true;
                    tlsPersonnelAddress.tlbDelete.Enabled = true;
                    tlsPersonnelAddress.tlbClose.Enabled = true;
                    tlsPersonnelAddress.tlbSave.Enabled = false;
                    tlsPersonnelAddress.tlbCancel.Enabled = false;
                    tlsPersonnelAddress.tlbNew.Checked = false;
                    tlsPersonnelAddress.tlbEdit.Checked = false;
                    tlsPersonnelAddress.tlbCopy.Checked = false;
                    tlsPersonnelAddress.tlbDelete.Checked = false;
                    tlsPersonnelAddress.tlbReload.Visible = false;
                    break;
            }
        }

        #endregion

        private bool UpdateFunction()
        {

            return cprsAddress.Update();
        }
        /// <summary>
        /// The Delete key clears the housing selection, which is the only way to leave a
        /// drop-down-list combo blank. SetProperty then stores Housing as "".
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (sender is ComboBox)
                {
                    ((ComboBox)sender).SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// Clears the fields and loads them from the current address row. It also writes that row's
        /// Id into the first slot of cprsAddress.EditId. With no row, focus moves back to the
        /// personnel grid. Cancel and Delete call it directly to refresh the fields.
        /// </summary>
        private void grdAddress_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdAddress.CurrentRow != null)
            {
                ((object[])cprsAddress.EditId)[0] = grdAddress.CurrentRow.Cells["Id"].Value.ToString();
                // The housing combo is matched by its display text, not by its value.
                cmbHousing.Text = grdAddress.CurrentRow.Cells["Housing"].Value.ToString();
                txtAddress.Text = grdAddress.CurrentRow.Cells["Address"].Value.ToString();
                txtPostCode.Text = grdAddress.CurrentRow.Cells["Postcode"].Value.ToString();
                // A database null renders as "" through ToString, so this test also protects the
                // string cast below.
                if (grdAddress.CurrentRow.Cells["HomePhone"].Value.ToString() != "")
                {
                    strAreaCode = (string)grdAddress.CurrentRow.Cells["HomePhone"].Value;
                    // Splits at the first dash: "21-5551234" gives area "21" and number "5551234".
                    // A value without a dash goes wholly into the number box, and the area box
                    // stays empty from EmptyControls. The other three phones follow the same rule.
                    if (strAreaCode.IndexOf("-") >= 0)
                    {
                        txtAreaCode1.Text = strAreaCode.Substring(0, strAreaCode.IndexOf("-"));
                        txtHomePhone.Text = strAreaCode.Substring(strAreaCode.IndexOf("-") + 1);
                    }
                    else
                    {
                        txtHomePhone.Text = strAreaCode;
                    }
                }
                if (grdAddress.CurrentRow.Cells["Mobile"].Value.ToString() != "")
                {
                    strAreaCode = (string)grdAddress.CurrentRow.Cells["Mobile"].Value;
                    if (strAreaCode.IndexOf("-") >= 0)
                    {
                        txtAreaCode2.Text = strAreaCode.Substring(0, strAreaCode.IndexOf("-"));
                        txtMobile.Text = strAreaCode.Substring(strAreaCode.IndexOf("-") + 1);
                    }
                    else
                    {
                        txtMobile.Text = strAreaCode;
                    }
                }
                if (grdAddress.CurrentRow.Cells["WorkPhone"].Value.ToString() != "")
                {
                    strAreaCode = (string)grdAddress.CurrentRow.Cells["WorkPhone"].Value;
                    if (strAreaCode.IndexOf("-") >= 0)
                    {
                        txtAreaCode3.Text = strAreaCode.Substring(0, strAreaCode.IndexOf("-"));
                        txtWorkPhone.Text = strAreaCode.Substring(strAreaCode.IndexOf("-") + 1);
                    }
                    else
                    {
                        txtWorkPhone.Text = strAreaCode;
                    }
                }
                if (grdAddress.CurrentRow.Cells["Fax"].Value.ToString() != "")
                {
                    strAreaCode = (string)grdAddress.CurrentRow.Cells["Fax"].Value;
                    if (strAreaCode.IndexOf("-") >= 0)
                    {
                        txtAreaCode4.Text = strAreaCode.Substring(0, strAreaCode.IndexOf("-"));
                        txtFax.Text = strAreaCode.Substring(strAreaCode.IndexOf("-") + 1);
                    }
                    else
                    {
                        txtFax.Text = strAreaCode;
                    }
                }
                txtE_Mail.Text = grdAddress.CurrentRow.Cells["E_Mail"].Value.ToString();
                txtWebSite.Text = grdAddress.CurrentRow.Cells["WebPage"].Value.ToString();
                cmbHousing.Focus();
            }
            else
            {
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// Replaces the displayed birth date text with a Persian calendar date under a
        /// right-to-left culture, otherwise with the default format. The cell value itself is left
        /// unchanged.
        /// </summary>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // بر حسب زبان سیستم و تاریخ هر کدام را واکشی می کند 
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
            {
                e.Row.Cells["BirthDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
        }
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            GridHeader();
            // Addresses load only for a row that carries data. The connection check lets this
            // handler run both inside code that has already opened the connection and on its own.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementBll.PersonnelManagementDatabase.ConnectionString);
                    Fetch("PersonnelAddress");
                    SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("PersonnelAddress");
                }
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
            else
            {
                // With no person selected, the address grid and fields are cleared and all record
                // buttons are disabled.
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }
        /// <summary>
        /// Grows the edit group to fill the panel but never shrinks it below its design size of
        /// 710×170. A smaller panel scrolls instead, because it has AutoScroll on.
        /// </summary>
        private void pnlPersonnelAddress1_Resize(object sender, EventArgs e)
        {
            if (grpPersonnelAddress1.Width < pnlPersonnelAddress1.Width)
            {
                grpPersonnelAddress1.Width = pnlPersonnelAddress1.Width;
            }
            if (grpPersonnelAddress1.Height < pnlPersonnelAddress1.Height)
            {
                grpPersonnelAddress1.Height = pnlPersonnelAddress1.Height;
            }
        }
        /// <summary>
        /// Dispatches on the clicked item's Tag text. Each command checks its own button state
        /// where it needs to, and an unknown tag is ignored.
        /// </summary>
        private void tlsPersonnelAddress_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    NewFunction();
                    break;
                case "Edit":
                    EditFunction();
                    break;
                case "Copy":
                    CopyFunction();
                    break;
                case "Delete":
                    DeleteFunction();
                    break;
                case "Save":
                    SaveFunction();
                    break;
                case "Cancel":
                    CancelFunction();
                    break;
                case "Reload":
                    ReloadFunction();
                    break;
                case "Print":
                    PreviewFunction();
                    break;
                case "Help":
                    HelpFunction();
                    break;
                case "Close":
                    CloseFunction();
                    break;
            }

        }
        /// <summary>
        /// Switches the keyboard to US English while the e-mail box has focus. Leave restores the
        /// keyboard for the current culture.
        /// </summary>
        private void txtE_Mail_Enter(object sender, EventArgs e)
        {
            txtE_Mail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("EN-US"));
        }

        private void txtE_Mail_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Shared by the post code, area code and number boxes.
        /// </summary>
        private void keyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character 8) get through; every other key is marked
            // handled and discarded.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8))
                e.Handled = true;

        }

        /// <summary>
        /// Same keyboard switch as the e-mail box, applied to the website box.
        /// </summary>
        private void txtWebSite_Enter(object sender, EventArgs e)
        {
            txtWebSite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("EN-US"));
        }

        private void txtWebSite_Leave(object sender, EventArgs e)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CurrentCulture);
        }
    }
}
