/*
 * Sets the static connection strings and the culture before frmMain is constructed, so the window
 * and every screen it creates start with them already in place; Application.Run then keeps the
 * program alive until that window closes.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using PersonnelManagementBll;

namespace PersonnelManagement
{
    internal static class Program
    {
        /// <summary>
        /// Reads the connection strings and the culture from PersonnelManagement.exe.config, then
        /// runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // ConnectionStrings returns null for a name the config file lacks, so a missing entry
            // throws here and the program stops before any window opens.
            PersonnelManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbPersonnel"].ConnectionString;
            PersonnelManagementDatabase.ConnectionStringForDataCenter = ConfigurationManager.ConnectionStrings["dbPersonnelDataCenter"].ConnectionString;
            BaseInformationManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbGeneralData"].ConnectionString;
            ExplorerWindow.UseCulture(ConfigurationManager.AppSettings["Culture"]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
