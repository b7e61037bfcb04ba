/*
 * Lets the user pick an output type from a tree of insurance, bank and tax entries, list the saved
 * output definitions for that type, edit one in the embedded Output panel, and on save store it
 * and write the export file. Selecting a leaf in trvOutPutFiles sets the shared tableName and
 * FilterGroup, refills the panel's field list when the group changes, and loads the saved titles
 * into grdOutputFiles. Selecting a grid row runs view, which loads that title and its filter rows
 * into otpFile and stores the row Id in cOutput. The toolbar's New, Edit and Copy set
 * enumFunctionState and lock the grid and tree. SaveFunction then runs SetProperty to validate and
 * fill cOutput, inserts or updates it, writes the file for the selected node, and reloads the
 * grid. Access rights gray or remove tree nodes once at construction and disable toolbar buttons
 * after every mode change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;

using Janus.Windows.GridEX;
using BaseTools;
using General;
using BaseInformationManagementBll;
using BaseInformationManagementBll.Reports;
using PayManagementBll;

namespace PayManagement
{
    public partial class frmOutputFiles : Form
    {

        #region Private Fields ...
        /// <summary>
        /// The one COutput that SetProperty fills and that Insert, Update and Delete act on; view
        /// writes the selected row's Id into the first slot of its EditId array, so Update and
        /// Delete target the row last shown.
        /// </summary>
        private COutput cOutput = new COutput();
        /// <summary>
        /// Used only by Fetch to load the saved titles for the current FilterGroup.
        /// </summary>
        private CGroupTitle cTitle = new CGroupTitle();
        /// <summary>
        /// Replaced in view by the title fetched for the selected row; its separators and file path
        /// fill the Output panel.
        /// </summary>
        private COutputTitle cotpTitle = new COutputTitle();
        /// <summary>
        /// Serves both as the object whose Fetch loads a title's filter rows and as the loop
        /// variable while view copies those rows into the filter grid.
        /// </summary>
        private COutputFilter cotpFilter = new COutputFilter();

        /// <summary>
        /// Collection bound to grdOutputFiles; rebuilt on every Fetch.
        /// </summary>
        private CCollection ccotpTitle;
        /// <summary>
        /// Filter rows of the title shown by view, fetched by title Id and FilterGroup.
        /// </summary>
        private CCollection ccotpFilter;
        private CCollection cCompany = new CCollection();

        /// <summary>
        /// Grid row index saved by EditFunction and restored after a successful update, so the
        /// edited row stays selected after the reload.
        /// </summary>
        private int absolutePosition;
        /// <summary>
        /// Set to Insert by New and Copy and to Update by Edit; SaveFunction picks InsertFunction
        /// or UpdateFunction from it, and any other value leaves blnResult false so nothing is
        /// stored.
        /// </summary>
        private BaseTools.Methods.FunctionState enumFunctionState;
        private enum enumTabName { Insurance, Bank };

        /// <summary>
        /// Group code chosen per leaf in trvOutPutFiles_AfterSelect (20 to 27) and passed to title
        /// fetches, filter fetches, inserts, updates and FillField; it is 0 until a leaf is
        /// selected.
        /// </summary>
        private byte FilterGroup;
        /// <summary>
        /// Localized strings, such as the error texts msgFilePath, msgFile and msgGrid1, come from
        /// this resource set.
        /// </summary>
        private ResourceManager rm = new ResourceManager("PayManagement.Properties.PayManagement", Assembly.GetExecutingAssembly());

        /// <summary>
        /// View name set per leaf in AfterSelect and passed to otpFile.CreateSelect and the file
        /// writers on save; empty until a leaf is chosen.
        /// </summary>
        private string tableName = "";
        /// <summary>
        /// FilterGroup for which otpFile's field list was last filled; AfterSelect compares against
        /// it to skip refilling. It starts at 0 and every mapped group is nonzero, so the first
        /// leaf always fills the list.
        /// </summary>
        private byte FltrGrp;
        #region For Support RemoveTab Event ...
        /// <summary>
        /// Raised by CloseFunction with the key "OutputFiles"; the handler that removes the tab
        /// belongs to the host.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;
        #endregion
        #endregion

        #region Public Properties ...
        /// <summary>
        /// Exposes the root panel so the host can place the form's content.
        /// </summary>
        public Panel panel
        {
            get { return pnlOutputFiles; }
        }
        public GridEX grid
        {
            get { return grdOutputFiles; }
        }
        #endregion

        #region Constractors ...
        /// <summary>
        /// The order matters: ApplyAccessLevel needs the tree nodes that InitializeComponent
        /// creates, and the event wiring comes after FillCombo so filling the combos does not call
        /// the handlers.
        /// </summary>
        public frmOutputFiles()
        {
            InitializeComponent();
            // Runs before any node is selected, so nodes removed here can never be picked in this
            // form instance.
            this.ApplyAccessLevel();
            this.UpdateLayoutResource();
            // In a right-to-left culture the whole form is mirrored through the shared helper.
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
                Methods.setRightToLeft(this);
            }
            
            // The separator boxes hold literal characters, so they stay left-to-right even when
            // the form is mirrored.
            otpFile.LineSeparator.RightToLeft = RightToLeft.No;
            otpFile.ColumnSeparator.RightToLeft = RightToLeft.No;
            // The shared connection is held open only for FillCombo; every later database step
            // opens and closes it around its own work.
            BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
            this.FillCombo();
            BaseTools.SqlClient.CloseConnection();

            // Routes the Output panel's events here: the file button picks the target path, and
            // the Field combo and filter grid hand the connection string back to otpFile.
            otpFile.btnFile.Click += new EventHandler(btnFile_Click);
            otpFile.Field.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            otpFile.grdFilter.Click += new EventHandler(SelectionChanged);
            otpFile.grdFilter.SelectionChanged += new EventHandler(SelectionChanged);
            // Disables New, Edit, Copy and Delete until a leaf node is selected.
            ToolStripButton_Enabled("Start");
            tlsOutputFiles.tlbPrint.Visible = false;
        }
        #endregion

        #region Private Method ...

        /// <summary>
        /// Applies localized text to the form's direct children through Methods.setText; any
        /// exception is swallowed, so a missing resource never stops the form from opening.
        /// </summary>
        private void UpdateLayoutResource()
        {
            // Resource keys must match control names exactly in case.
            rm.IgnoreCase = false;
            try
            {

                foreach (Control c in this.Controls)
                {
                    Methods.setText(rm, c);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Tree-level rights, in two passes: nodes without the Retrieve right turn gray, which
        /// BeforeExpand and AfterSelect then ignore; nodes without the Visible right are removed.
        /// Nothing happens when the access dataset is null or has no tables. One try covers every
        /// check, so an exception shows its text in a message box and skips the remaining checks.
        /// </summary>
        private void ApplyAccessLevel()
        {
            try
            {
                if ((CAccessLevel.dsAccessLevel != null) && (CAccessLevel.dsAccessLevel.Tables.Count != 0))
                {
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance List", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Insure"].ForeColor = Color.Gray;
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Insure"].Nodes["Insure1"].ForeColor = Color.Gray;
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Insure"].Nodes["Insure1Summary"].ForeColor = Color.Gray;
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Insure"].Nodes["Other"].ForeColor = Color.Gray;

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Bank"].ForeColor = Color.Gray;

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Retrieve))
                        this.trvOutPutFiles.Nodes["Tax"].ForeColor = Color.Gray;

                    // The child removals sit in the else branch because after Nodes["Insure"] is
                    // removed the key lookup returns null and indexing its Nodes would throw.
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Insurance List", CGeneral.IdentityItem.Visible))
                        this.trvOutPutFiles.Nodes["Insure"].Remove();
                    else
                    {
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Visible))
                            this.trvOutPutFiles.Nodes["Insure"].Nodes["Insure1"].Remove();
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Visible))
                            this.trvOutPutFiles.Nodes["Insure"].Nodes["Insure1Summary"].Remove();
                        if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Visible))
                            this.trvOutPutFiles.Nodes["Insure"].Nodes["Other"].Remove();
                    }
                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Visible))
                        this.trvOutPutFiles.Nodes["Bank"].Remove();

                    if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Visible))
                        this.trvOutPutFiles.Nodes["Tax"].Remove();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Toolbar-level rights for the selected node. It only ever disables buttons, so callers
        /// run it after ToolStripButton_Enabled has set the mode's state; otherwise a mode change
        /// would re-enable a forbidden button. The Insert right controls both New and Copy. Names
        /// matching no case, such as the parent nodes Insure and Bank, leave the buttons as they
        /// are.
        /// </summary>
        private void ApplyAccessLevel(string selectedNodeName)
        {
            try
            {
                if ((CAccessLevel.dsAccessLevel != null) && (CAccessLevel.dsAccessLevel.Tables.Count != 0))
                {
                    switch (selectedNodeName)
                    {
                        case "Insure1":
                            {
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Insert))
                                {
                                    this.tlsOutputFiles.tlbNew.Enabled = false;
                                    this.tlsOutputFiles.tlbCopy.Enabled = false;
                                }
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Edit))
                                    this.tlsOutputFiles.tlbEdit.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Delete))
                                    this.tlsOutputFiles.tlbDelete.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tamin Ejtemaei", CGeneral.IdentityItem.Print))
                                    this.tlsOutputFiles.tlbPrint.Enabled = false;
                                break;
                            }

                        case "Insure1Summary":
                            {
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Insert))
                                {
                                    this.tlsOutputFiles.tlbNew.Enabled = false;
                                    this.tlsOutputFiles.tlbCopy.Enabled = false;
                                }
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Edit))
                                    this.tlsOutputFiles.tlbEdit.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Delete))
                                    this.tlsOutputFiles.tlbDelete.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Summary Tamin Ejtemaei", CGeneral.IdentityItem.Print))
                                    this.tlsOutputFiles.tlbPrint.Enabled = false;
                                break;
                            }

                        case "Other":
                            {
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Insert))
                                {
                                    this.tlsOutputFiles.tlbNew.Enabled = false;
                                    this.tlsOutputFiles.tlbCopy.Enabled = false;
                                }
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Edit))
                                    this.tlsOutputFiles.tlbEdit.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Delete))
                                    this.tlsOutputFiles.tlbDelete.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Others", CGeneral.IdentityItem.Print))
                                    this.tlsOutputFiles.tlbPrint.Enabled = false;
                                break;
                            }

                        // The three bank leaves share the rights named "Bank".
                        case "OtherBanks":
                        case "Maskan":
                        case "Melat":
                            {
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Insert))
                                {
                                    this.tlsOutputFiles.tlbNew.Enabled = false;
                                    this.tlsOutputFiles.tlbCopy.Enabled = false;
                                }
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Edit))
                                    this.tlsOutputFiles.tlbEdit.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Delete))
                                    this.tlsOutputFiles.tlbDelete.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Bank", CGeneral.IdentityItem.Print))
                                    this.tlsOutputFiles.tlbPrint.Enabled = false;
                                break;
                            }

                        // Tax1 and Tax1Summary share the rights named "Tax".
                        case "Tax1":
                        case "Tax1Summary":
                            {
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Insert))
                                {
                                    this.tlsOutputFiles.tlbNew.Enabled = false;
                                    this.tlsOutputFiles.tlbCopy.Enabled = false;
                                }
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Edit))
                                    this.tlsOutputFiles.tlbEdit.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Delete))
                                    this.tlsOutputFiles.tlbDelete.Enabled = false;
                                if (!CGeneral.GetAccessLevelIdentity(CAccessLevel.dsAccessLevel, "Tax", CGeneral.IdentityItem.Print))
                                    this.tlsOutputFiles.tlbPrint.Enabled = false;
                                break;
                            }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Switches between browsing and editing: in New, Edit and Copy the grid and tree are
        /// locked so the selection cannot change mid-edit, and the Output panel is unlocked; Save
        /// and Cancel reverse this. Any other name does nothing.
        /// </summary>
        private void Controls_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "New":
                case "Edit":
                case "Copy":
                    {
                        grdOutputFiles.Enabled = false;
                        otpFile.Enabled = true;
                        trvOutPutFiles.Enabled = false;
                        otpFile.grdFilter.AllowDelete = InheritableBoolean.True;
                        break;
                    }
                case "Save":
                case "Cancel":
                    {
                        grdOutputFiles.Enabled = true;
                        otpFile.Enabled = false;
                        trvOutPutFiles.Enabled = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Reloads the saved titles for the current FilterGroup and rebinds the grid; its callers
        /// open the shared connection around it.
        /// </summary>
        private void Fetch()
        {
            ccotpTitle = new CCollection();
            ccotpTitle = cTitle.Fetch(FilterGroup);
            grdOutputFiles.DataSource = ccotpTitle;
            // An empty data member binds the grid to the collection itself.
            grdOutputFiles.SetDataBinding(grdOutputFiles.DataSource, "");
        }

        private void FillCombo()
        {
            otpFile.FillCombo();
        }

        /// <summary>
        /// Stores cOutput under the current FilterGroup and returns the result; it relies on
        /// SetProperty having filled cOutput and on SaveFunction holding the connection open.
        /// </summary>
        private bool InsertFunction()
        {

            return (cOutput.Insert(this.FilterGroup));
        }
        /// <summary>
        /// Passes every direct child of the Output panel, with the error provider, to
        /// Methods.emptyControls.
        /// </summary>
        private void EmptyControls()
        {
            foreach (Control c in otpFile.Controls)
            {
                Methods.emptyControls(c, erpOutputFiles);

            }
        }
        /// <summary>
        /// Sets the issue date to today; UpdateTextValue refreshes the text shown in the date
        /// control.
        /// </summary>
        private void SetDate()
        {
            otpFile.IssueDate.SelectedDateTime = DateTime.Now.Date;
            otpFile.IssueDate.UpdateTextValue();
        }
        /// <summary>
        /// Copies the Output panel into cOutput's group title, output title and filter list while
        /// validating. Failures are reported only through erpOutputFiles messages and the static
        /// Methods.IsEmpty flag, which SaveFunction reads afterwards. Values go into the cOutput
        /// field; the outPut argument is used only for the FileInUse checks.
        /// </summary>
        private void SetProperty(COutput outPut)
        {
            #region cOutputTitle ...
            // The title part is copied only when the description or the file path passes
            // checkValue.
            if ((Methods.checkValue(otpFile.ListDescription, erpOutputFiles) != "") || (Methods.checkValue(otpFile.FilePath, erpOutputFiles) != ""))
            {

                cOutput.cGroupTitle.Description = otpFile.ListDescription.Text.Trim();
                cOutput.cGroupTitle.Number = otpFile.ListNumber.Text.Trim();
                // An empty issue date falls back to today.
                if (otpFile.IssueDate.Text != "") cOutput.cGroupTitle.IssueDate = otpFile.IssueDate.SelectedDateTime.Date;
                else cOutput.cGroupTitle.IssueDate = DateTime.Now.Date;

                cOutput.cOutputTitle.FilePath = Methods.checkValue(otpFile.FilePath, erpOutputFiles);
                if(otpFile.FilePath.Text != "")
                {
                    // The folder is the text before the last separator, \ or the dialog's /.
                    // For a folder path from btnFile_Click, "C:\Out\" gives index 6 and
                    // path "C:\Out". A file path "C:\Out\list.txt" also gives "C:\Out".
                    int index = otpFile.FilePath.Text.LastIndexOfAny(new[] { '\\', '/' });
                    string path = otpFile.FilePath.Text.Substring(0, index);
                    // A missing folder puts msgFilePath on the path box and sets IsEmpty, so
                    // SaveFunction stores nothing.
                    if (!Directory.Exists(path))
                    {
                        this.erpOutputFiles.SetError(this.otpFile.FilePath, rm.GetString("msgFilePath"));
                        Methods.IsEmpty = true;
                    }
                    // For the insurance leaves the path is a folder ending in a backslash, so
                    // appending the table file names gives full paths, for example "C:\Out\" gives
                    // "C:\Out\DSKKAR00.DBF"; if either file is in use, the save is blocked with
                    // msgFile.
                    if (trvOutPutFiles.SelectedNode.Name == "Insure1" || trvOutPutFiles.SelectedNode.Name == "Insure1Summary")
                    {
                        
                        if (outPut.FileInUse(otpFile.FilePath.Text.Trim() + @"DSKKAR00.DBF") || outPut.FileInUse(otpFile.FilePath.Text.Trim() + @"DSKWOR00.DBF"))
                        {
                            this.erpOutputFiles.SetError(this.otpFile.FilePath, rm.GetString("msgFile"));
                            Methods.IsEmpty = true;
                        }
                    }

                }
                // The separators are copied as typed. For paths ending in txt, doc or docx the
                // line separator also goes through checkValue. The test is ordinal and
                // case-sensitive, so "list.TXT" does not match.
                cOutput.cOutputTitle.ColumnSeparator = otpFile.ColumnSeparator.Text;
                cOutput.cOutputTitle.LineSeparator = otpFile.LineSeparator.Text;
                if (otpFile.FilePath.Text.EndsWith("txt", StringComparison.Ordinal) || 
                    otpFile.FilePath.Text.EndsWith("doc", StringComparison.Ordinal) ||
                    otpFile.FilePath.Text.EndsWith("docx", StringComparison.Ordinal))
                {
                    cOutput.cOutputTitle.LineSeparator = Methods.checkValue(otpFile.LineSeparator, erpOutputFiles);
                }

            }
            #endregion

            #region cOutputFilter ...
            // Counts rows that have a condition; SetProperty later uses it to require at least one
            // such row.
            int count = 0;
            if (otpFile.grdFilter.RowCount != 0)
            {
                // The filter list is cleared and rebuilt from every grid row, so rows deleted in
                // the grid drop out. Rows without a condition are still added; they are just not
                // counted.
                cOutput.cOutputFilter.Clear();
                for (int i = 0; i < otpFile.grdFilter.RowCount; i++)
                {
                    GridEXRow gridRow = otpFile.grdFilter.GetRow(i);
                    if (Convert.ToString(gridRow.Cells["ConditionId"].Value) != "")
                        count++;
                    COutputFilter cOtpFilter = new COutputFilter();

                    cOtpFilter.Start = Convert.ToString(gridRow.Cells["Start"].Value);
                    cOtpFilter.FieldId = Convert.ToString(gridRow.Cells["FieldId"].Value);
                    cOtpFilter.Field = Convert.ToString(gridRow.Cells["Field"].Value);
                    cOtpFilter.Condition = Convert.ToString(gridRow.Cells["ConditionId"].Value);
                    // FieldType "3" marks a date field: a non-empty value that is not
                    // DateTime.MinValue is stored as its date part, anything else as an empty
                    // string. Other types keep the cell text.
                    if (Convert.ToString(gridRow.Cells["FieldType"].Value) == "3")
                    {
                        if (Convert.ToString(gridRow.Cells["FilterValueId"].Value) != "" && Convert.ToDateTime(gridRow.Cells["FilterValueId"].Value) != DateTime.MinValue)
                            cOtpFilter.FilterValue = Convert.ToDateTime(gridRow.Cells["FilterValueId"].Value).Date;
                        else
                            cOtpFilter.FilterValue = "";
                    }
                    else
                        cOtpFilter.FilterValue = Convert.ToString(gridRow.Cells["FilterValueId"].Value);
                    
                    cOtpFilter.Format = Convert.ToString(gridRow.Cells["FormatId"].Value);
                    cOtpFilter.End = Convert.ToString(gridRow.Cells["End"].Value);
                    cOtpFilter.Operator = Convert.ToString(gridRow.Cells["OperatorId"].Value);
                    // Convert on a null cell value gives 0 for Column and false for Show and Sum,
                    // so blank cells do not throw here.
                    cOtpFilter.Column = Convert.ToInt16(gridRow.Cells["Column"].Value);
                    cOtpFilter.Show = Convert.ToBoolean(gridRow.Cells["Show"].Value);
                    cOtpFilter.Sort = Convert.ToString(gridRow.Cells["SortId"].Value);
                    cOtpFilter.MainField = Convert.ToString(gridRow.Cells["MainField"].Value);
                    cOtpFilter.FieldType = Convert.ToString(gridRow.Cells["FieldType"].Value);
                    cOtpFilter.Sum = Convert.ToBoolean(gridRow.Cells["Sum"].Value);
                    cOtpFilter.Size = Convert.ToString(gridRow.Cells["Size"].Value);
                    cOtpFilter.Prefix = Convert.ToString(gridRow.Cells["Prefix"].Value);
                    cOutput.cOutputFilter.Add(cOtpFilter);
                }
            }
            else
                Methods.checkValue(otpFile.grdFilter, erpOutputFiles, "msgGrid1");

            if (trvOutPutFiles.SelectedNode.Name != "Insure1" || 
                trvOutPutFiles.SelectedNode.Name != "Insure1Summary" || 
                trvOutPutFiles.SelectedNode.Name != "CompanyTax" || 
                trvOutPutFiles.SelectedNode.Name != "WorkshopTax")
            {
                // With no row carrying a condition, the form is marked invalid and msgGrid1 is
                // shown on the filter grid.
                if (count == 0)
                {
                    Methods.IsEmpty = true;
                    this.erpOutputFiles.SetError(this.otpFile.grdFilter, rm.GetString("msgGrid1"));
                }
            }
            #endregion

        }

        /// <summary>
        /// Browse-mode toolbar state: an empty grid allows only New, and a grid with rows allows
        /// New, Edit, Copy and Delete.
        /// </summary>
        private void ToolStripButtonEnabled()
        {
            if (grdOutputFiles.RowCount == 0)
                ToolStripButton_Enabled("None");
            else
                ToolStripButton_Enabled("All");
        }
        /// <summary>
        /// Toolbar state table by mode name. New, Edit and Copy disable everything except Save and
        /// Cancel and check the active button; Save and Cancel restore the buttons and clear every
        /// check. Delete and Print only toggle their own Checked mark, and None, All and Start
        /// leave Save, Cancel and Close untouched. Unknown names do nothing.
        /// </summary>
        private void ToolStripButton_Enabled(string strButtonName)
        {
            switch (strButtonName)
            {
                case "None":
                    tlsOutputFiles.tlbNew.Enabled = true;
                    tlsOutputFiles.tlbEdit.Enabled = false;
                    tlsOutputFiles.tlbCopy.Enabled = false;
                    tlsOutputFiles.tlbDelete.Enabled = false;
                    break;
                // Used while no leaf node is selected.
                case "Start":
                    tlsOutputFiles.tlbNew.Enabled = false;
                    tlsOutputFiles.tlbEdit.Enabled = false;
                    tlsOutputFiles.tlbCopy.Enabled = false;
                    tlsOutputFiles.tlbDelete.Enabled = false;
                    break;
                case "All":
                    tlsOutputFiles.tlbEdit.Enabled = true;
                    tlsOutputFiles.tlbCopy.Enabled = true;
                    tlsOutputFiles.tlbNew.Enabled = true;
                    tlsOutputFiles.tlbDelete.Enabled = true;
                    break;
                case "New":
                case "Edit":
                case "Copy":
                    tlsOutputFiles.tlbNew.Enabled = false;
                    tlsOutputFiles.tlbEdit.Enabled = false;
                    tlsOutputFiles.tlbCopy.Enabled = false;
                    tlsOutputFiles.tlbDelete.Enabled = false;
                    tlsOutputFiles.tlbClose.Enabled = false;
                    tlsOutputFiles.tlbSave.Enabled = true;
                    tlsOutputFiles.tlbCancel.Enabled = true;
                    switch (strButtonName)
                    {
                        case "New":
                            tlsOutputFiles.tlbNew.Checked = true;
                            break;
                        case "Edit":
                            tlsOutputFiles.tlbEdit.Checked = true;
                            break;
                        case "Copy":
                            tlsOutputFiles.tlbCopy.Checked = true;
                            break;
                    }
                    break;
                case "Delete":
                    tlsOutputFiles.tlbDelete.Checked = true;
                    break;
                case "AfterDelete":
                    tlsOutputFiles.tlbDelete.Checked = false;
                    break;
                case "Save":
                case "Cancel":
                    tlsOutputFiles.tlbNew.Enabled = true;
                    tlsOutputFiles.tlbDelete.Enabled = true;
                    tlsOutputFiles.tlbEdit.Enabled = true;
                    tlsOutputFiles.tlbCopy.Enabled = true;
                    tlsOutputFiles.tlbClose.Enabled = true;
                    tlsOutputFiles.tlbSave.Enabled = false;
                    tlsOutputFiles.tlbCancel.Enabled = false;
                    tlsOutputFiles.tlbNew.Checked = false;
                    tlsOutputFiles.tlbEdit.Checked = false;
                    tlsOutputFiles.tlbCopy.Checked = false;
                    tlsOutputFiles.tlbDelete.Checked = false;
                    break;
                case "Print":
                    tlsOutputFiles.tlbPrint.Checked = true;
                    break;
                case "AfterPrint":
                    tlsOutputFiles.tlbPrint.Checked = false;
                    break;
            }
        }
        /// <summary>
        /// Updates the record whose Id view stored in cOutput.EditId, under the current
        /// FilterGroup; it needs the connection SaveFunction opens.
        /// </summary>
        private bool UpdateFunction()
        {

            return (cOutput.Update(FilterGroup));

        }
        /// <summary>
        /// Loads the grid's current row into the Output panel: it stores the Id in cOutput, copies
        /// description, number and date, fetches the title and its filters by Id, primes the file
        /// dialogs, and refills the filter grid. It needs a current row, which
        /// grdOutputFiles_SelectionChanged checks before calling.
        /// </summary>
        private void view()
        {
            ((object[])cOutput.EditId)[0] = grdOutputFiles.CurrentRow.Cells["Id"].Value;

            otpFile.ListDescription.Text = grdOutputFiles.CurrentRow.Cells["Description"].Value.ToString();
            otpFile.ListNumber.Text = grdOutputFiles.CurrentRow.Cells["Number"].Value.ToString();
            // DateTime.MinValue means no date was stored, so the date control keeps what it had,
            // which the SelectionChanged handler has just cleared.
            if (Convert.ToDateTime(grdOutputFiles.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue)
            {
                otpFile.IssueDate.SelectedDateTime = Convert.ToDateTime(grdOutputFiles.CurrentRow.Cells["IssueDate"].Value);
                otpFile.IssueDate.UpdateTextValue();
            }
            ccotpFilter = new CCollection();
            // When a caller already holds the connection open, view reuses it and leaves closing
            // to that caller; otherwise it opens and closes its own.
            if (BaseTools.SqlClient.sqlCon.State != ConnectionState.Open)
            {
                BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);

                cotpTitle = cotpTitle.Fetch(Convert.ToInt64(grdOutputFiles.CurrentRow.Cells["Id"].Value));

                ccotpFilter = cotpFilter.Fetch(Convert.ToInt64(grdOutputFiles.CurrentRow.Cells["Id"].Value), FilterGroup);
                BaseTools.SqlClient.CloseConnection();
            }
            else
            {
                cotpTitle = cotpTitle.Fetch(Convert.ToInt64(grdOutputFiles.CurrentRow.Cells["Id"].Value));

                ccotpFilter = cotpFilter.Fetch(Convert.ToInt64(grdOutputFiles.CurrentRow.Cells["Id"].Value), FilterGroup);
            }

            otpFile.ColumnSeparator.Text = cotpTitle.ColumnSeparator;
            otpFile.LineSeparator.Text = cotpTitle.LineSeparator;
            otpFile.FilePath.Text = cotpTitle.FilePath;
            // Insure1 paths are folders, so they prime the folder dialog. Other paths prime the
            // save dialog and pick its FilterIndex from the extension, case-insensitively:
            // "pay.XLSX" gives 2. With no match the previous FilterIndex stays, and SaveFunction
            // later passes that index to CreateFile.
            if (trvOutPutFiles.SelectedNode != null && trvOutPutFiles.SelectedNode.Name == "Insure1")
                folderBrowserDialog1.SelectedPath = otpFile.FilePath.Text;
            else
            {
                saveFileDialog1.FileName = otpFile.FilePath.Text;
                if(otpFile.FilePath.Text.ToUpper().IndexOf(".TXT") > -1)
                    saveFileDialog1.FilterIndex = 1;
                else if (otpFile.FilePath.Text.ToUpper().IndexOf(".XLSX") > -1)
                    saveFileDialog1.FilterIndex = 2;
                else if (otpFile.FilePath.Text.ToUpper().IndexOf(".DAT") > -1)
                    saveFileDialog1.FilterIndex = 3;
                else if (otpFile.FilePath.Text.ToUpper().IndexOf(".DBF") > -1)
                    saveFileDialog1.FilterIndex = 4;
                else if (otpFile.FilePath.Text.ToUpper().IndexOf(".MDB") > -1)
                    saveFileDialog1.FilterIndex = 5;
            }
            // The argument order of AddItem must follow the filter grid's column order;
            // SetProperty reads the same cells back by column name.
            otpFile.grdFilter.ClearItems();
            for (int i = 0; i < ccotpFilter.Count; i++)
            {

                cotpFilter = (COutputFilter)ccotpFilter[i];

                otpFile.grdFilter.AddItem(cotpFilter.Start,
                                          cotpFilter.FieldId,
                                          cotpFilter.Field,
                                          cotpFilter.ConditionId,
                                          cotpFilter.Condition,
                                          cotpFilter.FilterValueId,
                                          cotpFilter.FilterValue,
                                          cotpFilter.FormatId,
                                          cotpFilter.Format,
                                          cotpFilter.OperatorId,
                                          cotpFilter.Operator,
                                          cotpFilter.End,
                                          cotpFilter.Column,
                                          cotpFilter.Show,
                                          cotpFilter.SortId,
                                          cotpFilter.Sort,
                                          cotpFilter.FieldType,
                                          cotpFilter.MainField,
                                          cotpFilter.Select,
                                          cotpFilter.MainOperator,
                                          cotpFilter.Sum,
                                          cotpFilter.Size,
                                          cotpFilter.Prefix,
                                          cotpFilter.HasFarsiField
                    );

            }


        }
        #endregion

        #region Event Handling ...
        /// <summary>
        /// Changes only the displayed IssueDate text: the Persian calendar in right-to-left
        /// cultures, the default format otherwise. The cell value itself stays a DateTime.
        /// </summary>
        private void grdOutputFiles_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                e.Row.Cells["IssueDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
            else
                e.Row.Cells["IssueDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));

        }
        /// <summary>
        /// Clears the panel first so fields from the previous row never linger, then loads the new
        /// row only when it is backed by a data row.
        /// </summary>
        private void grdOutputFiles_SelectionChanged(object sender, EventArgs e)
        {
            EmptyControls();
            if (grdOutputFiles.CurrentRow != null)
                if (grdOutputFiles.CurrentRow.DataRow != null)
                {
                    view();
                }
        }
        /// <summary>
        /// Grows the Output panel to fill its host but never shrinks it. For example, a 777-wide
        /// host widens a 731-wide panel to 777; if the host later narrows to 700, the panel stays
        /// 777 and the host's AutoScroll shows a scrollbar.
        /// </summary>
        private void pnlOutputFiles1_Resize(object sender, EventArgs e)
        {
            if (otpFile.Width < pnlOutputFiles1.Width)
                otpFile.Width = pnlOutputFiles1.Width;
            if (otpFile.Height < pnlOutputFiles1.Height)
                otpFile.Height = pnlOutputFiles1.Height;
        }
        /// <summary>
        /// Wired to both Click and SelectionChanged of the filter grid; it hands the connection
        /// string to otpFile, which does the work.
        /// </summary>
        private void SelectionChanged(object sender, EventArgs e)
        {
            
            otpFile.gridSelectionChanged(PayManagementDatabase.ConnectionString);
           
        }

        /// <summary>
        /// Raised when the user commits a choice in the Field combo; the work is again done by
        /// otpFile.
        /// </summary>
        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            otpFile.comboSelectionChangeCommitted(PayManagementDatabase.ConnectionString);
        }


        #endregion

        #region ToolStrip Event Handling ...

        /// <summary>
        /// Dispatches on the clicked item's Tag string; a Tag matching no case does nothing.
        /// </summary>
        private void tlsOutputFiles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New": NewFunction();
                    break;
                case "Edit": EditFunction();
                    break;
                case "Copy": CopyFunction();
                    break;
                case "Delete": DeleteFunction();
                    break;
                case "Save": SaveFunction();
                    break;
                case "Cancel": CancelFunction();
                    break;
                case "Print": PreviewFunction();
                    break;
                case "Help": HelpFunction();
                    break;
                case "Close": CloseFunction();
                    break;
            }


        }

        /// <summary>
        /// The public mode methods can also be called from outside the toolbar; the Enabled check
        /// makes such calls do nothing unless the button is active. Cancel restores browse mode and
        /// the access rights, then reloads the current row.
        /// </summary>
        public void CancelFunction()
        {
            if (this.tlsOutputFiles.tlbCancel.Enabled)
            {
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");

                ToolStripButtonEnabled();

                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
                // Rerunning the selection handler discards unsaved edits by clearing the panel and
                // reloading the stored row.
                this.grdOutputFiles_SelectionChanged(this, EventArgs.Empty);
                grdOutputFiles.Focus();
            }
        }

        /// <summary>
        /// Close is disabled in every edit mode, so the tab cannot be removed mid-edit.
        /// </summary>
        public void CloseFunction()
        {
            if (this.tlsOutputFiles.tlbClose.Enabled)
            {
                if (this.RemoveTabEvent != null)
                    this.RemoveTabEvent("OutputFiles");
            }
        }

        /// <summary>
        /// Copy enters insert mode without clearing the panel, so the values of the row on view
        /// become a new record; only the issue date is reset to today.
        /// </summary>
        public void CopyFunction()
        {
            if (this.tlsOutputFiles.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");
                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
                SetDate();
                otpFile.ListDescription.Focus();
            }
        }

        /// <summary>
        /// Deletes the record whose Id view last stored. On success the grid row is removed and the
        /// panel reloaded from the new current row; the Delete check mark is shown only while the
        /// call runs.
        /// </summary>
        public void DeleteFunction()
        {
            if (tlsOutputFiles.tlbDelete.Enabled)
            {
                ToolStripButton_Enabled("Delete");

                if (cOutput.Delete(PayManagementDatabase.ConnectionString))
                {
                    grdOutputFiles.CurrentRow.Delete();
                    this.grdOutputFiles_SelectionChanged(this, EventArgs.Empty);
                }
                ToolStripButton_Enabled("AfterDelete");
                ToolStripButtonEnabled();
                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
            }
        }

        /// <summary>
        /// Remembers the grid row so SaveFunction can restore the selection after the grid reloads.
        /// </summary>
        public void EditFunction()
        {
            if (tlsOutputFiles.tlbEdit.Enabled)
            {
                enumFunctionState = Methods.FunctionState.Update;
                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");
                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
                this.absolutePosition = grdOutputFiles.Row;
                otpFile.ListDescription.Focus();
            }
        }

        public void HelpFunction()
        {
        }

        public void NewFunction()
        {
            if (tlsOutputFiles.tlbNew.Enabled)
            {

                enumFunctionState = Methods.FunctionState.Insert;
                ToolStripButton_Enabled("New");
                Controls_Enabled("New");
                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
                EmptyControls();
                SetDate();

                otpFile.ListDescription.Focus();
            }
        }

        /// <summary>
        /// Print has no action here; the constructor also hides its button.
        /// </summary>
        public void PreviewFunction()
        {
        }

        /// <summary>
        /// Validates, stores and exports. The static IsEmpty flag is reset first because it
        /// outlives each call. If SetProperty leaves it clear, the record is inserted or updated,
        /// the file for the selected node is written, and the grid reloads. The finally block
        /// closes the connection even when a step throws; with no catch, the exception still
        /// propagates.
        /// </summary>
        public void SaveFunction()
        {
            if (tlsOutputFiles.tlbSave.Enabled)
            {
                bool blnResult = false;
                Methods.IsEmpty = false;

                // A separate COutput used only for in-use checks and writing the file; the record
                // itself is stored through cOutput.
                COutput cOtpsPreviewLayout = new COutput();
                SetProperty(cOtpsPreviewLayout);
                if (!(Methods.IsEmpty))
                {
                    try
                    {
                        BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                        if (enumFunctionState == Methods.FunctionState.Insert)
                            blnResult = InsertFunction();
                        else if (enumFunctionState == Methods.FunctionState.Update)
                            blnResult = UpdateFunction();
                        
                        if (blnResult)
                        {
                            // The insurance leaves copy files from the application folder into the
                            // target folder, then fill the DSKWOR and DSKKAR tables from the
                            // second element returned by CreateSelect, with code 116 for Insure1
                            // and 120 for Insure1Summary.
                            if (trvOutPutFiles.SelectedNode.Name == "Insure1")
                            {
                                cOtpsPreviewLayout.FileCopy(Application.StartupPath, otpFile.FilePath.Text.Trim());
                                cOtpsPreviewLayout.InsertIntoDSKWOR("116", tableName, otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());
                                cOtpsPreviewLayout.InsertIntoDSKKAR("116", tableName, otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());

                            }
                            else if (trvOutPutFiles.SelectedNode.Name == "Insure1Summary")
                            {
                                cOtpsPreviewLayout.FileCopy(Application.StartupPath, otpFile.FilePath.Text.Trim());
                                cOtpsPreviewLayout.InsertIntoDSKWOR("120", tableName, otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());
                                cOtpsPreviewLayout.InsertIntoDSKKAR("120", tableName, otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());
                            }
                            else if (trvOutPutFiles.SelectedNode.Name == "Tax1")
                            {
                                // The tax writer reads the issue date and description from its own
                                // group title, so they are copied over from cOutput, where
                                // SetProperty put them.
                                cOtpsPreviewLayout.cGroupTitle.IssueDate = cOutput.cGroupTitle.IssueDate;
                                cOtpsPreviewLayout.cGroupTitle.Description = cOutput.cGroupTitle.Description;
                                cOtpsPreviewLayout.CreateTaxFile("25", otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());
                            }
                            else if (trvOutPutFiles.SelectedNode.Name == "Tax1Summary")
                            {
                                cOtpsPreviewLayout.cGroupTitle.IssueDate = cOutput.cGroupTitle.IssueDate;
                                cOtpsPreviewLayout.cGroupTitle.Description = cOutput.cGroupTitle.Description;
                                cOtpsPreviewLayout.CreateTaxFile("26", otpFile.CreateSelect(tableName)[1].ToString(), otpFile.FilePath.Text.Trim());
                            }
                            else if (trvOutPutFiles.SelectedNode.Name == "Maskan")
                            {
                                // The bank and generic files are written only when the target file
                                // is not in use; otherwise they are skipped without a message,
                                // even though the record has already been stored.
                                if (!cOtpsPreviewLayout.FileInUse(otpFile.FilePath.Text.Trim()))
                                    cOtpsPreviewLayout.CreateMaskanFile(otpFile.CreateSelect(tableName), otpFile.ListDescription.Text.Trim(), otpFile.FilePath.Text.Trim(), otpFile.grdFilter);
                            }
                            else if (trvOutPutFiles.SelectedNode.Name == "Melat")
                            {
                                if (!cOtpsPreviewLayout.FileInUse(otpFile.FilePath.Text.Trim()))
                                    cOtpsPreviewLayout.CreateMelatFile(otpFile.CreateSelect(tableName), otpFile.ListDescription.Text.Trim(), otpFile.FilePath.Text.Trim(), otpFile.grdFilter);
                            }
                            else
                            {
                                // The generic writer takes saveFileDialog1.FilterIndex, last set
                                // by the dialog or by view, to choose the file format.
                                if (!cOtpsPreviewLayout.FileInUse(otpFile.FilePath.Text.Trim()))
                                    otpFile.CreateFile(otpFile.CreateSelect(tableName), otpFile.ListDescription.Text.Trim(), otpFile.FilePath.Text.Trim(), otpFile.ColumnSeparator.Text.Trim(), otpFile.LineSeparator.Text.Trim(), saveFileDialog1.FilterIndex);
                            }

                            // The grid reloads before the selection is restored: Insert selects
                            // row 0 and Update returns to the position saved by EditFunction.
                            this.Fetch();
                            ToolStripButton_Enabled("Save");
                            Controls_Enabled("Save");

                            this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
                            if (enumFunctionState == Methods.FunctionState.Insert)
                                grdOutputFiles.Row = 0;
                            else if (enumFunctionState == Methods.FunctionState.Update)
                                grdOutputFiles.Row = absolutePosition;
                            grdOutputFiles.Focus();
                        }

                    }
                    finally
                    {
                        BaseTools.SqlClient.CloseConnection();
                    }
                }
            }
        }
        #endregion

        #region TreeView Event Handling ...
        /// <summary>
        /// Gray nodes are ignored entirely. A leaf maps its name to a view and FilterGroup, refills
        /// the field list if the group changed, and loads its titles; a parent node clears the grid
        /// and returns to the Start state. Toolbar rights are applied last in both cases.
        /// </summary>
        private void trvOutPutFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (trvOutPutFiles.SelectedNode.ForeColor != Color.Gray)
            {
                this.SetImageListOfTreeview(e);
                if (this.trvOutPutFiles.SelectedNode.Nodes.Count == 0)
                {
                    switch (trvOutPutFiles.SelectedNode.Name)
                    {
                        // A leaf named Accounting keeps the previous tableName and FilterGroup.
                        case "Accounting":
                            break;

                        case "Insure1":
                            {
                                // Leaves share views but not groups: Insure1 uses group 22 and
                                // Insure1Summary 24, both on vw_rptInsurance; OtherBanks, Maskan
                                // and Melat use 20, 21 and 27 on vw_rptPayment.
                                tableName = @"vw_rptInsurance";
                                FilterGroup = 22;
                                break;
                            }
                        case "Insure1Summary":
                            {
                                tableName = @"vw_rptInsurance";
                                FilterGroup = 24;
                                break;
                            }
                        case "Other":
                            {
                                tableName = @"vw_rptPay";
                                FilterGroup = 23;
                                break;
                            }
                        case "OtherBanks":
                            {
                                tableName = @"vw_rptPayment";
                                FilterGroup = 20;
                                break;
                            }
                        case "Maskan":
                            {
                                tableName = @"vw_rptPayment";
                                FilterGroup = 21;
                                break;
                            }
                        case "Melat":
                            {
                                tableName = @"vw_rptPayment";
                                FilterGroup = 27;
                                break;
                            }
                        case "Tax1":
                            {
                                tableName = @"vw_rptPay";
                                FilterGroup = 25;
                                break;
                            }
                        case "Tax1Summary":
                            {
                                tableName = @"vw_rptPay";
                                FilterGroup = 26;
                                break;
                            }

                    }
                    // Moving from Maskan (21) to Melat (27) clears the panel and refills the field
                    // list; selecting Maskan again right after Maskan keeps the filter grid as it
                    // was. The culture picks whether field names come from the Farsi or the plain
                    // description column.
                    if (FltrGrp != FilterGroup)
                    {
                        this.EmptyControls();
                        if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                            otpFile.FillField(FilterGroup, "FarsiDescription");
                        else
                            otpFile.FillField(FilterGroup, "Description");

                    }

                    // The connection is held only for the title fetch.
                    BaseTools.SqlClient.OpenConnection(PayManagementDatabase.ConnectionString);
                    Fetch();
                    BaseTools.SqlClient.CloseConnection();
                    ToolStripButtonEnabled();
                    // Recorded after the fetch, so the next selection can tell whether the group
                    // changed.
                    FltrGrp = FilterGroup;
                    otpFile.ListDescription.Focus();
                }
                else
                {
                    // A parent node has no output of its own, so the grid is unbound and the
                    // toolbar locked.
                    grdOutputFiles.DataSource = null;
                    EmptyControls();
                    ToolStripButton_Enabled("Start");
                }
                this.ApplyAccessLevel(this.trvOutPutFiles.SelectedNode.Name);
            }
        }
        #endregion

        #region Functions ...
        /// <summary>
        /// Resets the state images of the whole tree through the helper, then marks the selected
        /// leaf with image 1 in right-to-left cultures and image 0 otherwise. Taken together, the
        /// two halves of the test only require the node to have no children, root or not.
        /// </summary>
        private void SetImageListOfTreeview(TreeViewEventArgs e)
        {
            foreach (TreeNode tnMainTreeNode in this.trvOutPutFiles.Nodes)
            {
                Methods.setStateImageIndexOfTreeNode(tnMainTreeNode);
            }

            if ((e.Node.Parent != null && e.Node.Nodes.Count == 0) || (e.Node.Parent == null && e.Node.Nodes.Count == 0))
            {
                if (Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft) e.Node.StateImageIndex = 1;
                else e.Node.StateImageIndex = 0;
            }


        }
        #endregion

        /// <summary>
        /// Cancelling expansion of a gray node keeps its children out of reach when the parent
        /// lacks the Retrieve right.
        /// </summary>
        private void trvOutPutFiles_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.ForeColor == Color.Gray)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Chooses the target path by node. Insurance and tax leaves get a folder with a trailing
        /// backslash, to which SetProperty and the writers append file names. Maskan gets an xlsx
        /// save dialog. Melat gets a folder plus a generated file name, and the other leaves get a
        /// save dialog with three formats.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            if (trvOutPutFiles.SelectedNode != null)
            {
                if (trvOutPutFiles.SelectedNode.Name == "Insure1" || trvOutPutFiles.SelectedNode.Name == "Insure1Summary" || trvOutPutFiles.SelectedNode.Name == "Tax1" || trvOutPutFiles.SelectedNode.Name == "Tax1Summary")
                {
                    folderBrowserDialog1.SelectedPath = otpFile.FilePath.Text;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        otpFile.FilePath.Text = folderBrowserDialog1.SelectedPath + @"\";
                    }
                }
                else if (trvOutPutFiles.SelectedNode.Name == "Maskan")
                {
                    saveFileDialog1.Filter = "Microsoft Excel Workbook(*.xlsx)|*.xlsx";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        otpFile.FilePath.Text = saveFileDialog1.FileName;
                    }
                }
                else if (trvOutPutFiles.SelectedNode.Name == "Melat")
                {
                    folderBrowserDialog1.SelectedPath = otpFile.FilePath.Text;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Takes characters 2 to 3, 5 to 6 and 8 to 9 of the Persian date text; for
                        // text laid out as yyyy/mm/dd this yields yymmdd, and the file name
                        // becomes FL, then those six digits, then .pay.
                        string date = Date.PersianDate(otpFile.IssueDate.SelectedDateTime).Substring(2, 2) + Date.PersianDate(otpFile.IssueDate.SelectedDateTime).Substring(5, 2) + Date.PersianDate(otpFile.IssueDate.SelectedDateTime).Substring(8, 2);
                        otpFile.FilePath.Text = folderBrowserDialog1.SelectedPath + @"\FL" + date + ".pay";
                    }
                }
                else
                {
                    saveFileDialog1.FileName = otpFile.FilePath.Text;
                    // The filter order fixes FilterIndex 1 for txt, 2 for xlsx and 3 for dat,
                    // matching the indexes view derives from the extension.
                    saveFileDialog1.Filter = "Text Documents(*.txt)|*.txt|Microsoft Excel Workbook(*.xlsx)|*.xlsx|DAT Files (*.dat)|*.dat";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        otpFile.FilePath.Text = saveFileDialog1.FileName;
                    }
                }
            }
        }
    }
}
