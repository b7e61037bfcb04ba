using System.Reflection;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Drawing.Printing;

[assembly: AssemblyTitle("مکانیزه کردن انبار")]
[assembly: AssemblyDescription("مکانیزه کردن انبار")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.CLSCompliant(false)]
[assembly: PrintingPermission(SecurityAction.RequestMinimum, Unrestricted = true)]
