namespace PersonnelManagement
{
    partial class frmReportView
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
            this.pnlReportView = new System.Windows.Forms.Panel();
            this.stiPreviewControl1 = new Stimulsoft.Report.Render.StiPreviewControl();
            this.pnlReportView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReportView
            // 
            this.pnlReportView.Controls.Add(this.stiPreviewControl1);
            this.pnlReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReportView.Location = new System.Drawing.Point(0, 0);
            this.pnlReportView.Name = "pnlReportView";
            this.pnlReportView.Size = new System.Drawing.Size(808, 778);
            this.pnlReportView.TabIndex = 0;
            // 
            // stiPreviewControl1
            // 
            this.stiPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stiPreviewControl1.Location = new System.Drawing.Point(0, 0);
            this.stiPreviewControl1.Name = "stiPreviewControl1";
            this.stiPreviewControl1.Report = null;
            this.stiPreviewControl1.Size = new System.Drawing.Size(808, 778);
            this.stiPreviewControl1.TabIndex = 0;
            this.stiPreviewControl1.ThumbsPanelEnabled = false;
            this.stiPreviewControl1.Close += new System.EventHandler(this.stiPreviewControl1_Close);
            // 
            // frmReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 778);
            this.Controls.Add(this.pnlReportView);
            this.Name = "frmReportView";
            this.Text = "frmReportView";
            this.pnlReportView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlReportView;
        private Stimulsoft.Report.Render.StiPreviewControl stiPreviewControl1;
    }
}
