// Stand-in for the Janus library (Janus.Windows.GridEX.EditControls), written from this project's callers.
// Each box hosts an inner TextBox as its child control: BaseTools.Methods looks for a TextBox whose
// Parent is a NumericEditBox, NumericEdit or MaskedEditBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	// Common part of the boxes: the inner TextBox, its text and its key and text events.
	public abstract class EditBoxBase : Control
	{
		internal readonly TextBox Box = new TextBox { Dock = DockStyle.Fill };

		protected EditBoxBase()
		{
			SetStyle(ControlStyles.Selectable, false); // Tab and Focus() go to the inner TextBox
			Controls.Add(Box);
			Size = new Size(100, Box.PreferredHeight);
			Box.TextChanged += (s, e) => OnTextChanged(e);
			Box.KeyDown += (s, e) => OnKeyDown(e);
			Box.KeyPress += (s, e) => OnKeyPress(e);
		}

		public override string Text { get { return Box.Text; } set { Box.Text = value; } }

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Box.Focus();
		}
	}

	// Numeric box. Value is the number in the text (0 when there is none), typed by ValueType;
	// Currency and Number masks show group separators while the box is not focused.
	public class NumericEditBox : EditBoxBase
	{
		NumericEditFormatMask formatMask;

		public NumericEditBox()
		{
			DecimalDigits = 2;
			Box.TextAlign = HorizontalAlignment.Right;
			Box.KeyPress += (s, e) =>
			{
				if (!e.Handled) e.Handled = !Accepts(e.KeyChar);
				// The 0 of an empty box gives way to the first digit typed.
				if (!e.Handled && char.IsDigit(e.KeyChar) && Box.Text == "0") Box.Text = "";
			};
			Box.GotFocus += (s, e) => Reformat();
			Box.LostFocus += (s, e) => Reformat();
		}

		public NumericEditMode EditMode { get; set; }
		public NumericEditValueType ValueType { get; set; }
		public int DecimalDigits { get; set; }
		public string FormatString { get; set; }
		public NumericEditFormatMask FormatMask { get { return formatMask; } set { formatMask = value; Reformat(); } }
		public int MaxLength { get { return Box.MaxLength; } set { Box.MaxLength = value; } }

		public object Value
		{
			get
			{
				decimal d;
				if (!TryParse(Box.Text, out d)) d = 0;
				if (ValueType == NumericEditValueType.Int32) return Convert.ToInt32(d);
				if (ValueType == NumericEditValueType.BigInt) return Convert.ToInt64(d);
				return d;
			}
			set { Box.Text = value == null || value is DBNull ? "" : Display(Convert.ToDecimal(value, CultureInfo.CurrentCulture)); }
		}

		// Any text is accepted; a number in it (e.g. the designer's "ريال 0") is shown in the box's format,
		// and an empty text is the number 0.
		public override string Text
		{
			get { return Box.Text; }
			set { decimal d; Box.Text = TryParse(value, out d) || string.IsNullOrWhiteSpace(value) ? Display(d) : value; }
		}

		void Reformat()
		{
			decimal d;
			if (TryParse(Box.Text, out d)) Box.Text = Display(d);
		}

		string Display(decimal d)
		{
			int scale = (decimal.GetBits(d)[3] >> 16) & 0xFF;
			if (!Box.Focused && (formatMask == NumericEditFormatMask.Currency || formatMask == NumericEditFormatMask.Number))
				return d.ToString("N" + Math.Max(0, Math.Min(DecimalDigits, scale)), CultureInfo.CurrentCulture);
			if (!Box.Focused && formatMask == NumericEditFormatMask.Mask && !string.IsNullOrEmpty(FormatString))
				return d.ToString(FormatString, CultureInfo.CurrentCulture);
			return d.ToString(CultureInfo.CurrentCulture);
		}

		bool Accepts(char c) =>
			char.IsControl(c) || char.IsDigit(c) || c == '-' || DecimalDigits > 0 && EditMode != NumericEditMode.Integer
			&& (c == '.' || CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0);

		// The number in a text: its digits (any script), a leading minus and one decimal separator.
		static bool TryParse(string s, out decimal d)
		{
			d = 0;
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			StringBuilder sb = new StringBuilder();
			bool digit = false;
			foreach (char c in s ?? "")
				if (char.IsDigit(c)) { sb.Append((char)('0' + (int)char.GetNumericValue(c))); digit = true; }
				else if (c == '-' && sb.Length == 0) sb.Append('-');
				else if ((c == '.' || nf.NumberDecimalSeparator.IndexOf(c) >= 0) && nf.NumberGroupSeparator.IndexOf(c) < 0 && sb.ToString().IndexOf('.') < 0) sb.Append('.');
			return digit && decimal.TryParse(sb.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
		}
	}

	// Numeric box under the name BaseTools.Methods tests for.
	public class NumericEdit : NumericEditBox { }

	// Text box whose inner TextBox BaseTools.Methods recognises by its parent.
	public class MaskedEditBox : EditBoxBase { }

	// Combo whose drop-down is a GridEX (DropDownList) listing DataSource. Value is the ValueMember
	// field of the selected row, Text its DisplayMember field.
	public class MultiColumnCombo : EditBoxBase, ISupportInitialize
	{
		readonly GridEX list = new GridEX { AllowEdit = InheritableBoolean.False };
		ListDropDown popup;
		ToolStripControlHost host;
		string displayMember;
		object dataSource;
		ComboStyle comboStyle;
		int selected = -1;
		bool setting;

		public MultiColumnCombo()
		{
			Button button = new Button { Dock = DockStyle.Right, Width = 18, Text = "\u25BE", TabStop = false };
			button.Click += (s, e) => ShowList();
			Controls.Add(button);
			list.Click += (s, e) => PickFromList();
			list.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter) PickFromList();
				else if (e.KeyCode == Keys.Escape && popup != null) popup.CloseList();
			};
		}

		public GridEX DropDownList => list;
		public string DataMember { get; set; }
		public string ValueMember { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public GridEXLayout DesignTimeLayout { get { return list.DesignTimeLayout; } set { list.DesignTimeLayout = value; } }

		public object DataSource { get { return dataSource; } set { dataSource = value; list.SetDataBinding(value, DataMember ?? ""); SelectRow(-1); } }

		public string DisplayMember { get { return displayMember; } set { displayMember = value; SelectRow(selected); } }

		// DropDownList: the text can only be chosen from the list.
		public ComboStyle ComboStyle
		{
			get { return comboStyle; }
			set
			{
				comboStyle = value;
				Box.ReadOnly = value == ComboStyle.DropDownList;
				Box.BackColor = SystemColors.Window;
			}
		}

		public int SelectedIndex { get { return selected; } set { SelectRow(value); } }

		public object SelectedItem
		{
			get { return selected < 0 ? null : list.GetRow(selected).DataRow; }
			set { SelectRow(FindRow(i => Equals(list.GetRow(i).DataRow, value), value)); }
		}

		public object Value
		{
			get { return selected < 0 ? null : ValueOf(selected); }
			set { SelectRow(FindRow(i => DataAccess.Matches(ValueOf(i), value), value)); }
		}

		// Setting a text selects the first row showing it; another text leaves no row selected.
		public override string Text
		{
			get { return Box.Text; }
			set
			{
				int i = FindRow(r => DisplayOf(r) == value, value);
				if (i >= 0) SelectRow(i);
				else { selected = -1; SetText(value); }
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!setting) selected = FindRow(r => DisplayOf(r) == Box.Text, Box.Text);
			base.OnTextChanged(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down)) ShowList();
		}

		void ISupportInitialize.BeginInit() => ((ISupportInitialize)list).BeginInit();
		void ISupportInitialize.EndInit() => ((ISupportInitialize)list).EndInit();

		protected override void Dispose(bool disposing)
		{
			if (disposing) { if (popup != null) popup.Dispose(); list.Dispose(); }
			base.Dispose(disposing);
		}

		object ValueOf(int i) => string.IsNullOrEmpty(ValueMember) ? list.GetRow(i).DataRow : list.GetRow(i).Cells[ValueMember].Value;

		string DisplayOf(int i)
		{
			string member = string.IsNullOrEmpty(displayMember) ? ValueMember : displayMember;
			return string.IsNullOrEmpty(member) ? Convert.ToString(list.GetRow(i).DataRow) : list.GetRow(i).Cells[member].Text;
		}

		int FindRow(Predicate<int> match, object wanted)
		{
			for (int i = 0; wanted != null && !"".Equals(wanted) && i < list.RowCount; i++) if (match(i)) return i;
			return -1;
		}

		void SelectRow(int i)
		{
			selected = i >= 0 && i < list.RowCount ? i : -1;
			SetText(selected < 0 ? "" : DisplayOf(selected));
		}

		void SetText(string text)
		{
			setting = true;
			try { Box.Text = text; } finally { setting = false; }
		}

		void ShowList()
		{
			if (popup == null)
			{
				host = new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
				popup = new ListDropDown { Padding = Padding.Empty };
				popup.Items.Add(host);
			}
			host.Size = new Size(Math.Max(Width, 250), 200);
			if (selected >= 0) list.Row = selected;
			popup.Show(this, new Point(0, Height));
			list.Focus();
		}

		void PickFromList()
		{
			if (list.Row < 0) return;
			SelectRow(list.Row);
			if (popup != null) popup.CloseList();
			Box.Focus();
		}

		// Under Mono an open drop-down takes every key first: here the list keeps its keys, and as Mono
		// leaves the keyboard with a drop-down that code closes, a click on its item gives it back.
		sealed class ListDropDown : ToolStripDropDown
		{
			public void CloseList()
			{
				OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
				Close(ToolStripDropDownCloseReason.ItemClicked);
			}

			protected override bool ProcessDialogKey(Keys keyData) => false;
		}
	}
}
