/*
 * Runs a report workspace for personnel data: the user picks a report category in a tree, browses
 * the saved report definitions for that category in a grid, creates, edits, copies or deletes
 * them, and previews the selected one. Selecting a leaf node sets tableName and FilterGroup, and
 * sometimes FieldName or a fixed report file. It also reloads the filter field list of the
 * embedded report control when the group changes, and fetches the saved definitions into
 * grdReports. Moving through the grid empties the report control, and view() refills it from the
 * row and from the title and filter records loaded by its Id. Toolbar clicks go through
 * tlsReport_ItemClicked to the *Function methods, which switch between browse and edit mode with
 * ToolStripButton_Enabled and Controls_Enabled and then call ApplyAccessLevel(node name). Because
 * that call only ever disables buttons, it has to run after the mode switch.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Janus.Windows.GridEX;
using FarsiLibrary.Win;
using BaseTools;
using General;
using PersonnelManagementBll;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Reports;

namespace PersonnelManagement
{
    /// <summary>
    /// The form is hosted as a tab: it asks its host to remove it through RemoveTabEvent, and it
    /// opens the report viewer through parentForm.addTab. All state lives in the instance fields
    /// below, and the selected tree node decides which table, filter group and access rights apply.
    /// </summary>
    public class frmReports : Form
    {
        /// <summary>
        /// Raised only by CloseFunction, with the key "PersonnelReports". If nothing is subscribed,
        /// closing does nothing.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        /// <summary>
        /// Holds the definition being saved or deleted. SetProperty fills its group title, report
        /// title and filter list. view() writes the selected row's Id into slot 0 of its EditId, so
        /// Update and Delete act on the record shown in the grid.
        /// </summary>
        CReport cReport = new CReport();
        /// <summary>
        /// Used only by Fetch, to load the definitions that belong to the current FilterGroup.
        /// </summary>
        CGroupTitle cTitle = new CGroupTitle();
        /// <summary>
        /// Replaced in view() by the result of its own Fetch for the selected row's Id; the report
        /// title and orientation shown in the report control come from it.
        /// </summary>
        CReportTitle crptTitle = new CReportTitle();
        /// <summary>
        /// Serves both as the object whose Fetch loads a definition's filter rows and, inside
        /// view()'s loop, as the current filter item. After view() it therefore refers to the last
        /// filter loaded, and the next Fetch is called on that instance.
        /// </summary>
        CReportFilter crptFilter = new CReportFilter();
        /// <summary>
        /// Collection bound to grdReports by Fetch. It is rebuilt on every category selection and
        /// after every successful save.
        /// </summary>
        CCollection ccrptTitle;
        /// <summary>
        /// Filter rows of the definition currently shown. view() replaces it on every call and
        /// copies its items into the report control's filter grid.
        /// </summary>
        CCollection ccrptFilter;
        /// <summary>
        /// Replaced in the constructor by CReport.companyInformation(). Its first row supplies the
        /// company name and logo used on every previewed report.
        /// </summary>
        CCollection cCompany = new CCollection();

        /// <summary>
        /// Resource set used by UpdateLayoutResource to replace control text for the current UI
        /// culture. IgnoreCase is turned off there, so keys must match exactly.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("PersonnelManagement.Properties.PersonnelManagement",
                System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Grid row index recorded by EditFunction. SaveFunction reselects this row after the
        /// refetch that follows an update, so the user stays on the edited record.
        /// </summary>
        int absolutePosition = 0;
        
        /// <summary>
        /// Set to New by NewFunction and CopyFunction and to Edit by EditFunction. SaveFunction
        /// uses it to choose between Insert and Update and to decide which grid row to select
        /// afterwards.
        /// </summary>
        BaseTools.Methods.FunctionState enumFunctionState;
        /// <summary>
        /// View or table for the selected leaf, assigned in trvReport_AfterSelect. PreviewFunction
        /// passes it to CreateSelect to build the query the report runs on.
        /// </summary>
        string tableName = "";
        /// <summary>
        /// Set to null on every leaf selection and given a value only for TimesTables, where it is
        /// { "DailyWorkTimes" }. PreviewFunction passes it to CreateSelect only on the
        /// generated-report path.
        /// </summary>
        String[] FieldName;
        /// <summary>
        /// Numeric group of the selected leaf. It keys the filter field list, the definitions
        /// fetched into the grid, the filter fetch in view(), and the Insert and Update calls.
        /// </summary>
        byte FilterGroup;
        /// <summary>
        /// Group for which the report control's field list was last filled. It starts at 0, and no
        /// leaf uses group 0, so the first leaf selection always fills the list.
        /// </summary>
        byte FltrGrp;
        /// <summary>
        /// Scratch reference reused by SetProperty while reading each filter grid row.
        /// </summary>
        GridEXRow gRow;
        
        /// <summary>
        /// Host form passed to the constructor. It supplies the node names to preselect and the
        /// addTab call that opens the report viewer.
        /// </summary>
        frmMain parentForm;

        #region Property
        /// <summary>
        /// Read-only access to pnlReports, the outer panel that contains the whole layout of this
        /// form.
        /// </summary>
        public Panel panel
        {
            get { return this.pnlReports; }
        }

        /// <summary>
        /// Read-only access to grdReports, the grid of saved report definitions for the selected
        /// category.
        /// </summary>
        public GridEX grid
        {
            get { return this.grdReports; }
        }

        /// <summary>
        /// Read-only access to trvReports, the category tree whose node names drive table, group
        /// and access-right selection.
        /// </summary>
        public TreeView treeview
        {
            get { return this.trvReports; }
        }
        #endregion Property

        #region Constructor

        /// <summary>
        /// Initialisation runs in a fixed order. The designer builds the full tree, SetProfile
        /// trims it for the product edition, ApplyAccessLevel greys or removes what the user may
        /// not see, and UpdateLayoutResource localises the text. Only then does the form read
        /// database data and wire the report control's events.
        /// </summary>
        public frmReports(frmMain form)
        {
            InitializeComponent();
            // SetProfile removes nodes by position, so it has to run before anything removes nodes
            // by name; otherwise the positions it relies on would have shifted.
            SetProfile();
            // The parameterless overload works on the tree (greying and removal), not on the
            // toolbar buttons.
            ApplyAccessLevel();
            UpdateLayoutResource();
            // Under a right-to-left culture, both the form and, through the BaseTools helper, its
            // child controls are mirrored.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                BaseTools.Methods.setRightToLeft(this);
            }
            // A shared connection is opened only for FillCombo and companyInformation and is
            // closed again at the end of this block.
            BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
            FillCombo();

            cCompany = CReport.companyInformation();
            // If no company row is returned, BaseTools.Methods.CompanyName and CompanyLogo keep
            // whatever values they already had.
            if (cCompany != null && cCompany.Count > 0)
            {
                // Each row is read as an object array: column 0 is the company name and column 1
                // is the logo's raw bytes.
                BaseTools.Methods.CompanyName = ((object[])cCompany[0])[0].ToString();
                BaseTools.Methods.CompanyLogo = (byte[])((object[])cCompany[0])[1];
            }

            BaseTools.SqlClient.CloseConnection();
            // Committing a field combo selection, or changing or clicking a row of the filter
            // grid, makes the report control refresh its dependent filter values from the
            // database.
            this.rptReports.Field.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            this.rptReports.grdFilter.SelectionChanged += new EventHandler(SelectionChanged);
            this.rptReports.grdFilter.Click += new EventHandler(SelectionChanged);
            // "Start" disables New, Edit, Copy and Delete until a leaf category is selected.
            ToolStripButton_Enabled("Start");
            // Nothing above this line uses parentForm, so assigning it here is enough.
            this.parentForm = form;
            
            // Starts from a collapsed tree. When the host names both a parent node and a child
            // node, that parent is expanded and the child is made the selected node.
            this.trvReports.CollapseAll();
            if (parentForm.parentObjectName != "" && parentForm.objectName != "")
            {
                this.trvReports.Nodes[parentForm.parentObjectName].Expand();
                this.trvReports.SelectedNode = this.trvReports.Nodes[parentForm.parentObjectName].Nodes[parentForm.objectName];
            }
        }
        

        /// <summary>
        /// Passes each direct child of the form to BaseTools.Methods.setText together with rm. Any
        /// exception is swallowed, leaving the designer text in place.
        /// </summary>
        private void UpdateLayoutResource()
        {
            rm.IgnoreCase = false;
            try
            {

                foreach (Control MyControl in this.Controls)
                {
                    BaseTools.Methods.setText(rm, MyControl);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works in two passes over the tree. First, every node whose access item lacks VIEW is
        /// painted gray; gray nodes cannot be expanded (trvReport_BeforeExpand) and are ignored
        /// when selected (trvReport_AfterSelect). Second, every node whose item lacks SELECT is
        /// removed. Nothing changes when no access-level data has been loaded. Any exception is
        /// shown to the user as text rather than stopping construction.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                // With no access-level tables loaded, every node the profile kept stays visible
                // and selectable.
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    //personnelreport
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnels Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].ForeColor = System.Drawing.Color.Gray;

                    // Each child report has its own access item, separate from its parent group.
                    // For example, "Personnels Reports" covers the Personnel group node and
                    // "Personnel Reports" covers its PersonnelIdentification child.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["PersonnelIdentification"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["PersonnelAdditional"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["Address"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["Education"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["JobHistory"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["Relationships"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Personnel"].Nodes["Interview"].ForeColor = System.Drawing.Color.Gray;

                    //statementreports
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statements Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Statements"].ForeColor = System.Drawing.Color.Gray;

                    // The Statements group has no check for its EmploymentStatement child, so that
                    // node is never greyed or removed here.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Statements"].Nodes["Statement"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Statements"].Nodes["Insurance"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Statements"].Nodes["Loan"].ForeColor = System.Drawing.Color.Gray;

                    //timtablreport
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Tables Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["TimeTable"].ForeColor = System.Drawing.Color.Gray;

                    // The access item names differ only slightly from one another, for example
                    // "Times Tables Reports" for the group and "Time Table Reports" for its
                    // TimesTables child; they must match the entries in dsAccessLevel exactly.
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["TimeTable"].Nodes["TimesTables"].ForeColor = System.Drawing.Color.Gray;

                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["TimeTable"].Nodes["TimeTableSetting"].ForeColor = System.Drawing.Color.Gray;

                    //training & proficiency

                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training and Proficiency Reports",
                         CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Training_Proficiency"].ForeColor = System.Drawing.Color.Gray;

                    // The Training_Proficiency group is checked for null before each use because
                    // SetProfile removes every root node from position 3 onward in the embedded
                    // edition, and this group sits at position 3.
                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Training_Proficiency"].Nodes["TrainingNeeds"].ForeColor = System.Drawing.Color.Gray;

                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Training_Proficiency"].Nodes["Training"].ForeColor = System.Drawing.Color.Gray;

                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Training_Proficiency"].Nodes["PersonnelTraining"].ForeColor = System.Drawing.Color.Gray;

                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Training_Proficiency"].Nodes["TrainingRequest"].ForeColor = System.Drawing.Color.Gray;

                    //medicals

                    if (trvReports.Nodes["Medical"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medicals Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Medical"].ForeColor = System.Drawing.Color.Gray;

                    // Medical is the fifth root node, so it is likewise absent after the embedded
                    // edition's trimming, hence the null check.
                    if (trvReports.Nodes["Medical"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                        CGeneral.IdentityItem.VIEW) == false)
                        trvReports.Nodes["Medical"].Nodes["MedicalHistory"].ForeColor = System.Drawing.Color.Gray;

                    //---------- DELETE FORMS FROM TREEVIEW ----------------
                    //personnel report
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnels Reports",
                        CGeneral.IdentityItem.SELECT) == false)
                        trvReports.Nodes["Personnel"].Remove();
                    else
                    {
                        // The child removals run only when the parent group was kept; removing a
                        // parent already takes its children with it.
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["PersonnelIdentification"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["PersonnelAdditional"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["Address"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["Education"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["JobHistory"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["Relationships"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Personnel"].Nodes["Interview"].Remove();
                    }

                    //statementreport
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statements Reports",
                        CGeneral.IdentityItem.SELECT) == false)
                        trvReports.Nodes["Statements"].Remove();
                    else
                    {
                        // The same rule applies to the Statements children: they are removed
                        // individually only while their group still exists.
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Statements"].Nodes["Statement"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Statements"].Nodes["Insurance"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Statements"].Nodes["Loan"].Remove();
                    }

                    //timetable report
                    if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Tables Reports",
                        CGeneral.IdentityItem.SELECT) == false)
                        trvReports.Nodes["TimeTable"].Remove();
                    else
                    {
                        // TimeTable children are removed individually only when the TimeTable
                        // group passed its own SELECT check.
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["TimeTable"].Nodes["TimesTables"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["TimeTable"].Nodes["TimeTableSetting"].Remove();
                    }

                    //training & proficiency

                    if (trvReports.Nodes["Training_Proficiency"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training and Proficiency Reports",
                        CGeneral.IdentityItem.SELECT) == false)
                        trvReports.Nodes["Training_Proficiency"].Remove();
                    else if (trvReports.Nodes["Training_Proficiency"] != null)
                    {
                        // Reached only when the Training_Proficiency node exists and its group
                        // item allows SELECT.
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Training_Proficiency"].Nodes["TrainingNeeds"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Training_Proficiency"].Nodes["Training"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Training_Proficiency"].Nodes["PersonnelTraining"].Remove();

                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Training_Proficiency"].Nodes["TrainingRequest"].Remove();
                    }

                    //medicals

                    if (trvReports.Nodes["Medical"] != null &&
                        CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medicals Reports",
                        CGeneral.IdentityItem.SELECT) == false)
                        trvReports.Nodes["Medical"].Remove();
                    else if (trvReports.Nodes["Medical"] != null)
                    {
                        // Reached only when the Medical node exists and its group item allows
                        // SELECT.
                        if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                            CGeneral.IdentityItem.SELECT) == false)
                            trvReports.Nodes["Medical"].Nodes["MedicalHistory"].Remove();
                    }
                }
            }
            catch (Exception e)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Restricts the toolbar for the selected leaf. INSERT controls both New and Copy, because
        /// a copy is saved as a new record; UPDATE controls Edit, DELETE controls Delete, and PRINT
        /// controls Print. It only sets Enabled to false and never back to true, so callers first
        /// set the mode's buttons with ToolStripButton_Enabled and call this afterwards. Group
        /// nodes and names without a case leave the buttons unchanged.
        /// </summary>
        private void ApplyAccessLevel(string selectedNodeName)
        {
            try
            {
                if (CAccessLevel.dsAccessLevel != null && CAccessLevel.dsAccessLevel.Tables.Count != 0)
                {
                    switch (selectedNodeName)
                    {
                        // Each case maps a tree node Name to its access item name, here "Personnel
                        // Reports".
                        case "PersonnelIdentification":
                            {
                                // Copy is disabled together with New because CopyFunction also
                                // saves through the insert path.
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;

                                }
                                // Without UPDATE rights, Edit stays off even though
                                // ToolStripButton_Enabled may have just turned it on.
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                // Delete is governed separately from Edit, so a user may have
                                // either right without the other.
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                // Print (tlbPrint) is the button PreviewFunction checks before
                                // building a report.
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }
                        case "PersonnelAdditional":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Additional Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }
                        case "Address":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Address Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Education":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Education Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "JobHistory":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Job History Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Relationships":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Relationship Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Interview":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Interview Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        // The Statement leaf uses its own access item "Statement Reports",
                        // distinct from the group item "Statements Reports".
                        case "Statement":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Statement Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Insurance":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Loan":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Loan Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        // The TimesTables leaf maps to "Time Table Reports", the same item used to
                        // grey and remove that node.
                        case "TimesTables":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Time Table Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }
                        case "TimeTableSetting":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Times Table Setting Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        // The training leaves each have their own access item; this one maps to
                        // "Training Needs Reports".
                        case "TrainingNeeds":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Needs Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Training":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "PersonnelTraining":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Training Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "TrainingRequest":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Training Request Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "Proficiency":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Proficiency Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Proficiency Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Proficiency Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Proficiency Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        case "MedicalFile":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medical File Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medical File Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medical File Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Medical File Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }

                        // The MedicalHistory leaf maps to "Personnel Medical History Reports", the
                        // same item used for the tree checks.
                        case "MedicalHistory":
                            {
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                                    CGeneral.IdentityItem.INSERT) == false)
                                {
                                    this.tlsReports.tlbNew.Enabled = false;
                                    this.tlsReports.tlbCopy.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                                    CGeneral.IdentityItem.UPDATE) == false)
                                {
                                    this.tlsReports.tlbEdit.Enabled = false;
                                }

                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                                    CGeneral.IdentityItem.DELETE) == false)
                                {
                                    this.tlsReports.tlbDelete.Enabled = false;
                                }
                                if (CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Personnel Medical History Reports",
                                    CGeneral.IdentityItem.PRINT) == false)
                                {
                                    this.tlsReports.tlbPrint.Enabled = false;
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        #endregion Constructor

        #region Method

        /// <summary>
        /// Acts only in edit mode, since Cancel is enabled only after New, Edit or Copy. It
        /// restores browse mode, narrows the buttons by row count, reapplies the rights, then
        /// re-runs the grid selection handler so the report control is reloaded from the current
        /// row, discarding unsaved input.
        /// </summary>
        public void CancelFunction()
        {
            if (tlsReports.tlbCancel.Enabled == true)
            {
                // Order matters. "Cancel" turns all buttons on, ToolStripButtonEnabled then turns
                // Edit, Copy and Delete off if the grid is empty, and ApplyAccessLevel finally
                // removes what the user lacks rights for.
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel(trvReports.SelectedNode.Name);
                this.grdReport_SelectionChanged(this, EventArgs.Empty);
                grdReports.Focus();
            }
        }

        /// <summary>
        /// Close is disabled while New, Edit or Copy is active, so the tab cannot be removed in the
        /// middle of an edit.
        /// </summary>
        public void CloseFunction()
        {
            if (tlsReports.tlbClose.Enabled == true)
            {
                if (RemoveTabEvent != null)
                    RemoveTabEvent("PersonnelReports");
            }
        }

        /// <summary>
        /// In edit mode the grid and tree are locked, so neither the record nor the category can
        /// change under the user, and only the report control accepts input. Save and Cancel
        /// reverse this. Other names leave the controls as they are.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    grdReports.Enabled = false;
                    rptReports.Enabled = true;
                    trvReports.Enabled = false;
                    break;
                case "Save":
                case "Cancel":
                    grdReports.Enabled = true;
                    rptReports.Enabled = false;
                    trvReports.Enabled = true;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Works like New, except the report control is not emptied: the values view() loaded for
        /// the current row stay in place and are saved as a new record. Only the date is reset to
        /// today.
        /// </summary>
        public void CopyFunction()
        {
            if (tlsReports.tlbCopy.Enabled == true)
            {
                // Setting the state to New makes SaveFunction call Insert rather than Update.
                this.enumFunctionState = BaseTools.Methods.FunctionState.New;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                ApplyAccessLevel(trvReports.SelectedNode.Name);
                SetDate();
                rptReports.Title.Focus();
            }
        }

        /// <summary>
        /// Deletes the record cReport identifies; view() set its EditId from the current row. The
        /// grid row is removed and the controls reloaded only when the delete succeeds; otherwise
        /// the grid is left as it was. Delete is marked checked for the duration, and the buttons
        /// are then recomputed from the new row count.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsReports.tlbDelete.Enabled == true)
            {
                ToolStripButton_Enabled("Delete");
                // The connection string is passed to Delete here, whereas Insert and Update run
                // inside the shared connection that SaveFunction opens.
                if (cReport.Delete(PersonnelManagementDatabase.ConnectionString))
                {
                    // Removing the grid row changes the current row, so the selection handler is
                    // called to show the record that is now current.
                    this.grdReports.CurrentRow.Delete();
                    this.grdReport_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                ApplyAccessLevel(trvReports.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Edit state makes SaveFunction call Update. The current grid row is saved so the same
        /// position can be reselected after the post-save refetch.
        /// </summary>
        public void EditFunction()
        {
            if (tlsReports.tlbEdit.Enabled == true)
            {
                this.enumFunctionState = BaseTools.Methods.FunctionState.Edit;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                ApplyAccessLevel(trvReports.SelectedNode.Name);
                absolutePosition = this.grdReports.Row;
                rptReports.Title.Focus();
            }
        }

        /// <summary>
        /// Clears every direct child of the report control through the BaseTools helper, passing
        /// erpReports along with each control.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control MyControl in this.rptReports.Controls)
            {
                BaseTools.Methods.emptyControls(MyControl, this.erpReports);
            }
        }

        /// <summary>
        /// Loads the definitions for the current FilterGroup and rebinds the grid. The caller must
        /// already have opened the shared connection, as trvReport_AfterSelect and SaveFunction do.
        /// </summary>
        private void Fetch()
        {
            ccrptTitle = new CCollection();
            ccrptTitle = this.cTitle.Fetch(FilterGroup);
            grdReports.DataSource = ccrptTitle;
            // Rebinding with an empty data member makes the grid pick up the newly fetched
            // collection.
            grdReports.SetDataBinding(grdReports.DataSource, "");
        }

        /// <summary>
        /// The report control fills its own combos; the constructor calls this while the shared
        /// connection is open.
        /// </summary>
        private void FillCombo()
        {
            rptReports.FillCombo();
        }

        public void HelpFunction()
        {

        }

        /// <summary>
        /// Inserts cReport, filled by SetProperty, under the current filter group. It is called
        /// only from SaveFunction, inside the connection that method opened.
        /// </summary>
        private bool InsertFunction()
        {
            return this.cReport.Insert(FilterGroup);
        }

        /// <summary>
        /// Clears the report control and sets today's date before focusing the title. Because the
        /// grid and tree are locked in this mode, the new record is tied to the category that was
        /// selected when New was pressed.
        /// </summary>
        public void NewFunction()
        {
            if (tlsReports.tlbNew.Enabled == true)
            {
                this.enumFunctionState = BaseTools.Methods.FunctionState.New;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                ApplyAccessLevel(trvReports.SelectedNode.Name);
                EmptyControls();
                SetDate();
                rptReports.Title.Focus();
            }
        }

        /// <summary>
        /// چاپ
        /// </summary>      
        public void PreviewFunction()
        {
            // Needs a current grid row and the Print right. If the filter grid is empty, the
            // selected definition is loaded first. A leaf with a fixed report file (ReportName
            // set) is filled through setReport; every other leaf gets a report generated by
            // CreateReport, and the FieldName list is passed only on that generated path. The
            // result is handed to the viewer through static fields before the viewer tab opens.
            if (grdReports.CurrentRow != null)
                if (tlsReports.tlbPrint.Enabled == true)
                {
                    ToolStripButton_Enabled("Print");
                    if (rptReports.grdFilter.RowCount == 0)
                    {
                        // Filters the user has already put in the grid are kept, so the preview
                        // reflects what is currently shown.
                        view();
                    }
                    // Replaces the designer's "\\Reports\\" folder for every preview built by this
                    // form.
                    rptReports.ReportPath = "\\PersonnelManagement_Reports\\";
                    String connectionString = PersonnelManagementDatabase.ConnectionString;

                    // Only the EmploymentStatement leaf sets ReportName (to
                    // "EmploymentStatement.mrt"), so it is the only leaf taking the setReport
                    // branch.
                    if (rptReports.ReportName != "")
                        frmReportView.stPersonnelReport = rptReports.setReport(connectionString, 
                            rptReports.CreateSelect(connectionString,tableName), 
                            BaseTools.Methods.CompanyName,
                            BaseTools.Methods.CompanyLogo);
                    else
                        frmReportView.stPersonnelReport = rptReports.CreateReport(connectionString,
                           rptReports.CreateSelect(connectionString,tableName,FieldName),
                            BaseTools.Methods.CompanyName, BaseTools.Methods.CompanyLogo);

                    // The viewer reads frmReportView's static report and name, so both must be set
                    // before addTab opens it.
                    frmReportView.stReportName = trvReports.SelectedNode.Name;
                    parentForm.addTab("PersonnelReportView");

                    ToolStripButton_Enabled("AfterPrint");
                }
        }


        /// <summary>
        /// Runs only in edit mode. IsEmpty is cleared before SetProperty so only this call's
        /// validation can block the save. The insert or update runs on a shared connection that the
        /// finally block always closes. If the save reports failure, the form stays in edit mode
        /// with the user's input intact. On success it returns to browse mode, refetches the grid
        /// and reselects a row.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsReports.tlbSave.Enabled == true)
            {
                bool returnValue = false;

                BaseTools.Methods.IsEmpty = false;
                SetProperty();
                if (!BaseTools.Methods.IsEmpty)
                {
                    try
                    {
                        BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                        if (enumFunctionState == BaseTools.Methods.FunctionState.New)
                        {
                            returnValue = InsertFunction();
                        }
                        else if (enumFunctionState == BaseTools.Methods.FunctionState.Edit)
                        {
                            returnValue = UpdateFunction();
                        }
                        // Browse mode is restored only after a successful database call; the
                        // access rights are reapplied before the refetch.
                        if (returnValue)
                        {

                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");
                            ApplyAccessLevel(trvReports.SelectedNode.Name);
                            Fetch();

                            // After an insert the first row is selected. After an update the row
                            // saved by EditFunction is reselected, for example row 4 again if the
                            // fifth record was edited.
                            if (enumFunctionState == BaseTools.Methods.FunctionState.New)
                            {
                                grdReports.Row = 0;
                            }
                            else if (enumFunctionState == BaseTools.Methods.FunctionState.Edit)
                            {
                                grdReports.Row = absolutePosition;
                            }
                            grdReports.Focus();
                        }
                    }
                    finally
                    {
                        BaseTools.SqlClient.CloseConnection();
                    }
                }
            }
        }

        /// <summary>
        /// UpdateTextValue refreshes the date box's displayed text after its date value is set
        /// programmatically.
        /// </summary>
        private void SetDate()
        {
            rptReports.Date.SelectedDateTime = DateTime.Now.Date;
            rptReports.Date.UpdateTextValue();
        }

        /// <summary>
        /// Resets the state image of every root node through the BaseTools helper. It then marks
        /// the selected node only if it is a child: image 1 (tick1.jpg) under a right-to-left
        /// culture, image 0 (tick.jpg) otherwise.
        /// </summary>
        private void SetImageListOfTreeview(TreeViewEventArgs e)
        {
            foreach (TreeNode tNode in trvReports.Nodes)
            {
                BaseTools.Methods.setStateImageIndexOfTreeNode(tNode);
            }

            if (e.Node.Parent != null)
            {
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    e.Node.StateImageIndex = 1;
                }

                else
                {
                    e.Node.StateImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// Trims the tree by position, and only in the embedded edition. The designer adds five
        /// roots in order: Personnel, Statements, TimeTable, Training_Proficiency and Medical. The
        /// first loop removes position 3 twice (count 5), keeping the first three roots. Removal
        /// always targets the same index because each Remove shifts later nodes down one place.
        /// </summary>
        private void SetProfile()
        {
            if (PersonnelManagementDatabase.enProductEdition == "EmbeddedEdition")
            {
                int count = 0;
                count = trvReports.Nodes.Count;
                for (int i = 3; i < count; i++)
                {
                    trvReports.Nodes[3].Remove();
                }
                // For the ONLYPERSONNEL profile only Personnel stays. Its child at position 1
                // (PersonnelAdditional) is removed, which leaves six children. Position 2 is then
                // removed four times, so only PersonnelIdentification and Address remain.
                if (PersonnelManagementDatabase.sProfile != "" && PersonnelManagementDatabase.sProfile.ToUpper() == "ONLYPERSONNEL")
                {
                    count = trvReports.Nodes.Count;
                    for (int i = 1; i < count; i++)
                    {
                        trvReports.Nodes[1].Remove();
                    }
                    trvReports.Nodes[0].Nodes[1].Remove();

                    count = trvReports.Nodes[0].Nodes.Count;
                    for (int i = 2; i < count; i++)
                    {
                        trvReports.Nodes[0].Nodes[2].Remove();
                    }
                }
                // For the FREE profile, Personnel's seven children lose position 1 six times,
                // keeping only PersonnelIdentification. Statements' four children lose position 1
                // three times, keeping only EmploymentStatement.
                if (PersonnelManagementDatabase.sProfile != "" && PersonnelManagementDatabase.sProfile.ToUpper() == "FREE")
                {
                    count = trvReports.Nodes[0].Nodes.Count;
                    for (int i = 1; i < count; i++)
                    {
                        trvReports.Nodes[0].Nodes[1].Remove();
                    }

                    count = trvReports.Nodes[1].Nodes.Count;
                    for (int i = 1; i < count; i++)
                    {
                        trvReports.Nodes[1].Nodes[1].Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the report control into cReport for SaveFunction. The header fields are copied
        /// only when the description passes checkValue. The filter list is rebuilt from scratch,
        /// one CReportFilter per grid row. An empty filter grid is flagged through checkValue under
        /// the "msgReports" message instead.
        /// </summary>
        private void SetProperty()
        {
            #region Report

            if (BaseTools.Methods.checkValue(rptReports.Description, erpReports) != "")
            {
                cReport.cGroupTitle.Description = rptReports.Description.Text.Trim();
                cReport.cGroupTitle.Number = rptReports.Number.Text.Trim();
                // An empty date box is stored as DateTime.MinValue's date; view() treats that
                // value as "no date" and leaves the box empty.
                if (rptReports.Date.Text != "")
                    cReport.cGroupTitle.IssueDate = BaseTools.Date.selectedDate(rptReports.Date, erpReports).Date;
                else
                    cReport.cGroupTitle.IssueDate = DateTime.MinValue.Date;

                cReport.cReportTitle.ReportTitle = rptReports.Title.Text.Trim();
                // Orientation is stored as text: "1" for portrait and "2" for anything else, which
                // view() shows as landscape.
                cReport.cReportTitle.Orientation = (rptReports.Portrait.Checked == true) ? "1" : "2";
            }

            if (rptReports.grdFilter.RowCount != 0)
            {
                // Clearing first ensures rows removed by the user do not survive into the saved
                // filter list.
                cReport.cReportFilter.Clear();
                for (int i = 0; i < rptReports.grdFilter.RowCount; i++)
                {
                    gRow = rptReports.grdFilter.GetRow(i);

                    // This local variable hides the crptFilter field, so a new object is added on
                    // each pass and the field is left untouched.
                    CReportFilter crptFilter = new CReportFilter();
                    crptFilter.Start = Convert.ToString(gRow.Cells["Start"].Value);
                    crptFilter.FieldId = Convert.ToString(gRow.Cells["FieldId"].Value);
                    crptFilter.Field = Convert.ToString(gRow.Cells["Field"].Value);
                    // Condition, Operator and Sort are filled from the grid's ConditionId,
                    // OperatorId and SortId columns, not from the display text.
                    crptFilter.Condition = Convert.ToString(gRow.Cells["ConditionId"].Value);

                    // Field type "3" is handled as a date: the filter value is parsed with
                    // Convert.ToDateTime and only its date part is kept.
                    if (Convert.ToString(gRow.Cells["FieldType"].Value) == "3")
                    {
                        // The empty-string test comes first so that Convert.ToDateTime is never
                        // reached for an empty cell. A MinValue date is also stored as "".
                        if (Convert.ToString(gRow.Cells["FilterValueId"].Value) != "" && Convert.ToDateTime(gRow.Cells["FilterValueId"].Value) != DateTime.MinValue)
                            crptFilter.FilterValue = Convert.ToDateTime(gRow.Cells["FilterValueId"].Value.ToString()).Date;
                        else
                            crptFilter.FilterValue = "";
                    }
                    else
                    {
                        crptFilter.FilterValue = Convert.ToString(gRow.Cells["FilterValueId"].Value);
                    }

                    crptFilter.End = Convert.ToString(gRow.Cells["End"].Value);
                    crptFilter.Operator = Convert.ToString(gRow.Cells["OperatorId"].Value);
                    // Convert.ToInt16 and Convert.ToBoolean return 0 and false for a null cell
                    // value, so blank Column, Show, Group or Sum cells save as those defaults.
                    crptFilter.Column = Convert.ToInt16(gRow.Cells["Column"].Value);
                    crptFilter.Show = Convert.ToBoolean(gRow.Cells["Show"].Value);
                    crptFilter.Group = Convert.ToBoolean(gRow.Cells["Group1"].Value);
                    crptFilter.Sort = Convert.ToString(gRow.Cells["SortId"].Value);
                    crptFilter.MainField = Convert.ToString(gRow.Cells["MainField"].Value);
                    crptFilter.FieldType = Convert.ToString(gRow.Cells["FieldType"].Value);
                    crptFilter.Sum = Convert.ToBoolean(gRow.Cells["Sum"].Value);
                    crptFilter.Size = Convert.ToString(gRow.Cells["Size"].Value);
                    crptFilter.Font = Convert.ToString(gRow.Cells["Font"].Value);

                    cReport.cReportFilter.Add(crptFilter);
                }
            }
            else
                BaseTools.Methods.checkValue(this.rptReports.grdFilter, this.erpReports, "msgReports");

            #endregion Report
        }

        /// <summary>
        /// With no saved definitions only New makes sense; otherwise New, Edit, Copy and Delete are
        /// all turned on, before access rights are applied by the caller.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (this.grdReports.RowCount == 0)
            {
                this.ToolStripButton_Enabled("None");
            }
            else
            {
                this.ToolStripButton_Enabled("All");
            }
        }

        /// <summary>
        /// Maps each toolbar action to the button states it needs. None, Start and All touch only
        /// New, Edit, Copy and Delete. New, Edit and Copy lock everything except Save and Cancel
        /// and check the active button. Save and Cancel restore all of them and clear every checked
        /// mark. Delete and Print only toggle their checked marks around the operation. Help, Close
        /// and unknown names change nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                #region None
                case "None":
                    this.tlsReports.tlbNew.Enabled = true;
                    this.tlsReports.tlbEdit.Enabled = false;
                    this.tlsReports.tlbCopy.Enabled = false;
                    this.tlsReports.tlbDelete.Enabled = false;
                    break;
                #endregion None

                #region Start
                case "Start":
                    this.tlsReports.tlbNew.Enabled = false;
                    this.tlsReports.tlbEdit.Enabled = false;
                    this.tlsReports.tlbCopy.Enabled = false;
                    this.tlsReports.tlbDelete.Enabled = false;
                    break;
                #endregion Start

                #region All
                case "All":
                    this.tlsReports.tlbNew.Enabled = true;
                    this.tlsReports.tlbEdit.Enabled = true;
                    this.tlsReports.tlbCopy.Enabled = true;
                    this.tlsReports.tlbDelete.Enabled = true;
                    break;
                #endregion All

                #region New-Edit-Copy
                case "New":
                case "Edit":
                case "Copy":
                    this.tlsReports.tlbNew.Enabled = false;
                    this.tlsReports.tlbEdit.Enabled = false;
                    this.tlsReports.tlbCopy.Enabled = false;
                    this.tlsReports.tlbDelete.Enabled = false;
                    this.tlsReports.tlbClose.Enabled = false;
                    this.tlsReports.tlbSave.Enabled = true;
                    this.tlsReports.tlbCancel.Enabled = true;


                    // The checked state marks which of the three actions started the current edit
                    // session.
                    switch (strButtonName)
                    {
                        case "New":
                            this.tlsReports.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            this.tlsReports.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            this.tlsReports.tlbCopy.Checked = true;
                            break;
                        default: break;
                    }
                    break;
                #endregion

                #region Delete
                case "Delete":
                    this.tlsReports.tlbDelete.Checked = true;
                    break;
                #endregion Delete

                #region AfterDelete
                case "AfterDelete":
                    this.tlsReports.tlbDelete.Checked = false;
                    break;
                #endregion AfterDelete

                #region Save-Cancel
                case "Save":
                case "Cancel":
                    this.tlsReports.tlbNew.Enabled = true;
                    this.tlsReports.tlbEdit.Enabled = true;
                    this.tlsReports.tlbCopy.Enabled = true;
                    this.tlsReports.tlbDelete.Enabled = true;
                    this.tlsReports.tlbClose.Enabled = true;
                    this.tlsReports.tlbSave.Enabled = false;
                    this.tlsReports.tlbCancel.Enabled = false;
                    this.tlsReports.tlbNew.Checked = false;
                    this.tlsReports.tlbEdit.Checked = false;
                    this.tlsReports.tlbCopy.Checked = false;
                    this.tlsReports.tlbDelete.Checked = false;

                    break;
                #endregion Save-Cancel

                #region Print
                case "Print":
                    this.tlsReports.tlbPrint.Checked = true;
                    break;
                #endregion Print

                #region AfterPrint
                case "AfterPrint":
                    this.tlsReports.tlbPrint.Checked = false;
                    break;
                #endregion AfterPrint

                #region Help-Close
                case "Help":
                case "Close":
                    break;
                #endregion Help-Close

                default: break;
            }
        }

        /// <summary>
        /// Updates the record cReport.EditId points to under the current filter group. It is called
        /// only from SaveFunction, inside its open connection.
        /// </summary>
        private bool UpdateFunction()
        {
            return this.cReport.Update(FilterGroup);
        }

        /// <summary>
        /// Loads the current grid row into the report control and points cReport at it. Header
        /// values come from the grid row; the title, orientation and filter rows are fetched by the
        /// row's Id. If the shared connection is closed, it is opened for the two fetches and
        /// closed again. If it is already open, it is used and left open, so callers may invoke
        /// this method either way.
        /// </summary>
        private void view()
        {
            ((object[])cReport.EditId)[0] = this.grdReports.CurrentRow.Cells["Id"].Value;
            this.rptReports.Description.Text = this.grdReports.CurrentRow.Cells["Description"].Value.ToString();
            this.rptReports.Number.Text = this.grdReports.CurrentRow.Cells["Number"].Value.ToString();
            // A MinValue issue date is the "no date" marker written by SetProperty, so it is not
            // shown. The box keeps whatever EmptyControls left.
            if (Convert.ToDateTime(this.grdReports.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
            {
                this.rptReports.Date.SelectedDateTime = Convert.ToDateTime(this.grdReports.CurrentRow.Cells["IssueDate"].Value);
                this.rptReports.Date.UpdateTextValue();
            }
            ccrptFilter = new CCollection();
            if (BaseTools.SqlClient.sqlCon.State != System.Data.ConnectionState.Open)
            {
                BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                this.crptTitle = this.crptTitle.Fetch(Convert.ToInt64(this.grdReports.CurrentRow.Cells["Id"].Value));
                this.ccrptFilter = this.crptFilter.Fetch(Convert.ToInt64(this.grdReports.CurrentRow.Cells["Id"].Value), FilterGroup);
                BaseTools.SqlClient.CloseConnection();
            }
            else
            {
                this.crptTitle = this.crptTitle.Fetch(Convert.ToInt64(this.grdReports.CurrentRow.Cells["Id"].Value));
                this.ccrptFilter = this.crptFilter.Fetch(Convert.ToInt64(this.grdReports.CurrentRow.Cells["Id"].Value), FilterGroup);
            }
            this.rptReports.Title.Text = this.crptTitle.ReportTitle;
            // Orientation "2" shows landscape; "1" and any other value, including an empty one,
            // fall back to portrait.
            if (this.crptTitle.Orientation == "1")
            {
                this.rptReports.Portrait.Checked = true;
            }
            else if (this.crptTitle.Orientation == "2")
            {
                this.rptReports.Landscape.Checked = true;
            }
            else
            {
                this.rptReports.Portrait.Checked = true;
            }
            // The filter grid is cleared before refilling, so it shows only the filters of this
            // definition.
            this.rptReports.grdFilter.ClearItems();
            for (int i = 0; i < ccrptFilter.Count; i++)
            {
                this.crptFilter = (CReportFilter)ccrptFilter[i];
                // Each filter row is added with 23 values. Their order must match AddItem's
                // parameter order, because the values are positional, and they are read back by
                // column name in SetProperty.
                rptReports.grdFilter.AddItem(crptFilter.Start,
                                             crptFilter.FieldId,
                                             crptFilter.Field,
                                             crptFilter.ConditionId,
                                             crptFilter.Condition,
                                             crptFilter.FilterValueId,
                                             crptFilter.FilterValue,
                                             crptFilter.OperatorId,
                                             crptFilter.Operator,
                                             crptFilter.End,
                                             crptFilter.Column,
                                             crptFilter.Show,
                                             crptFilter.Group,
                                             crptFilter.SortId,
                                             crptFilter.Sort,
                                             crptFilter.FieldType,
                                             crptFilter.MainField,
                                             crptFilter.Select,
                                             crptFilter.MainOperator,
                                             crptFilter.Sum,
                                             crptFilter.Size,
                                             crptFilter.Font,
                                             crptFilter.HasFarsiField);
            }
        }

        #region GridEvent

        /// <summary>
        /// Converts the stored IssueDate to display text for each row: a Persian calendar date
        /// under a right-to-left culture, the BaseTools default format otherwise.
        /// </summary>
        private void grdReport_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["IssueDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            else
                e.Row.Cells["IssueDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
        }

        /// <summary>
        /// Always empties the report control first, then shows the current row only when it is
        /// backed by a data row. CancelFunction and DeleteFunction also call this directly to
        /// resynchronise the control.
        /// </summary>
        private void grdReport_SelectionChanged(object sender, EventArgs e)
        {
            this.EmptyControls();
            if (this.grdReports.CurrentRow != null)
            {
                if (this.grdReports.CurrentRow.DataRow != null)
                {
                    this.view();
                }
            }
        }
        #endregion GridEvent

        #region PanelEvent
        /// <summary>
        /// Grows the inner layout to fill its panel but never shrinks it below its current size.
        /// Below the designed 770×379 the panel's AutoScroll provides scrollbars instead.
        /// </summary>
        private void pnlReport1_Resize(object sender, EventArgs e)
        {
            if (tlpReports1.Width < pnlReports1.Width)
                tlpReports1.Width = pnlReports1.Width;
            if (tlpReports1.Height < pnlReports1.Height)
                tlpReports1.Height = pnlReports1.Height;

        }
        #endregion Panel Event

        #region ReportControlEvents
        /// <summary>
        /// Forwards filter grid selection changes and clicks to the report control, which needs the
        /// connection string to reload dependent values.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            rptReports.gridSelectionChanged(PersonnelManagementDatabase.ConnectionString);
        }
        /// <summary>
        /// Forwards a committed field combo choice to the report control so it can reload the
        /// options for that field.
        /// </summary>
        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            rptReports.comboSelectionChangeCommitted(PersonnelManagementDatabase.ConnectionString);
        }
        #endregion ReportControlEvents

        #region ToolstripEvent

        /// <summary>
        /// Dispatches on the clicked item's Tag string. Most target methods check their own
        /// button's Enabled state, so a click on a disabled action has no effect.
        /// </summary>
        private void tlsReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New": this.NewFunction(); break;
                case "Edit": this.EditFunction(); break;
                case "Copy": this.CopyFunction(); break;
                case "Delete": this.DeleteFunction(); break;
                case "Save": this.SaveFunction(); break;
                case "Cancel": this.CancelFunction(); break;
                case "Print": this.PreviewFunction(); break;
                case "Help": this.HelpFunction(); break;
                case "Close": this.CloseFunction(); break;
                default: break;
            }
        }
        #endregion ToolstripEvent

        #region TreeviewEvents

        /// <summary>
        /// Ignores gray nodes entirely, so a node without VIEW rights changes neither the grid nor
        /// the buttons. For a leaf it picks the table and filter group, refills the field list only
        /// if the group changed, refetches the grid and resets the buttons. For a group node it
        /// clears the grid and returns to Start mode. Rights for the node are applied last.
        /// </summary>
        private void trvReport_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (trvReports.SelectedNode.ForeColor != System.Drawing.Color.Gray)
            {
                SetImageListOfTreeview(e);
                if (trvReports.SelectedNode.Parent != null)
                {
                    // FieldName and ReportName are cleared on every leaf selection, so only the
                    // cases that set them (TimesTables and EmploymentStatement) carry them into
                    // PreviewFunction.
                    FieldName = null;
                    rptReports.ReportName = "";
                    switch (trvReports.SelectedNode.Name)
                    {
                        case "PersonnelIdentification":
                            {
                                tableName = "vw_rptPersonnel";                                
                                FilterGroup = 6;
                                break;
                            }
                        case "PersonnelAdditional":
                            {
                                tableName = "vw_rptPersonnelAdditional";
                                FilterGroup = 25;
                                break;
                            }
                        case "Address":
                            {
                                tableName = "vw_rptPersonnelAddress";
                                FilterGroup = 24;
                                break;
                            }
                        case "Education":
                            {
                                tableName = "vw_rptEducation";
                                FilterGroup = 7;
                                break;
                            }
                        case "JobHistory":
                            {
                                tableName = "vw_rptJobHistory";
                                FilterGroup = 8;
                                break;
                            }
                        case "Relationships":
                            {
                                tableName = "vw_rptRelation";
                                FilterGroup = 9;
                                break;
                            }
                        case "Interview":
                            {
                                tableName = "vw_rptInterview";
                                FilterGroup = 10;
                                break;
                            }
                        case "EmploymentStatement":
                            {
                                tableName = "vw_rptEmploymentStatement";
                                rptReports.ReportName = "EmploymentStatement.mrt";
                                FilterGroup = 27;
                                break;
                            }
                        case "Statement":
                            {
                                // Statement reads the same view as PersonnelIdentification but
                                // under its own group, 11 rather than 6, so it keeps separate
                                // definitions and filter fields.
                                tableName = "vw_rptPersonnel";                                
                                FilterGroup = 11;
                                break;
                            }
                        case "Insurance":
                            {
                                tableName = "vw_rptInsurance";
                                FilterGroup = 12;
                                break;
                            }
                        case "Loan":
                            {
                                tableName = "vw_rptLoan";
                                FilterGroup = 13;
                                break;
                            }
                        case "TimesTables":
                            {
                                tableName = "vw_rptTimeTable";
                                FieldName = new string[] { "DailyWorkTimes" };
                                FilterGroup = 14;
                                break;
                            }
                        case "TimeTableSetting":
                            {
                                tableName = "vw_rptTimeTableSetting";
                                FilterGroup = 15;
                                break;
                            }
                        case "TrainingNeeds":
                            {
                                tableName = "tblTrainingNeeds";
                                FilterGroup = 26;
                                break;
                            }
                        case "Training":
                            {
                                tableName = "tblTraining";
                                FilterGroup = 18;
                                break;
                            }
                        case "PersonnelTraining":
                            {
                                tableName = "vw_rptTraining";
                                FilterGroup = 19;
                                break;
                            }
                        case "TrainingRequest":
                            {
                                tableName = "vw_rptTrainingRequest";
                                FilterGroup = 20;
                                break;
                            }
                        case "Proficiency":
                            {
                                FilterGroup = 21;
                                break;
                            }
                        case "MedicalFile":
                            {
                                FilterGroup = 22;
                                break;
                            }
                        case "MedicalHistory":
                            {
                                tableName = "vw_rptMedicalHistory";
                                FilterGroup = 23;
                                break;
                            }
                        default: break;
                    }
                    // Example: after PersonnelIdentification (group 6), choosing Education (group
                    // 7) refills the field list. Choosing Education again (7 equals 7) skips the
                    // refill, but the grid is still refetched.
                    if (FltrGrp != FilterGroup)
                    {
                        this.EmptyControls();
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            //set filter fields of report control and performe "FillField" function
                            rptReports.FillField((Int16)FilterGroup, "FarsiDescription");
                        }
                        else
                        {
                            // Under right-to-left cultures the field list comes from the
                            // "FarsiDescription" column; otherwise it comes from "Description".
                            rptReports.FillField((Int16)FilterGroup, "Description");
                        }
                    }

                    //fill GripEx
                    BaseTools.SqlClient.OpenConnection(PersonnelManagementDatabase.ConnectionString);
                    // Fetch runs on the connection opened on the line above, which is closed again
                    // right after.
                    this.Fetch();
                    BaseTools.SqlClient.CloseConnection();

                    ToolStripButtonEnabled();
                    // The group is recorded only after the field list and grid have been loaded
                    // for it.
                    FltrGrp = FilterGroup;
                    rptReports.Title.Focus();
                }
                else
                {
                    // Selecting a group node detaches the grid and empties the report control, so
                    // no definition from the previous leaf stays visible.
                    this.grdReports.DataSource = null;
                    this.EmptyControls();
                    this.ToolStripButton_Enabled("Start");
                }
                // Runs after the buttons are set for the new node, so the rights for that node
                // have the last word.
                ApplyAccessLevel(trvReports.SelectedNode.Name);
            }
        }

        /// <summary>
        /// A gray node, one lacking VIEW rights, cannot be expanded, so its children stay hidden
        /// even though they are still in the tree.
        /// </summary>
        private void trvReport_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.ForeColor == System.Drawing.Color.Gray)
            {
                e.Cancel = true;
            }
        }
        #endregion TreeviewEvents

        #endregion Method

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the designer components; the ImageList and ErrorProvider are disposed
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlReports;
        /// <summary>
        /// Shows validation marks next to inputs; it is passed to the BaseTools helpers in
        /// EmptyControls and SetProperty.
        /// </summary>
        private System.Windows.Forms.ErrorProvider erpReports;
        private System.Windows.Forms.GroupBox grpReports;
        private System.Windows.Forms.TableLayoutPanel tlpReports1;
        private System.Windows.Forms.TreeView trvReports;
        /// <summary>
        /// Report editor control holding the title, description, number, date, orientation options
        /// and the filter grid. It starts disabled and is enabled only in edit mode.
        /// </summary>
        private BaseTools.Report rptReports;
        private System.Windows.Forms.TableLayoutPanel tlpReports;
        /// <summary>
        /// Toolbar whose items carry Tag strings such as "New" or "Save", which
        /// tlsReport_ItemClicked dispatches on.
        /// </summary>
        private BaseTools.ToolStrip tlsReports;
        private System.Windows.Forms.Panel pnlReports1;
        /// <summary>
        /// Lists the saved report definitions for the selected category; its selection drives
        /// view().
        /// </summary>
        private Janus.Windows.GridEX.GridEX grdReports;
        /// <summary>
        /// Holds the two tick images that SetImageListOfTreeview uses as state images for the
        /// selected leaf.
        /// </summary>
        private System.Windows.Forms.ImageList imgReports;

        /// <summary>
        /// Disposes the designer container, and through it the ImageList and ErrorProvider, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and the category tree. The tree has five roots in a fixed order, which
        /// SetProfile's position-based removal depends on. Node Names, not their display Text, are
        /// the keys used by ApplyAccessLevel, trvReport_AfterSelect and the constructor's
        /// preselection. The outer layout stacks a 25-pixel toolbar, the grid at 40% and a bottom
        /// area at 60%, which splits 15%/85% between the tree and the report control. The report
        /// control starts disabled, and the grid's column layout is loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdReports_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReports));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Personnel Identification");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Personnel Additional");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Address");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Education");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("JobHistory");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Relationships");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Interview");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Personnel", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Employment Statement");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Statement");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Insurance");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Loan");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Statements", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Times Tables");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("TimeTableSetting");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("TimeTable", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Training Needs");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Training");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("PersonnelTraining");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("TrainingRequest");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Training_Proficiency", new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("MedicalHistory");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Medical", new System.Windows.Forms.TreeNode[] {
            treeNode22});
            this.pnlReports = new System.Windows.Forms.Panel();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.grpReports = new System.Windows.Forms.GroupBox();
            this.grdReports = new Janus.Windows.GridEX.GridEX();
            this.tlsReports = new BaseTools.ToolStrip();
            this.pnlReports1 = new System.Windows.Forms.Panel();
            this.tlpReports1 = new System.Windows.Forms.TableLayoutPanel();
            this.trvReports = new System.Windows.Forms.TreeView();
            this.imgReports = new System.Windows.Forms.ImageList(this.components);
            this.rptReports = new BaseTools.Report();
            this.erpReports = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlReports.SuspendLayout();
            this.tlpReports.SuspendLayout();
            this.grpReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReports)).BeginInit();
            this.pnlReports1.SuspendLayout();
            this.tlpReports1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpReports)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlReports
            // 
            this.pnlReports.AutoScroll = true;
            this.pnlReports.Controls.Add(this.tlpReports);
            this.pnlReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReports.Location = new System.Drawing.Point(0, 0);
            this.pnlReports.Name = "pnlReports";
            this.pnlReports.Size = new System.Drawing.Size(909, 778);
            this.pnlReports.TabIndex = 103;
            // 
            // tlpReports
            // 
            this.tlpReports.AutoScroll = true;
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.Controls.Add(this.grpReports, 0, 1);
            this.tlpReports.Controls.Add(this.tlsReports, 0, 0);
            this.tlpReports.Controls.Add(this.pnlReports1, 0, 2);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Location = new System.Drawing.Point(0, 0);
            this.tlpReports.Name = "tlpReports";
            this.tlpReports.RowCount = 3;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpReports.Size = new System.Drawing.Size(909, 778);
            this.tlpReports.TabIndex = 111;
            // 
            // grpReports
            // 
            this.grpReports.Controls.Add(this.grdReports);
            this.grpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReports.Location = new System.Drawing.Point(3, 28);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new System.Drawing.Size(903, 295);
            this.grpReports.TabIndex = 102;
            this.grpReports.TabStop = false;
            // 
            // grdReports
            // 
            this.grdReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdReports_Layout_0.IsCurrentLayout = true;
            grdReports_Layout_0.Key = "GroupTitle";
            grdReports_Layout_0.LayoutString = resources.GetString("grdReports_Layout_0.LayoutString");
            this.grdReports.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdReports_Layout_0});
            this.grdReports.Location = new System.Drawing.Point(3, 16);
            this.grdReports.Name = "grdReports";
            this.grdReports.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdReports.Size = new System.Drawing.Size(897, 276);
            this.grdReports.TabIndex = 0;
            this.grdReports.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdReports.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdReports.SelectionChanged += new System.EventHandler(this.grdReport_SelectionChanged);
            this.grdReports.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdReport_FormattingRow);
            // 
            // tlsReports
            // 
            this.tlsReports.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsReports.Location = new System.Drawing.Point(0, 0);
            this.tlsReports.Name = "tlsReports";
            this.tlsReports.Size = new System.Drawing.Size(909, 25);
            this.tlsReports.TabIndex = 101;
            this.tlsReports.TabStop = true;
            this.tlsReports.Text = "toolStrip1";
            this.tlsReports.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsReport_ItemClicked);
            // 
            // pnlReports1
            // 
            this.pnlReports1.AutoScroll = true;
            this.pnlReports1.Controls.Add(this.tlpReports1);
            this.pnlReports1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReports1.Location = new System.Drawing.Point(3, 329);
            this.pnlReports1.Name = "pnlReports1";
            this.pnlReports1.Size = new System.Drawing.Size(903, 446);
            this.pnlReports1.TabIndex = 103;
            this.pnlReports1.Resize += new System.EventHandler(this.pnlReport1_Resize);
            // 
            // tlpReports1
            // 
            this.tlpReports1.ColumnCount = 2;
            this.tlpReports1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpReports1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tlpReports1.Controls.Add(this.trvReports, 0, 0);
            this.tlpReports1.Controls.Add(this.rptReports, 1, 0);
            this.tlpReports1.Location = new System.Drawing.Point(0, 0);
            this.tlpReports1.Name = "tlpReports1";
            this.tlpReports1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpReports1.RowCount = 1;
            this.tlpReports1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports1.Size = new System.Drawing.Size(770, 379);
            this.tlpReports1.TabIndex = 0;
            // 
            // trvReports
            // 
            this.trvReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvReports.HideSelection = false;
            this.trvReports.Location = new System.Drawing.Point(3, 6);
            this.trvReports.Name = "trvReports";
            treeNode1.Name = "PersonnelIdentification";
            treeNode1.Tag = "";
            treeNode1.Text = "Personnel Identification";
            treeNode2.Name = "PersonnelAdditional";
            treeNode2.Text = "Personnel Additional";
            treeNode3.Name = "Address";
            treeNode3.Text = "Address";
            treeNode4.Name = "Education";
            treeNode4.Tag = "";
            treeNode4.Text = "Education";
            treeNode5.Name = "JobHistory";
            treeNode5.Text = "JobHistory";
            treeNode6.Name = "Relationships";
            treeNode6.Text = "Relationships";
            treeNode7.Name = "Interview";
            treeNode7.Text = "Interview";
            treeNode8.Name = "Personnel";
            treeNode8.Tag = "Personnel";
            treeNode8.Text = "Personnel";
            treeNode9.Name = "EmploymentStatement";
            treeNode9.Text = "Employment Statement";
            treeNode10.Name = "Statement";
            treeNode10.Text = "Statement";
            treeNode11.Name = "Insurance";
            treeNode11.Text = "Insurance";
            treeNode12.Name = "Loan";
            treeNode12.Text = "Loan";
            treeNode13.Name = "Statements";
            treeNode13.Tag = "Statements";
            treeNode13.Text = "Statements";
            treeNode14.Name = "TimesTables";
            treeNode14.Text = "Times Tables";
            treeNode15.Name = "TimeTableSetting";
            treeNode15.Text = "TimeTableSetting";
            treeNode16.Name = "TimeTable";
            treeNode16.Tag = "TimeTable";
            treeNode16.Text = "TimeTable";
            treeNode17.Name = "TrainingNeeds";
            treeNode17.Text = "Training Needs";
            treeNode18.Name = "Training";
            treeNode18.Text = "Training";
            treeNode19.Name = "PersonnelTraining";
            treeNode19.Text = "PersonnelTraining";
            treeNode20.Name = "TrainingRequest";
            treeNode20.Text = "TrainingRequest";
            treeNode21.Name = "Training_Proficiency";
            treeNode21.Tag = "Training_Proficiency";
            treeNode21.Text = "Training_Proficiency";
            treeNode22.Name = "MedicalHistory";
            treeNode22.Text = "MedicalHistory";
            treeNode22.ToolTipText = "MedicalHistory";
            treeNode23.Name = "Medical";
            treeNode23.Tag = "Medical";
            treeNode23.Text = "Medical";
            this.trvReports.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode13,
            treeNode16,
            treeNode21,
            treeNode23});
            this.trvReports.RightToLeftLayout = true;
            this.trvReports.Size = new System.Drawing.Size(109, 370);
            this.trvReports.StateImageList = this.imgReports;
            this.trvReports.TabIndex = 0;
            this.trvReports.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvReport_BeforeExpand);
            this.trvReports.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvReport_AfterSelect);
            // 
            // imgReports
            // 
            this.imgReports.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgReports.ImageStream")));
            this.imgReports.TransparentColor = System.Drawing.Color.Transparent;
            this.imgReports.Images.SetKeyName(0, "tick.jpg");
            this.imgReports.Images.SetKeyName(1, "tick1.jpg");
            // 
            // rptReports
            // 
            this.rptReports.AutoScroll = true;
            this.rptReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptReports.Enabled = false;
            this.rptReports.Location = new System.Drawing.Point(115, 3);
            this.rptReports.Margin = new System.Windows.Forms.Padding(0);
            this.rptReports.Name = "rptReports";
            this.rptReports.ReportName = "";
            this.rptReports.ReportPath = "\\Reports\\";
            this.rptReports.Size = new System.Drawing.Size(655, 376);
            this.rptReports.TabIndex = 1;
            // 
            // erpReports
            // 
            this.erpReports.ContainerControl = this;
            // 
            // frmReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 778);
            this.Controls.Add(this.pnlReports);
            this.Name = "frmReports";
            this.Text = "Reports";
            this.pnlReports.ResumeLayout(false);
            this.tlpReports.ResumeLayout(false);
            this.tlpReports.PerformLayout();
            this.grpReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReports)).EndInit();
            this.pnlReports1.ResumeLayout(false);
            this.tlpReports1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpReports)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
