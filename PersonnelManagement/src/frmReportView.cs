/*
 * Shows a Stimulsoft report in a preview control and hides its print button when the current user
 * lacks Edit rights for the access group matching the report's name. Callers set the static
 * stPersonnelReport and stReportName before creating the form, because the constructor reads both
 * once: it binds the report, then runs the access check. Closing the preview raises RemoveTabEvent
 * with the key "PersonnelReportView". The panel property exposes the panel holding the preview so
 * a host can place it in its own layout.
 */
using System;
using Stimulsoft.Report;

using System.IO;
using System.Windows.Forms;
using General;
using BaseInformationManagementBll;


namespace PersonnelManagement
{
    public partial class frmReportView : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance; changing it later does not affect a
        /// form that is already open.
        /// </summary>
        private static Stimulsoft.Report.StiReport _stReport;
        /// <summary>
        /// Key that picks the access group in ApplyAccessLevel; it is static and shared like the
        /// report.
        /// </summary>
        private static string _stReportName;

        private System.Resources.ResourceManager rm =
        new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement", System.Reflection.Assembly.GetExecutingAssembly());

        #region CTOR
        
        public frmReportView()
        {
            InitializeComponent();


            // Must follow InitializeComponent, which creates stiPreviewControl1 and sets its
            // Report to null; if stPersonnelReport was never set, the preview stays empty.
            this.stiPreviewControl1.Report = _stReport;



            // Runs after the report is bound, so it can only turn printing off; otherwise the
            // print button keeps its default.
            ApplyAccessLevel();
        }





        #endregion

        #region Methodes

        private void ApplyAccessLevel()
        {
            try
            {

                // With no access data loaded, or a data set with zero tables, it returns without
                // changes, so printing stays available.
                if ((CAccessLevel.dsAccessLevel == null) || (CAccessLevel.dsAccessLevel.Tables.Count == 0)) return;

                // Maps each report key to an access-group name and checks the Edit right. For
                // example, "Loan" checks "Loan Reports"; if that returns false, ShowPrint becomes
                // false. A null or unlisted key matches no case, so printing is left as it is.
                switch (_stReportName)
                {
                    case "PersonnelIdentification":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "PersonnelAdditional":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Address":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Education":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "JobHistory":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Relationships":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Interview":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Statement":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Insurance":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Loan":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "TimesTables":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "TimeTableSetting":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "TrainingNeeds":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Training":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "PersonnelTraining":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "TrainingRequest":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "Proficiency":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Proficiency Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "MedicalFile":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medical File Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                    case "MedicalHistory":
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports", CGeneral.IdentityItem.Edit))
                            stiPreviewControl1.ShowPrint = false;
                        break;
                }


            }
            catch (Exception exp)
            {
                // Any error from the access lookup is shown as its full exception text, and the
                // form still opens with ShowPrint unchanged.
                MessageBox.Show(exp.ToString());
            }
        }


        #endregion




        /// <summary>
        /// Returns the designer panel that holds the docked preview control.
        /// </summary>
        public System.Windows.Forms.Panel panel
        {
            get { return pnlReportView; }
        }

        /// <summary>
        /// Raised by CloseFunction with the key "PersonnelReportView".
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Write-only; the constructor reads the value, so it must be set before the form is
        /// created.
        /// </summary>
        public static Stimulsoft.Report.StiReport stPersonnelReport
        {
            set { _stReport = value; }
        }
        /// <summary>
        /// Write-only; must be set before the form is created because ApplyAccessLevel reads it
        /// only from the constructor.
        /// </summary>
        public static string stReportName
        {
            set { _stReportName = value; }
        }

        /// <summary>
        /// Wired in the designer to the preview control's Close event.
        /// </summary>
        private void stiPreviewControl1_Close(object sender, EventArgs e)
        {
            CloseFunction();
        }

        /// <summary>
        /// Public, so a host can also call it directly; the effect is the same as closing the
        /// preview.
        /// </summary>
        public void CloseFunction()
        {

            // The null check skips the call when nothing is subscribed, which would otherwise
            // throw a NullReferenceException.
            if (RemoveTabEvent != null)
                RemoveTabEvent("PersonnelReportView");
        }
    }
}
