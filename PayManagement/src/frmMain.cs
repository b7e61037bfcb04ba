using System;
using System.Reflection;
using System.Resources;
using BaseTools;

namespace PayManagement
{
    /// <summary>
    /// Callback to close a tab; handlers are identified by tab name.
    /// </summary>
    public delegate void RemoveTabDelegate(String tabName);

    /// <summary>
    /// PayManagement's main window: the explorer of its screens and their tabs. The pay screens
    /// also ask for "PayReports", which this program has no screen for, so that opens nothing.
    /// </summary>
    public class frmMain : ExplorerWindow
    {
        public frmMain()
            : base(new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly()), "PayManagement")
        {
            Screens.Add("PayrollCalculation", () => new frmCalculation(this));
            Screens.Add("SystemSetting", () => new frmSystemSetting());
            Screens.Add("NonStatementContinuums", () => new frmNonStatementContinuums(this));
            Screens.Add("GroupNonStatementContinuums", () => new frmGroupNonStatementContinuums(this));
            Screens.Add("RaiseDeficit", () => new frmRaiseDeficit(this));
            Screens.Add("GroupRaiseDeficit", () => new frmGroupRaiseDeficit(this));
            Screens.Add("OutputFiles", () => new frmOutputFiles());

            AddExplorerGroup("PaySlip", "PayrollCalculation", "SystemSetting");
            AddExplorerGroup("NonStatementContinuum", "NonStatementContinuums", "GroupNonStatementContinuums");
            AddExplorerGroup("Raise_Deficit", "RaiseDeficit", "GroupRaiseDeficit");
            AddExplorerGroup("Outputs", "OutputFiles");
        }
    }
}
