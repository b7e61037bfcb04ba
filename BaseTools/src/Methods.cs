/*
 * Static helpers for Windows Forms data-entry screens, built around recursive walks of a control
 * tree that validate, clear, enable, translate and fill controls. Input leaves through checkValue,
 * which flags empty controls on an ErrorProvider and records the outcome in the shared IsEmpty and
 * tabIndex fields. Combo boxes, list boxes, tree nodes and grid value lists are filled from
 * CBaseInformation.Fetch for a table name, or from a DataTable or DataRow array, with Id as the
 * value and Description as the text. The context-menu methods store a target control and a key in
 * static fields that MenuClick reads later, so a menu must be shown before its click can act. All
 * user-facing text comes from one resource manager, and closeCheck asks for confirmation when
 * FormName finds tab pages whose fields hold input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;

using FarsiLibrary.Utils;
using FarsiLibrary.Win.Controls;

using Janus.Windows.UI.Tab;

using Stimulsoft;
using Stimulsoft.Base;

using BaseInformationManagementBll;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using FarsiLibrary.Win;
using System.Collections.Generic;

namespace BaseTools
{
    /// <summary>
    /// Every member is static, so the fields below are state shared by all screens and calls in the
    /// process. A value left by one call, such as IsEmpty or the stored menu target, is what the
    /// next call sees.
    /// </summary>
    public class Methods
    {

        #region متغیر ها
        /// <summary>
        /// A screen's state: a new record or an edit. The screens name the two states in several
        /// ways, which share their values.
        /// </summary>
        public enum FunctionState
        {
            New, Edit,
            Insert = New, Add = New, insert = New,
            Update = Edit, edit = Edit, update = Edit
        }
        /// <summary>
        /// Records the last context-menu choice. A field of this type that is never assigned holds
        /// None, because None is the first member and has the value zero.
        /// </summary>
        public enum enumContextMenu
        {
            None, New, Delete, Update
        }
        /// <summary>
        /// One resource manager over the BaseTools.Properties.BaseTools resources in this assembly
        /// supplies every message, caption and menu text below. GetString returns null for a key it
        /// cannot find. Callers set IgnoreCase to false before their lookups, so keys must match in
        /// case.
        /// </summary>
        public static ResourceManager rm = new ResourceManager("BaseTools.Properties.BaseTools", Assembly.GetExecutingAssembly());
        /// <summary>
        /// checkValue sets this to true whenever it finds an empty control. Nothing in this class
        /// sets it back to false, so a caller that checks several controls must reset it before the
        /// first check and read it after the last.
        /// </summary>
        public static bool IsEmpty = false;
        /// <summary>
        /// Holds the tab index of the last empty control that checkValue found, and decides whether
        /// the next empty control takes focus. Like IsEmpty, it starts at 0 and is never reset
        /// here.
        /// </summary>
        public static int tabIndex = 0;
        /// <summary>
        /// Holds the last choice made in a menu built by setContextMenu or setContextMenuStatement.
        /// MenuClick writes it.
        /// </summary>
        public static enumContextMenu cntxtMnu;
        /// <summary>
        /// Holds the control to enable or disable when a menu item is clicked. The menu methods
        /// store it and MenuClick reads it, so only the target of the most recently shown menu is
        /// remembered.
        /// </summary>
        private static Control cControl;
        /// <summary>
        /// Holds the key under which MenuClick records the chosen action in hshTable. It is stored
        /// together with cControl when a menu is shown.
        /// </summary>
        private static string hshKey;
        public static bool bClose;
        /// <summary>
        /// Maps each menu key to its latest enumContextMenu value. The indexer assignment in
        /// MenuClick adds a key that is not yet present and overwrites the earlier choice for a
        /// repeated key.
        /// </summary>
        public static Hashtable hshTable = new Hashtable();

        public static string CompanyName = "";
        public static string sSystemName;
        public static byte[] CompanyLogo;

        #endregion

        #region عملیات مربوط به فرم های دخیل در سیستم

        /// <summary>
        /// اضافه نمودن اسامی نامگذاری شده کنترل ها و انتقال آن به آرایه
        /// </summary>
        /// <param name="text">اسم کنترل نامگذاری شده</param>
        /// <param name="frmName">آدرس آرایه ای که انتقال داده می شود</param>
        public static void addParent(string text, ArrayList frmName)
        {
            // Adds text to frmName only when no element's ToString equals it, which keeps the list
            // free of duplicates: adding "Tab A" twice leaves one entry. The scan is linear and
            // continues past a match.
            bool b = false;
            for (int i = 0; i < frmName.Count; i++)
                if (text == frmName[i].ToString())
                    b = true;
            if (!b)
                frmName.Add(text);
        }

        /// <summary>
        /// با تعبیه ضریب مناسب صفر های کنترل های عددی را پر میکند
        /// </summary>
        /// <param name="cl"></param>
        public static void addZero(Control cl)
        {
            // A numeric edit box whose mask is Numeric has its value multiplied by 1000, so 25
            // becomes 25000. Convert.ToInt64 first rounds any fraction to the nearest whole
            // number, and a null value converts to 0. Calling this twice on the same box
            // multiplies by 1000 again.
            if(cl is Janus.Windows.GridEX.EditControls.NumericEditBox)
                if (((Janus.Windows.GridEX.EditControls.NumericEditBox)cl).FormatMask ==
                    Janus.Windows.GridEX.NumericEditFormatMask.Numeric)
                    ((Janus.Windows.GridEX.EditControls.NumericEditBox)cl).Value =
                        Convert.ToInt64(((Janus.Windows.GridEX.EditControls.NumericEditBox) cl).Value)*1000;
            // Recursion enters only children that have children of their own, and each one is then
            // tested as cl at the top of the method. A child with no children is not tested.
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    addZero(cCtrl);
        }

        /// <summary>
        /// چک کردن اینکه یک کنترل در فرم کاربری خالی باشد و گزارش گیری از تمامی حالات ممکن
        /// </summary>
        /// <param name="ctrl">نام کنترلی که باید مقدار آن بررسی شود</param>
        /// <param name="errProvider">نام کنترل گزارش دهنده همان مقداری است که خطا بهمراه می باشد</param>
        /// <param name="message">نام آیدی پیغامی که در نوار وضعیت نمایش داده میشود</param>
        /// <returns>آدرس مقدار کنترل که همان آیدی می باشد</returns>
        public static string checkValue(Control ctrl, ErrorProvider errProvider, params string[] message)
        {
            // The resource key for the error text defaults to msgEmpty. Only the first extra
            // argument is used, as an alternative key.
            string strMessage = "msgEmpty";
            if (message.Length > 0)
                strMessage = message[0];
            #region چک کردن کنترل عادی
            // Text-entry controls count as empty when their trimmed text is blank. MaskedTextBox
            // is not in this group: it has its own branch below, where emptiness is judged against
            // the mask.
            if (ctrl is ComboBox || ctrl is MultiColumnCombo || ctrl is TextBox || ctrl is MaskedEditBox ||
                ctrl is RichTextBox)
            {
                #region چک کردن متن کنترل کنترل
                if (ctrl.Text.Trim() == "")
                {
                    // An empty control sets the shared IsEmpty flag, shows the resource text as
                    // its error, possibly takes focus, and returns an empty string. Each later
                    // branch repeats these steps for its own emptiness test.
                    IsEmpty = true;
                    rm.IgnoreCase = false;
                    errProvider.SetError(ctrl, rm.GetString(strMessage));
                    // Focus goes to an empty control whose tab index is not above the stored one.
                    // With tabIndex at 0, an empty control at index 3 is not focused and stores 3.
                    // A later empty control at index 1 is focused and stores 1, so during a pass
                    // focus moves toward earlier empty fields.
                    if (ctrl.TabIndex <= tabIndex)
                        ctrl.Focus();
                    tabIndex = ctrl.TabIndex;
                    return "";
                }
                else
                {
                    errProvider.SetError(ctrl, "");
                    // A filled control has its error cleared. A combo box returns its selected
                    // value rather than its text, and returns an empty string when nothing is
                    // selected even if text was typed.
                    if (ctrl is ComboBox)
                        return ((ComboBox)ctrl).SelectedValue != null
                                   ? ((ComboBox)ctrl).SelectedValue.ToString()
                                   : "";
                    if (ctrl is MultiColumnCombo)
                        return ((MultiColumnCombo)ctrl).Value != null
                                   ? ((MultiColumnCombo)ctrl).Value.ToString()
                                   : "";
                    // The :t format does not change a string argument, so the result is the
                    // trimmed text itself.
                    if (ctrl is MaskedEditBox)
                        return String.Format("{0:t}", ctrl.Text.Trim());
                    return ctrl.Text.Trim();
                }
                #endregion
            }
            #endregion
            #region چک کردن کنترل عددی
            else if (ctrl is NumericEditBox)
            {
                #region چک کردن مقدار فعلی کنترل
                // A numeric box counts as empty when its value converts to zero. Because
                // Convert.ToInt64 rounds, both 0 and 0.4 are rejected while 0.6 is accepted, and a
                // null value also converts to 0.
                if (Convert.ToInt64(((NumericEditBox)ctrl).Value) == 0)
                {
                    IsEmpty = true;
                    rm.IgnoreCase = false;
                    errProvider.SetError(ctrl, rm.GetString(strMessage));
                    if (ctrl.TabIndex <= tabIndex)
                        ctrl.Focus();
                    tabIndex = ctrl.TabIndex;
                    return "";
                }
                else
                {
                    errProvider.SetError(ctrl, "");
                    // The returned text is the value's own ToString, so any decimal separator
                    // follows the current culture.
                    return ((NumericEditBox)ctrl).Value.ToString();
                }
                #endregion
            }
            #endregion
            #region چک کردن کنترل ماسکی
            else if (ctrl is MaskedTextBox)
            {
                #region چک کردن متن کنترل
                // A masked text box counts as empty when its text equals the mask string itself.
                if (((MaskedTextBox)ctrl).Text == ((MaskedTextBox)ctrl).Mask)
                {
                    IsEmpty = true;
                    rm.IgnoreCase = false;
                    errProvider.SetError(ctrl, rm.GetString(strMessage));
                    if (ctrl.TabIndex <= tabIndex)
                        ctrl.Focus();
                    tabIndex = ctrl.TabIndex;
                    return "";
                }
                else
                {
                    errProvider.SetError(ctrl, "");
                    return ((MaskedTextBox)ctrl).Text.Trim();
                }
                #endregion
            }
            #endregion
            #region چک کردن کنترل تاریخی
            else if (ctrl is FADatePicker)
            {
                #region چک کردن مقدار کنترل
                // A date picker counts as empty only when its text is exactly empty. Otherwise the
                // returned value is the midnight of the selected date, formatted by
                // DateTime.ToString under the current culture.
                if (((FADatePicker)ctrl).Text == "")
                {
                    IsEmpty = true;
                    rm.IgnoreCase = false;
                    errProvider.SetError(ctrl, rm.GetString(strMessage));
                    if (ctrl.TabIndex <= tabIndex)
                        ctrl.Focus();
                    tabIndex = ctrl.TabIndex;
                    return "";
                }
                else
                {
                    errProvider.SetError(ctrl, "");
                    return ((FADatePicker)ctrl).SelectedDateTime.Date.ToString();
                }
                #endregion
            }
            #endregion
            #region چک کردن شبکه
            else if (ctrl is GridEX)
            {
                #region چک کردن شبکه
                // A grid counts as empty when it has no rows, or when its single row is only there
                // because the total row is switched on. Filled or empty, this branch returns an
                // empty string, so callers read IsEmpty rather than the result.
                if (((GridEX)ctrl).RowCount == 0 ||
                    ((GridEX) ctrl).RowCount == 1 && ((GridEX) ctrl).TotalRow == InheritableBoolean.True)
                {
                    IsEmpty = true;
                    rm.IgnoreCase = false;
                    // Unlike the other branches, a key with no resource entry is shown as the
                    // error text itself, so a caller may pass a literal message.
                    if (rm.GetString(strMessage) != null)
                        errProvider.SetError(ctrl, rm.GetString(strMessage));
                    else
                        errProvider.SetError(ctrl, strMessage);
                    // This branch uses a strict comparison, so an empty grid whose tab index
                    // equals the stored one does not take focus.
                    if (ctrl.TabIndex < tabIndex)
                        ctrl.Focus();
                    tabIndex = ctrl.TabIndex;
                    return "";
                }
                else
                {
                    errProvider.SetError(ctrl, "");
                    return "";
                }
                #endregion
            }
            #endregion
            // Any other control type is not validated. No error is set or cleared, and its trimmed
            // text is returned.
            return ctrl.Text.Trim();
        }

        /// <summary>
        /// تشخیص فرم های بسته نشده 
        /// </summary>
        /// <param name="cl">کنترل ریشه تاریخی که شامل تمام کنترل ها می باشد</param>
        /// <returns>مقدار صحیح یا غلط به اضافه آرایه حاوی نام فرم های بسته نشده</returns>
        public static bool closeCheck(Control cl)
        {
            // Gathers, through FormName, the titles of the tab pages that hold entered input. They
            // are then joined one per line between the msgClose1 and msgClose2 resource texts.
            ArrayList frmName = new ArrayList();
            frmName = FormName(cl, frmName);
            string msg = "";
            for (int i = 0; i < frmName.Count; i++)
                msg = msg + "\n" + (string) frmName[i];
            // With no titles found, the method returns true without asking.
            if (msg.Length != 0)
            {
                rm.IgnoreCase = false;
                msg = rm.GetString("msgClose1") + "\n" + msg + "\n\n" + rm.GetString("msgClose2");
                // Under a right-to-left culture the message text is right-aligned. Otherwise the
                // two branches ask the same question.
                if(Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    // Returns false when the user answers Yes and true when the answer is No.
                    if (DialogResult.Yes ==
                      MessageBox.Show(msg, rm.GetString("msgCaution"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand,
                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign))
                        return false;
                    return true;
                }
                else
                {
                    if (DialogResult.Yes ==
                      MessageBox.Show(msg, rm.GetString("msgCaution"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand,
                                      MessageBoxDefaultButton.Button1))
                        return false;
                    return true;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// ساخت یک درخت دودی قیقه
        /// </summary>
        /// <param name="tn">نود درختی که کاربر می خواهد نود های جدید به ان متصل شوند</param>
        /// <param name="TableName">نام جدولی که می خواهیم که مقدار ان در نود قرار بگیرد</param>
        /// <param name="Fields">نام ستونهایی که در جدول داریم</param>
        public static void createTreeNode(TreeNode tn, string TableName, params string[] Fields)
        {
            // تعریف سازنده کلاس اطلاعات پایه ای
            CBaseInformation bi = new CBaseInformation();

            // تعریف جدولی که مقادیر ستنون های ان مقدار گیری می شوند
            bi.TableName = TableName;

            // تعریف یک کلاس کالکشن برای برگرداندن اطلاعات فچ شده
            CCollection dtRes = new CCollection();

            // Fetch reads the given fields from the table set on the instance. Each element of the
            // result is treated as a CBaseInformation with Description and Id, and a null result
            // adds no nodes.
            dtRes = bi.Fetch( Fields);


            // اگر خروجی برابر نال نباشد
            if (dtRes != null)
            {
                // چرخش در یک فور برای همه رکوردهای جدول مورد نظر
                for (int i = 0; i < dtRes.Count; i++)
                {
                    // اظافه کردن یک نود با مینا و کاربر و عنوان
                    TreeNode n = new TreeNode
                                     {
                                         Text = ((CBaseInformation) dtRes[i]).Description + " (" +
                                                ((CBaseInformation) dtRes[i]).Id + ")",
                                         Tag = ((CBaseInformation) dtRes[i]).Id
                                     };
                    // Each node shows the description followed by the id in parentheses, and keeps
                    // the id in Tag: a row with description Tea and id 4 becomes "Tea (4)" tagged
                    // 4. Nodes are appended, so calling this twice on one node duplicates them.
                    tn.Nodes.Add(n);
                }
            }
        }

        /// <summary>
        /// چک کننده تاریخی که به فرمت دلخواه تبدیل می کند
        /// </summary>
        /// <param name="date"> تاریخ تبدیل شده </param>
        /// <param name="type">فرمت خروجی </param>
        /// <returns>متن تاریخ با فرمت خواسته شده</returns>
        public static string createDate(DateTime date, string type)
        {
            // Builds the text from the date's Gregorian year, month and day, padding month and day
            // to two digits: month 7 becomes 07 and day 12 stays 12. A two-digit year takes the
            // third and fourth characters of the year text, so 1402 gives 02. A year below 1000
            // has too few characters, and Substring throws ArgumentOutOfRangeException.
            switch (type)
            {
                case "YYYY/MM/DD":
                    return (date.Year.ToString() + "/" + date.Month.ToString().PadLeft(2, '0') + "/" +
                            date.Day.ToString().PadLeft(2, '0'));
                case "YY/MM/DD":
                    return (date.Year.ToString().Substring(2, 2) + "/" + date.Month.ToString().PadLeft(2, '0') +
                            "/" + date.Day.ToString().PadLeft(2, '0'));
                case "YYYY/MM":
                    return (date.Year.ToString() + "/" + date.Month.ToString().PadLeft(2, '0'));
                case "YY/MM":
                    return (date.Year.ToString().Substring(2, 2) + "/" + date.Month.ToString().PadLeft(2, '0'));
                case "YYYYMMDD":
                    return (date.Year.ToString() + date.Month.ToString().PadLeft(2, '0') +
                            date.Day.ToString().PadLeft(2, '0'));
                case "YYMMDD":
                    return (date.Year.ToString().Substring(2, 2) + date.Month.ToString().PadLeft(2, '0') +
                            date.Day.ToString().PadLeft(2, '0'));
                case "YYYYMM":
                    return (date.Year.ToString() + date.Month.ToString().PadLeft(2, '0'));
                case "YYMM":
                    return (date.Year.ToString().Substring(2, 2) + date.Month.ToString().PadLeft(2, '0'));
                // An unrecognized format string falls back to the same output as YYYY/MM/DD. The
                // comparison is case-sensitive, so "yyyy/mm/dd" also lands here.
                default:
                    return (date.Year.ToString() + "/" + date.Month.ToString().PadLeft(2, '0') + "/" +
                            date.Day.ToString().PadLeft(2, '0'));
            }
        }

        /// <summary>
        /// نمایش پیغام تایید حذف
        /// </summary>
        /// <returns>پاسخ کاربر</returns>
        public static DialogResult deleteMessage()
        {
            // Builds its own resource manager over the same resources as rm and asks the user to
            // confirm a delete, with Yes as the default button. The dialog reads right to left
            // whatever the culture, and the caller acts on the returned DialogResult.
            ResourceManager rmDelete = new ResourceManager("BaseTools.Properties.BaseTools", Assembly.GetExecutingAssembly());
            rmDelete.IgnoreCase = false;
            return MessageBox.Show(rmDelete.GetString("msgDelete"), rmDelete.GetString("msgCaution"),
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// پاک کردن مقدار کنترلی که فوکوس دارد
        /// </summary>
        /// <param name="cl">کنترل پدری که کنترل های فرزندش بررسی می شوند</param>
        public static void deleteText(Control cl)
        {
            // Any exception raised while clearing is caught and discarded. A failure partway
            // through leaves the remaining controls unvisited, and the caller is not told.
            try
            {
                // Only a focused control is cleared. A multi-column combo is tested only as cl
                // itself, which happens when it is passed in or when the recursion enters it
                // because it has child controls.
                if (cl is MultiColumnCombo && cl.Focused)
                    ((MultiColumnCombo)cl).Value = null;
                // Children that have children of their own are searched recursively instead of
                // being tested. A leaf is cleared only if it is focused: a combo box is
                // deselected, and a date picker's inner text box is blanked together with the
                // picker.
                foreach (Control cCtrl in cl.Controls)
                    if (cCtrl.Controls.Count > 0)
                        deleteText(cCtrl);
                    else if (cCtrl is ComboBox && cCtrl.Focused)
                        ((ComboBox)cCtrl).SelectedIndex = -1;
                    else if (cCtrl is TextBox && cCtrl.Parent is FADatePicker && cCtrl.Focused)
                    {
                        cCtrl.Text = "";
                        ((FAContainerComboBox)(FADatePicker)(cCtrl.Parent)).Text = "";
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ایجاد تنظیم برای قرار گیری سمت راست چین
        /// </summary>
        /// <param name="cl">پدر اصلی که همه کنترل های فرمان در یک حیطه نضج می گیرند</param>
        public static void setRightToLeft(Control cl)
        {
            // Walks the whole tree. A tab control whose strip is not at the top has its strip
            // moved to the left before its pages are visited. Date pickers are switched to
            // right-to-left and are not descended into. Every other control, including a tab
            // control with a top strip, is searched recursively.
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl is UITab && ((UITab)cCtrl).TabStripAlignment != TabStripAlignment.Top)
                {
                    ((UITab)cCtrl).TabStripAlignment = TabStripAlignment.Left;
                    setRightToLeft(cCtrl);
                }
                else if (cCtrl is FADatePicker)
                    cCtrl.RightToLeft = RightToLeft.Yes;
                else
                    setRightToLeft(cCtrl);
        }

        /// <summary>
        /// گزارش گیری از متن تمام کنترل ها بر حسب مکان پدر
        /// </summary>
        /// <param name="rm">مقدار فرهنگی که می خواهد مثلا انگلیسی گزارش بگیرد یا فارسی</param>
        /// <param name="cl">کنترل پدری که باید روی کنترل فرزند ها گزارش بگیرد</param>
        public static void setText(ResourceManager rm, Control cl)
        {
            // Sets the control's text from the resource whose key is the control's Name. At this
            // level the text is replaced even when the key is missing and GetString returns null.
            cl.Text = rm.GetString(cl.Name);

            // For a grid, the group-by prompt comes from gridGroupBy, and each column caption, in
            // all of the grid's tables, comes from the resource named by the column's key.
            if (cl is GridEX)
            {
                ((GridEX) cl).BuiltInTexts[GridEXBuiltInText.GroupByBoxInfoText] = rm.GetString("gridGroupBy");
                foreach (GridEXTable gt in ((GridEX) cl).Tables)
                    foreach (GridEXColumn gc in gt.Columns)
                        gc.Caption = rm.GetString(gc.Key);
            }
            else if (cl is MenuStrip)
                foreach (ToolStripMenuItem mi in ((MenuStrip) cl).Items)
                {
                    // Menu items are translated by Name down to three levels. Each foreach casts
                    // its items to ToolStripMenuItem, so a separator or any other item type at
                    // these levels throws InvalidCastException.
                    mi.Text = rm.GetString(mi.Name);
                    foreach (ToolStripMenuItem dmi in mi.DropDownItems)
                    {
                        dmi.Text = rm.GetString(dmi.Name);
                        foreach (ToolStripMenuItem dmi2 in dmi.DropDownItems)
                            dmi2.Text = rm.GetString(dmi2.Name);
                    }
                }
            else
                foreach (Control c in cl.Controls)
                    if (c.Controls.Count > 0 && !(c is Janus.Windows.ExplorerBar.ExplorerBar))
                    {
                        // A container other than the explorer bar gets its text from its Name. Its
                        // children are then translated by the recursive call, which sets its text
                        // once more at the top.
                        c.Text = rm.GetString(c.Name);
                        setText(rm, c);
                    }
                    else if (c is TreeView)
                    {
                        // Tree nodes are translated by node Name down to three levels. Deeper
                        // nodes keep their text.
                        foreach (TreeNode n in ((TreeView) c).Nodes)
                        {
                            n.Text = rm.GetString(n.Name);
                            foreach (TreeNode n2 in n.Nodes)
                            {
                                n2.Text = rm.GetString(n2.Name);
                                foreach (TreeNode n3 in n2.Nodes)
                                    n3.Text = rm.GetString(n3.Name);
                            }
                        }
                    }
                    else if (c is Label || c is UITabPage || c is CheckBox || c is RadioButton || c is Button)
                    {
                        // For these simple controls a missing key leaves the designer text in
                        // place.
                        if (rm.GetString(c.Name) != null)
                            c.Text = rm.GetString(c.Name);
                    }
                    else if (c is ToolStrip)
                    {
                        // Tool strip items are looked up by their current text rather than their
                        // name, so an item is translated only while its text is still a resource
                        // key. A second call finds no key and leaves the item unchanged.
                        foreach (ToolStripItem mi in ((ToolStrip) c).Items)
                            if (rm.GetString(mi.Text) != null)
                                mi.Text = rm.GetString(mi.Text);
                    }
                    else if (c is MenuStrip)
                        foreach (ToolStripMenuItem mi in ((MenuStrip) c).Items)
                            mi.Text = rm.GetString(mi.Name);
                    else if (c is Janus.Windows.ExplorerBar.ExplorerBar)
                        foreach (Janus.Windows.ExplorerBar.ExplorerBarGroup mi in ((Janus.Windows.ExplorerBar.ExplorerBar) c).Groups)
                        {
                            // Explorer bar groups and their items are translated by Key. The bar
                            // is excluded from the container branch, so its own Text is never set.
                            mi.Text = rm.GetString(mi.Key);
                            foreach (Janus.Windows.ExplorerBar.ExplorerBarItem mi2 in mi.Items)
                                mi2.Text = rm.GetString(mi2.Key);
                        }
        }

        /// <summary>
        /// ساخت کنترل کامبو باکس
        /// </summary>
        /// <param name="comboName">نام کنترل</param>
        /// <param name="selectedIndex">ایندکس پیش فرض برای نمایش داده شده که همسان با آیدی می باشد</param>
        /// <param name="connectionString">قسمت ساخت رشته اتصال</param>
        /// <param name="TableName">نام جدولی که مقداری کنترل باید از آن جدول بگیرد</param>
        /// <param name="Fields">ستون های جدول برای پر کردن مقدار کامبو</param>
        public static void setCombo(ComboBox comboName, int selectedIndex, string connectionString,
                                    string TableName, params string[] Fields)
        {
            // Binds the rows that Fetch returns for TableName, showing Description and storing Id
            // as the value. The display and value members are set after DataSource, and only when
            // rows came back.
            CBaseInformation bi = new CBaseInformation {TableName = TableName};

            comboName.DataSource = bi.Fetch( Fields);

            if (comboName.Items.Count > 0)
            {
                comboName.DisplayMember = "Description";
                comboName.ValueMember = "Id";
                // A non-negative selectedIndex is applied as given, so an index at or beyond the
                // item count throws ArgumentOutOfRangeException. Any negative index clears the
                // selection.
                if (selectedIndex > -1)
                    comboName.SelectedIndex = selectedIndex;
                else
                    comboName.SelectedIndex = -1;
            }
            else
                comboName.SelectedIndex = -1;
            bi = null;
        }

        /// <summary>
        /// Binds the same way as the overload above, with two differences. An index outside 0 to
        /// Count-1 clears the selection instead of throwing, and an empty result leaves the
        /// selection as binding set it.
        /// </summary>
        public static void setCombo(ComboBox comboName, int selectedIndex, string TableName, params string[] Fields)
        {
            CBaseInformation bi = new CBaseInformation {TableName = TableName};
            CCollection dtRes = new CCollection();
            dtRes = bi.Fetch(Fields);
            comboName.DataSource = dtRes;
            if (comboName.Items.Count > 0)
            {
                comboName.DisplayMember = "Description";
                comboName.ValueMember = "Id";
                if (selectedIndex > -1 && selectedIndex < comboName.Items.Count)
                    comboName.SelectedIndex = selectedIndex;
                else
                    comboName.SelectedIndex = -1;
            }
            bi = null;
        }

        public static void setCombo(ComboBox comboName, int selectedIndex, string TableName, bool IdIsString,
                                    params string[] Fields)
        {
            if (IdIsString)
            {
                CBaseInformation bi = new CBaseInformation {TableName = TableName};

                comboName.DataSource = bi.Fetch( Fields);
                bi = null;
            }
            else
            {
                CBaseInformation bi = new CBaseInformation {TableName = TableName};
                comboName.DataSource = bi.Fetch(Fields);
                bi = null;
            }
            // Display member, value member and selection are set only when rows were bound. A
            // non-negative index is applied without any check against the item count.
            if (comboName.Items.Count > 0)
            {
                comboName.DisplayMember = "Description";
                comboName.ValueMember = "Id";
                if (selectedIndex > -1)
                    comboName.SelectedIndex = selectedIndex;
                else
                    comboName.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Copies two columns of the given rows into a new table and binds it: Fields[0] supplies
        /// the value and Fields[1] the shown text. Fields needs at least two names, and each must
        /// exist as a column in every row.
        /// </summary>
        public static void setCombo(ComboBox comboName, int selectedIndex, DataRow[] dr, params string[] Fields)
        {
            // The members are set before DataSource, so the bound items use them from the start.
            // Unlike the Fetch overloads, they are set even when there are no rows.
            comboName.ValueMember = Fields[0];
            comboName.DisplayMember = Fields[1];
            // Columns added by name alone are string columns. The copied values are therefore
            // stored as text, and SelectedValue returns strings even when the source column held
            // numbers.
            DataTable dt = new DataTable();
            dt.Columns.Add(Fields[0]);
            dt.Columns.Add(Fields[1]);

            for (int i = 0; i < dr.Length; i++)
                dt.Rows.Add(new object[] {dr[i][Fields[0]], dr[i][Fields[1]]});

            comboName.DataSource = dt;
            if (comboName.Items.Count > 0)
            {
                if (selectedIndex > -1)
                    comboName.SelectedIndex = selectedIndex;
                else
                    comboName.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Binds the caller's table directly, with Fields[0] as the value and Fields[1] as the
        /// shown text. A non-negative index must lie within the item count.
        /// </summary>
        public static void setCombo(ComboBox comboName, int selectedIndex, DataTable dt, params string[] Fields)
        {
            comboName.ValueMember = Fields[0];
            comboName.DisplayMember = Fields[1];

            comboName.DataSource = dt;
            if (comboName.Items.Count > 0)
            {
                if (selectedIndex > -1)
                    comboName.SelectedIndex = selectedIndex;
                else
                    comboName.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// ساخت کنترل لیستی
        /// </summary>
        /// <param name="ListName">نام کنترل</param>
        /// <param name="selectedIndex">ایندکس پیش فرض برای نمایش داده شده که همسان با آیدی می باشد</param>
        /// <param name="TableName">نام جدولی که مقداری کنترل باید از آن جدول بگیرد</param>
        /// <param name="Fields">ستون های جدول برای پر کردن مقدار کامبو</param>
        public static void setListBox(ListBox ListName, int selectedIndex, string TableName, params string[] Fields)
        {
            // Binds a list box the same way as the Fetch-based setCombo: Description is shown, Id
            // is the value, and selectedIndex has no upper-bound check.
            CBaseInformation bi = new CBaseInformation {TableName = TableName};
            ListName.DataSource = bi.Fetch( Fields);
            if (ListName.Items.Count > 0)
            {
                ListName.DisplayMember = "Description";
                ListName.ValueMember = "Id";
                if (selectedIndex > -1)
                    ListName.SelectedIndex = selectedIndex;
                else
                    ListName.SelectedIndex = -1;
            }
            bi = null;
        }

        /// <summary>
        /// تنظیم ایکن به ترن های درختی که جدول پایه ای را نوشنندگان استیت مثبت پیوست کنند
        /// </summary>
        /// <param name="n"> تری که جدول پایه را در خود نخیره می کند</param>
        public static void setStateImageIndexOfTreeNode(TreeNode n)
        {
            // Only leaf nodes get StateImageIndex -1, which means no state image. Nodes with
            // children are recursed into and keep their own state image.
            if (n.Nodes.Count > 0)
                foreach (TreeNode tn in n.Nodes)
                    setStateImageIndexOfTreeNode(tn);
            else
                n.StateImageIndex = -1;
        }

        #endregion

        #region عملیات مربوط به فراخوانی فرم های سیستم

        /// <summary>
        /// نمایش منوی ویرایش و حذف
        /// </summary>
        /// <param name="x">مختصات افقی</param>
        /// <param name="y">مختصات عمودی</param>
        /// <param name="cntrl">کنترلی که منو روی آن نمایش داده می شود</param>
        /// <param name="cCtrl">کنترلی که با انتخاب منو فعال یا غیر فعال می شود</param>
        /// <param name="hashKey">کلید وضعیت منو</param>
        public static void setContextMenu(int x, int y, Control cntrl, Control cCtrl, string hashKey)
        {
            // Every call builds a new menu with Edit and Delete items, tags each item with the
            // string that MenuClick compares, and attaches the menu to cntrl, replacing any
            // earlier context menu.
            MenuItem mnuEdit = new MenuItem(rm.GetString("mnuEdit"));
            MenuItem mnuDelete = new MenuItem(rm.GetString("mnuDelete"));
            mnuEdit.Tag = "Edit";
            mnuDelete.Tag = "Delete";
            ContextMenu cm = new ContextMenu();
            cm.MenuItems.AddRange(new MenuItem[] {mnuEdit, mnuDelete});
            mnuEdit.Click += MenuClick;
            mnuDelete.Click += MenuClick;
            cntrl.ContextMenu = cm;
            // The menu opens at the given point shifted 40 left and 100 up in cntrl's client
            // coordinates, so x 100 and y 150 show it at 60, 50.
            cntrl.ContextMenu.Show(cntrl, new Point(x - 40, y - 100));
            cm = null;
            // The target control and key are saved in the shared fields that MenuClick reads. A
            // later call to either menu method replaces them.
            cControl = cCtrl;
            hshKey = hashKey;
        }

        /// <summary>
        /// نمایش منوی جدید، ویرایش و حذف
        /// </summary>
        /// <param name="x">مختصات افقی</param>
        /// <param name="y">مختصات عمودی</param>
        /// <param name="cntrl">کنترلی که منو روی آن نمایش داده می شود</param>
        /// <param name="cCtrl">کنترلی که با انتخاب منو فعال یا غیر فعال می شود</param>
        /// <param name="hashKey">کلید وضعیت منو</param>
        public static void setContextMenuStatement(int x, int y, Control cntrl, Control cCtrl, string hashKey)
        {
            // Works like setContextMenu with a New item placed first. All three items share
            // MenuClick and the same stored target and key.
            MenuItem mnuNew = new MenuItem(rm.GetString("mnuNew"));
            MenuItem mnuEdit = new MenuItem(rm.GetString("mnuEdit"));
            MenuItem mnuDelete = new MenuItem(rm.GetString("mnuDelete"));
            mnuNew.Tag = "New";
            mnuEdit.Tag = "Edit";
            mnuDelete.Tag = "Delete";
            ContextMenu cm = new ContextMenu();
            cm.MenuItems.AddRange(new MenuItem[] {mnuNew, mnuEdit, mnuDelete});
            mnuNew.Click += MenuClick;
            mnuEdit.Click += MenuClick;
            mnuDelete.Click += MenuClick;
            cntrl.ContextMenu = cm;
            cntrl.ContextMenu.Show(cntrl, new Point(x - 40, y - 100));
            cm = null;
            cControl = cCtrl;
            hshKey = hashKey;
        }

        /// <summary>
        /// Acts on the stored cControl and hshKey according to the clicked item's Tag string. New
        /// and Edit enable the target through setEnabled, and Delete disables it. Each choice is
        /// recorded in cntxtMnu and under the key in hshTable, with Edit recorded as Update. Any
        /// other tag changes nothing.
        /// </summary>
        public static void MenuClick(object sender, EventArgs e)
        {
            // The sender must be a MenuItem with a non-null Tag; otherwise the cast or the
            // ToString calls below throw.
            MenuItem temp = (MenuItem)sender;
            if (temp.Tag.ToString() == "New")
            {
                setEnabled(cControl, true);
                cntxtMnu = Methods.enumContextMenu.New;
                hshTable[hshKey] = Methods.enumContextMenu.New;
            }
            else if (temp.Tag.ToString() == "Delete")
            {
                setEnabled(cControl, false);
                cntxtMnu = Methods.enumContextMenu.Delete;
                hshTable[hshKey] = Methods.enumContextMenu.Delete;
            }
            else if (temp.Tag.ToString() == "Edit")
            {
                setEnabled(cControl, true);
                cntxtMnu = Methods.enumContextMenu.Update;
                hshTable[hshKey] = Methods.enumContextMenu.Update;
            }
        }


        /// <summary>
        /// گرفتن نام فرم
        /// </summary>
        /// <param name="cl">کنترلی که فرم دخیل ان می باشد</param>
        /// <returns>نام فرم مقصد</returns>
        public static string parentText(Control cl)
        {
            // Climbs parent by parent until it reaches a tab page and returns that page's text; if
            // cl is already a tab page, its own text is returned. The control must lie inside a
            // tab page. Past the top of the tree the parent is null, and findParent on null throws
            // NullReferenceException.
            while (!(cl is UITabPage))
            {
                cl = findParent(cl);
            }
            return cl.Text;
        }

        /// <summary>
        /// وارونه نمودن متن های فارسی که از چپ به راست می باشند
        /// </summary>
        /// <param name="str">متن فارسی که گزارش گیری شده</param>
        /// <returns>متن برعکس گردیده</returns>
        public static string Reverse(string str)
        {
            string temp = "";
            // Builds the reversed string one character at a time, so "abc" gives "cba". An empty
            // string returns empty, and a null argument throws on Length.
            for (int i = str.Length - 1; i > -1; i--)
                temp += str.ToCharArray()[i];
            return temp;
        }

        /// <summary>
        /// خواندن اتصال های فرم های فراخوانده شده و گزارش گیری از انهامبنی بر بسته نبودن
        /// </summary>
        /// <param name="c1">کنترل سطح بالای همه کنترل های موجود در تمامی فرم های برنامه که همسان با فرمی که بسته می شود</param>
        /// <param name="frmName">آرایه ای که نام کنترل های پدر برنامه ها را نگهداری می نماید</param>
        /// <returns></returns>
        public static ArrayList FormName(Control c1, ArrayList frmName)
        {
            // Recurses through containers and, through addParent, adds the title of the tab page
            // around each leaf that holds input. A leaf counts when it is: a text box three levels
            // inside a grid that allows new rows, with text other than 0; a text box in a
            // NumericEdit, with text neither 0 nor blank; any other text box with non-blank text
            // that is outside date pickers, grids and numeric edit boxes; or a combo box with
            // non-blank text.
            foreach (Control cCtrl in c1.Controls)
                if (cCtrl.Controls.Count > 0)
                    FormName(cCtrl, frmName);
                else if (cCtrl is TextBox && cCtrl.Parent.Parent.Parent is GridEX && ((GridEX)(cCtrl.Parent.Parent.Parent)).AllowAddNew == InheritableBoolean.True && (cCtrl.Text.Trim() != "0"))
                    addParent(parentText(cCtrl.Parent), frmName);
                else if (cCtrl is TextBox && cCtrl.Parent is NumericEdit && cCtrl.Text.Trim() != "0" && cCtrl.Text.Trim() != "")
                    addParent(parentText(cCtrl.Parent), frmName);
                else if (cCtrl is TextBox && !(cCtrl.Parent is FADatePicker) && !(cCtrl.Parent.Parent.Parent is GridEX) && !(cCtrl.Parent is NumericEditBox) && cCtrl.Text.Trim().Length != 0)
                    addParent(parentText(cCtrl.Parent), frmName);
                else if (cCtrl is ComboBox && cCtrl.Text.Trim().Length != 0)
                    addParent(parentText(cCtrl.Parent), frmName);
            // Returns the same list that was passed in, extended in place. Each text box tested
            // must have three levels of ancestors because the tests read Parent.Parent.Parent, and
            // each matching leaf must lie inside a tab page for parentText.
            return frmName;
        }

        /// <summary>
        /// ایجاد نمودن نظام مند سازی در خصوص مسائل ایجد کردن اخطار های پایگاه داده
        /// </summary>
        /// <param name="cl">کنترلی که خطایش باید نمایش داده شود</param>
        /// <param name="errProvider">رویات خطا دهنده که خطا ها در ان نمایش داده می شوند</param>
        public static void emptyControls(Control cl, ErrorProvider errProvider)
        {
            // Clears a multi-column combo and its error when it is cl itself, whether passed in or
            // reached through the recursion below. In this method a control takes focus only when
            // both it and its parent have tab index 0.
            if (cl is MultiColumnCombo)
            {
                ((MultiColumnCombo)cl).Value = null;
                errProvider.SetError(cl, "");
                if (cl.TabIndex == 0 && cl.Parent.TabIndex == 0)
                    cl.Focus();
            }
            // Leaves are reset by type in the order of the branches, and the first matching test
            // wins. For composite controls the error is cleared on the parent, which is the
            // control that carries it.
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    emptyControls(cCtrl, errProvider);
                else if (cCtrl is TextBox && cCtrl.Parent is FADatePicker)
                {
                    // Blanks both the inner text box and the picker, the picker's text being set
                    // through its FAContainerComboBox type.
                    cCtrl.Text = "";
                    ((FAContainerComboBox)(FADatePicker)(cCtrl.Parent)).Text = "";
                    errProvider.SetError(cCtrl.Parent, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is Label)
                    continue;
                else if (cCtrl is TextBox && cCtrl.Parent is NumericEditBox)
                {
                    // Here a numeric box's inner text is reset to 0, not blanked.
                    cCtrl.Text = "0";
                    errProvider.SetError(cCtrl.Parent, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is TextBox && cCtrl.Parent is MaskedEditBox)
                {
                    cCtrl.Text = "";
                    errProvider.SetError(cCtrl.Parent, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is TextBox || cCtrl is MaskedTextBox)
                {
                    cCtrl.Text = "";
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is PictureBox)
                {
                    errProvider.SetError(cCtrl, "");
                }
                else if (cCtrl is ComboBox)
                {
                    ((ComboBox)cCtrl).SelectedItem = null;
                    // A bound list that was past its first item goes to that item first (Mono).
                    ((ComboBox)cCtrl).SelectedItem = null;
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is MultiColumnCombo)
                {
                    ((MultiColumnCombo)cCtrl).SelectedItem = null;
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is CheckBox)
                {
                    ((CheckBox)cCtrl).Checked = false;
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is RadioButton)
                {
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl.Parent is GridEX && ((GridEX)cCtrl.Parent).BoundMode == BoundMode.Bound)
                {
                    ((GridEX)cCtrl.Parent).ClearItems();
                    // The grid's items are cleared just above; here its error and any pending edit
                    // are dropped. Because the leaf is one of cl's own controls, cl is that grid,
                    // so the loop below makes its columns selectable again except those whose Tag
                    // is the string false.
                    errProvider.SetError((GridEX)cCtrl.Parent, "");
                    ((GridEX)cCtrl.Parent).CancelCurrentEdit();
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                    foreach (GridEXTable gt in ((GridEX)cl).Tables)
                        foreach (GridEXColumn c in gt.Columns)
                            if(Convert.ToString(c.Tag)!="false")
                                c.Selectable = true;
                }
                else if (cCtrl is MultiColumnCombo)
                {
                    ((MultiColumnCombo)cCtrl).SelectedItem = null;
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is Button || cCtrl is TreeView)
                {
                    errProvider.SetError(cCtrl, "");
                }
                else if (cCtrl is RichTextBox)
                {
                    ((RichTextBox)cCtrl).Clear();
                    errProvider.SetError(cCtrl, "");
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
        }

        /// <summary>
        /// خالی کردن کنترل های فعال (همه حالات)
        /// </summary>
        /// <param name="cl">کنترل پدری که تمام کنترل های فرزندش باید خالی شوند</param>
        /// <param name="errProvider">خطا دهنده جهت نمایش خطا در صورت نیاز</param>
        public static void emptyComplete(Control cl, ErrorProvider errProvider)
        {
            // Performs the same reset as emptyControls and also enables each control. Numeric and
            // masked edit boxes are blanked rather than set to 0, and no branch handles a picture
            // box.
            if (cl is MultiColumnCombo)
            {
                ((MultiColumnCombo)cl).Value = null;
                errProvider.SetError(cl, "");
                ((MultiColumnCombo)cl).Enabled = true;
                if (cl.TabIndex == 0 && cl.Parent.TabIndex == 0)
                    cl.Focus();
            }
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    emptyComplete(cCtrl, errProvider);
                else if (cCtrl is TextBox && cCtrl.Parent is FADatePicker)
                {
                    cCtrl.Text = "";
                    ((FAContainerComboBox)(FADatePicker)(cCtrl.Parent)).Text = "";
                    errProvider.SetError(cCtrl.Parent, "");
                    ((FADatePicker)(cCtrl.Parent)).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is Label)
                    continue;
                else if (cCtrl is TextBox && (cCtrl.Parent is NumericEditBox || cCtrl.Parent is MaskedEditBox))
                {
                    // Enables only the inner text box. The numeric or masked edit box around it
                    // keeps its own Enabled state.
                    cCtrl.Text = "";
                    errProvider.SetError(cCtrl.Parent, "");
                    cCtrl.Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is TextBox || cCtrl is MaskedTextBox)
                {
                    cCtrl.Text = "";
                    errProvider.SetError(cCtrl, "");
                    cCtrl.Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is ComboBox)
                {
                    ((ComboBox)cCtrl).SelectedItem = null;
                    errProvider.SetError(cCtrl, "");
                    ((ComboBox)cCtrl).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is CheckBox)
                {
                    ((CheckBox)cCtrl).Checked = false;
                    errProvider.SetError(cCtrl, "");
                    ((CheckBox)cCtrl).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is RadioButton)
                {
                    errProvider.SetError(cCtrl, "");
                    ((RadioButton)cCtrl).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl.Parent is GridEX && ((GridEX)cCtrl.Parent).BoundMode == BoundMode.Bound)
                {
                    ((GridEX)cCtrl.Parent).ClearItems();
                    errProvider.SetError((GridEX)cCtrl.Parent, "");
                    ((GridEX)cCtrl.Parent).CancelCurrentEdit();
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                    // As in emptyControls, cl is the grid here. Its columns become selectable
                    // again unless tagged false, and the grid's own Enabled state is left alone.
                    foreach (GridEXTable gt in ((GridEX)cl).Tables)
                        foreach (GridEXColumn c in gt.Columns)
                            if(Convert.ToString(c.Tag)!="false")
                                c.Selectable = true;
                }
                else if (cCtrl is MultiColumnCombo)
                {
                    ((MultiColumnCombo)cCtrl).SelectedItem = null;
                    errProvider.SetError(cCtrl, "");
                    ((MultiColumnCombo)cCtrl).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if (cCtrl is Button || cCtrl is TreeView)
                {
                    errProvider.SetError(cCtrl, "");
                    cCtrl.Enabled = true;
                }
                else if (cCtrl is RichTextBox)
                {
                    ((RichTextBox)cCtrl).Clear();
                    errProvider.SetError(cCtrl, "");
                    cCtrl.Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
        }

        /// <summary>
        /// خالی کردن کنترل های خالی شدنی
        /// </summary>
        /// <param name="cl">کنترل پدری که تمام کنترل های فرزندش باید خالی شوند</param>
        /// <param name="errProvider">خطا دهنده جهت نمایش خطا در صورت نیاز</param>
        public static void emptyObject(Control cl, ErrorProvider errProvider)
        {
            // Clears only controls whose parent can take focus or be selected, which needs that
            // parent to be visible and enabled. Fields inside hidden or disabled containers
            // therefore keep their values. A Tag equal to the string false keeps a control from
            // being enabled.
            if (cl is MultiColumnCombo && (cl.Parent.CanFocus || cl.Parent.CanSelect))
            {
                ((MultiColumnCombo)cl).Value = null;
                errProvider.SetError(cl, "");
                ((MultiColumnCombo)cl).Enabled = true;
                if (cl.TabIndex == 0 && cl.Parent.TabIndex == 0)
                    cl.Focus();
            }
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    emptyObject(cCtrl, errProvider);
                else if (cCtrl is TextBox && cCtrl.Parent is FADatePicker && (cCtrl.Parent.Parent.CanFocus || cCtrl.Parent.Parent.CanSelect))
                {
                    // For a date picker the test is on the picker's parent, because the picker is
                    // itself the inner box's parent. The picker is enabled whatever its Tag.
                    cCtrl.Text = "";
                    ((FAContainerComboBox)(FADatePicker)(cCtrl.Parent)).Text = "";
                    errProvider.SetError(cCtrl.Parent, "");
                    ((FADatePicker)(cCtrl.Parent)).Enabled = true;
                    if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                        cCtrl.Focus();
                }
                else if ((cCtrl.Parent.CanFocus || cCtrl.Parent.CanSelect) && !(cCtrl is Label))
                    if (cCtrl is TextBox && (cCtrl.Parent is NumericEditBox || cCtrl.Parent is MaskedEditBox))
                    {
                        cCtrl.Text = "";
                        errProvider.SetError(cCtrl.Parent, "");
                        // Convert.ToString of a null Tag gives an empty string, so an untagged
                        // control is enabled. Only the exact lowercase string false blocks it.
                        if(Convert.ToString(cCtrl.Tag)!="false")
                            cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is TextBox || cCtrl is MaskedTextBox)
                    {
                        cCtrl.Text = "";
                        errProvider.SetError(cCtrl, "");
                        if (Convert.ToString(cCtrl.Tag) != "false")
                            cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is PictureBox)
                    {
                        errProvider.SetError(cCtrl, "");
                    }
                    else if (cCtrl is ComboBox)
                    {
                        ((ComboBox)cCtrl).SelectedItem = null;
                        errProvider.SetError(cCtrl, "");
                        // A combo box tagged false is also actively disabled. Other types tagged
                        // false keep whatever Enabled state they had.
                        if (Convert.ToString(((ComboBox)cCtrl).Tag) != "false")
                            ((ComboBox)cCtrl).Enabled = true;
                        else
                            ((ComboBox)cCtrl).Enabled = false;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is CheckBox)
                    {
                        ((CheckBox)cCtrl).Checked = false;
                        errProvider.SetError(cCtrl, "");
                        if (Convert.ToString(((CheckBox)cCtrl).Tag) != "false")
                            ((CheckBox)cCtrl).Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is RadioButton)
                    {
                        errProvider.SetError(cCtrl, "");
                        if (Convert.ToString(((RadioButton)cCtrl).Tag) != "false")
                            ((RadioButton)cCtrl).Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl.Parent is GridEX && ((GridEX)cCtrl.Parent).BoundMode == BoundMode.Bound)
                    {
                        ((GridEX)cCtrl.Parent).ClearItems();
                        errProvider.SetError((GridEX)cCtrl.Parent, "");
                        ((GridEX)cCtrl.Parent).CancelCurrentEdit();
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                        foreach (GridEXTable gt in ((GridEX)cl).Tables)
                            foreach (GridEXColumn c in gt.Columns)
                                if (Convert.ToString(c.Tag) != "false")
                                    c.Selectable = true;
                    }
                    else if (cCtrl is MultiColumnCombo)
                    {
                        ((MultiColumnCombo)cCtrl).SelectedItem = null;
                        // A multi-column combo reached here is enabled without any Tag check.
                        errProvider.SetError(cCtrl, "");
                        ((MultiColumnCombo)cCtrl).Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is Button || cCtrl is TreeView)
                    {
                        errProvider.SetError(cCtrl, "");
                        if (Convert.ToString(cCtrl.Tag) != "false")
                            cCtrl.Enabled = true;
                    }
                    else if (cCtrl is RichTextBox)
                    {
                        ((RichTextBox)cCtrl).Clear();
                        errProvider.SetError(cCtrl, "");
                        if (Convert.ToString(cCtrl.Tag) != "false")
                            cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
        }

        /// <summary>
        /// خالی کردن کنترل های متنی
        /// </summary>
        /// <param name="cl">کنترل پدری که باید کنترل های فرزندش خالی گردند</param>
        /// <param name="errProvider">رویش خطا دهند که خطا به کمک ان نوشته می گردد</param>
        public static void emptyText(Control cl, ErrorProvider errProvider)
        {
            // Clears text-style leaves and enables them, visiting only leaves whose parent can
            // take focus or be selected. Unlike the other empty methods, it has no grid or picture
            // box branch, never reads Tag, and leaves check box errors in place.
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    emptyText(cCtrl, errProvider);
                else if ((cCtrl.Parent.CanFocus || cCtrl.Parent.CanSelect) && !(cCtrl is Label))
                {
                    if (cCtrl is TextBox && (cCtrl.Parent is NumericEditBox || cCtrl.Parent is MaskedEditBox))
                    {
                        cCtrl.Text = "";
                        errProvider.SetError(cCtrl.Parent, "");
                        cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is TextBox && cCtrl.Parent is FADatePicker)
                    {
                        cCtrl.Text = "";
                        ((FAContainerComboBox)(FADatePicker)(cCtrl.Parent)).Text = "";
                        errProvider.SetError(cCtrl.Parent, "");
                        cCtrl.Parent.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is TextBox || cCtrl is MaskedTextBox)
                    {
                        cCtrl.Text = "";
                        errProvider.SetError(cCtrl, "");
                        cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is ComboBox)
                    {
                        ((ComboBox)cCtrl).SelectedItem = null;
                        errProvider.SetError(cCtrl, "");
                        ((ComboBox)cCtrl).Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is CheckBox)
                    {
                        ((CheckBox)cCtrl).Checked = false;
                        ((CheckBox)cCtrl).Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is RadioButton && cCtrl.Parent.TabIndex == 0)
                    {
                        ((RadioButton)cCtrl).Enabled = true;
                        // Radio buttons are visited only when their parent has tab index 0, and
                        // their checked state is left unchanged.
                        if (cCtrl.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is Button)
                    {
                        // A button is enabled and may take focus, but it has no error to clear.
                        cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is TreeView)
                    {
                        errProvider.SetError(cCtrl, "");
                        cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                    else if (cCtrl is RichTextBox)
                    {
                        ((RichTextBox)cCtrl).Clear();
                        errProvider.SetError(cCtrl, "");
                        cCtrl.Enabled = true;
                        if (cCtrl.TabIndex == 0 && cCtrl.Parent.TabIndex == 0)
                            cCtrl.Focus();
                    }
                }
        }

        /// <summary>
        /// ایجاد قابلیت فعال سازی برای تمام کنترل های موجود ر فرم مورد نظر
        /// </summary>
        /// <param name="cl">کنترلی که قرار است تمام کنترل های فرزند ان فعال شوند</param>
        /// <param name="value">فرض بر فعال شدن می باشد</param>
        public static void setEnabled(Control cl, bool value)
        {
            // Enables or disables editing without clearing any values. For a grid, whether passed
            // in or reached through the recursion, deleting is switched only when the grid is
            // bound, and column selectability follows value except for columns tagged false. Other
            // controls are switched at their leaves, and a leaf is skipped when its parent can
            // neither take focus nor be selected.
            if (cl is GridEX)
            {
                if(((GridEX)cl).BoundMode==BoundMode.Bound)
                    ((GridEX)cl).AllowDelete = value ? InheritableBoolean.True : InheritableBoolean.False;
                foreach (GridEXTable gt in ((GridEX)cl).Tables)
                    foreach (GridEXColumn c in gt.Columns)
                        if(Convert.ToString(c.Tag)!="false")
                            c.Selectable = value;
            }
            else
                foreach (Control cCtrl in cl.Controls)
                    if (cCtrl.Controls.Count > 0)
                        setEnabled(cCtrl, value);
                    else if (cCtrl.Parent.CanFocus || cCtrl.Parent.CanSelect)
                        if (cCtrl is TextBox && cCtrl.Parent is FADatePicker)
                        {
                            // A date picker is switched as a whole, according to the picker's Tag
                            // rather than the inner box's.
                            if (Convert.ToString(cCtrl.Parent.Tag) != "false")
                                cCtrl.Parent.Enabled = value;
                        }
                        else if (cCtrl is TextBox || cCtrl is RichTextBox || cCtrl is MaskedTextBox || cCtrl is TreeView || cCtrl is Button)
                        {
                            if (Convert.ToString(cCtrl.Tag) != "false")
                                cCtrl.Enabled = value;
                        }
                        else if (cCtrl is ComboBox)
                        {
                            if (Convert.ToString(((ComboBox)cCtrl).Tag) != "false")
                                ((ComboBox)cCtrl).Enabled = value;
                        }
                        else if (cCtrl is CheckBox)
                        {
                            if (Convert.ToString(((CheckBox)cCtrl).Tag) != "false")
                                ((CheckBox)cCtrl).Enabled = value;
                        }
                        else if (cCtrl is RadioButton)
                        {
                            if (Convert.ToString(((RadioButton)cCtrl).Tag) != "false")
                                ((RadioButton)cCtrl).Enabled = value;
                        }
                        else if (cCtrl is PictureBox)
                            if (Convert.ToString(((PictureBox)cCtrl).Tag) != "false")
                                ((PictureBox)cCtrl).Enabled = value;
        }

        /// <summary>
        /// فرستادن مقدار به فرم های اصلی یا همان مقدار دهی مجدد
        /// </summary>
        /// <param name="cl">عنوانی که مقادیر به ان ارجاع یافته اند</param>
        /// <param name="arrValue">مقدار پذیر های مورد نظر</param>
        public static void setTextValue(Control cl, object[] arrValue)
        {
            // Writes arrValue[0] into every text leaf of a numeric edit box and arrValue[1] into
            // every other text box under cl. Leaves whose parent cannot take focus or be selected
            // are skipped. The array needs two non-null elements, since each one is converted with
            // ToString.
            foreach (Control cCtrl in cl.Controls)
                if (cCtrl.Controls.Count > 0)
                    setTextValue(cCtrl, arrValue);
                else if (cCtrl.Parent.CanFocus || cCtrl.Parent.CanSelect)
                    if (cCtrl.Parent is NumericEditBox)
                        cCtrl.Text = arrValue[0].ToString();
                    else if (cCtrl is TextBox)
                        cCtrl.Text = arrValue[1].ToString();
        }

        /// <summary>
        /// اجاد مقدار صحیح در صورت مسئله فی مابین وجود و یا عدم وجود مقدار مورد نظر
        /// </summary>
        /// <param name="field">فیلدی که سابقه دارد که ممکن است از دادانه و یا از نوع پایگاه داده ای گرفته شود</param>
        /// <param name="val">مقداری که کاربر بعنوان جایگزین ترجیح می دهد و در غلب مثال برابر گزینه دو می باشد</param>
        /// <returns>مقدار صحیح یا مقدار اولیه</returns>
        public static object setValue(object field, object val)
        {
            // Returns field when it holds a usable value and val otherwise. Usable means a
            // non-empty string, a DateTime with a year above 10, or a positive short, int or long.
            // So 0, -5, DBNull, null, DateTime.MinValue and other types such as a decimal 5 all
            // give val, while "x" or 7 give field.
            if (field is string && (string) field != "")
                return field;
            else if (field is DateTime && ((DateTime) field).Year > 10)
                return field;
            else if ((field is short && Convert.ToInt16(field) > 0) || (field is int && Convert.ToInt32(field) > 0) ||
                     (field is long && Convert.ToInt64(field) > 0))
                return field;
            else
                return val;
        }

        /// <summary>
        /// اجاد نظاتی در خصوص ایکنسیون های کنترلی که در گزیر مدیریت شبکه قرار دراند
        /// </summary>
        /// <param name="gridName">نام رنج داده ای که گزیر مدریت به ان تعلق دارد</param>
        /// <param name="ColumnName">نام ستون کنترل که در گرو نامگذاری ان می باشد</param>
        /// <param name="tableName">جدولی که گزیر مدیریت به ان تعلق دارد</param>
        /// <param name="Fields">معنای عنوان های کنترل که در گزیر مدیریت قرار می گیردند</param>
        #region ساختن عنوان ستون هائی که باید مقدار بگیرند
        public static void FillValueList(GridEX gridName, string ColumnName, string tableName, string[] Fields)
        {
            // Fills the value list of the named root-table column from the Fetch results, with Id
            // as the value and Description as the text. A null fetch result leaves the list as it
            // was.
            GridEXColumn grdEx = gridName.RootTable.Columns[ColumnName];
            GridEXValueListItemCollection li = grdEx.ValueList;

            CBaseInformation bi = new CBaseInformation {TableName = tableName};
            CCollection dtRes = new CCollection();
            dtRes = bi.Fetch(Fields);
            if (dtRes != null)
                li.PopulateValueList(dtRes, "Id", "Description");
        }

        public static void FillValueList(GridEX gridName, string ColumnName, DataRow[] dr, string[] Fields)
        {
            GridEXColumn grdEx = gridName.RootTable.Columns[ColumnName];
            GridEXValueListItemCollection li = grdEx.ValueList;
            // Copies Fields[0] and Fields[1] of each row into a new table of string columns. The
            // value list is then filled through a data reader over that table, with Fields[0] as
            // the value and Fields[1] as the text.
            DataTable dt = new DataTable();
            dt.Columns.Add(Fields[0]);
            dt.Columns.Add(Fields[1]);
            for (int i = 0; i < dr.Length; i++)
                dt.Rows.Add(new object[] {dr[i][Fields[0]], dr[i][Fields[1]]});
            li.PopulateValueList(dt.CreateDataReader(), Fields[0], Fields[1]);
        }

        public static void FillValueList(GridEX gridName, string ColumnName, DataTable dt, string[] Fields)
        {
            GridEXColumn grdEx = gridName.RootTable.Columns[ColumnName];
            GridEXValueListItemCollection li = grdEx.ValueList;
            // Reads the caller's table through a data reader: the column named by Fields[0]
            // supplies the values and the column named by Fields[1] the shown text.
            li.PopulateValueList(dt.CreateDataReader(), Fields[0], Fields[1]);
        }

        #endregion
        #endregion

        #region عملیات خارجی
        /// <summary>
        /// خروجی یک ماژولی که کنترل پدر به عنوان  ورودی گرفته مرحله بعدی را نتیجه می گیرد.
        /// </summary>
        /// <remarks>
        /// در صورتی که نیاز داشتید که از کنترل های فرزند به پدر بروید استفاده از کد کاربرد دارد
        /// </remarks>
        /// <param name="cl"> کنترلی که لول پایین تر را میخواهیم برگردانیم</param>
        /// <returns> نتیجه کنترل پایین تر می باشد</returns>
        public static Control findParent(Control cl)
        {
            // Returns the immediate parent, or null for a top-level control. parentText calls this
            // repeatedly to climb the tree.
            return cl.Parent;
        }

        #endregion

    }
}
