/*
 * Installs the prerequisite framework package, then the payroll package, then runs the database
 * wizard with elevation, then sets up MSDTC and the current user's regional settings. All of this
 * runs from the form's Load handler, one step after another, each waiting for the previous process
 * to exit. The install path comes from a product registry key, read first under LocalMachine and
 * then under CurrentUser. Each later step runs only if the MSI before it returned exit code 0 and
 * the expected files exist. Any exception shows a run-as-administrator message and closes the
 * form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Management;
using System.ServiceProcess;

namespace Setup
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// Holds whichever child process is running now and is reassigned at each step. It can
        /// still be null when the catch block runs, because the first exception may come before any
        /// process starts.
        /// </summary>
        Process p;

        public frmSetup()
        {
            InitializeComponent();
        }

        private void frmSetup_Load(object sender, EventArgs e)
        {
            // path starts as the setup folder but is overwritten from the registry once the
            // framework install succeeds. currentPath keeps the install path from before that
            // install and is used only when the key is still missing afterwards.
            string currentPath, path = Application.StartupPath + "\\";
            try
            {
                //Read From LocalMachine
                RegistryKey str = Registry.LocalMachine.OpenSubKey("Software\\Minolin Talbetec Company\\Minolin Talbetec Studio", false);
                // OpenSubKey returns null when the key is absent, so the LocalMachine read falls
                // back to the per-user hive.
                if (str == null)
                    //Read From CurrentUser
                    str = Registry.CurrentUser.OpenSubKey("Software\\Minolin Talbetec Company\\Minolin Talbetec Studio", false);
                if (str != null)
                    currentPath = str.GetValue("Path").ToString().Trim();
                else
                    currentPath = "";

                //Execute Framework
                p = Process.Start(Application.StartupPath + "\\Prerequisite\\Framework_Setup.msi");
                // Blocks the UI thread until the installer exits, so the form stays unresponsive
                // during each install.
                p.WaitForExit();

                // A nonzero exit code from the framework MSI skips every later step and goes
                // straight to closing the form.
                if (p.ExitCode == 0)
                {
                    //Read From LocalMachine
                    str = Registry.LocalMachine.OpenSubKey("Software\\Minolin Talbetec Company\\Minolin Talbetec Studio", false);
                    if (str == null)
                        //Read From CurrentUser
                        str = Registry.CurrentUser.OpenSubKey("Software\\Minolin Talbetec Company\\Minolin Talbetec Studio", false);
                    if (str != null)
                    {
                        path = str.GetValue("Path").ToString().Trim();
                        if (System.IO.File.Exists(path + "\\Framework.exe"))
                        {
                            // Removes the installed product's folder segment, with its surrounding
                            // backslashes, wherever it occurs. For example, a value of
                            // C:\Apps\<segment>\ becomes C:\Apps, the parent folder where the
                            // database wizard is expected.
                            path = path.Replace("\\Minolin Talbetec Studio\\", "");
                            if (System.IO.File.Exists(path + "\\Database Installation Wizard\\DatabaseInstallationWizard.exe"))
                            {
                                //Permissions
                                SetPermissions(path + "\\Database Installation Wizard\\Databases");

                                //Execute PayManagement
                                p = Process.Start(Application.StartupPath + "\\Prerequisite\\PayManagement_Setup.msi");
                                p.WaitForExit();

                                //Only execute if install or repair has been done successfully.
                                if (p.ExitCode == 0)
                                {
                                    // The key's value is read again because the Replace above
                                    // changed path.
                                    path = str.GetValue("Path").ToString().Trim();
                                    if (System.IO.File.Exists(path + "\\PayManagementBll.dll"))
                                    {
                                        path = path.Replace("\\Minolin Talbetec Studio\\", "");
                                        
                                        if (System.IO.File.Exists(path + "\\Database Installation Wizard\\DatabaseInstallationWizard.exe"))
                                        {
                                            //Remove ReadOnly flags from all files
                                            DirectoryInfo inf = new DirectoryInfo(path + "\\Database Installation Wizard\\Databases");
                                            RemoveReadOnlyFlag(inf);

                                            //Restore Database
                                            ProcessStartInfo startInfo = new ProcessStartInfo();
                                            // The runas verb asks for elevation, so the user may
                                            // see a consent prompt before the wizard starts.
                                            startInfo.Verb = "runas";
                                            startInfo.FileName = path + "\\Database Installation Wizard\\DatabaseInstallationWizard.exe";
                                            startInfo.Arguments = "/framework /payroll";
                                            startInfo.WindowStyle = ProcessWindowStyle.Normal;

                                            p = Process.Start(startInfo);
                                            p.WaitForExit();
                                            p.Close();

                                            //Start MSDTC Service
                                            StartMSDTC();

                                            // Runs only after the wizard has exited and MSDTC has
                                            // been handled, so it is the last step of a fully
                                            // successful run.
                                            RegionalSetting();
                                        }
                                        else
                                        {
                                            MessageBox.Show("The DatabaseInstallationWizard.exe does not exist. \nPlease repair Minolin Talbetec Studio.", "PayManagement Installation",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                            p.Close();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("The DatabaseInstallationWizard.exe does not exist. \nPlease repair Minolin Talbetec Studio.", "PayManagement Installation",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                p.Close();
                            }
                        }
                    }
                    else
                    {
                        //PayManagement
                        if (System.IO.File.Exists(currentPath + "\\PayManagementBll.dll"))
                        {
                            //Execute PayManagement Setup
                            p = Process.Start(Application.StartupPath + "\\Prerequisite\\PayManagement_Setup.msi");
                            p.WaitForExit();
                            p.Close();
                        }
                    }
                }
                p.Close();

                Close();
            }
            catch (Exception)
            {
                // Every failure in the flow, not only an access error, ends here with the same
                // message.
                MessageBox.Show("Please run setup as administrator.");
                if (p != null)
                    p.Close();
                Close();
            }
        }

        /// <summary>
        /// Adds an inheritable Allow rule that gives Everyone full control of the folder, its
        /// subfolders and its files. Errors are shown and swallowed, so the install continues even
        /// if the rule is not applied.
        /// </summary>
        private void SetPermissions(string dirPath)
        {
            try
            {
                //Everyone Permissions
                string everyone = "Everyone";
                FileSystemAccessRule permission = new FileSystemAccessRule(everyone, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None, AccessControlType.Allow);

                DirectoryInfo info = new DirectoryInfo(dirPath);
                DirectorySecurity infoAccessControl = info.GetAccessControl();
                infoAccessControl.AddAccessRule(permission);
                info.SetAccessControl(infoAccessControl);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Sets each file and folder to Normal, which clears every attribute, not only read-only.
        /// The method recurses once per nesting level of subfolders.
        /// </summary>
        private void RemoveReadOnlyFlag(DirectoryInfo drct)
        {
            if (drct != null)
            {
                // Remove the attribute from the directory first.
                drct.Attributes = FileAttributes.Normal;

                // Recursively remove the attribute from files and subdir.
                foreach (FileInfo file in drct.GetFiles())
                {
                    file.Attributes = FileAttributes.Normal;
                }
                foreach (DirectoryInfo dir in drct.GetDirectories())
                {
                    RemoveReadOnlyFlag(dir);
                }
            }
        }

        /// <summary>
        /// Uses WMI to set the MSDTC service to start automatically. It starts the service only
        /// when it is stopped or stopping, and Refresh reloads the controller's cached status.
        /// </summary>
        private void StartMSDTC()
        {
            string fullPath = "Win32_Service.Name='MSDTC'";
            ManagementPath path = new ManagementPath(fullPath);
            ManagementObject service = new ManagementObject(path);
            service.InvokeMethod("ChangeStartMode", new object[] { "Automatic" });

            ServiceController sc = new ServiceController("MSDTC");
            if (sc.Status.Equals(ServiceControllerStatus.Stopped) || sc.Status.Equals(ServiceControllerStatus.StopPending))
                sc.Start();
            sc.Refresh();
        }

        /// <summary>
        /// Opens the current user's international settings for writing. It sets the decimal
        /// separator to a period, the short date format to MM/dd/yyyy and the locale name to fa-IR.
        /// </summary>
        private void RegionalSetting()
        {
            RegistryKey loRgKey = Registry.CurrentUser.OpenSubKey("Control Panel\\International", true);
            loRgKey.SetValue("sDecimal", ".");
            loRgKey.SetValue("sLanguage", "FAR");
            loRgKey.SetValue("sShortDate", "MM/dd/yyyy");
            loRgKey.SetValue("iCalendarType", "2");
            loRgKey.SetValue("LocaleName", "fa-IR");
        }
    }
}
