// Stand-in for System.Management (WMI), which Mono does not implement, as Setup calls it:
// Win32_Service's ChangeStartMode. The start mode goes where Windows keeps it, the service's Start
// value (2 automatic, 3 manual, 4 disabled) in Mono's registry. Declared in the global namespace,
// so Setup's `using System.Management;` binds to it.
using System;
using System.Text.RegularExpressions;

public class ManagementPath
{
    public ManagementPath(string path)
    {
        Path = path;
    }

    public string Path { get; private set; }
}

public class ManagementObject
{
    private static readonly string[] StartModes = { "Boot", "System", "Automatic", "Manual", "Disabled" };
    private readonly string service;

    public ManagementObject(ManagementPath path)
    {
        Match match = Regex.Match(path.Path, "^Win32_Service\\.Name='([^']+)'$");
        if (!match.Success)
            throw new ArgumentException("Not found: " + path.Path);
        service = match.Groups[1].Value;
    }

    /// <summary>Returns 0 when done, and WMI's 21 (invalid parameter) for an unknown mode.</summary>
    public object InvokeMethod(string methodName, object[] args)
    {
        if (methodName != "ChangeStartMode")
            throw new NotSupportedException(methodName);
        int mode = Array.IndexOf(StartModes, args[0]);
        if (mode < 0)
            return 21u;
        using (Microsoft.Win32.RegistryKey key = ServiceController.Key(service))
            key.SetValue("Start", mode);
        return 0u;
    }
}
