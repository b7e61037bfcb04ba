/*
 * Builds a one-row entry strip inside a group box: a red asterisk, a description box capped at 50
 * characters, a number box capped at 15, and a Farsi date picker capped at 10. Callers get the
 * three input controls through read-only properties, and the picker's key events are routed to the
 * Date helper.
 */
using System.Drawing;
using System.Windows.Forms;
using FarsiLibrary.Win.Controls;

namespace BaseTools
{
    /// <summary>
    /// کنترل عنوان حکم مدیریتی  یا دستوری
    /// </summary>
    public class GroupTitle : UserControl
    {
        private GroupBox grpGroupTitle;
        private TableLayoutPanel tlpTitle;
        private TextBox txtDescription;
        private Label lblDescription;
        private Label lblIssueDate;
        private Label lblNumber;
        private FADatePicker fdpIssueDate;
        private TextBox txtNumber;
        private Label label3;

        #region properties

        /// <summary>
        /// These properties return the controls themselves rather than their text, so callers read
        /// and change values and settings directly.
        /// </summary>
        public TextBox Description
        {
            get { return txtDescription; }

        }
        public TextBox Number
        {
            get { return txtNumber; }

        }

        public FADatePicker IssueDate
        {
            get { return fdpIssueDate; }

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public GroupTitle()
        {
            InitializeComponent();

        }

        #endregion Constructor



        #region Date
        private void Date_keyDown(object sender, KeyEventArgs e)
        {
            Date.keyDown(sender, e);
        }

        private void Date_keyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the typed character, so any key checkDate returns true
            // for never reaches the picker.
            e.Handled = Date.checkDate(e.KeyChar);
        }

        #endregion 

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
            this.grpGroupTitle = new GroupBox();
            this.tlpTitle = new TableLayoutPanel();
            this.txtDescription = new TextBox();
            this.lblDescription = new Label();
            this.lblIssueDate = new Label();
            this.lblNumber = new Label();
            this.fdpIssueDate = new FADatePicker();
            this.txtNumber = new TextBox();
            this.label3 = new Label();
            this.grpGroupTitle.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGroupTitle
            // 
            this.grpGroupTitle.Controls.Add(this.tlpTitle);
            this.grpGroupTitle.Dock = DockStyle.Fill;
            this.grpGroupTitle.Location = new Point(0, 0);
            this.grpGroupTitle.Margin = new Padding(0);
            this.grpGroupTitle.Name = "grpGroupTitle";
            this.grpGroupTitle.Padding = new Padding(3, 0, 3, 3);
            this.grpGroupTitle.Size = new Size(711, 43);
            this.grpGroupTitle.TabIndex = 1;
            this.grpGroupTitle.TabStop = false;
            // 
            // tlpTitle
            // 
            this.tlpTitle.ColumnCount = 8;
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 267F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 114F));
            this.tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 188F));
            this.tlpTitle.Controls.Add(this.txtDescription, 2, 0);
            this.tlpTitle.Controls.Add(this.lblDescription, 1, 0);
            this.tlpTitle.Controls.Add(this.lblIssueDate, 5, 0);
            this.tlpTitle.Controls.Add(this.lblNumber, 3, 0);
            this.tlpTitle.Controls.Add(this.fdpIssueDate, 6, 0);
            this.tlpTitle.Controls.Add(this.txtNumber, 4, 0);
            this.tlpTitle.Controls.Add(this.label3, 0, 0);
            this.tlpTitle.Dock = DockStyle.Fill;
            this.tlpTitle.Location = new Point(3, 13);
            this.tlpTitle.Margin = new Padding(0);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 2;
            this.tlpTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpTitle.Size = new Size(705, 27);
            this.tlpTitle.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Location = new Point(88, 3);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(261, 20);
            this.txtDescription.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.Location = new Point(18, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new Padding(0, 5, 0, 0);
            this.lblDescription.Size = new Size(64, 25);
            this.lblDescription.TabIndex = 20;
            this.lblDescription.Text = "Description";
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.AutoSize = true;
            this.lblIssueDate.Dock = DockStyle.Fill;
            this.lblIssueDate.Location = new Point(514, 0);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Padding = new Padding(0, 5, 0, 0);
            this.lblIssueDate.Size = new Size(71, 25);
            this.lblIssueDate.TabIndex = 22;
            this.lblIssueDate.Text = "IssueDate";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Dock = DockStyle.Fill;
            this.lblNumber.Location = new Point(355, 0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Padding = new Padding(0, 5, 0, 0);
            this.lblNumber.Size = new Size(55, 25);
            this.lblNumber.TabIndex = 21;
            this.lblNumber.Text = "Number";
            // 
            // fdpIssueDate
            // 
            this.fdpIssueDate.Dock = DockStyle.Fill;
            this.fdpIssueDate.Location = new Point(591, 3);
            this.fdpIssueDate.MaxLength = 10;
            this.fdpIssueDate.Multiline = true;
            this.fdpIssueDate.Name = "fdpIssueDate";
            this.fdpIssueDate.RightToLeft = RightToLeft.No;
            this.fdpIssueDate.ScrollOption = FarsiLibrary.Win.Enums.ScrollOptionTypes.Month;
            this.fdpIssueDate.Size = new Size(108, 19);
            this.fdpIssueDate.TabIndex = 2;
            this.fdpIssueDate.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdpIssueDate.KeyPress += new KeyPressEventHandler(this.Date_keyPress);
            this.fdpIssueDate.KeyDown += new KeyEventHandler(this.Date_keyDown);
            // 
            // txtNumber
            // 
            this.txtNumber.Dock = DockStyle.Fill;
            this.txtNumber.Location = new Point(416, 3);
            this.txtNumber.MaxLength = 15;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(92, 20);
            this.txtNumber.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(0, 0);
            this.label3.Margin = new Padding(0, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(0, 4, 0, 0);
            this.label3.Size = new Size(12, 25);
            this.label3.TabIndex = 35;
            this.label3.Text = "*";
            // 
            // GroupTitle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpGroupTitle);
            this.Margin = new Padding(0);
            this.Name = "GroupTitle";
            this.Size = new Size(711, 43);
            this.grpGroupTitle.ResumeLayout(false);
            this.tlpTitle.ResumeLayout(false);
            this.tlpTitle.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
