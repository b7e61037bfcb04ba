// Stand-in for the Janus library (Janus.Windows.ExplorerBar), written from this project's callers:
// BaseTools.Methods.setText translates the texts of the groups and items (found by Key). The
// project never creates an explorer bar, so this panel only holds them.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
	public class ExplorerBar : Panel
	{
		public Collection<ExplorerBarGroup> Groups { get; } = new Collection<ExplorerBarGroup>();
	}

	public class ExplorerBarGroup
	{
		public string Key { get; set; }
		public string Text { get; set; }
		public Collection<ExplorerBarItem> Items { get; } = new Collection<ExplorerBarItem>();
	}

	public class ExplorerBarItem
	{
		public string Key { get; set; }
		public string Text { get; set; }
	}
}
