using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BaseInformationManagementBll;
using PayManagementBll;
using PersonnelManagementBll;

namespace PayManagement
{
    internal static class Program
    {
        /// <summary>
        /// Reads the connection strings (the pay database through the program's settings) and the
        /// culture from PayManagement.exe.config, then runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            PayManagementDatabase.ConnectionString = Properties.Settings.Default.dbPayConnectionString;
            PersonnelManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbPersonnel"].ConnectionString;
            BaseInformationManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbGeneralData"].ConnectionString;
            CultureInfo culture = new CultureInfo(ConfigurationManager.AppSettings["Culture"] ?? "fa-IR");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
