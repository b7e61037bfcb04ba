using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace PersonnelManagement
{
    /// <summary>
    /// The main window: an explorer of the program's screens and a tab area. Choosing a screen
    /// opens its form's panel in a tab named as the form names itself in RemoveTabEvent, which
    /// closes the tab again. The forms set objectName / parentObjectName before they ask for the
    /// reports tab, which then opens on that node.
    /// </summary>
    public class frmMain : Form
    {
        public string objectName = "";
        public string parentObjectName = "";
        public string grandParentObjectName = "";

        private readonly ResourceManager rm = new ResourceManager("PersonnelManagement.Properties.PersonnelManagement", Assembly.GetExecutingAssembly());
        private readonly TreeView trvExplorer = new TreeView { Dock = DockStyle.Right, Width = 220, HideSelection = false };
        private readonly TabControl tabMain = new TabControl { Dock = DockStyle.Fill };
        private readonly Dictionary<string, Func<Form>> screens;

        public frmMain()
        {
            screens = new Dictionary<string, Func<Form>>
            {
                { "PersonnelIdentification", () => new frmPersonnel(this) },
                { "PersonnelAdditional", () => new frmPersonnelAdditional(this) },
                { "PersonnelAddress", () => new frmPersonnelAddress(this) },
                { "Relationships", () => new frmRelationships(this) },
                { "JobHistory", () => new frmJobHistory(this) },
                { "Education", () => new frmEducation(this) },
                { "Interview", () => new frmInterview(this) },
                { "PersonnelMedicalHistory", () => new frmMedicalHistory(this) },
                { "Training", () => new frmTraining(this) },
                { "PersonnelTraining", () => new frmPersonnelTraining(this) },
                { "TrainingNeeds", () => new frmTrainingNeeds(this) },
                { "Insurance", () => new frmInsurance(this) },
                { "GroupInsurance", () => new frmGroupInsurance(this) },
                { "TimesTables", () => new frmTimesTables(this) },
                { "TimesTablesSetting", () => new frmTimesTablesSetting(this) },
                { "GroupTimesTablesSetting", () => new frmGroupTimesTablesSetting(this) },
                { "ImportTimesTables", () => new frmImportTimesTables(this) },
                { "PersonnelReports", () => new frmReports(this) },
                { "PersonnelReportView", () => new frmReportView() },
            };
            string[][] explorer =
            {
                new[] { "Personnel", "PersonnelIdentification", "PersonnelAdditional", "PersonnelAddress", "Relationships", "JobHistory", "Education", "Interview" },
                new[] { "Medical", "PersonnelMedicalHistory" },
                new[] { "Training_Proficiency", "Training", "PersonnelTraining", "TrainingNeeds" },
                new[] { "Statements", "Insurance", "GroupInsurance" },
                new[] { "TimeTable", "TimesTables", "TimesTablesSetting", "GroupTimesTablesSetting", "ImportTimesTables" },
                new[] { "Reports", "PersonnelReports" },
            };
            foreach (string[] group in explorer)
            {
                TreeNode node = trvExplorer.Nodes.Add(group[0], Caption(group[0]));
                for (int i = 1; i < group.Length; i++)
                    node.Nodes.Add(group[i], Caption(group[i]));
            }
            trvExplorer.ExpandAll();
            trvExplorer.NodeMouseDoubleClick += (sender, e) => OpenFromExplorer(e.Node);
            trvExplorer.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) OpenFromExplorer(trvExplorer.SelectedNode); };

            Text = Caption("PersonnelManagement");
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Size = new Size(1024, 720);
            Controls.Add(tabMain);
            Controls.Add(trvExplorer);
        }

        private string Caption(string key)
        {
            return rm.GetString(key) ?? key;
        }

        private void OpenFromExplorer(TreeNode node)
        {
            if (node != null && screens.ContainsKey(node.Name))
            {
                objectName = parentObjectName = grandParentObjectName = "";
                addTab(node.Name);
            }
        }

        /// <summary>
        /// Opens the named screen in its tab, or brings its tab forward when it is open. The
        /// reports and the report view show what their caller chose, so they are opened anew.
        /// </summary>
        public void addTab(string tabName)
        {
            if (!screens.ContainsKey(tabName))
                return;
            if (tabMain.TabPages.ContainsKey(tabName))
            {
                if (tabName != "PersonnelReports" && tabName != "PersonnelReportView")
                {
                    tabMain.SelectedTab = tabMain.TabPages[tabName];
                    return;
                }
                removeTab(tabName);
            }
            Form form = screens[tabName]();
            TabPage page = new TabPage(Caption(tabName)) { Name = tabName, Tag = form };
            Control panel = (Control)form.GetType().GetProperty("panel").GetValue(form, null);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            EventInfo removeTabEvent = form.GetType().GetEvent("RemoveTabEvent");
            if (removeTabEvent != null)
                removeTabEvent.AddEventHandler(form, new RemoveTabDelegate(removeTab));
            tabMain.TabPages.Add(page);
            tabMain.SelectedTab = page;
        }

        private void removeTab(string tabName)
        {
            TabPage page = tabMain.TabPages[tabName];
            if (page == null)
                return;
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
