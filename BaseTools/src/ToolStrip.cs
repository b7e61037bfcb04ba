/*
 * Extends the WinForms ToolStrip with a fixed row of record buttons: New, Edit, Copy and Delete,
 * then Save and Cancel, then Reload, Print, Help and Close. The constructor first builds the items
 * with English default texts. It then replaces each button's text with a localized string from the
 * same resource set that SqlClient reads.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BaseTools
{
    public class ToolStrip : System.Windows.Forms.ToolStrip
    {
        private System.Resources.ResourceManager rm;

        /// <summary>
        /// The buttons are public fields, so code outside the class can attach handlers and change
        /// their state. Save and Cancel start disabled and Reload starts hidden.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tlbNew;

        public System.Windows.Forms.ToolStripButton tlbEdit;

        public System.Windows.Forms.ToolStripButton tlbCopy;

        public System.Windows.Forms.ToolStripButton tlbDelete;

        private System.Windows.Forms.ToolStripSeparator tlbSeparator1;

        public System.Windows.Forms.ToolStripButton tlbSave;

        public System.Windows.Forms.ToolStripButton tlbCancel;

        private System.Windows.Forms.ToolStripSeparator tlbSeparator2;
        
        public System.Windows.Forms.ToolStripButton tlbReload;

        public System.Windows.Forms.ToolStripButton tlbPrint;

        public System.Windows.Forms.ToolStripButton tlbHelp;

        public System.Windows.Forms.ToolStripButton tlbClose;


        public ToolStrip()
        {
            this.InitializeComponent();
            rm = new System.Resources.ResourceManager("BaseTools.Properties.BaseTools", System.Reflection.Assembly.GetExecutingAssembly());
            // Must come after both lines above, because it writes to buttons created by
            // InitializeComponent and reads strings through rm.
            this.setText();
        }
        private void InitializeComponent()
        {
            this.tlbSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlbNew = new System.Windows.Forms.ToolStripButton();
            this.tlbEdit = new System.Windows.Forms.ToolStripButton();
            this.tlbCopy = new System.Windows.Forms.ToolStripButton();
            this.tlbDelete = new System.Windows.Forms.ToolStripButton();
            this.tlbSave = new System.Windows.Forms.ToolStripButton();
            this.tlbCancel = new System.Windows.Forms.ToolStripButton();
            this.tlbPrint = new System.Windows.Forms.ToolStripButton();
            this.tlbReload = new System.Windows.Forms.ToolStripButton();
            this.tlbHelp = new System.Windows.Forms.ToolStripButton();
            this.tlbClose = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // tlbSeparator1
            // 
            this.tlbSeparator1.Name = "tlbSeparator1";
            this.tlbSeparator1.Size = new System.Drawing.Size(6, 25);
            this.tlbSeparator1.Tag = "|";
            // 
            // tlbSeparator2
            // 
            this.tlbSeparator2.Name = "tlbSeparator2";
            this.tlbSeparator2.Size = new System.Drawing.Size(6, 6);
            this.tlbSeparator2.Tag = "|";
            // 
            // tlbNew
            // 
            this.tlbNew.Image = global::BaseTools.Properties.Resources.New;
            this.tlbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbNew.Name = "tlbNew";
            this.tlbNew.Size = new System.Drawing.Size(52, 22);
            this.tlbNew.Tag = "New";
            this.tlbNew.Text = "New";
            this.tlbNew.ToolTipText = "Ctrl+N";
            // 
            // tlbEdit
            // 
            this.tlbEdit.Image = global::BaseTools.Properties.Resources.Edit;
            this.tlbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbEdit.Name = "tlbEdit";
            this.tlbEdit.Size = new System.Drawing.Size(45, 20);
            this.tlbEdit.Tag = "Edit";
            this.tlbEdit.Text = "Edit";
            this.tlbEdit.ToolTipText = "Ctrl+E";
            // 
            // tlbCopy
            // 
            this.tlbCopy.Image = global::BaseTools.Properties.Resources.Copy;
            this.tlbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbCopy.Name = "tlbCopy";
            this.tlbCopy.Size = new System.Drawing.Size(52, 20);
            this.tlbCopy.Tag = "Copy";
            this.tlbCopy.Text = "Copy";
            this.tlbCopy.ToolTipText = "Ctrl+C";
            // 
            // tlbDelete
            // 
            this.tlbDelete.Image = global::BaseTools.Properties.Resources.Delete;
            this.tlbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Size = new System.Drawing.Size(58, 20);
            this.tlbDelete.Tag = "Delete";
            this.tlbDelete.Text = "Delete";
            this.tlbDelete.ToolTipText = "Ctrl+D";
            // 
            // tlbSave
            // 
            this.tlbSave.Enabled = false;
            this.tlbSave.Image = global::BaseTools.Properties.Resources.Save;
            this.tlbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbSave.Name = "tlbSave";
            this.tlbSave.Size = new System.Drawing.Size(51, 20);
            this.tlbSave.Tag = "Save";
            this.tlbSave.Text = "Save";
            this.tlbSave.ToolTipText = "Ctrl+S";
            // 
            // tlbCancel
            // 
            this.tlbCancel.Enabled = false;
            this.tlbCancel.Image = global::BaseTools.Properties.Resources.Cancel;
            this.tlbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbCancel.Name = "tlbCancel";
            this.tlbCancel.Size = new System.Drawing.Size(59, 20);
            this.tlbCancel.Tag = "Cancel";
            this.tlbCancel.Text = "Cancel";
            this.tlbCancel.ToolTipText = "Esc";
            // 
            // tlbPrint
            // 
            this.tlbPrint.Image = global::BaseTools.Properties.Resources.Printer;
            this.tlbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbPrint.Name = "tlbPrint";
            this.tlbPrint.Size = new System.Drawing.Size(49, 20);
            this.tlbPrint.Tag = "Print";
            this.tlbPrint.Text = "Print";
            this.tlbPrint.ToolTipText = "Ctrl+P";
            // 
            // tlbReload
            // 
            this.tlbReload.Image = global::BaseTools.Properties.Resources.Reload;
            this.tlbReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbReload.Name = "tlbReload";
            this.tlbReload.Size = new System.Drawing.Size(49, 20);
            this.tlbReload.Tag = "Reload";
            this.tlbReload.Text = "Reload";
            this.tlbReload.ToolTipText = "F5";
            this.tlbReload.Visible = false;
            // 
            // tlbHelp
            // 
            this.tlbHelp.Image = global::BaseTools.Properties.Resources.Help;
            this.tlbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlbHelp.Name = "tlbHelp";
            this.tlbHelp.Size = new System.Drawing.Size(48, 20);
            this.tlbHelp.Tag = "Help";
            this.tlbHelp.Text = "Help";
            this.tlbHelp.ToolTipText = "F1";
            // 
            // tlbClose
            // 
            this.tlbClose.Image = global::BaseTools.Properties.Resources.Close;
            this.tlbClose.ImageTransparentColor = System.Drawing.Color.White;
            this.tlbClose.Name = "tlbClose";
            this.tlbClose.Size = new System.Drawing.Size(53, 20);
            this.tlbClose.Tag = "Close";
            this.tlbClose.Text = "Close";
            this.tlbClose.ToolTipText = "Ctrl+F4";
            // 
            // ToolStrip
            // 
            this.TabStop = true;
            this.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbNew,
            this.tlbEdit,
            this.tlbCopy,
            this.tlbDelete,
            this.tlbSeparator1,
            this.tlbSave,
            this.tlbCancel,
            this.tlbSeparator2,
            this.tlbReload,
            this.tlbPrint,
            this.tlbHelp,
            this.tlbClose});
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Only button texts change here. Tooltips keep their shortcut hints, such as "Ctrl+N", and
        /// the two separators have no text.
        /// </summary>
        private void setText()
        {
            this.tlbNew.Text = rm.GetString("New");
            this.tlbEdit.Text = rm.GetString("Edit");
            this.tlbCopy.Text = rm.GetString("Copy");
            this.tlbDelete.Text = rm.GetString("Delete");
            this.tlbSave.Text = rm.GetString("Save");
            this.tlbCancel.Text = rm.GetString("Cancel");
            this.tlbReload.Text = rm.GetString("Reload");
            this.tlbPrint.Text = rm.GetString("Print");
            this.tlbHelp.Text = rm.GetString("Help");
            this.tlbClose.Text = rm.GetString("Close");
        }

    }
}
