/*
 * Runs the payroll calculation screen: a toolbar on top, a grid of calculation group titles (or of
 * warnings) in the middle, and a Calculation editor control below it. Toolbar clicks go through
 * tlsCalculation_ItemClicked to the public *Function methods. These switch the form between
 * browsing (grid enabled, editor disabled) and entry (the reverse) through ToolStripButton_Enabled
 * and Controls_Enabled, then call ApplyAccessLevel again to take away forbidden buttons. Selecting
 * a grid row loads its title and filters into the editor and records its id and calculation date
 * in cCalculation.EditId; saving copies the editor back through SetProperty and runs
 * cCalculation.Calculation, which reports through Progress. Database work goes through the shared
 * SqlClient connection, which is opened and closed around each group of calls, and dates are
 * checked against the static CSystemSetting.SystemDate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BaseTools;

namespace PayManagement
{
    /// <summary>
    /// Built with the main form, which it later uses to open reports; it asks its host to remove
    /// its tab by raising RemoveTabEvent with the key "PayrollCalculation".
    /// </summary>
    public class frmCalculation : Form
    {
        #region Designer

        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent; Dispose releases it together with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlCalculation;
        private ErrorProvider erpCalculation;
        private GroupBox grpCalculation;
        private TableLayoutPanel tlpCalculation;
        /// <summary>
        /// The editor control starts disabled in the designer and is enabled only while a New, Edit
        /// or Copy entry is in progress.
        /// </summary>
        private Calculation calculation1;
        private BaseTools.ToolStrip tlsCalculation;
        /// <summary>
        /// Holds two layouts, "GroupTitle" (current at start) and "Warning"; Fetch switches between
        /// them, and the selection and formatting handlers act only while "GroupTitle" is current.
        /// </summary>
        private Janus.Windows.GridEX.GridEX grdCalculation;
        /// <summary>
        /// Scrolls its content; its Resize handler stretches the editor to fill it but never
        /// shrinks it below its designer size of 714 by 340, so scrollbars appear when the panel is
        /// smaller.
        /// </summary>
        private Panel pnlCalculation1;

        /// <summary>
        /// Releases the designer component container before the base form cleans up its controls.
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
        /// Lays the form out as three table rows: a 25-pixel toolbar, the grid in 40% of the rest
        /// and the editor panel in 60%. It also loads both grid layouts from the form's resources
        /// and wires the grid, toolbar and panel events. Every other method touches these controls,
        /// so this must run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdCalculation_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalculation));
            Janus.Windows.GridEX.GridEXLayout grdCalculation_Layout_1 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlCalculation = new System.Windows.Forms.Panel();
            this.tlpCalculation = new System.Windows.Forms.TableLayoutPanel();
            this.grpCalculation = new System.Windows.Forms.GroupBox();
            this.grdCalculation = new Janus.Windows.GridEX.GridEX();
            this.tlsCalculation = new BaseTools.ToolStrip();
            this.pnlCalculation1 = new System.Windows.Forms.Panel();
            this.calculation1 = new Calculation();
            this.erpCalculation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlCalculation.SuspendLayout();
            this.tlpCalculation.SuspendLayout();
            this.grpCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCalculation)).BeginInit();
            this.pnlCalculation1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpCalculation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCalculation
            // 
            this.pnlCalculation.Controls.Add(this.tlpCalculation);
            this.pnlCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCalculation.Location = new System.Drawing.Point(0, 0);
            this.pnlCalculation.Name = "pnlCalculation";
            this.pnlCalculation.Size = new System.Drawing.Size(895, 778);
            this.pnlCalculation.TabIndex = 0;
            // 
            // tlpCalculation
            // 
            this.tlpCalculation.ColumnCount = 1;
            this.tlpCalculation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCalculation.Controls.Add(this.grpCalculation, 0, 1);
            this.tlpCalculation.Controls.Add(this.tlsCalculation, 0, 0);
            this.tlpCalculation.Controls.Add(this.pnlCalculation1, 0, 2);
            this.tlpCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCalculation.Location = new System.Drawing.Point(0, 0);
            this.tlpCalculation.Name = "tlpCalculation";
            this.tlpCalculation.RowCount = 3;
            this.tlpCalculation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpCalculation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpCalculation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpCalculation.Size = new System.Drawing.Size(895, 778);
            this.tlpCalculation.TabIndex = 102;
            // 
            // grpCalculation
            // 
            this.grpCalculation.Controls.Add(this.grdCalculation);
            this.grpCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCalculation.Location = new System.Drawing.Point(3, 28);
            this.grpCalculation.Name = "grpCalculation";
            this.grpCalculation.Size = new System.Drawing.Size(889, 295);
            this.grpCalculation.TabIndex = 102;
            this.grpCalculation.TabStop = false;
            // 
            // grdCalculation
            // 
            this.grdCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdCalculation_Layout_0.IsCurrentLayout = true;
            grdCalculation_Layout_0.Key = "GroupTitle";
            grdCalculation_Layout_0.LayoutString = resources.GetString("grdCalculation_Layout_0.LayoutString");
            grdCalculation_Layout_1.Key = "Warning";
            grdCalculation_Layout_1.LayoutString = resources.GetString("grdCalculation_Layout_1.LayoutString");
            this.grdCalculation.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            grdCalculation_Layout_0,
            grdCalculation_Layout_1});
            this.grdCalculation.Location = new System.Drawing.Point(3, 16);
            this.grdCalculation.Name = "grdCalculation";
            this.grdCalculation.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdCalculation.Size = new System.Drawing.Size(883, 276);
            this.grdCalculation.TabIndex = 0;
            this.grdCalculation.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdCalculation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdCalculation.SelectionChanged += new System.EventHandler(this.grdCalculation_SelectionChanged);
            this.grdCalculation.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdCalculation_FormattingRow);
            // 
            // tlsCalculation
            // 
            this.tlsCalculation.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tlsCalculation.Location = new System.Drawing.Point(0, 0);
            this.tlsCalculation.Name = "tlsCalculation";
            this.tlsCalculation.Size = new System.Drawing.Size(895, 25);
            this.tlsCalculation.TabIndex = 101;
            this.tlsCalculation.TabStop = true;
            this.tlsCalculation.Text = "toolStrip1";
            this.tlsCalculation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsCalculation_ItemClicked);
            // 
            // pnlCalculation1
            // 
            this.pnlCalculation1.AutoScroll = true;
            this.pnlCalculation1.Controls.Add(this.calculation1);
            this.pnlCalculation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCalculation1.Location = new System.Drawing.Point(3, 329);
            this.pnlCalculation1.Name = "pnlCalculation1";
            this.pnlCalculation1.Size = new System.Drawing.Size(889, 446);
            this.pnlCalculation1.TabIndex = 103;
            this.pnlCalculation1.Resize += new System.EventHandler(this.pnlCalculation1_Resize);
            // 
            // calculation1
            // 
            this.calculation1.AutoScroll = true;
            this.calculation1.Enabled = false;
            this.calculation1.Location = new System.Drawing.Point(0, 0);
            this.calculation1.Name = "calculation1";
            this.calculation1.Size = new System.Drawing.Size(714, 340);
            this.calculation1.TabIndex = 0;
            // 
            // erpCalculation
            // 
            this.erpCalculation.ContainerControl = this;
            // 
            // frmCalculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 778);
            this.Controls.Add(this.pnlCalculation);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 50);
            this.Name = "frmCalculation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Payroll Calculation";
            this.pnlCalculation.ResumeLayout(false);
            this.tlpCalculation.ResumeLayout(false);
            this.tlpCalculation.PerformLayout();
            this.grpCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCalculation)).EndInit();
            this.pnlCalculation1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpCalculation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region

        /// <summary>
        /// Supplies localized captions for Methods.setText and the status messages shown in the
        /// editor's progress label; ResourceManager.GetString returns null for a key it cannot
        /// find.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("PayManagement.Properties.PayManagement", System.Reflection.Assembly.GetExecutingAssembly());

        #endregion

        #region Declaration

        /// <summary>
        /// Raised only by CloseFunction; with no subscriber, closing does nothing.
        /// </summary>
        public event RemoveTabDelegate RemoveTabEvent;

        private enum enumTabName { SystemSetting, Warning, PayrollCalculation };

        /// <summary>
        /// Loads group titles of the Calculation group type for the grid.
        /// </summary>
        private BaseInformationManagementBll.CGroupTitle cTitle = new BaseInformationManagementBll.CGroupTitle();
        /// <summary>
        /// Loads the saved filter rows of the selected group.
        /// </summary>
        private BaseInformationManagementBll.CGroupFilter cFilter = new BaseInformationManagementBll.CGroupFilter();
        /// <summary>
        /// Moves the system month forward and back and holds the warnings from a failed month
        /// change.
        /// </summary>
        private PayManagementBll.CSystemSetting cSystemSetting = new PayManagementBll.CSystemSetting();
        /// <summary>
        /// Keeps the editing state shared by selection, save and delete: EditId, cGroupTitle,
        /// cGroupFilter, ccWarning and StatementCount.
        /// </summary>
        private PayManagementBll.CCalculation cCalculation = new PayManagementBll.CCalculation();

        /// <summary>
        /// فضایی که اطلاعات فرم در آن قرار می گیرد
        /// </summary>
        public Panel panel
        {
            // Returns the root panel that contains all of the form's controls.
            get { return pnlCalculation; }
        }

        /// <summary>
        /// گرید داخل فرم
        /// </summary>
        public Janus.Windows.GridEX.GridEX grid
        {
            // Returns the grid that lists group titles or warnings.
            get { return grdCalculation; }
        }

        /// <summary>
        /// سازنده فرم محاسبه حقوق
        /// </summary>
        public frmCalculation(frmMain form)
        {
            // The designer controls must exist before the toolbar items are inserted and captions
            // are localized.
            InitializeComponent();
            InsertItemToToolStrip();
            UpdateLayoutResource();
            // Kept disabled for the form's lifetime; nothing in this class enables it again,
            // though grid selection still writes its text.
            calculation1.gptTitle.Description.Enabled = false;

            // Right-to-left cultures get a mirrored form; the same test elsewhere picks Persian
            // dates and Farsi columns.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;

                Methods.setRightToLeft(this);
            }

            // A single open connection serves the three loading calls below; while it is open, the
            // selection handler reuses it instead of opening its own.
            SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);

            FillCombo();
            Fetch("GroupTitle");
            // Loads the static system date that ShowSystemDate, SetDate, DeleteFunction and
            // SaveFunction compare against.
            PayManagementBll.CSystemSetting.systemDate();

            SqlClient.CloseConnection();

            // Runs after the connection is closed because it only reads the already loaded static
            // date.
            ShowSystemDate();
            ToolStripButtonEnabled();
            // Access rights are applied last so they override any button that the earlier calls
            // left enabled.
            ApplyAccessLevel();

            // Used only by PreviewFunction to open the reports tab.
            parentForm = form;
        }

        #endregion

        #region Property

        /// <summary>
        /// Filters of the selected group, fetched again on every selection change.
        /// </summary>
        private BaseInformationManagementBll.CCollection ccFilter;
        /// <summary>
        /// The collection currently bound to the grid, whether group titles or warnings.
        /// </summary>
        private BaseInformationManagementBll.CCollection ccCalculation;
        /// <summary>
        /// Scratch row reused by the loop in SetProperty.
        /// </summary>
        Janus.Windows.GridEX.GridEXRow gRow;

        //موقعیت مطلق رکورد جاری گروه
        int absolutePosition;

        /// <summary>
        /// Set to New by NewFunction and CopyFunction and to Edit by EditFunction; SaveFunction
        /// reads it to decide whether saving is allowed and which row to reselect.
        /// </summary>
        Methods.FunctionState enumFunctionState;
        #endregion

        #region Private

        //ایجاد منابع فارسی بنابر ساختار فرم
        private void UpdateLayoutResource()
        {
            // Resource keys must match case exactly.
            rm.IgnoreCase = false;

            // Any exception stops the loop silently, so later controls keep their designer text.
            try
            {
                // Starts from the form's direct children, which here is pnlCalculation alone.
                foreach (Control ctr in this.Controls)
                {
                    Methods.setText(rm, ctr);
                }
            }
            catch
            {

                  
            }
        }

        //پیاده سازی سطوح دسترسی
        private void ApplyAccessLevel()
        {
            // Only ever disables buttons, never enables them, so every mode switch that turns
            // buttons back on is followed by a new call. If the access dataset is null or has no
            // tables, nothing is restricted, and an exception is shown in a message box.
            try
            {
                if (BaseInformationManagementBll.CAccessLevel.dsAccessLevel != null)
                    if (BaseInformationManagementBll.CAccessLevel.dsAccessLevel.Tables.Count > 0)
                    {
                        // The Add right governs both New and Copy.
                        if (General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Calculation", General.CGeneral.IdentityItem.Add) == false)
                        {
                            tlsCalculation.tlbNew.Enabled = false;
                            tlsCalculation.tlbCopy.Enabled = false;
                        }
                        if (General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Calculation", General.CGeneral.IdentityItem.Update) == false)
                        {
                            tlsCalculation.tlbEdit.Enabled = false;
                        }
                        if (General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Calculation", General.CGeneral.IdentityItem.Delete) == false)
                        {
                            tlsCalculation.tlbDelete.Enabled = false;
                        }
                        if (General.CGeneral.GetAccessLevelIdentity(BaseInformationManagementBll.CAccessLevel.dsAccessLevel, "Calculation", General.CGeneral.IdentityItem.Print) == false)
                        {
                            tlsCalculation.tlbPrint.Enabled = false;
                        }
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        //لغو فعالیت
        public void CancelFunction()
        {
            // The Cancel button is enabled only during a New, Edit or Copy entry, so this does
            // nothing while browsing.
            if (tlsCalculation.tlbCancel.Enabled)
            {
                // Order matters: restore the browse buttons, give control back to the grid, prune
                // the buttons by row count, then remove those the user may not use.
                ToolStripButton_Enabled("Cancel");
                Controls_Enabled("Cancel");
                ToolStripButtonEnabled();
                ApplyAccessLevel();

                // If a failed save left warnings on screen, the group titles are reloaded under
                // their own connection.
                if (grdCalculation.CurrentLayout.Key == "Warning")
                {
                    SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                    Fetch("GroupTitle");
                    SqlClient.CloseConnection();

                }
                // Runs the selection handler again so the editor shows the current row's stored
                // values and drops unsaved edits.
                grdCalculation_SelectionChanged(this, EventArgs.Empty);

                grdCalculation.Focus();
            }
        }

        //بستن فرم
        public void CloseFunction()
        {
            // Entry modes disable Close, so the tab cannot be removed through this path while an
            // entry is open.
            if (tlsCalculation.tlbClose.Enabled)
            {
                if (RemoveTabEvent != null)
                {
                    RemoveTabEvent("PayrollCalculation");
                }
            }
        }

        //فعال و غیرفعال کردن کنترل ها
        private void Controls_Enabled(string strButtonName)
        {
            // Entry modes (New, Edit, Copy) lock the grid and unlock the editor, and Save and
            // Cancel reverse this; the other names, and any name not listed, change nothing.
            switch (strButtonName)
            {
                case "New":
                    {
                        grdCalculation.Enabled = false;
                        calculation1.Enabled = true;
                        break;
                    }
                case "Edit":
                    {
                        grdCalculation.Enabled = false;
                        calculation1.Enabled = true;
                        break;
                    }
                case "Copy":
                    {
                        grdCalculation.Enabled = false;
                        calculation1.Enabled = true;
                        break;
                    }
                case "Delete":
                    { break; }
                case "Save":
                    {
                        grdCalculation.Enabled = true;
                        calculation1.Enabled = false;
                        break;
                    }
                case "Cancel":
                    {
                        grdCalculation.Enabled = true;
                        calculation1.Enabled = false;
                        break;
                    }

                case "Print":
                    { break; }
                case "Help":
                    { break; }

                case "Close":
                    { break; }
            }
        }

        //افزودن تاریخ انتخاب شده بر اساس کپی
        public void CopyFunction()
        {
            // Unlike NewFunction, the editor is neither emptied nor redated, so the selected
            // group's title and filters are saved as a new calculation.
            if (tlsCalculation.tlbCopy.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;

                ToolStripButton_Enabled("Copy");
                Controls_Enabled("Copy");

                ApplyAccessLevel();
                calculation1.gptTitle.Description.Focus();
            }
        }

        //حذف گروه
        public void DeleteFunction()
        {
            // Deleting is allowed only when cCalculation.calculationDate() equals the current
            // system date; otherwise a localized message goes to the progress label.
            if (tlsCalculation.tlbDelete.Enabled)
            {
                if (cCalculation.calculationDate() == PayManagementBll.CSystemSetting.SystemDate)
                {
                    ToolStripButton_Enabled("Delete");

                    // The grid row is removed only after the business delete reports success; the
                    // selection handler then loads whichever row becomes current.
                    if (cCalculation.Delete())
                    {
                        grdCalculation.CurrentRow.Delete();
                        grdCalculation_SelectionChanged(this, EventArgs.Empty);
                    }

                    // Clears the Checked mark set by "Delete" whether or not the delete succeeded.
                    ToolStripButton_Enabled("AfterDelete");
                    ToolStripButtonEnabled();
                    ApplyAccessLevel();
                }
                else
                {
                    calculation1.lblProgress.Text = rm.GetString("Selective date conflict with system date,You can't Delete");
                }
            }
        }

        //ویرایش گروه
        public void EditFunction()
        {
            if (tlsCalculation.tlbEdit.Enabled)
            {
                // Edits are saved only if the row's calculation date, stored in EditId[1] by the
                // selection handler, still equals the system date.
                enumFunctionState = Methods.FunctionState.Edit;

                ToolStripButton_Enabled("Edit");
                Controls_Enabled("Edit");

                ApplyAccessLevel();

                //در صورت اعمال تغییرات موقعیت اصلی رکورد نزد سطح دسترسی می ماند
                absolutePosition = grdCalculation.Row;

                // Runs after ApplyAccessLevel so focus lands in the editor that Controls_Enabled
                // has just unlocked.
                calculation1.gptTitle.Description.Focus();
            }
        }

        //خالی کردن کنترل های داخل فرم
        private void EmptyControls()
        {
            // Clears each direct child of the editor and its error marks through
            // Methods.emptyControls.
            foreach (Control ctr in calculation1.Controls)
            {
                Methods.emptyControls(ctr, erpCalculation);
            }
            calculation1.lblProgress.Text = "";
        }

        //واکشی گروه حکم
        private void Fetch(string objectName)
        {
            // Accepts three names: "GroupTitle" loads the titles of the Calculation group type,
            // "Warning" shows the calculation's warnings, and "SystemWarning" shows the
            // month-change warnings in the same "Warning" layout. Callers pass only these names.
            ccCalculation = new BaseInformationManagementBll.CCollection();
            string layoutName = "";

            if (objectName == "GroupTitle")
            {
                ccCalculation = cTitle.Fetch((byte)BaseInformationManagementBll.CGroup.enumGroupType.Calculation);
                layoutName = "GroupTitle";
                // Only the title list is also bound at grid level; the warning lists are bound to
                // their layout alone.
                grdCalculation.DataSource = ccCalculation;
                grdCalculation.SetDataBinding(grdCalculation.DataSource, "");
            }
            else if (objectName == "Warning")
            {
                ccCalculation = cCalculation.ccWarning;
                layoutName = "Warning";
            }
            else if (objectName == "SystemWarning")
            {
                ccCalculation = cSystemSetting.ccWarning;
                layoutName = "Warning";
            }

            // Binding the layout and making it current is what lets other methods tell which list
            // is showing from CurrentLayout.Key.
            grdCalculation.Layouts[layoutName].DataSource = ccCalculation;
            grdCalculation.Layouts[layoutName].SetDataBinding(grdCalculation.Layouts[layoutName].DataSource, "");
            grdCalculation.Layouts[layoutName].IsCurrentLayout = true;
            grdCalculation.Refetch();
            // The warnings can be scrolled even while an entry (New, Edit) keeps the group titles disabled.
            grdCalculation.Enabled = layoutName == "Warning" || !calculation1.Enabled;

            // Localizes the grid again because switching layouts brings that layout's own column
            // captions.
            Methods.setText(rm, grdCalculation);
        }

        //ایجاد کمبوهای گرید فیلتر فیش حقوقی
        private void FillCombo()
        {
            // The filter combos show the Farsi description column in right-to-left cultures and
            // the plain description column otherwise.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
            {
                calculation1.Filter.FillCombo(1, "FarsiDescription");
            }
            else
            {
                calculation1.Filter.FillCombo(1, "Description");
            }
        }

        //افزودن سربرگ های جدید به نوار ابزار فرم
        private void InsertItemToToolStrip()
        {
            //ایجاد اشیاء
            ToolStripSeparator tlbSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            // The Tag of each item is the string tlsCalculation_ItemClicked switches on; the "|"
            // tags of the separators and the "SystemDate" tag of the label match no case, so
            // clicking them does nothing.
            ToolStripButton tlbNextMonth = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator tlbSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripLabel tlbSystemDate = new System.Windows.Forms.ToolStripLabel();
            ToolStripSeparator tlbSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripButton tlbPreviousMonth = new System.Windows.Forms.ToolStripButton();

            //تنظیم خصوصیت های تولبارسپTlbSeparator3
            tlbSeparator3.Name = "tlbSeparator3";
            tlbSeparator3.Size = new System.Drawing.Size(6, 25);
            tlbSeparator3.Tag = "|";

            //تنظیم خصوصیت های تولبارسپTlbNextMonth To Ctrl+ T
            tlbNextMonth.Image = PayManagement.Properties.Resources.navigate_left2;
            tlbNextMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            // ShowSystemDate finds the date label by its Name, so Names must stay unchanged.
            tlbNextMonth.Name = "tlbNextMonth";
            tlbNextMonth.Size = new System.Drawing.Size(52, 22);
            tlbNextMonth.Tag = "NextMonth";
            tlbNextMonth.Text = "Next Month";
            tlbNextMonth.ToolTipText = "Ctrl+T";

            //تنظیم خصوصیت های تولبارسپ Separator4
            tlbSeparator4.Name = "tlbSeparator4";
            tlbSeparator4.Size = new System.Drawing.Size(6, 25);
            tlbSeparator4.Tag = "|";

            //تنظیم خصوصیت های تولبارسپ LabelSystemDate
            tlbSystemDate.Name = "tlbSystemDate";
            tlbSystemDate.Size = new System.Drawing.Size(52, 22);
            tlbSystemDate.Tag = "SystemDate";
            tlbSystemDate.Text = "System Date";

            //تنظیم خصوصیت های تولبارسپSeparator5 
            tlbSeparator5.Name = "tlbSeparator5";
            tlbSeparator5.Size = new System.Drawing.Size(6, 25);
            tlbSeparator5.Tag = "|";

            //تنظیم خصوصیت های تولبارسپ tlbPreviousMonth To Ctrl+ R 
            tlbPreviousMonth.Image = PayManagement.Properties.Resources.navigate_right2;
            tlbPreviousMonth.ImageTransparentColor = System.Drawing.Color.Magenta;
            tlbPreviousMonth.Name = "tlbPreviousMonth";
            tlbPreviousMonth.Size = new System.Drawing.Size(45, 20);
            tlbPreviousMonth.Tag = "PreviousMonth";
            tlbPreviousMonth.Text = "Previous Month";
            tlbPreviousMonth.ToolTipText = "Ctrl+R";

            //درج سربرگ در فرم
            tlsCalculation.Items.Insert(8, tlbSeparator3);
            // Every item goes in at index 8, so each insert pushes the ones before it to the
            // right; the final order from index 8 is NextMonth, Separator5, SystemDate,
            // Separator4, PreviousMonth, Separator3.
            tlsCalculation.Items.Insert(8, tlbPreviousMonth);
            tlsCalculation.Items.Insert(8, tlbSeparator4);
            tlsCalculation.Items.Insert(8, tlbSystemDate);
            tlsCalculation.Items.Insert(8, tlbSeparator5);
            tlsCalculation.Items.Insert(8, tlbNextMonth);
        }

        //ایجاد گروه حکم جدید
        public void NewFunction()
        {
            // Starts a fresh entry: empty editor, today's issue date and a description built from
            // the system month.
            if (tlsCalculation.tlbNew.Enabled)
            {
                enumFunctionState = Methods.FunctionState.New;

                ToolStripButton_Enabled("New");
                Controls_Enabled("New");

                ApplyAccessLevel();
                EmptyControls();
                SetDate(PayManagementBll.CSystemSetting.SystemDate);
                calculation1.gptTitle.Description.Focus();
            }
        }

        //رفتن به ماه بعد
        public void NextMonth()
        {
            // On success only the shown date changes; on failure the grid switches to the
            // month-change warnings.
            calculation1.lblProgress.Text = "";
            bool result = cSystemSetting.NextMonth();
            if (result)
            {
                ShowSystemDate();

            }
            else if (!result)
            {
                Fetch("SystemWarning");
            }
        }

        //پیش نمایش گزارش فیش حقوقی بیمه
        public void PreviewFunction()
        {
            // Sets the object path on the main form, then adds, selects and focuses its PayReports
            // tab.
            parentForm.objectName = "WithoutPayUp";
            parentForm.parentObjectName = "PaySlip";
            parentForm.grandParentObjectName = "Calculation";

            parentForm.addTab("PayReports");
            parentForm.explorerItems("PayReports");
            //focus to  grid
            parentForm.gridFocused("PayReports");
        }

        //رفتن به ماه قبل
        public void PreviousMonth()
        {
            calculation1.lblProgress.Text = "";
            // One connection covers both the month step and any reload of the titles when warnings
            // were showing.
            SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);

            int result = cSystemSetting.PreviousMonth();

            if (grdCalculation.CurrentLayout.Key == "Warning")
            {
                Fetch("GroupTitle");
            }

            SqlClient.CloseConnection();

            // 0 means the month moved back and the shown date is refreshed; 1 and 2 select the two
            // localized messages below; any other value shows nothing.
            if (result == 0)
            {
                ShowSystemDate();
            }

            if (result == 1)
            {
                calculation1.lblProgress.Text = rm.GetString("msgPrevious1");
            }
            else if (result == 2)
            {
                calculation1.lblProgress.Text = rm.GetString("msgPrevious2");

            }
        }

        /// <summary>
        /// Handler for cCalculation.ProgressEvent; i is added to the bar. Example: at 95, i = 10
        /// gives 105, which is capped at 100; any negative i resets the bar to 0.
        /// </summary>
        private void Progress(int i, string message, Color foreColor)
        {
            if (calculation1.Progress.Value + i > 100)
            {
                calculation1.Progress.Value = 100;
            }
            else if (i < 0)
            {
                calculation1.Progress.Value = 0;
            }
            else
            {
                calculation1.Progress.Value = calculation1.Progress.Value + i;
            }
            this.calculation1.lblProgress.ForeColor = foreColor;
            this.calculation1.lblProgress.Text = message;
            // Lets the label and bar repaint while the calculation runs on the UI thread.
            Application.DoEvents();
        }

        //ذخیره عملیات جاری
        public void SaveFunction()
        {
            //محاسبه حقوق
            if (tlsCalculation.tlbSave.Enabled)
            {
                // New entries, copies included, can always be saved; an edit only while its stored
                // calculation date equals the system date, and otherwise msgUpdateCalculation is
                // shown.
                if (enumFunctionState == Methods.FunctionState.New || (enumFunctionState == Methods.FunctionState.Edit && Convert.ToDateTime(((object[])cCalculation.EditId)[1]) == PayManagementBll.CSystemSetting.SystemDate))
                {
                    bool result = false;
                    // The shared flag is cleared first so only this call's validation in
                    // SetProperty decides whether the calculation runs.
                    BaseTools.Methods.IsEmpty = false;

                    calculation1.lblProgress.Text = "";
                    SetProperty();

                    if (!BaseTools.Methods.IsEmpty)
                    {

                        try
                        {
                            cCalculation.ProgressEvent += new PayManagementBll.CCalculation.PrgHandler(Progress);
                            SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);

                            // A false result with no statements shows msgCalculationWarning, first
                            // putting the titles back if warnings were showing. A false result
                            // with warnings lists those warnings. A false result with statements
                            // but no warnings changes nothing, and the form stays in entry mode.
                            // Both sides of each & are always evaluated.
                            result = cCalculation.Calculation();

                            if (!result & cCalculation.StatementCount == 0)
                            {
                                if (grdCalculation.CurrentLayout.Key == "Warning")
                                {
                                    Fetch("GroupTitle");

                                }
                                calculation1.lblProgress.Text = rm.GetString("msgCalculationWarning");

                            }
                            else if (!result & ((ArrayList)cCalculation.ccWarning).Count > 0)
                            {
                                Fetch("Warning");

                            }
                            else if (result)
                            {
                                ToolStripButton_Enabled("Save");
                                Controls_Enabled("Save");

                                ApplyAccessLevel();
                                Fetch("GroupTitle");

                                // The reload loses the selection, so new calculations select the
                                // first row and edits return to the position saved in
                                // EditFunction.
                                if (enumFunctionState == Methods.FunctionState.New)
                                {
                                    grdCalculation.Row = 0;
                                }
                                else if (enumFunctionState == Methods.FunctionState.Edit)
                                {
                                    grdCalculation.Row = absolutePosition;
                                }
                                grdCalculation.Focus();
                            }
                        }
                        finally
                        {
                            // The connection closes even if the calculation throws; the exception
                            // still leaves SaveFunction.
                            SqlClient.CloseConnection();
                        }
                    }
                }
                else
                {
                    calculation1.lblProgress.Text = rm.GetString("msgUpdateCalculation");
                }
            }
        }

        //اختصاص تاریخ به کنترلهای داخل فرم
        private void SetDate(DateTime date)
        {
            // Gives the issue date the machine's current date, not the system date.
            calculation1.IssueDate.SelectedDateTime = System.DateTime.Now.Date;
            calculation1.IssueDate.UpdateTextValue();
            // If the system date was never loaded (MinValue), the description is left as it is.
            if (PayManagementBll.CSystemSetting.SystemDate != DateTime.MinValue)
            {
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    // In right-to-left cultures this builds the Persian month name, the localized
                    // "Month" word and the first four characters of the Persian date string.
                    calculation1.Description.Text = BaseTools.Date.PersianMonth(PayManagementBll.CSystemSetting.SystemDate) + " " + rm.GetString("Month") + " " +
                                                    BaseTools.Date.PersianDate(PayManagementBll.CSystemSetting.SystemDate).ToString().Substring(0, 4);
                }
                else
                {
                    calculation1.Description.Text = PayManagementBll.CSystemSetting.SystemDate.Date.ToShortDateString();
                }
            }
        }

        //تنظیم خصوصیت های شی گروه حکم بر حسب کنترل های داخل فرم
        private void SetProperty()
        {
            // Title fields are copied only when checkValue returns text; otherwise cGroupTitle
            // keeps its earlier values.
            if (BaseTools.Methods.checkValue(calculation1.gptTitle.Description, erpCalculation) != "")
            {
                cCalculation.cGroupTitle.Description = calculation1.gptTitle.Description.Text.Trim();
                cCalculation.cGroupTitle.Number = calculation1.gptTitle.Number.Text.Trim();
                cCalculation.cGroupTitle.IssueDate = BaseTools.Date.selectedDate(calculation1.gptTitle.IssueDate, erpCalculation).Date;

            }

            //Reset Array
            cCalculation.cGroupFilter.Clear();

            // The filter list is rebuilt from scratch each save; rows without a field, condition
            // or value are skipped, and Convert.ToString turns an empty Start, End or OperatorId
            // cell into an empty string.
            for (int i = 0; i < calculation1.Filter.grdFilter.RowCount; i++)
            {
                gRow = calculation1.Filter.grdFilter.GetRow(i);
                if (gRow.Cells["FieldId"].Value != null && gRow.Cells["ConditionId"].Value != null && gRow.Cells["FilterValueId"].Value != null)
                {
                    BaseInformationManagementBll.CGroupFilter oGroupFilter = new BaseInformationManagementBll.CGroupFilter();
                    oGroupFilter.Start = Convert.ToString(gRow.Cells["Start"].Value);
                    oGroupFilter.FieldId = Convert.ToString(gRow.Cells["FieldId"].Value);
                    oGroupFilter.Condition = Convert.ToString(gRow.Cells["ConditionId"].Value);
                    oGroupFilter.FilterValue = Convert.ToString(gRow.Cells["FilterValueId"].Value);
                    oGroupFilter.End = Convert.ToString(gRow.Cells["End"].Value);
                    oGroupFilter.Operator = Convert.ToString(gRow.Cells["OperatorId"].Value);
                    cCalculation.cGroupFilter.Add(oGroupFilter);
                }
            }
        }
        /// <summary>
        /// Assigned at the end of the constructor.
        /// </summary>
        private frmMain parentForm;

        //نمایش تاریخ سیستم
        private void ShowSystemDate()
        {
            // Updates both the editor's date label and the toolbar label added by
            // InsertItemToToolStrip; right-to-left cultures get a localized caption and a Persian
            // date, others only the short date. An unloaded date (MinValue) leaves both unchanged.
            if (PayManagementBll.CSystemSetting.SystemDate != DateTime.MinValue)
            {
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    calculation1.SystemDate.Text = rm.GetString("SystemDate") + ": " + BaseTools.Date.PersianDate(PayManagementBll.CSystemSetting.SystemDate);
                    tlsCalculation.Items["tlbSystemDate"].Text = calculation1.SystemDate.Text;

                }
                else
                {
                    calculation1.SystemDate.Text = PayManagementBll.CSystemSetting.SystemDate.Date.ToShortDateString();
                    tlsCalculation.Items["tlbSystemDate"].Text = calculation1.SystemDate.Text;
                }
            }
        }

        //فعال و غیرفعال کردن نوار ابزار فرم
        private void ToolStripButton_Enabled(string strButtonName)
        {
            // Each name sets a fixed set of buttons; entry modes disable everything except Save
            // and Cancel and mark their own button Checked, while Save and Cancel restore the same
            // browse state. Unlisted names change nothing.
            switch (strButtonName)
            {
                case "None":
                    {
                        tlsCalculation.tlbEdit.Enabled = false;
                        tlsCalculation.tlbCopy.Enabled = false;
                        tlsCalculation.tlbDelete.Enabled = false;
                        break;
                    }
                case "Start":
                    {
                        tlsCalculation.tlbNew.Enabled = false;
                        tlsCalculation.tlbEdit.Enabled = false;
                        tlsCalculation.tlbCopy.Enabled = false;
                        tlsCalculation.tlbDelete.Enabled = false;
                        break;
                    }
                case "New":
                    {
                        tlsCalculation.tlbNew.Enabled = false;
                        tlsCalculation.tlbEdit.Enabled = false;
                        tlsCalculation.tlbCopy.Enabled = false;
                        tlsCalculation.tlbDelete.Enabled = false;
                        tlsCalculation.tlbClose.Enabled = false;
                        tlsCalculation.tlbSave.Enabled = true;
                        tlsCalculation.tlbCancel.Enabled = true;
                        tlsCalculation.tlbNew.Checked = true;
                        break;
                    }
                case "Edit":
                    {
                        tlsCalculation.tlbNew.Enabled = false;
                        tlsCalculation.tlbEdit.Enabled = false;
                        tlsCalculation.tlbCopy.Enabled = false;
                        tlsCalculation.tlbDelete.Enabled = false;
                        tlsCalculation.tlbClose.Enabled = false;
                        tlsCalculation.tlbSave.Enabled = true;
                        tlsCalculation.tlbCancel.Enabled = true;
                        tlsCalculation.tlbEdit.Checked = true;
                        break;
                    }
                case "Copy":
                    {
                        tlsCalculation.tlbNew.Enabled = false;
                        tlsCalculation.tlbEdit.Enabled = false;
                        tlsCalculation.tlbCopy.Enabled = false;
                        tlsCalculation.tlbDelete.Enabled = false;
                        tlsCalculation.tlbClose.Enabled = false;
                        tlsCalculation.tlbSave.Enabled = true;
                        tlsCalculation.tlbCancel.Enabled = true;
                        tlsCalculation.tlbCopy.Checked = true;
                        break;
                    }

                case "Delete":
                    {
                        tlsCalculation.tlbDelete.Checked = true;
                        break;
                    }
                case "AfterDelete":
                    {
                        tlsCalculation.tlbDelete.Checked = false;
                        break;
                    }
                case "Save":
                    {
                        tlsCalculation.tlbNew.Enabled = true;
                        tlsCalculation.tlbEdit.Enabled = true;
                        tlsCalculation.tlbDelete.Enabled = true;
                        tlsCalculation.tlbClose.Enabled = true;
                        tlsCalculation.tlbSave.Enabled = false;
                        tlsCalculation.tlbCancel.Enabled = false;
                        tlsCalculation.tlbNew.Checked = false;
                        tlsCalculation.tlbEdit.Checked = false;
                        tlsCalculation.tlbDelete.Checked = false;
                        break;
                    }
                case "Cancel":
                    {
                        tlsCalculation.tlbNew.Enabled = true;
                        tlsCalculation.tlbEdit.Enabled = true;
                        tlsCalculation.tlbDelete.Enabled = true;
                        tlsCalculation.tlbClose.Enabled = true;
                        tlsCalculation.tlbSave.Enabled = false;
                        tlsCalculation.tlbCancel.Enabled = false;
                        tlsCalculation.tlbNew.Checked = false;
                        tlsCalculation.tlbEdit.Checked = false;
                        tlsCalculation.tlbDelete.Checked = false;
                        break;
                    }

                case "Print":
                    { break; }
                case "Help":
                    { break; }

                case "Close":
                    { break; }
            }
        }

        //فعال و غیرفعال کردن نوار ابزار
        private void ToolStripButtonEnabled()
        {
            // An empty grid disables Edit, Copy and Delete; otherwise only Copy is disabled.
            if (grdCalculation.RowCount == 0)
            {
                ToolStripButton_Enabled("None");
            }
            else
            {
                tlsCalculation.tlbCopy.Enabled = false;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Works only on the title layout. Each row gets its own new style so colors do not carry
        /// over between rows, and rows whose Calculation count is above zero are shaded Moccasin.
        /// Convert.ToInt16 reads an empty cell as 0.
        /// </summary>
        private void grdCalculation_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (grdCalculation.CurrentLayout.Key == "GroupTitle")
            {
                Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
                e.Row.RowStyle = style;

                if (Convert.ToInt16(e.Row.Cells["Calculation"].Value) > 0)
                    e.Row.RowStyle.BackColor = System.Drawing.Color.Moccasin;
                else
                    e.Row.RowStyle.BackColor = System.Drawing.Color.White;

                if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    // The cell's displayed text changes to a Persian or default date string while
                    // its underlying value stays unchanged.
                    e.Row.Cells["IssueDate"].Text = BaseTools.Date.PersianDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
                }
                else
                {
                    e.Row.Cells["IssueDate"].Text = BaseTools.Date.DefaultDate(Convert.ToDateTime(e.Row.Cells["IssueDate"].Value));
                }
            }
        }

        //هنگام تغییر سطر جاری داده مورد نظر در کنترلهای فرم قرار می گیرد
        private void grdCalculation_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only on the title layout. The editor is emptied first, so with no current data
            // row it stays blank.
            if (grdCalculation.CurrentLayout.Key == "GroupTitle")
            {
                EmptyControls();

                if (grdCalculation.CurrentRow != null && grdCalculation.CurrentRow.DataRow != null)
                {
                    ((object[])cCalculation.EditId)[0] = grdCalculation.CurrentRow.Cells["Id"].Value.ToString();
                    calculation1.gptTitle.Description.Text = grdCalculation.CurrentRow.Cells["Description"].Value.ToString();
                    calculation1.gptTitle.Number.Text = grdCalculation.CurrentRow.Cells["Number"].Value.ToString();
                    // Convert.ToDateTime reads an empty cell as MinValue, which leaves the cleared
                    // date picker untouched.
                    if ((Convert.ToDateTime(grdCalculation.CurrentRow.Cells["IssueDate"].Value) != DateTime.MinValue))
                    {
                        calculation1.gptTitle.IssueDate.SelectedDateTime = Convert.ToDateTime(grdCalculation.CurrentRow.Cells["IssueDate"].Value);
                        calculation1.gptTitle.IssueDate.UpdateTextValue();
                    }

                    // If a caller already holds the shared connection open, as the constructor
                    // does during its Fetch, it is reused and not closed here.
                    if (BaseTools.SqlClient.sqlCon.State != ConnectionState.Open)
                    {
                        SqlClient.OpenConnection(PayManagementBll.PayManagementDatabase.ConnectionString);
                        ccFilter = cFilter.Fetch(Convert.ToInt64(grdCalculation.CurrentRow.Cells["Id"].Value), (byte)PayManagementBll.CFieldFilter.enFilterType.Calculation);
                        ((object[])cCalculation.EditId)[1] = cCalculation.dateFetch(Convert.ToInt64(grdCalculation.CurrentRow.Cells["Id"].Value));
                        SqlClient.CloseConnection();
                    }
                    else
                    {
                        ccFilter = cFilter.Fetch(Convert.ToInt64(grdCalculation.CurrentRow.Cells["Id"].Value), (byte)PayManagementBll.CFieldFilter.enFilterType.Calculation);
                        ((object[])cCalculation.EditId)[1] = cCalculation.dateFetch(Convert.ToInt64(grdCalculation.CurrentRow.Cells["Id"].Value));

                    }

                    // Rebuilds the filter grid; the order of the 13 values passed to AddItem must
                    // match that grid's column order.
                    calculation1.Filter.grdFilter.ClearItems();

                    for (int i = 0; i < ccFilter.Count; i++)
                    {
                        BaseInformationManagementBll.CGroupFilter iGroupFilter = new BaseInformationManagementBll.CGroupFilter();

                        iGroupFilter = (BaseInformationManagementBll.CGroupFilter)ccFilter[i];

                        calculation1.Filter.grdFilter.AddItem(new object[] { iGroupFilter.Start, iGroupFilter.FieldId, iGroupFilter.Field, iGroupFilter.ConditionId, iGroupFilter.Condition
                                                                            ,iGroupFilter.FilterValueId, iGroupFilter.FilterValue , iGroupFilter.End, iGroupFilter.OperatorId, iGroupFilter.Operator
                                                                            , iGroupFilter.FieldType, iGroupFilter.Select, iGroupFilter.HasFarsiField});
                    }
                    calculation1.Description.Focus();
                }
            }

        }

        /// <summary>
        /// Grows the editor to the panel's size but never shrinks it, so AutoScroll takes over when
        /// the panel is smaller.
        /// </summary>
        private void pnlCalculation1_Resize(object sender, EventArgs e)
        {
            if (this.calculation1.Width < pnlCalculation1.Width)
            {
                this.calculation1.Width = pnlCalculation1.Width;
            }
            if (this.calculation1.Height < pnlCalculation1.Height)
            {
                this.calculation1.Height = pnlCalculation1.Height;
            }
        }

        //عملیات بر اساس آیتم انتخابی در نوار ابزار فرم
        private void tlsCalculation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item's Tag, so every toolbar item needs a non-null Tag; tags that
            // match no case are ignored.
            switch (e.ClickedItem.Tag.ToString())
            {
                case "New":
                    {
                        NewFunction();
                        break;
                    }
                case "Edit":
                    {
                        EditFunction();
                        break;
                    }
                case "Copy":
                    {
                        CopyFunction();
                        break;
                    }
                case "Delete":
                    {
                        DeleteFunction();
                        break;
                    }
                case "NextMonth":
                    {
                        NextMonth();
                        break;
                    }
                case "PreviousMonth":
                    {
                        PreviousMonth();
                        break;
                    }
                case "Save":
                    {
                        SaveFunction();
                        break;
                    }
                case "Cancel":
                    {
                        CancelFunction();
                        break;
                    }
                case "Print":
                    {
                        PreviewFunction();
                        break;
                    }
                case "Help":
                    {
                        HelpFunction();
                        break;
                    }

                case "Close":
                    {
                        CloseFunction();
                        break;
                    }
            }
        }



        public void HelpFunction()
        {
         
        }

        #endregion


    }
}
