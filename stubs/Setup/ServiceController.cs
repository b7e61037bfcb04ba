// Stand-in for System.ServiceProcess.ServiceController, which Mono does not implement, as Setup
// calls it. A service is the key that Windows keeps for it, HKLM\SYSTEM\CurrentControlSet\
// Services\<name>, in Mono's registry (the host role of this program creates MSDTC's); its status
// is kept there in the value Status. Declared in the global namespace, so Setup binds to it.
using System;
using System.ServiceProcess;
using Microsoft.Win32;

public class ServiceController
{
    private readonly string name;

    public ServiceController(string name)
    {
        this.name = name;
        Refresh();
    }

    public ServiceControllerStatus Status { get; private set; }

    internal static RegistryKey Key(string service)
    {
        RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + service, true);
        if (key == null)
            throw new InvalidOperationException("Service " + service + " was not found on computer '.'.");
        return key;
    }

    public void Refresh()
    {
        using (RegistryKey key = Key(name))
            Status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), (string)key.GetValue("Status", "Stopped"));
    }

    /// <summary>A disabled service (Start 4) cannot start, as on Windows.</summary>
    public void Start()
    {
        using (RegistryKey key = Key(name))
        {
            if (Convert.ToInt32(key.GetValue("Start", 3)) == 4)
                throw new InvalidOperationException("Cannot start service " + name + " on computer '.'.");
            key.SetValue("Status", ServiceControllerStatus.Running.ToString());
        }
    }
}
