/*
 * Static, process-wide settings: the connection string used by CCalculation's Delete and
 * calculationDate, and a profile string.
 */
using System.Data.SqlClient;
using System.Resources;
using PayManagementBll;
using PersonnelManagementBll;
using BaseInformationManagementBll;

namespace PayManagementBll
{
    public class PayManagementDatabase
    {
        public static string ConnectionString;
        public static string sProfile;
    }
}
