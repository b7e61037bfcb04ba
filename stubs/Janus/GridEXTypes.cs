// Stand-in for the Janus library (Janus.Windows.GridEX), written from this project's callers:
// enums, event arguments, layouts, tables, columns, rows and cells (the control is in GridEX.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }
	public enum BoundMode { Bound, Unbound }
	// NewRecord: the new-row line (Row == -1 on a grid that allows adding) or a row being typed there.
	public enum RowType { Record, NewRecord }
	public enum ConditionOperator { Equal }
	public enum GridEXBuiltInText { GroupByBoxInfoText }
	public enum VisualStyle { VS2005, Office2007 }
	public enum TextAlignment { Near, Center, Far }
	public enum ImageHorizontalAlignment { Near }
	public enum TabKeyBehavior { ControlNavigation, ControlToControl, MoveToNextField, NextCell }
	public enum IncrementalSearchMode { FirstCharacter, StartsWith, StartsWithHighlight, FromStartWithRowFilter, Dropdown }
	public enum GroupRowVisualStyle { Outlook, Outlook2003, Office2003, Office2007, WhiteHeader }
	public enum CellSelectionMode { SingleCell, EntireRow }
	public enum NewRowEnterKeyBehavior { DefaultRow, AddRowAndMoveToAddedRow, Edit, MoveToNewRecord, MoveToNewRow }
	public enum ComboStyle { Combo, DropDownList }
	public enum NumericEditMode { Value, Integer, Static, NumericMode }
	public enum NumericEditFormatMask { General, Numeric, Number, Currency, Mask, None }
	public enum NumericEditValueType { Decimal, Int32, BigInt }

	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

	public class RowLoadEventArgs : EventArgs
	{
		internal RowLoadEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; private set; }
	}

	public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);

	public class InitCustomEditEventArgs : EventArgs
	{
		public Control EditControl { get; set; }
	}

	// Style of a row or grid part: a row's BackColor/ForeColor colour it; the rest is only kept.
	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColorGradient { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
	}

	// LayoutString (Janus layout XML) gives the root table, columns and child tables; without it the
	// columns come from the data. A layout may have its own DataSource.
	public class GridEXLayout
	{
		internal GridEX Owner;
		internal bool CurrentFlag;

		public string Key { get; set; }
		public string LayoutString { get; set; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }

		public bool IsCurrentLayout
		{
			get { return Owner != null ? Owner.CurrentLayout == this : CurrentFlag; }
			set { CurrentFlag = value; if (value && Owner != null) Owner.ApplyLayout(this); }
		}

		public void SetDataBinding(object dataSource, string dataMember)
		{
			DataSource = dataSource;
			DataMember = dataMember;
			if (Owner != null && Owner.CurrentLayout == this) Owner.Refetch();
		}
	}

	public class GridEXLayoutCollection : Collection<GridEXLayout>
	{
		readonly GridEX owner;
		internal GridEXLayoutCollection(GridEX owner) { this.owner = owner; }

		public GridEXLayout this[string key]
		{
			get
			{
				foreach (GridEXLayout l in this) if (DataAccess.Same(l.Key, key)) return l;
				return null;
			}
		}

		public void AddRange(GridEXLayout[] layouts) { foreach (GridEXLayout l in layouts) Add(l); }

		protected override void InsertItem(int index, GridEXLayout item)
		{
			base.InsertItem(index, item);
			item.Owner = owner;
			if (item.CurrentFlag) owner.ApplyLayout(item);
		}
	}

	// Value list of a column: its cells show the display text of their value.
	public class GridEXValueListItemCollection
	{
		internal readonly List<KeyValuePair<object, string>> Items = new List<KeyValuePair<object, string>>();
		internal GridEXColumn Column;

		// Fills the list from an IDataReader, a DataTable/DataView or a list of objects.
		public void PopulateValueList(object dataSource, string valueMember, string displayMember)
		{
			Items.Clear();
			IDataReader reader = dataSource as IDataReader;
			if (reader != null)
				using (reader)
					while (reader.Read()) Items.Add(new KeyValuePair<object, string>(reader[valueMember], Convert.ToString(reader[displayMember])));
			else
				foreach (object item in DataAccess.GetList(dataSource, null) ?? new object[0])
					Items.Add(new KeyValuePair<object, string>(DataAccess.Read(item, valueMember), Convert.ToString(DataAccess.Read(item, displayMember))));
			if (Column != null) Column.Changed(true);
		}

		internal string TextFor(object value)
		{
			foreach (KeyValuePair<object, string> p in Items) if (DataAccess.Matches(p.Key, value)) return p.Value;
			return null;
		}

		internal object ValueFor(string text)
		{
			foreach (KeyValuePair<object, string> p in Items) if (p.Value == text) return p.Key;
			return text;
		}
	}

	public class GridEXColumn
	{
		string caption;
		bool selectable = true, visible = true;
		GridEXValueListItemCollection valueList;
		internal bool Auto, CheckBox;
		internal Type DataType;
		internal int Width;
		internal string DataMember, FormatString;
		internal GridEXTable Table;

		internal GridEXColumn(string key) { Key = key; }

		public string Key { get; set; }
		public object Tag { get; set; }
		public string InputMask { get; set; }
		public string Caption { get { return caption ?? Key; } set { caption = value; Changed(false); } }
		public int Index => Table == null ? -1 : Table.Columns.List.IndexOf(this);
		// False makes the column's cells read-only.
		public bool Selectable { get { return selectable; } set { selectable = value; Changed(false); } }

		public GridEXValueListItemCollection ValueList =>
			valueList ?? (valueList = new GridEXValueListItemCollection { Column = this });

		internal bool Visible { get { return visible; } set { visible = value; Changed(true); } }
		internal bool HasValueList => valueList != null && valueList.Items.Count > 0;
		internal string Field => string.IsNullOrEmpty(DataMember) ? Key : DataMember;
		internal bool IsCheck => CheckBox || DataType == typeof(bool) || DataType == typeof(bool?);

		internal void Changed(bool structural)
		{
			if (Table != null && Table.Grid != null) Table.Grid.OnColumnChanged(this, structural);
		}
	}

	public class GridEXColumnCollection : IEnumerable
	{
		readonly GridEXTable table;
		internal readonly List<GridEXColumn> List = new List<GridEXColumn>();
		internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

		// Column by key (case-insensitive); an unknown key (its layout is missing) adds a column for that field.
		public GridEXColumn this[string key]
		{
			get
			{
				GridEXColumn c = Find(key);
				if (c == null && key != null) Add(c = new GridEXColumn(key));
				return c;
			}
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();

		internal GridEXColumn Find(string key) => List.Find(c => DataAccess.Same(c.Key, key));

		internal void Add(GridEXColumn c)
		{
			c.Table = table;
			List.Add(c);
			c.Changed(true);
		}
	}

	public class GridEXTable
	{
		string caption;
		internal readonly GridEX Grid;
		internal string Key;

		internal GridEXTable(GridEX grid, string key)
		{
			Grid = grid;
			Key = key;
			Columns = new GridEXColumnCollection(this);
			ChildTables = new GridEXTableCollection(this);
		}

		public GridEXColumnCollection Columns { get; private set; }
		public GridEXTableCollection ChildTables { get; private set; }
		// For a child table: the name of the DataRelation giving its rows.
		public string DataMember { get; set; }

		// Shown above the rows when the grid's TableHeaders is True.
		public string Caption { get { return caption; } set { caption = value; if (Grid != null) Grid.UpdateCaption(); } }
	}

	public class GridEXTableCollection : IEnumerable
	{
		readonly GridEXTable parent;
		internal readonly List<GridEXTable> List = new List<GridEXTable>();
		internal GridEXTableCollection(GridEXTable parent) { this.parent = parent; }

		public GridEXTable this[int index] => List[index];

		// As with columns, an unknown key adds the table.
		public GridEXTable this[string key]
		{
			get
			{
				GridEXTable t = List.Find(x => DataAccess.Same(x.Key, key));
				if (t == null) List.Add(t = new GridEXTable(parent.Grid, key));
				return t;
			}
		}

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}

	public class GridEXCell
	{
		readonly GridEXRow row;
		internal GridEXCell(GridEXRow row, GridEXColumn column) { this.row = row; Column = column; }

		public GridEXColumn Column { get; private set; }

		// The data value (DBNull as a bound DataTable holds it; null for an empty unbound cell).
		public object Value { get { return row.Get(Column); } set { row.Grid.WriteCell(row, Column, value); } }

		// The shown text; setting it (usually in FormattingRow) changes only what is shown.
		public string Text
		{
			get
			{
				string t;
				return row.Texts.TryGetValue(Column.Key, out t) ? t : GridEX.FormatValue(Column, row.Get(Column));
			}
			set { row.Texts[Column.Key] = value; row.Grid.PushRow(row); }
		}
	}

	public class GridEXCellCollection : IEnumerable
	{
		readonly GridEXRow row;
		internal GridEXCellCollection(GridEXRow row) { this.row = row; }

		// Cell by column key (case-insensitive); another name gives a cell reading that data field (or null).
		public GridEXCell this[string key] => new GridEXCell(row, row.Table.Columns.Find(key) ?? new GridEXColumn(key));

		public IEnumerator GetEnumerator()
		{
			foreach (GridEXColumn c in row.Table.Columns.List.ToArray()) yield return new GridEXCell(row, c);
		}
	}

	public class GridEXRow
	{
		internal readonly GridEX Grid;
		internal readonly object Item;
		internal readonly GridEXRow ParentRow;
		internal readonly List<GridEXRow> ChildRows = new List<GridEXRow>();
		internal readonly Dictionary<string, string> Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		internal bool IsNew;
		internal int Pos = -1;

		internal GridEXRow(GridEX grid, GridEXTable table, object item, GridEXRow parent)
		{
			Grid = grid;
			Table = table;
			Item = item;
			ParentRow = parent;
		}

		public GridEXTable Table { get; private set; }
		public RowType RowType => IsNew || Item == null ? RowType.NewRecord : RowType.Record;
		// The data item: a DataRowView for tables, the list object for lists; null on the new-row line.
		public object DataRow => Item;
		public GridEXFormatStyle RowStyle { get; set; }
		public GridEXCellCollection Cells => new GridEXCellCollection(this);
		public GridEXRow Parent => ParentRow;
		// Number of child rows (hierarchical grids).
		public int Children => ChildRows.Count;
		// Position among the rows of the same parent (root rows among root rows), counting from 1.
		public int AbsolutePosition => ParentRow != null ? ParentRow.ChildRows.IndexOf(this) + 1 : Grid.RootPosition(this) + 1;

		public GridEXRow[] GetChildRows() => ChildRows.ToArray();

		// Deletes the data item from the data source and reloads the grid.
		public void Delete() => Grid.DeleteRow(this);

		internal object Get(GridEXColumn c)
		{
			object v = DataAccess.Read(Item, c.Field);
			return v is DBNull && Grid.IsUnbound ? null : v;
		}
	}
}
