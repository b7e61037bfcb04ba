using System;
using System.Configuration;
using System.Windows.Forms;
using BaseInformationManagementBll;
using BaseTools;
using PayManagementBll;
using PersonnelManagementBll;

namespace PayManagement
{
    internal static class Program
    {
        /// <summary>
        /// Reads the connection strings (the pay database under its setting's name) and the culture
        /// from PayManagement.exe.config, then runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The pay database is the setting dbPayConnectionString, whose value is the config file's
            // <connectionStrings> entry of the setting's name. Mono's settings provider does not read
            // that entry (it gives the setting's default), so the entry is read directly.
            PayManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["PayManagement.Properties.Settings.dbPayConnectionString"].ConnectionString;
            PersonnelManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbPersonnel"].ConnectionString;
            BaseInformationManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbGeneralData"].ConnectionString;
            ExplorerWindow.UseCulture(ConfigurationManager.AppSettings["Culture"]);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
