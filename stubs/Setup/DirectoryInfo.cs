// Stand-in for the part of System.IO.DirectoryInfo that Setup calls, because Mono has no Windows
// ACLs (its GetAccessControl throws PlatformNotSupportedException). Declared in the global
// namespace, so Setup's DirectoryInfo binds to it; all but the ACL calls go to System.IO. A rule
// that allows Everyone full control becomes the Unix permission a+rwX, over the whole tree when
// the rule is inherited.
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

public class DirectoryInfo
{
    private readonly System.IO.DirectoryInfo inner;

    public DirectoryInfo(string path)
    {
        inner = new System.IO.DirectoryInfo(path);
    }

    public FileAttributes Attributes
    {
        get { return inner.Attributes; }
        set { inner.Attributes = value; }
    }

    public FileInfo[] GetFiles()
    {
        return inner.GetFiles();
    }

    public DirectoryInfo[] GetDirectories()
    {
        return inner.GetDirectories().Select(d => new DirectoryInfo(d.FullName)).ToArray();
    }

    public DirectorySecurity GetAccessControl()
    {
        if (!inner.Exists)
            throw new DirectoryNotFoundException(inner.FullName);
        return new DirectorySecurity();
    }

    public void SetAccessControl(DirectorySecurity security)
    {
        foreach (FileSystemAccessRule rule in security.GetAccessRules(true, false, typeof(NTAccount)))
            if (rule.IdentityReference.Value == "Everyone" && rule.AccessControlType == AccessControlType.Allow &&
                (rule.FileSystemRights & FileSystemRights.FullControl) == FileSystemRights.FullControl)
                using (Process chmod = Process.Start("chmod", (rule.InheritanceFlags != InheritanceFlags.None ? "-R " : "") +
                                                              "a+rwX \"" + inner.FullName + "\""))
                    chmod.WaitForExit();
    }
}
