// Stand-in for the Janus library (Janus.Windows.UI.Tab), written from this project's callers.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
	public enum TabStripAlignment { Top, Left, Right }
	public enum TextOrientation { Horizontal }

	// Tab control. With the strip on the left or right the tabs are drawn with horizontal text,
	// as TextOrientation.Horizontal asks. Designer code brackets it with BeginInit/EndInit.
	public class UITab : TabControl, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		TabStripAlignment stripAlignment;

		public TabStripAlignment TabStripAlignment
		{
			get { return stripAlignment; }
			set
			{
				stripAlignment = value;
				bool side = value != TabStripAlignment.Top;
				Alignment = value == TabStripAlignment.Left ? TabAlignment.Left
						  : value == TabStripAlignment.Right ? TabAlignment.Right : TabAlignment.Top;
				SizeMode = side ? TabSizeMode.Fixed : TabSizeMode.Normal;
				if (side) ItemSize = new Size(24, 112);
				DrawMode = side ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
			}
		}

		public TextOrientation TextOrientation { get; set; }
		public bool UseCompatibleTextRendering { get; set; }

		// Space around the tab texts (TabControl keeps only the left and top values).
		public new Padding Padding
		{
			get { return new Padding(base.Padding.X, base.Padding.Y, base.Padding.X, base.Padding.Y); }
			set { base.Padding = new Point(value.Left, value.Top); }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0 || e.Index >= TabPages.Count) return;
			bool current = e.Index == SelectedIndex;
			using (Brush back = new SolidBrush(current ? SystemColors.Window : SystemColors.Control))
				e.Graphics.FillRectangle(back, e.Bounds);
			TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}

	public class UITabPage : TabPage
	{
		public string Key { get; set; }
	}
}
