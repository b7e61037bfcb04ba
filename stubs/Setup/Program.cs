// Stand-in for the Windows programs that Setup runs, one program in several roles that it takes
// from its own file name (scripts/setup.sh lays it out under those names):
//   host                          a Windows machine before the install: the current user's
//                                 Control Panel\International key, the MSDTC service (manual,
//                                 stopped) and no Minolin Talbetec key
//   Framework_Setup.msi           installs the framework: its registry Path, Framework.exe and the
//                                 Database Installation Wizard with its (read-only) Databases
//   PayManagement_Setup.msi       installs the pay module: PayManagementBll.dll in the Path folder
//   DatabaseInstallationWizard.exe restores the databases: records the arguments and the scripts
// Each writes what the real one would leave, in Mono's registry and beside the files given to it.
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

internal static class Program
{
    private const string StudioKey = "Software\\Minolin Talbetec Company\\Minolin Talbetec Studio";

    private static int Main(string[] args)
    {
        string self = System.Reflection.Assembly.GetEntryAssembly().Location.Replace('\\', '/');
        string here = Path.GetDirectoryName(self);
        switch (args.FirstOrDefault() == "host" ? "host" : Path.GetFileName(self))
        {
            case "host":
                Registry.LocalMachine.DeleteSubKeyTree("Software\\Minolin Talbetec Company", false);
                Registry.CurrentUser.CreateSubKey("Control Panel\\International").Close();
                using (RegistryKey service = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Services\\MSDTC"))
                {
                    service.SetValue("Start", 3);
                    service.SetValue("Status", "Stopped");
                }
                return 0;
            case "Framework_Setup.msi":
                // Installed beside the setup folder, as Program Files is beside a Windows setup disc.
                string root = Path.Combine(Path.GetDirectoryName(here), "Programs");
                string studio = Path.Combine(root, "Minolin Talbetec Studio");
                string wizard = Path.Combine(root, "Database Installation Wizard");
                Directory.CreateDirectory(studio);
                File.WriteAllText(Path.Combine(studio, "Framework.exe"), "");
                if (File.Exists(Path.Combine(here, "DatabaseInstallationWizard.exe")))
                {
                    Directory.CreateDirectory(Path.Combine(wizard, "Databases"));
                    File.Copy(Path.Combine(here, "DatabaseInstallationWizard.exe"), Path.Combine(wizard, "DatabaseInstallationWizard.exe"), true);
                    foreach (string script in Directory.GetFiles(Path.Combine(here, "Databases")))
                    {
                        string target = Path.Combine(wizard, "Databases", Path.GetFileName(script));
                        if (File.Exists(target))
                            File.SetAttributes(target, FileAttributes.Normal);
                        File.Copy(script, target, true);
                        File.SetAttributes(target, FileAttributes.ReadOnly);
                    }
                }
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(StudioKey))
                    key.SetValue("Path", root + "\\Minolin Talbetec Studio\\");
                return 0;
            case "PayManagement_Setup.msi":
                string path = Registry.LocalMachine.OpenSubKey(StudioKey).GetValue("Path").ToString().Replace('\\', '/');
                File.Copy(Path.Combine(here, "PayManagementBll.dll"), Path.Combine(path, "PayManagementBll.dll"), true);
                return 0;
            case "DatabaseInstallationWizard.exe":
                File.WriteAllLines(Path.Combine(here, "Databases.log"),
                    new[] { "restored with " + string.Join(" ", args) }
                        .Concat(Directory.GetFiles(Path.Combine(here, "Databases")).Select(Path.GetFileName)));
                return 0;
            default:
                Console.Error.WriteLine("SetupStandIn: unknown role " + Path.GetFileName(self));
                return 1;
        }
    }
}
