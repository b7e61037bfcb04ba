// Stand-in for the Janus library, written from this project's callers: these namespaces are only
// imported by the project's files (using directives) and none of their types is used, so each
// holds just an internal placeholder that makes the namespace exist.
namespace Janus.Data { internal static class DataNamespace { } }
namespace Janus.Windows.EditControls { internal static class EditControlsNamespace { } }
namespace Janus.Windows.GridEX.Export { internal static class ExportNamespace { } }
namespace Janus.Windows.UI.CommandBars { internal static class CommandBarsNamespace { } }
namespace Janus.Windows.UI.Dock { internal static class DockNamespace { } }
