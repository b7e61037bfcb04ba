/*
 * Runs scripts/setup.sh under bash with SETUP_DIR set to a temporary folder, then checks what
 * setup left behind. It checks three things: the current user's International registry values, a
 * Databases folder with as many .sql files as the repository's Database folder and none read-only,
 * and a Databases.log that begins with the restore line.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Payroll.Tests
{
    /// <summary>Setup run to its end by scripts/setup.sh with the stand-ins of its Windows hosts.</summary>
    public class SetupTests
    {
        [Fact]
        public void SetupLeavesTheRegionalValuesAndWritableDatabases()
        {
            string dir = Path.Combine(Path.GetTempPath(), "payroll-setup-test");
            ProcessStartInfo start = new ProcessStartInfo("bash", "../../scripts/setup.sh") { UseShellExecute = false };
            start.EnvironmentVariables["SETUP_DIR"] = dir;
            using (Process setup = Process.Start(start))
            {
                // The wait is in milliseconds, so two minutes; on timeout the process is killed
                // before the assert fails.
                bool ended = setup.WaitForExit(120000);
                if (!ended)
                    setup.Kill();
                Assert.True(ended, "Setup did not end");
            }

            using (RegistryKey international = Registry.CurrentUser.OpenSubKey("Control Panel\\International"))
            {
                Assert.Equal("fa-IR", international.GetValue("LocaleName"));
                Assert.Equal("2", international.GetValue("iCalendarType"));
                Assert.Equal("FAR", international.GetValue("sLanguage"));
            }
            // Databases.log is read from this folder's parent, the Database Installation Wizard
            // folder.
            string databases = Path.Combine(dir, "Programs", "Database Installation Wizard", "Databases");
            // Only top-level .sql files are counted in each folder, and the relative paths resolve
            // against the test process's current directory.
            Assert.Equal(Directory.GetFiles("../../Database", "*.sql").Length, Directory.GetFiles(databases, "*.sql").Length);
            foreach (string file in Directory.GetFiles(databases, "*.sql"))
                Assert.False(new FileInfo(file).IsReadOnly, file);
            Assert.StartsWith("restored with /framework /payroll", File.ReadAllText(Path.Combine(databases, "..", "Databases.log")));
        }
    }
}
