/*
 * Edits the training records of whichever employee is selected in the upper grid. The constructor
 * loads every employee and the training catalog. Choosing an employee fetches that person's
 * training rows into the middle grid, and choosing a training row copies its fields into the
 * editing group below. The toolbar runs a mode cycle: New, Edit or Copy lock both grids, unlock
 * the editor and set enumFunctionState. Save then inserts or updates through the shared
 * cprsTraining object, refetches and reselects, while Cancel restores browsing. Button states come
 * from ToolStripButton_Enabled and are then narrowed by ApplyAccessLevel, which must run after it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Threading;

using Janus.Windows.GridEX;

using PersonnelManagementBll;
using PersonnelManagementBll.Personnel;
using PersonnelManagementBll.Training;

using BaseInformationManagementBll;

using General;
using BaseTools;

namespace PersonnelManagement
{
    /// <summary>
    /// Manages training courses of personnel including training, evaluation, mark, graduation date and costs
    /// </summary>
    public class frmPersonnelTraining : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPersonnelTraining;
        private System.Windows.Forms.GroupBox grpPersonnel;
        private System.Windows.Forms.ErrorProvider erpPersonnelTraining;
        private System.Windows.Forms.GroupBox grpPersonnelTraining;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelTraining1;
        private System.Windows.Forms.CheckBox chkReport;
        private System.Windows.Forms.TextBox txtEvaluation;
        private System.Windows.Forms.Label lblTraining;
        private System.Windows.Forms.Label lblEvaluation;
        private System.Windows.Forms.Label lblMark;
        private System.Windows.Forms.Label lblGraduationDate;
        private FarsiLibrary.Win.Controls.FADatePicker fdpGraduationDate;
        private System.Windows.Forms.Label lblTuition;
        private System.Windows.Forms.Label lblMissionValue;
        private System.Windows.Forms.Label lblTransportValue;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtTuition;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtMissionValue;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtTransportValue;
        private System.Windows.Forms.MaskedTextBox txtMark;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbTraining;
        private System.Windows.Forms.Label lblReport;
        private Janus.Windows.GridEX.GridEX grdPersonnelTraining;
        private System.Windows.Forms.TableLayoutPanel tlpPersonnelTraining;
        private BaseTools.ToolStrip tlsPersonnelTraining;
        private System.Windows.Forms.Panel pnlPersonnelTraining1;
        private Janus.Windows.GridEX.GridEX grdPersonnel;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Set to Insert by New and Copy and to Update by Edit; only SaveFunction reads it, to
        /// choose between InsertFunction and UpdateFunction.
        /// </summary>
        private Methods.FunctionState enumFunctionState;
        /// <summary>
        /// Main form given to the constructor; PreviewFunction uses it to open and focus the
        /// reports tab.
        /// </summary>
        private frmMain parentForm;

        /// <summary>
        /// raised to remove the tab of this form from main form
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// main panel of form
        /// </summary>
        public System.Windows.Forms.Panel panel
        {
            get { return pnlPersonnelTraining; }
        }

        /// <summary>
        /// personnel training grid
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            get { return grdPersonnelTraining; }
        }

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
        /// Builds a four-row table: toolbar (fixed 25 px), personnel grid (40%), training grid
        /// (20%) and the scrolling editor panel (40%). It wires the grid, toolbar and date-picker
        /// handlers. The editing group starts disabled, so its fields cannot be changed until New,
        /// Edit or Copy enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdPersonnelTraining_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonnelTraining));
            Janus.Windows.GridEX.GridEXLayout grdPersonnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlPersonnelTraining = new System.Windows.Forms.Panel();
            this.tlpPersonnelTraining = new System.Windows.Forms.TableLayoutPanel();
            this.grdPersonnelTraining = new Janus.Windows.GridEX.GridEX();
            this.grpPersonnel = new System.Windows.Forms.GroupBox();
            this.grdPersonnel = new Janus.Windows.GridEX.GridEX();
            this.tlsPersonnelTraining = new BaseTools.ToolStrip();
            this.pnlPersonnelTraining1 = new System.Windows.Forms.Panel();
            this.grpPersonnelTraining = new System.Windows.Forms.GroupBox();
            this.tlpPersonnelTraining1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtEvaluation = new System.Windows.Forms.TextBox();
            this.lblTraining = new System.Windows.Forms.Label();
            this.lblEvaluation = new System.Windows.Forms.Label();
            this.lblMark = new System.Windows.Forms.Label();
            this.lblGraduationDate = new System.Windows.Forms.Label();
            this.fdpGraduationDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txtTransportValue = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtMissionValue = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.lblTransportValue = new System.Windows.Forms.Label();
            this.lblMissionValue = new System.Windows.Forms.Label();
            this.lblTuition = new System.Windows.Forms.Label();
            this.txtMark = new System.Windows.Forms.MaskedTextBox();
            this.cmbTraining = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtTuition = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.chkReport = new System.Windows.Forms.CheckBox();
            this.erpPersonnelTraining = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlPersonnelTraining.SuspendLayout();
            this.tlpPersonnelTraining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnelTraining)).BeginInit();
            this.grpPersonnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).BeginInit();
            this.pnlPersonnelTraining1.SuspendLayout();
            this.grpPersonnelTraining.SuspendLayout();
            this.tlpPersonnelTraining1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTraining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelTraining)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPersonnelTraining
            // 
            this.pnlPersonnelTraining.Controls.Add(this.tlpPersonnelTraining);
            this.pnlPersonnelTraining.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnelTraining.Location = new System.Drawing.Point(0, 0);
            this.pnlPersonnelTraining.Name = "pnlPersonnelTraining";
            this.pnlPersonnelTraining.Size = new System.Drawing.Size(897, 778);
            this.pnlPersonnelTraining.TabIndex = 0;
            // 
            // tlpPersonnelTraining
            // 
            this.tlpPersonnelTraining.ColumnCount = 1;
            this.tlpPersonnelTraining.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelTraining.Controls.Add(this.grdPersonnelTraining, 0, 2);
            this.tlpPersonnelTraining.Controls.Add(this.grpPersonnel, 0, 1);
            this.tlpPersonnelTraining.Controls.Add(this.tlsPersonnelTraining, 0, 0);
            this.tlpPersonnelTraining.Controls.Add(this.pnlPersonnelTraining1, 0, 3);
            this.tlpPersonnelTraining.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelTraining.Location = new System.Drawing.Point(0, 0);
            this.tlpPersonnelTraining.Name = "tlpPersonnelTraining";
            this.tlpPersonnelTraining.RowCount = 4;
            this.tlpPersonnelTraining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPersonnelTraining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPersonnelTraining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpPersonnelTraining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpPersonnelTraining.Size = new System.Drawing.Size(897, 778);
            this.tlpPersonnelTraining.TabIndex = 102;
            // 
            // grdPersonnelTraining
            // 
            this.grdPersonnelTraining.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPersonnelTraining.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.EntireRow;
            this.grdPersonnelTraining.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPersonnelTraining.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPersonnelTraining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdPersonnelTraining.GroupByBoxVisible = false;
            grdPersonnelTraining_Layout_0.IsCurrentLayout = true;
            grdPersonnelTraining_Layout_0.Key = "PersonnelTraining";
            grdPersonnelTraining_Layout_0.LayoutString = resources.GetString("grdPersonnelTraining_Layout_0.LayoutString");
            this.grdPersonnelTraining.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdPersonnelTraining_Layout_0});
            this.grdPersonnelTraining.Location = new System.Drawing.Point(3, 329);
            this.grdPersonnelTraining.Name = "grdPersonnelTraining";
            this.grdPersonnelTraining.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnelTraining.Size = new System.Drawing.Size(891, 144);
            this.grdPersonnelTraining.TabIndex = 103;
            this.grdPersonnelTraining.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnelTraining.TableHeaderFormatStyle.ForeColor = System.Drawing.Color.Blue;
            this.grdPersonnelTraining.TableHeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPersonnelTraining.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPersonnelTraining.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnelTraining.SelectionChanged += new System.EventHandler(this.grdPersonnelTraining_SelectionChanged);
            this.grdPersonnelTraining.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnelTraining_FormattingRow);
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
            this.grdPersonnel.TabIndex = 0;
            this.grdPersonnel.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdPersonnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPersonnel.SelectionChanged += new System.EventHandler(this.grdPersonnel_SelectionChanged);
            this.grdPersonnel.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdPersonnel_FormattingRow);
            // 
            // tlsPersonnelTraining
            // 
            this.tlsPersonnelTraining.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsPersonnelTraining.Location = new System.Drawing.Point(0, 0);
            this.tlsPersonnelTraining.Name = "tlsPersonnelTraining";
            this.tlsPersonnelTraining.Size = new System.Drawing.Size(897, 25);
            this.tlsPersonnelTraining.TabIndex = 101;
            this.tlsPersonnelTraining.TabStop = true;
            this.tlsPersonnelTraining.Text = "toolStrip1";
            this.tlsPersonnelTraining.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsPersonnelTraining_ItemClicked);
            // 
            // pnlPersonnelTraining1
            // 
            this.pnlPersonnelTraining1.AutoScroll = true;
            this.pnlPersonnelTraining1.Controls.Add(this.grpPersonnelTraining);
            this.pnlPersonnelTraining1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersonnelTraining1.Location = new System.Drawing.Point(3, 479);
            this.pnlPersonnelTraining1.Name = "pnlPersonnelTraining1";
            this.pnlPersonnelTraining1.Size = new System.Drawing.Size(891, 296);
            this.pnlPersonnelTraining1.TabIndex = 104;
            this.pnlPersonnelTraining1.Resize += new System.EventHandler(this.pnlPersonnelTraining1_Resize);
            // 
            // grpPersonnelTraining
            // 
            this.grpPersonnelTraining.Controls.Add(this.tlpPersonnelTraining1);
            this.grpPersonnelTraining.Enabled = false;
            this.grpPersonnelTraining.Location = new System.Drawing.Point(0, 0);
            this.grpPersonnelTraining.Name = "grpPersonnelTraining";
            this.grpPersonnelTraining.Size = new System.Drawing.Size(630, 236);
            this.grpPersonnelTraining.TabIndex = 0;
            this.grpPersonnelTraining.TabStop = false;
            // 
            // tlpPersonnelTraining1
            // 
            this.tlpPersonnelTraining1.ColumnCount = 3;
            this.tlpPersonnelTraining1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpPersonnelTraining1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tlpPersonnelTraining1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPersonnelTraining1.Controls.Add(this.label1, 0, 0);
            this.tlpPersonnelTraining1.Controls.Add(this.lblReport, 1, 4);
            this.tlpPersonnelTraining1.Controls.Add(this.txtEvaluation, 2, 1);
            this.tlpPersonnelTraining1.Controls.Add(this.lblTraining, 1, 0);
            this.tlpPersonnelTraining1.Controls.Add(this.lblEvaluation, 1, 1);
            this.tlpPersonnelTraining1.Controls.Add(this.lblMark, 1, 2);
            this.tlpPersonnelTraining1.Controls.Add(this.lblGraduationDate, 1, 3);
            this.tlpPersonnelTraining1.Controls.Add(this.fdpGraduationDate, 2, 3);
            this.tlpPersonnelTraining1.Controls.Add(this.txtTransportValue, 2, 7);
            this.tlpPersonnelTraining1.Controls.Add(this.txtMissionValue, 2, 6);
            this.tlpPersonnelTraining1.Controls.Add(this.lblTransportValue, 1, 7);
            this.tlpPersonnelTraining1.Controls.Add(this.lblMissionValue, 1, 6);
            this.tlpPersonnelTraining1.Controls.Add(this.lblTuition, 1, 5);
            this.tlpPersonnelTraining1.Controls.Add(this.txtMark, 2, 2);
            this.tlpPersonnelTraining1.Controls.Add(this.cmbTraining, 2, 0);
            this.tlpPersonnelTraining1.Controls.Add(this.txtTuition, 2, 5);
            this.tlpPersonnelTraining1.Controls.Add(this.chkReport, 2, 4);
            this.tlpPersonnelTraining1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPersonnelTraining1.Location = new System.Drawing.Point(3, 16);
            this.tlpPersonnelTraining1.Name = "tlpPersonnelTraining1";
            this.tlpPersonnelTraining1.RowCount = 9;
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPersonnelTraining1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPersonnelTraining1.Size = new System.Drawing.Size(624, 217);
            this.tlpPersonnelTraining1.TabIndex = 0;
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
            this.label1.Size = new System.Drawing.Size(12, 27);
            this.label1.TabIndex = 45;
            this.label1.Text = "*";
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReport.Location = new System.Drawing.Point(18, 108);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(105, 27);
            this.lblReport.TabIndex = 44;
            this.lblReport.Text = "Report";
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEvaluation
            // 
            this.txtEvaluation.Location = new System.Drawing.Point(129, 30);
            this.txtEvaluation.MaxLength = 100;
            this.txtEvaluation.Name = "txtEvaluation";
            this.txtEvaluation.Size = new System.Drawing.Size(318, 20);
            this.txtEvaluation.TabIndex = 3;
            // 
            // lblTraining
            // 
            this.lblTraining.AutoSize = true;
            this.lblTraining.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTraining.Location = new System.Drawing.Point(18, 0);
            this.lblTraining.Name = "lblTraining";
            this.lblTraining.Size = new System.Drawing.Size(105, 27);
            this.lblTraining.TabIndex = 7;
            this.lblTraining.Text = "Training";
            this.lblTraining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEvaluation
            // 
            this.lblEvaluation.AutoSize = true;
            this.lblEvaluation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEvaluation.Location = new System.Drawing.Point(18, 27);
            this.lblEvaluation.Name = "lblEvaluation";
            this.lblEvaluation.Size = new System.Drawing.Size(105, 27);
            this.lblEvaluation.TabIndex = 9;
            this.lblEvaluation.Text = "Evaluation";
            this.lblEvaluation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMark
            // 
            this.lblMark.AutoSize = true;
            this.lblMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMark.Location = new System.Drawing.Point(18, 54);
            this.lblMark.Name = "lblMark";
            this.lblMark.Size = new System.Drawing.Size(105, 27);
            this.lblMark.TabIndex = 12;
            this.lblMark.Text = "Mark";
            this.lblMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGraduationDate
            // 
            this.lblGraduationDate.AutoSize = true;
            this.lblGraduationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGraduationDate.Location = new System.Drawing.Point(18, 81);
            this.lblGraduationDate.Name = "lblGraduationDate";
            this.lblGraduationDate.Size = new System.Drawing.Size(105, 27);
            this.lblGraduationDate.TabIndex = 11;
            this.lblGraduationDate.Text = "Graduation Date";
            this.lblGraduationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fdpGraduationDate
            // 
            this.fdpGraduationDate.Location = new System.Drawing.Point(129, 84);
            this.fdpGraduationDate.MaxLength = 10;
            this.fdpGraduationDate.Multiline = true;
            this.fdpGraduationDate.Name = "fdpGraduationDate";
            this.fdpGraduationDate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdpGraduationDate.Size = new System.Drawing.Size(158, 20);
            this.fdpGraduationDate.TabIndex = 5;
            this.fdpGraduationDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdpGraduationDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Date_KeyPress);
            this.fdpGraduationDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Date_keyDown);
            this.fdpGraduationDate.Click += new System.EventHandler(this.DateClick);
            // 
            // txtTransportValue
            // 
            this.txtTransportValue.DecimalDigits = 0;
            this.txtTransportValue.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtTransportValue.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.txtTransportValue.Location = new System.Drawing.Point(129, 192);
            this.txtTransportValue.MaxLength = 10;
            this.txtTransportValue.Name = "txtTransportValue";
            this.txtTransportValue.Size = new System.Drawing.Size(157, 20);
            this.txtTransportValue.TabIndex = 9;
            this.txtTransportValue.Text = "ريال 0";
            // 
            // txtMissionValue
            // 
            this.txtMissionValue.DecimalDigits = 0;
            this.txtMissionValue.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtMissionValue.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.txtMissionValue.Location = new System.Drawing.Point(129, 165);
            this.txtMissionValue.MaxLength = 10;
            this.txtMissionValue.Name = "txtMissionValue";
            this.txtMissionValue.Size = new System.Drawing.Size(157, 20);
            this.txtMissionValue.TabIndex = 8;
            this.txtMissionValue.Text = "ريال 0";
            // 
            // lblTransportValue
            // 
            this.lblTransportValue.AutoSize = true;
            this.lblTransportValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransportValue.Location = new System.Drawing.Point(18, 189);
            this.lblTransportValue.Name = "lblTransportValue";
            this.lblTransportValue.Size = new System.Drawing.Size(105, 27);
            this.lblTransportValue.TabIndex = 10;
            this.lblTransportValue.Text = "Transport Value";
            this.lblTransportValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMissionValue
            // 
            this.lblMissionValue.AutoSize = true;
            this.lblMissionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMissionValue.Location = new System.Drawing.Point(18, 162);
            this.lblMissionValue.Name = "lblMissionValue";
            this.lblMissionValue.Size = new System.Drawing.Size(105, 27);
            this.lblMissionValue.TabIndex = 8;
            this.lblMissionValue.Text = "Mission Value";
            this.lblMissionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTuition
            // 
            this.lblTuition.AutoSize = true;
            this.lblTuition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTuition.Location = new System.Drawing.Point(18, 135);
            this.lblTuition.Name = "lblTuition";
            this.lblTuition.Size = new System.Drawing.Size(105, 27);
            this.lblTuition.TabIndex = 17;
            this.lblTuition.Text = "Tuition";
            this.lblTuition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMark
            // 
            this.txtMark.Location = new System.Drawing.Point(129, 57);
            this.txtMark.Mask = "000.00";
            this.txtMark.Name = "txtMark";
            this.txtMark.PromptChar = '0';
            this.txtMark.Size = new System.Drawing.Size(158, 20);
            this.txtMark.TabIndex = 4;
            this.txtMark.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // cmbTraining
            // 
            this.cmbTraining.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbTraining.DataMember = null;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.cmbTraining.DesignTimeLayout = gridEXLayout1;
            this.cmbTraining.DisplayMember = "TrainingCourse";
            this.cmbTraining.Location = new System.Drawing.Point(129, 3);
            this.cmbTraining.Name = "cmbTraining";
            this.cmbTraining.SelectedIndex = -1;
            this.cmbTraining.SelectedItem = null;
            this.cmbTraining.Size = new System.Drawing.Size(318, 20);
            this.cmbTraining.TabIndex = 2;
            this.cmbTraining.ValueMember = "Id";
            this.cmbTraining.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Multi_KeyDown);
            // 
            // txtTuition
            // 
            this.txtTuition.DecimalDigits = 0;
            this.txtTuition.EditMode = Janus.Windows.GridEX.NumericEditMode.Value;
            this.txtTuition.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.txtTuition.Location = new System.Drawing.Point(129, 138);
            this.txtTuition.MaxLength = 10;
            this.txtTuition.Name = "txtTuition";
            this.txtTuition.Size = new System.Drawing.Size(157, 20);
            this.txtTuition.TabIndex = 7;
            this.txtTuition.Text = "ريال 0";
            // 
            // chkReport
            // 
            this.chkReport.Location = new System.Drawing.Point(129, 111);
            this.chkReport.Name = "chkReport";
            this.chkReport.Size = new System.Drawing.Size(30, 21);
            this.chkReport.TabIndex = 6;
            this.chkReport.UseVisualStyleBackColor = true;
            // 
            // erpPersonnelTraining
            // 
            this.erpPersonnelTraining.ContainerControl = this;
            // 
            // frmPersonnelTraining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 778);
            this.Controls.Add(this.pnlPersonnelTraining);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmPersonnelTraining";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Personnel Training";
            this.pnlPersonnelTraining.ResumeLayout(false);
            this.tlpPersonnelTraining.ResumeLayout(false);
            this.tlpPersonnelTraining.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnelTraining)).EndInit();
            this.grpPersonnel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonnel)).EndInit();
            this.pnlPersonnelTraining1.ResumeLayout(false);
            this.grpPersonnelTraining.ResumeLayout(false);
            this.tlpPersonnelTraining1.ResumeLayout(false);
            this.tlpPersonnelTraining1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTraining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpPersonnelTraining)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Employee list loaded by Fetch("Personnel"); the constructor checks its Count to decide
        /// whether the toolbar starts in the "Start" state.
        /// </summary>
        CCollection ccPersonnel = new CCollection();
        CPersonnel cPersonnel = new CPersonnel();
        /// <summary>
        /// One shared record object: SetProperty fills it and grdPersonnelTraining_SelectionChanged
        /// sets its EditId. Insert, Update and Delete take no arguments, so they act on whatever
        /// this object holds when they are called.
        /// </summary>
        CpersonnelTraining cprsTraining = new CpersonnelTraining();
        /// <summary>
        /// Supplies the training catalog that FillCombo binds to the course combo.
        /// </summary>
        CTraining cTraining = new CTraining();

        ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());

        // error log source
        String _LogError = "PersonnelManagement.frmTraining_Proficiency";

        /// <summary>
        /// Course text captured in SetProperty; after a successful save, SaveFunction searches the
        /// refetched grid's Training column for it to reselect the saved row.
        /// </summary>
        string strTraining = "";

        /// <summary>
        /// make a new instance of employee training
        /// </summary>
        public frmPersonnelTraining(frmMain form)
        {
            // Must run first, because every later step reads or changes controls created here.
            InitializeComponent();
            UpdateLayoutResource();
            // Under a right-to-left culture the form and its controls are mirrored through
            // Methods.setRightToLeft.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }

            // One connection is opened for both loads below and closed once they finish.
            SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

            FillCombo();
            Fetch("Personnel");

            SqlClient.CloseConnection();

            // With no employees there is nothing to attach training to, so New, Edit, Copy and
            // Delete all start disabled.
            if (ccPersonnel.Count == 0)
                ToolStripButton_Enabled("Start");

            // Attaches Formatting to the combo's drop-down rows so their StartDate column is shown
            // in the culture's date style.
            cmbTraining.DropDownList.FormattingRow += new RowLoadEventHandler(Formatting);
            this.parentForm = form;

        }

        /// <summary>
        /// set localize text to form
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Resource keys are matched case-sensitively.
            rm.IgnoreCase = false;

            try
            {
                // Each top-level control is passed with the resource manager to Methods.setText.
                // The first exception ends the loop and is logged under this form's source and
                // method name, not shown to the user, so the form still opens.
                foreach (Control ctrl in this.Controls)
                {
                    Methods.setText(rm, ctrl);
                }
            }
            catch (Exception exc)
            {
                EventLogHandler.WriteLog(exc.Message, EventLogEntryType.Error, _LogError + "." +
                                                MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// check user security for access to this function
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                // When no access data is loaded, nothing is disabled and the buttons keep whatever
                // state was set before this call.
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    // Without the add right both New and Copy are disabled, since Copy also ends
                    // in an insert.
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training",
                            CGeneral.IdentityItem.ItemAdd))
                    {
                        tlsPersonnelTraining.tlbNew.Enabled = false;
                        tlsPersonnelTraining.tlbCopy.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training",
                            CGeneral.IdentityItem.ItemEdit))
                    {
                        tlsPersonnelTraining.tlbEdit.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training",
                            CGeneral.IdentityItem.ItemDelete))
                    {
                        tlsPersonnelTraining.tlbDelete.Enabled = false;
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training",
                            CGeneral.IdentityItem.ItemPrint))
                    {
                        tlsPersonnelTraining.tlbPrint.Enabled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure while reading rights is shown to the user in a message box; buttons
                // already disabled stay disabled.
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// cancel of editing or inserting mode
        /// </summary>
        public void CancelFunction()
        {
            // tlbCancel is enabled only while New, Edit or Copy is active, so this does nothing
            // when the form is just browsing.
            if (tlsPersonnelTraining.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                // ApplyAccessLevel only ever disables buttons. It must run after
                // ToolStripButtonEnabled, which switches buttons on without regard to rights.
                ApplyAccessLevel();
                // Reloads the editor from the selected training row, discarding anything typed
                // since editing began.
                grdPersonnelTraining_SelectionChanged(this, EventArgs.Empty);
                grdPersonnel.Focus();
            }
        }

        /// <summary>
        /// close the tab of this form
        /// </summary>
        public void CloseFunction()
        {
            // tlbClose is disabled during editing, so the tab cannot be closed with unsaved input.
            if (tlsPersonnelTraining.tlbClose.Enabled)
            {
                // The host is asked to remove the tab registered under "PersonnelTraining";
                // nothing happens if no handler is attached.
                if (RemoveTabEvent != null)
                    RemoveTabEvent("PersonnelTraining");
            }
        }

        /// <summary>
        /// enabled and disabled buttons by function is being used
        /// </summary>
        /// <param name="strButtonName">button to be clicked</param>
        private void Controls_Enabled(string strButtonName)
        {
            // New, Edit and Copy lock both grids so the selection cannot change under an open
            // editor; Save and Cancel reverse this. Delete, Print, Help, Close and any unknown
            // name leave the controls unchanged.
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdPersonnel.Enabled = false;
                    grdPersonnelTraining.Enabled = false;
                    grpPersonnelTraining.Enabled = true;
                    break;
                case "Delete":
                case "Print":
                case "Help":
                case "Close":
                    break;
                case "Save":
                case "Cancel":
                    grdPersonnel.Enabled = true;
                    grdPersonnelTraining.Enabled = true;
                    grpPersonnelTraining.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// copy a similar information in employee training
        /// </summary>
        public void CopyFunction()
        {
            // Unlike NewFunction, this does not clear the editor, so the selected row's values
            // become the starting point for a new insert.
            if (tlsPersonnelTraining.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel();
                cmbTraining.Focus();
            }
        }

        /// <summary>
        /// this function make round of date control
        /// </summary>
        public void DateClick(object sender, EventArgs e)
        {
            // When the picker holds a date other than DateTime.MinValue but shows no text, its
            // selected date is set to the current time and its text is kept empty.
            FarsiLibrary.Win.Controls.FADatePicker dp = sender as FarsiLibrary.Win.Controls.FADatePicker;

            if ((dp.SelectedDateTime != null) && (dp.SelectedDateTime != System.DateTime.MinValue))
            {
                if ((dp.SelectedDateTime != null) && (dp.Text == ""))
                {
                    dp.SelectedDateTime = System.DateTime.Now;
                    dp.Text = "";
                }
            }
        }

        /// <summary>
        /// delete records
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsPersonnelTraining.tlbDelete.Enabled)
            {
                // Marks the Delete button as checked while the delete runs; "AfterDelete" below
                // clears the mark.
                ToolStripButton_Enabled("Delete");
                // Deletes the record that cprsTraining identifies through the EditId set on the
                // last training-row selection.
                if (cprsTraining.Delete())
                {
                    // The row is removed from the grid locally instead of refetching, and the
                    // editor is then reloaded from the new current row.
                    grdPersonnelTraining.CurrentRow.Delete();
                    grdPersonnelTraining.Refresh();
                    grdPersonnelTraining_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                // Button states are recomputed from whether any training row remains and then
                // narrowed by access rights.
                ToolStripButtonEnabled();
                ApplyAccessLevel();
            }
        }

        /// <summary>
        /// start editing the information selected
        /// </summary>
        public void EditFunction()
        {
            if (tlsPersonnelTraining.tlbEdit.Enabled)
            {
                // The editor already shows the selected row, so editing starts from its current
                // values.
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel();
                cmbTraining.Focus();
            }
        }

        /// <summary>
        /// empty employee training controls
        /// </summary>
        private void EmptyControls()
        {
            // Passes the group's direct children, here the inner table panel, together with the
            // error provider to Methods.emptyControls.
            foreach (Control item in grpPersonnelTraining.Controls)
            {
                Methods.emptyControls(item, erpPersonnelTraining);
            }
        }

        private void EmptyGrid()
        {
            // Unbinds the training grid when no employee is selected.
            grdPersonnelTraining.DataSource = null;
            grdPersonnelTraining.SetDataBinding(grdPersonnelTraining.DataSource, "");
        }

        /// <summary>
        /// fetching information of personnel and training from database
        /// </summary>
        /// <param name="objectName">table name</param>
        private void Fetch(string objectName)
        {
            // "Personnel" loads every employee; "PersonnelTraining" loads the rows for the current
            // employee's Id and therefore needs grdPersonnel.CurrentRow. Any other name does
            // nothing, and the caller must supply an open connection.
            if (objectName == "Personnel")
            {
                ccPersonnel = cPersonnel.Fetch();
                grdPersonnel.DataSource = ccPersonnel;
                grdPersonnel.SetDataBinding(grdPersonnel.DataSource, "");
            }
            else if (objectName == "PersonnelTraining")
            {
                grdPersonnelTraining.DataSource = cprsTraining.Fetch(grdPersonnel.CurrentRow.Cells["Id"].Value.ToString());
                grdPersonnelTraining.SetDataBinding(grdPersonnelTraining.DataSource, "");
            }
        }

        /// <summary>
        /// fetching information of training from training table
        /// </summary>
        private void FillCombo()
        {
            // The TrainingCourse column is what the user sees, and Id becomes the combo's value.
            cmbTraining.DataSource = cTraining.Fetch();
            cmbTraining.DisplayMember = "TrainingCourse";
            cmbTraining.ValueMember = "Id";
        }

        /// <summary>
        /// set name of selected personnel as caption of personnel training grid
        /// </summary>
        private void GridHeader()
        {
            // The caption is the employee's first name, a space and the last name; it becomes
            // empty when no data row is current.
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
                grdPersonnelTraining.RootTable.Caption = grdPersonnel.CurrentRow.Cells["Name"].Value.ToString() + " " + grdPersonnel.CurrentRow.Cells["LastName"].Value.ToString();
            else
                grdPersonnelTraining.RootTable.Caption = "";

            grdPersonnelTraining.Refresh();
        }

        /// <summary>
        /// help function
        /// </summary>
        public void HelpFunction()
        {
        }

        /// <summary>
        /// inserting a new personnel's training info
        /// </summary>
        /// <returns>true or false inserting process</returns>
        private bool InsertFunction()
        {
            // Writes the values SetProperty placed on cprsTraining and reports success.
            return cprsTraining.Insert();
        }


        /// <summary>
        /// create a new record
        /// </summary>
        public void NewFunction()
        {
            if (tlsPersonnelTraining.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel();
                // The editor is cleared after the mode change so a new record starts blank.
                EmptyControls();
                cmbTraining.Focus();
            }
        }

        /// <summary>
        /// preview of training information
        /// </summary>
        public void PreviewFunction()
        {
            // The object names are set on the main form before the reports tab is added, shown in
            // the explorer and focused.
            this.parentForm.objectName = "PersonnelTraining";
            this.parentForm.parentObjectName = "Training_Proficiency";

            this.parentForm.addTab("PersonnelReports");
            this.parentForm.explorerItems("PersonnelReports");
            this.parentForm.gridFocused("PersonnelReports");
        }

        /// <summary>
        /// check information if is new so inserting and if is editing state so updating the information
        /// </summary>
        public void SaveFunction()
        {
            if (tlsPersonnelTraining.tlbSave.Enabled)
            {
                // Methods.IsEmpty is a shared flag: it is cleared here and tested after
                // SetProperty, so any helper called there that sets it stops the save and leaves
                // the form in edit mode.
                bool success = false;
                Methods.IsEmpty = false;

                SetProperty();

                if (!Methods.IsEmpty)
                {
                    try
                    {
                        SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);

                        // If the state is neither Insert nor Update, success stays false and the
                        // form remains in edit mode.
                        if (enumFunctionState == Methods.FunctionState.Insert)
                        {
                            success = InsertFunction();
                        }
                        else if (enumFunctionState == Methods.FunctionState.Update)
                        {
                            success = UpdateFunction();
                        }

                        if (success)
                        {
                            // Only a successful write returns to browsing: buttons and controls
                            // are reset, the employee's rows are refetched, and the row whose
                            // Training text equals strTraining is selected.
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel();
                            Fetch("PersonnelTraining");
                            grdPersonnelTraining.Find(grdPersonnelTraining.RootTable.Columns["Training"], Janus.Windows.GridEX.ConditionOperator.Equal, strTraining, -1, 1);
                            grdPersonnel.Focus();
                        }
                    }
                    finally
                    {
                        // The connection is closed even when the insert or update throws; the
                        // exception still propagates to the caller.
                        SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// set information of personnel training table to pass data to class properties
        /// </summary>
        private void SetProperty()
        {
            strTraining = cmbTraining.Text;
            // Needs a selected employee row; its Id ties the training record to that person.
            cprsTraining.PersonnelId = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
            cprsTraining.TrainingId = Methods.checkValue(cmbTraining, erpPersonnelTraining);
            cprsTraining.Evaluation = txtEvaluation.Text;
            // The mask "000.00" with '0' as prompt and IncludePromptAndLiterals yields a full
            // string of five digits plus the separator. For example, an untouched box gives
            // "000.00" where the decimal separator is a period.
            cprsTraining.Mark = txtMark.Text;

            // An empty picker is stored as DateTime.MinValue.Date, which
            // grdPersonnelTraining_SelectionChanged reads back as "no date".
            if (fdpGraduationDate.Text != "")
                cprsTraining.GraduationDate = Date.selectedDate(fdpGraduationDate, erpPersonnelTraining).Date;
            else
                cprsTraining.GraduationDate = DateTime.MinValue.Date;

            cprsTraining.Report = chkReport.Checked;
            // The three amounts are stored as the string form of each box's numeric value, not its
            // currency-formatted text.
            cprsTraining.Tuition = txtTuition.Value.ToString();
            cprsTraining.MissionValue = txtMissionValue.Value.ToString();
            cprsTraining.TransportValue = txtTransportValue.Value.ToString();
        }

        /// <summary>
        /// enable or disable toolstrip buttons when value is null or something in grid
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            // With a training row selected, the "Save" case re-enables all browse buttons without
            // saving anything; with none, only New is enabled.
            if (grdPersonnelTraining.CurrentRow != null)
                ToolStripButton_Enabled("Save");
            else
                ToolStripButton_Enabled("None");
        }

        /// <summary>
        /// enabled and disabled buttons by condition identied
        /// </summary>
        /// <param name="strButtonName">button to be clicked</param>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // "None" and "Start" leave Save, Cancel and Close untouched, and "Start" also disables
            // New. The edit states lock everything except Save and Cancel, and the nested switch
            // checks the pressed button. "Delete" and "AfterDelete" only toggle Delete's check
            // mark. An unknown name changes nothing.
            switch (strButtonName)
            {
                case "None":
                    tlsPersonnelTraining.tlbNew.Enabled = true;
                    tlsPersonnelTraining.tlbEdit.Enabled = false;
                    tlsPersonnelTraining.tlbCopy.Enabled = false;
                    tlsPersonnelTraining.tlbDelete.Enabled = false;
                    break;

                case "Start":
                    tlsPersonnelTraining.tlbNew.Enabled = false;
                    tlsPersonnelTraining.tlbEdit.Enabled = false;
                    tlsPersonnelTraining.tlbCopy.Enabled = false;
                    tlsPersonnelTraining.tlbDelete.Enabled = false;
                    break;

                case "New":
                case "Edit":
                case "Copy":
                    tlsPersonnelTraining.tlbNew.Enabled = false;
                    tlsPersonnelTraining.tlbEdit.Enabled = false;
                    tlsPersonnelTraining.tlbCopy.Enabled = false;
                    tlsPersonnelTraining.tlbDelete.Enabled = false;
                    tlsPersonnelTraining.tlbClose.Enabled = false;
                    tlsPersonnelTraining.tlbSave.Enabled = true;
                    tlsPersonnelTraining.tlbCancel.Enabled = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsPersonnelTraining.tlbNew.Checked = true;
                            break;

                        case "Edit":
                            tlsPersonnelTraining.tlbEdit.Checked = true;
                            break;

                        case "Copy":
                            tlsPersonnelTraining.tlbCopy.Checked = true;
                            break;
                    }
                    break;

                case "Delete":
                    tlsPersonnelTraining.tlbDelete.Checked = true;
                    break;

                case "AfterDelete":
                    tlsPersonnelTraining.tlbDelete.Checked = false;
                    break;

                case "Save":
                case "Cancel":
                    tlsPersonnelTraining.tlbNew.Enabled = true;
                    tlsPersonnelTraining.tlbEdit.Enabled = true;
                    tlsPersonnelTraining.tlbCopy.Enabled = true;
                    tlsPersonnelTraining.tlbDelete.Enabled = true;
                    tlsPersonnelTraining.tlbClose.Enabled = true;
                    tlsPersonnelTraining.tlbSave.Enabled = false;
                    tlsPersonnelTraining.tlbCancel.Enabled = false;

                    tlsPersonnelTraining.tlbNew.Checked = false;
                    tlsPersonnelTraining.tlbEdit.Checked = false;
                    tlsPersonnelTraining.tlbCopy.Checked = false;
                    tlsPersonnelTraining.tlbDelete.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// updating personnel training table
        /// </summary>
        /// <returns>true or false of updating process</returns>
        private bool UpdateFunction()
        {
            // Writes the values SetProperty placed on cprsTraining to the record identified by its
            // EditId and reports success.
            return cprsTraining.Update();
        }

        #region Event Handler

        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        private void Date_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A true result from Date.checkDate marks the key handled, which keeps that character
            // out of the picker's text.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        /// <summary>
        /// formatting information of grid to represent languaged date
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void Formatting(object sender, RowLoadEventArgs e)
        {
            // Shows each drop-down row's StartDate through Date.PersianDate under a right-to-left
            // culture and Date.DefaultDate otherwise. A conversion failure is logged, and that row
            // keeps its unformatted text.
            try
            {
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
                {
                    e.Row.Cells["StartDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
                }
                else
                    e.Row.Cells["StartDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["StartDate"].Value));
            }
            catch (Exception exc)
            {
                EventLogHandler.WriteLog(exc.Message, EventLogEntryType.Error, _LogError + "." +
                                                MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// formatting information of grid to represent languaged date
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void grdPersonnel_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Same culture-based date display for BirthDate in the personnel grid, but without a
            // catch, so a bad value throws out of the row formatting.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["BirthDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
            }
            else
                e.Row.Cells["BirthDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["BirthDate"].Value));
        }

        /// <summary>
        /// changed personnel grid to fill the personnel training grid
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void grdPersonnel_SelectionChanged(object sender, EventArgs e)
        {
            // The caption is updated first, so it is cleared even when no employee row is current.
            GridHeader();
            if (grdPersonnel.CurrentRow != null && grdPersonnel.CurrentRow.DataRow != null)
            {
                // If a caller already holds the connection open, the fetch reuses it and leaves it
                // open; otherwise a connection is opened and closed around this single fetch.
                if (SqlClient.sqlCon.State != ConnectionState.Open)
                {
                    SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    Fetch("PersonnelTraining");
                    SqlClient.CloseConnection();
                }
                else
                {
                    Fetch("PersonnelTraining");
                }

                ToolStripButtonEnabled();
                // Runs after ToolStripButtonEnabled so access rights can switch off buttons that
                // call just enabled.
                ApplyAccessLevel();
            }
            else
            {
                // With no employee row, the training grid and editor are cleared and New, Edit,
                // Copy and Delete are disabled.
                EmptyGrid();
                EmptyControls();
                ToolStripButton_Enabled("Start");
            }
        }

        /// <summary>
        /// formatting information of grid to represent languaged date
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void grdPersonnelTraining_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft == true)
            {
                e.Row.Cells["GraduationDate"].Text = Date.PersianDate(Convert.ToDateTime(e.Row.Cells["GraduationDate"].Value));
            }
            else
                e.Row.Cells["GraduationDate"].Text = Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["GraduationDate"].Value));



            #region -- Formatting for ریالی

            // The format "#,###" turns 0 into an empty string, so zero and negative amounts are
            // written as "0" explicitly. A positive 1500000 is shown as "1,500,000" where the
            // group separator is a comma.
            Int64 sum = 0;

            sum = Convert.ToInt64(e.Row.Cells["Tuition"].Value);

            if (sum > 0)
            {
                e.Row.Cells["Tuition"].Text = String.Format("{0:#,###}", sum);
            }
            else
                e.Row.Cells["Tuition"].Text = "0";


            sum = Convert.ToInt64(e.Row.Cells["MissionValue"].Value);

            if (sum > 0)
            {
                e.Row.Cells["MissionValue"].Text = String.Format("{0:#,###}", sum);
            }
            else
                e.Row.Cells["MissionValue"].Text = "0";


            sum = Convert.ToInt64(e.Row.Cells["TransportValue"].Value);

            if (sum > 0)
            {
                e.Row.Cells["TransportValue"].Text = String.Format("{0:#,###}", sum);
            }
            else
                e.Row.Cells["TransportValue"].Text = "0";

            #endregion
        }

        /// <summary>
        /// changed personnel training grid to fill the personnel training controls
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void grdPersonnelTraining_SelectionChanged(object sender, EventArgs e)
        {
            // The editor is cleared first because the graduation date is set only when the row has
            // one; otherwise the previous row's date would remain on screen.
            EmptyControls();
            if (grdPersonnelTraining.CurrentRow != null)
            {
                ((object[])cprsTraining.EditId)[0] = grdPersonnel.CurrentRow.Cells["Id"].Value.ToString();
                ((object[])cprsTraining.EditId)[1] = grdPersonnelTraining.CurrentRow.Cells["TrainingId"].Value.ToString();

                // The combo's text and then its value are set from the row's Training and
                // TrainingId cells.
                cmbTraining.Text = grdPersonnelTraining.CurrentRow.Cells["Training"].Value.ToString();
                cmbTraining.Value = grdPersonnelTraining.CurrentRow.Cells["TrainingId"].Value.ToString();
                txtEvaluation.Text = (string)grdPersonnelTraining.CurrentRow.Cells["Evaluation"].Value;
                txtMark.Text = grdPersonnelTraining.CurrentRow.Cells["Mark"].Value.ToString();

                // DateTime.MinValue marks a record without a graduation date, so the picker stays
                // empty as EmptyControls left it.
                if (Convert.ToDateTime(grdPersonnelTraining.CurrentRow.Cells["GraduationDate"].Value) != DateTime.MinValue)
                {
                    fdpGraduationDate.SelectedDateTime = Convert.ToDateTime(grdPersonnelTraining.CurrentRow.Cells["GraduationDate"].Value);
                    fdpGraduationDate.UpdateTextValue();
                }


                // Amounts are loaded from the raw cell values, not from the thousands-separated
                // text that the grid displays.
                txtTuition.Text = grdPersonnelTraining.CurrentRow.Cells["Tuition"].Value.ToString();
                txtMissionValue.Text = grdPersonnelTraining.CurrentRow.Cells["MissionValue"].Value.ToString();
                txtTransportValue.Text = grdPersonnelTraining.CurrentRow.Cells["TransportValue"].Value.ToString();
                chkReport.Checked = (bool)grdPersonnelTraining.CurrentRow.Cells["Report"].Value;
                cmbTraining.Focus();
            }
            else
                grdPersonnel.Focus();
        }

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

        private void Multi_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Delete in a multi-column combo clears its selection by setting the index to
            // -1.
            if (e.KeyCode == Keys.Delete)
            {
                if (sender is Janus.Windows.GridEX.EditControls.MultiColumnCombo)
                {
                    ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// resize editing panel
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void pnlPersonnelTraining1_Resize(object sender, EventArgs e)
        {
            // The editing group only grows to fill the panel and never shrinks below its designer
            // size of 630 by 236. When the panel is smaller, its AutoScroll setting shows scroll
            // bars instead.
            if (grpPersonnelTraining.Width < pnlPersonnelTraining1.Width)
                grpPersonnelTraining.Width = pnlPersonnelTraining1.Width;
            if (grpPersonnelTraining.Height < pnlPersonnelTraining1.Height)
                grpPersonnelTraining.Height = pnlPersonnelTraining1.Height;
        }

        /// <summary>
        /// filter according to button clicked
        /// </summary>
        /// <param name="sender">object form</param>
        /// <param name="e">args is empty</param>
        private void tlsPersonnelTraining_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on each item's Tag string, and every called function checks its own
            // button's Enabled state; "Print" opens the report preview, and unknown tags are
            // ignored.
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
        #endregion
    }
}
