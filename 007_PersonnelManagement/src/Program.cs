using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BaseInformationManagementBll;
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
            PersonnelManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbPersonnel"].ConnectionString;
            PersonnelManagementDatabase.ConnectionStringForDataCenter = ConfigurationManager.ConnectionStrings["dbPersonnelDataCenter"].ConnectionString;
            BaseInformationManagementDatabase.ConnectionString = ConfigurationManager.ConnectionStrings["dbGeneralData"].ConnectionString;
            CultureInfo culture = new CultureInfo(ConfigurationManager.AppSettings["Culture"] ?? "fa-IR");
            // The screens read decimals as "." (their masks are compared with "000.00", and the
            // database takes the text as a number), so the culture keeps its text direction and
            // dates but writes decimals with a point, not fa-IR's "/".
            culture.NumberFormat.NumberDecimalSeparator = culture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
