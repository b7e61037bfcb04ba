using System.Drawing;
using System.Windows.Forms;
using BaseTools;
using FarsiLibrary.Win.Controls;

namespace PayManagement
{
    /// <summary>
    /// The calculation panel of frmCalculation: the group's title, the system date, the filter that
    /// picks the personnel, and the progress of the run. The month's description and issue date are
    /// the title's own boxes: frmCalculation writes them (SetDate) into Description and IssueDate and
    /// saves the title from gptTitle, whose description box it keeps disabled.
    /// </summary>
    public class Calculation : UserControl
    {
        private GroupTitle gptGroupTitle;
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
            get { return gptGroupTitle.Description; }
        }

        public FADatePicker IssueDate
        {
            get { return gptGroupTitle.IssueDate; }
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
            // flpMonth: the system date
            // 
            flpMonth.Dock = DockStyle.Top;
            flpMonth.Size = new Size(714, 28);
            this.lblSystemDate.AutoSize = true;
            this.lblSystemDate.Name = "lblSystemDate";
            this.lblSystemDate.Padding = new Padding(0, 5, 0, 0);
            flpMonth.Controls.Add(this.lblSystemDate);
            // 
            // fltFilter
            // 
            this.fltFilter.Dock = DockStyle.Fill;
            this.fltFilter.Name = "fltFilter";
            // 
            // prgProgress at the bottom; lblCalculationProgress under the system date, where its messages stay in sight
            // 
            this.prgProgress.Dock = DockStyle.Bottom;
            this.prgProgress.Name = "prgProgress";
            this.lblCalculationProgress.Dock = DockStyle.Top;
            this.lblCalculationProgress.Name = "lblCalculationProgress";
            this.lblCalculationProgress.Size = new Size(714, 20);
            // 
            // Calculation
            // 
            this.Controls.Add(this.fltFilter);
            this.Controls.Add(this.lblCalculationProgress);
            this.Controls.Add(flpMonth);
            this.Controls.Add(this.gptGroupTitle);
            this.Controls.Add(this.prgProgress);
            this.Name = "Calculation";
            this.Size = new Size(714, 340);
            this.ResumeLayout(false);
        }
    }
}
