using System;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace BaseTools
{
    /// <summary>
    /// The main window that each program's frmMain is: an explorer of the program's screens and a
    /// tab area. Choosing a screen opens its form's panel in a tab named as the form names itself
    /// in RemoveTabEvent, which closes the tab again. The screens set objectName /
    /// parentObjectName / grandParentObjectName before they ask for a tab that shows their choice.
    /// </summary>
    public class ExplorerWindow : Form
    {
        public string objectName = "";
        public string parentObjectName = "";
        public string grandParentObjectName = "";

        /// <summary>Each screen's tab name and how it is made.</summary>
        protected readonly Dictionary<string, Func<Form>> Screens = new Dictionary<string, Func<Form>>();

        /// <summary>Tabs that show what their caller chose, so they are opened anew each time.</summary>
        protected readonly List<string> OpenedAnew = new List<string>();

        private readonly ResourceManager rm;
        private readonly TreeView trvExplorer = new TreeView { Dock = DockStyle.Right, Width = 220, HideSelection = false };
        private readonly TabControl tabMain = new TabControl { Dock = DockStyle.Fill };

        /// <param name="rm">The program's string table: the captions of the window, the groups and
        /// the screens, by their names.</param>
        protected ExplorerWindow(ResourceManager rm, string title)
        {
            this.rm = rm;
            trvExplorer.NodeMouseDoubleClick += (sender, e) => OpenFromExplorer(e.Node);
            trvExplorer.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) OpenFromExplorer(trvExplorer.SelectedNode); };
            Text = Caption(title);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            // Maximized, and sized from the working area too: without a window manager (Xvfb)
            // Mono leaves a maximized form at its size.
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            Controls.Add(tabMain);
            Controls.Add(trvExplorer);
        }

        /// <summary>
        /// Puts the thread in the culture that the program's config names (fa-IR by default). It
        /// keeps that culture's text direction and dates but writes decimals with a point, as
        /// Setup's regional settings (sDecimal) have them: the screens compare their masks with
        /// "000.00" and hand amounts to the procedures as text.
        /// </summary>
        public static void UseCulture(string name)
        {
            CultureInfo culture = new CultureInfo(name ?? "fa-IR");
            culture.NumberFormat.NumberDecimalSeparator = culture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        protected void AddExplorerGroup(string group, params string[] screens)
        {
            TreeNode node = trvExplorer.Nodes.Add(group, Caption(group));
            foreach (string screen in screens)
                node.Nodes.Add(screen, Caption(screen));
            node.Expand();
        }

        private string Caption(string key)
        {
            return rm.GetString(key) ?? key;
        }

        private void OpenFromExplorer(TreeNode node)
        {
            if (node != null && Screens.ContainsKey(node.Name))
            {
                objectName = parentObjectName = grandParentObjectName = "";
                addTab(node.Name);
            }
        }

        /// <summary>
        /// Opens the named screen in its tab, or brings its tab forward when it is open. A name
        /// that is no screen of this program opens nothing.
        /// </summary>
        public void addTab(string tabName)
        {
            if (!Screens.ContainsKey(tabName))
                return;
            if (tabMain.TabPages.ContainsKey(tabName))
            {
                if (!OpenedAnew.Contains(tabName))
                {
                    tabMain.SelectedTab = tabMain.TabPages[tabName];
                    return;
                }
                removeTab(tabName);
            }
            Form form = Screens[tabName]();
            TabPage page = new TabPage(Caption(tabName)) { Name = tabName, Tag = form };
            Control panel = (Control)form.GetType().GetProperty("panel").GetValue(form, null);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            EventInfo removeTabEvent = form.GetType().GetEvent("RemoveTabEvent");
            if (removeTabEvent != null)
                removeTabEvent.AddEventHandler(form, Delegate.CreateDelegate(removeTabEvent.EventHandlerType, this,
                    typeof(ExplorerWindow).GetMethod("removeTab", BindingFlags.Instance | BindingFlags.NonPublic)));
            tabMain.TabPages.Add(page);
            tabMain.SelectedTab = page;
        }

        private void removeTab(string tabName)
        {
            TabPage page = tabMain.TabPages[tabName];
            if (page == null)
                return;
            // Mono's TabControl throws when the page it loses still holds the focus.
            ActiveControl = trvExplorer;
            tabMain.TabPages.Remove(page);
            ((Form)page.Tag).Dispose();
            page.Dispose();
        }

        /// <summary>Selects the explorer's node of the named screen.</summary>
        public void explorerItems(string itemName)
        {
            TreeNode[] found = trvExplorer.Nodes.Find(itemName, true);
            if (found.Length > 0)
                trvExplorer.SelectedNode = found[0];
        }

        /// <summary>Puts the focus on the first grid of the named screen's tab.</summary>
        public void gridFocused(string tabName)
        {
            TabPage page = tabMain.TabPages[tabName];
            if (page != null)
                FocusGrid(page);
        }

        private static bool FocusGrid(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is GridEX)
                {
                    control.Focus();
                    return true;
                }
                if (FocusGrid(control))
                    return true;
            }
            return false;
        }
    }
}
