/*
 * Builds the main window by registering each screen under a name with a factory, then sorting
 * those names into explorer groups. The factories are lambdas, so no screen form exists until one
 * is invoked. Every group name below is a Screens key, and each key appears in at most one group.
 */
using System.Reflection;
using System.Resources;
using BaseTools;

namespace PersonnelManagement
{
    /// <summary>
    /// PersonnelManagement's main window: the explorer of its screens and their tabs. The reports
    /// and the report view show what their caller chose, so they are opened anew each time.
    /// </summary>
    public class frmMain : ExplorerWindow
    {
        public frmMain()
            : base(new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly()), "PersonnelManagement")
        {
            // Each key is matched by string in the AddExplorerGroup calls below, so renaming a key
            // means renaming it there too, or the group will list a name with no factory.
            Screens.Add("PersonnelIdentification", () => new frmPersonnel(this));
            Screens.Add("PersonnelAdditional", () => new frmPersonnelAdditional(this));
            Screens.Add("PersonnelAddress", () => new frmPersonnelAddress(this));
            Screens.Add("Relationships", () => new frmRelationships(this));
            Screens.Add("JobHistory", () => new frmJobHistory(this));
            Screens.Add("Education", () => new frmEducation(this));
            Screens.Add("Interview", () => new frmInterview(this));
            Screens.Add("PersonnelMedicalHistory", () => new frmMedicalHistory(this));
            Screens.Add("Training", () => new frmTraining(this));
            Screens.Add("PersonnelTraining", () => new frmPersonnelTraining(this));
            Screens.Add("TrainingNeeds", () => new frmTrainingNeeds(this));
            Screens.Add("Insurance", () => new frmInsurance(this));
            Screens.Add("GroupInsurance", () => new frmGroupInsurance(this));
            Screens.Add("TimesTables", () => new frmTimesTables(this));
            Screens.Add("TimesTablesSetting", () => new frmTimesTablesSetting(this));
            Screens.Add("GroupTimesTablesSetting", () => new frmGroupTimesTablesSetting(this));
            Screens.Add("ImportTimesTables", () => new frmImportTimesTables(this));
            Screens.Add("PersonnelReports", () => new frmReports(this));
            // frmReportView is the only screen built without this window passed in.
            Screens.Add("PersonnelReportView", () => new frmReportView());
            OpenedAnew.Add("PersonnelReports");
            OpenedAnew.Add("PersonnelReportView");

            // The first argument names the group; the remaining arguments are Screens keys, and
            // none of them is repeated in another group.
            AddExplorerGroup("Personnel", "PersonnelIdentification", "PersonnelAdditional", "PersonnelAddress",
                "Relationships", "JobHistory", "Education", "Interview");
            AddExplorerGroup("Medical", "PersonnelMedicalHistory");
            AddExplorerGroup("Training_Proficiency", "Training", "PersonnelTraining", "TrainingNeeds");
            AddExplorerGroup("Statements", "Insurance", "GroupInsurance");
            AddExplorerGroup("TimeTable", "TimesTables", "TimesTablesSetting", "GroupTimesTablesSetting", "ImportTimesTables");
            // PersonnelReportView has a factory above but belongs to no group, so the explorer
            // lists no entry for it.
            AddExplorerGroup("Reports", "PersonnelReports");
        }
    }
}
