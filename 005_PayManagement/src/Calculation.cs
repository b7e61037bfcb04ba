using System.Drawing;
using System.Windows.Forms;
using BaseTools;
using FarsiLibrary.Win.Controls;

namespace PayManagement
{
    /// <summary>
    /// The calculation panel of frmCalculation: the group's title, the month's description, issue
    /// date and system date, the filter that picks the personnel, and the progress of the run.
    /// </summary>
    public class Calculation : UserControl
    {
        private GroupTitle gptGroupTitle;
        private TextBox txtDescription;
        private FADatePicker fdpIssueDate;
        private Label lblSystemDate;
        private Filter fltFilter;
        private ProgressBar prgProgress;
        private Label lblCalculationProgress;

        public Calculation()
        {
            InitializeComponent();
        }

        #region properties

        public GroupTitle gptTitle
        {
            get { return gptGroupTitle; }
        }

        public TextBox Description
        {
            get { return txtDescription; }
        }

        public FADatePicker IssueDate
        {
            get { return fdpIssueDate; }
        }

        public Label SystemDate
        {
            get { return lblSystemDate; }
        }

        public Filter Filter
        {
            get { return fltFilter; }
        }

        public ProgressBar Progress
        {
            get { return prgProgress; }
        }

        public Label lblProgress
        {
            get { return lblCalculationProgress; }
        }

        #endregion

        private void InitializeComponent()
        {
            this.gptGroupTitle = new GroupTitle();
            this.txtDescription = new TextBox();
            this.fdpIssueDate = new FADatePicker();
            this.lblSystemDate = new Label();
            this.fltFilter = new Filter();
            this.prgProgress = new ProgressBar();
            this.lblCalculationProgress = new Label();
            FlowLayoutPanel flpMonth = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // gptGroupTitle
            // 
            this.gptGroupTitle.Dock = DockStyle.Top;
            this.gptGroupTitle.Name = "gptGroupTitle";
            this.gptGroupTitle.Size = new Size(714, 45);
            // 
            // flpMonth: the month's description, issue date and the system date
            // 
            flpMonth.Dock = DockStyle.Top;
            flpMonth.Size = new Size(714, 28);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(260, 20);
            this.fdpIssueDate.Name = "fdpIssueDate";
            this.fdpIssueDate.Size = new Size(120, 20);
            this.lblSystemDate.AutoSize = true;
            this.lblSystemDate.Name = "lblSystemDate";
            this.lblSystemDate.Padding = new Padding(0, 5, 0, 0);
            flpMonth.Controls.AddRange(new Control[] { this.txtDescription, this.fdpIssueDate, this.lblSystemDate });
            // 
            // fltFilter
            // 
            this.fltFilter.Dock = DockStyle.Fill;
            this.fltFilter.Name = "fltFilter";
            // 
            // prgProgress and lblCalculationProgress
            // 
            this.prgProgress.Dock = DockStyle.Bottom;
            this.prgProgress.Name = "prgProgress";
            this.lblCalculationProgress.Dock = DockStyle.Bottom;
            this.lblCalculationProgress.Name = "lblCalculationProgress";
            this.lblCalculationProgress.Size = new Size(714, 20);
            // 
            // Calculation
            // 
            this.Controls.Add(this.fltFilter);
            this.Controls.Add(flpMonth);
            this.Controls.Add(this.gptGroupTitle);
            this.Controls.Add(this.lblCalculationProgress);
            this.Controls.Add(this.prgProgress);
            this.Name = "Calculation";
            this.Size = new Size(714, 340);
            this.ResumeLayout(false);
        }
    }
}
