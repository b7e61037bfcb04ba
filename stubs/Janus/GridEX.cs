// Stand-in for the Janus library (Janus.Windows.GridEX.GridEX), written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
	// Grid: a UserControl hosting a DataGridView (and a label for the table caption). Bound mode shows
	// a DataTable, DataView, DataSet + DataMember or a list of objects (public properties = fields);
	// unbound mode keeps the AddItem rows in an internal table. A hierarchical grid shows the child
	// rows (DataSet relations) below their parent. The DataGridView holds the shown texts; values stay
	// in the data items.
	public class GridEX : UserControl, ISupportInitialize
	{
		readonly DataGridView view;
		readonly Label caption = new Label { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
		readonly List<GridEXRow> rows = new List<GridEXRow>();
		readonly List<GridEXColumn> shown = new List<GridEXColumn>();
		GridEXTable root;
		GridEXLayout currentLayout, designLayout;
		object dataSource;
		string dataMember;
		IList currentList;
		IBindingList watched;
		DataTable unboundTable;
		GridEXRow lastSelected, pendingNew, newRowPlaceholder, formatting;
		int cur = -1, updating, suspendList;
		bool onNewRow, building, initializing;
		BoundMode boundMode;
		InheritableBoolean allowEdit, allowAddNew, allowDelete, rowHeaders, columnHeaders, tableHeaders;
		TabKeyBehavior tabKeyBehavior;

		public GridEX()
		{
			view = new RowsView(this);
			root = new GridEXTable(this, null);
			Layouts = new GridEXLayoutCollection(this);
			view.Dock = DockStyle.Fill;
			view.AllowUserToAddRows = view.AllowUserToDeleteRows = view.AllowUserToResizeRows = false;
			view.MultiSelect = view.RowHeadersVisible = false;
			view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			view.BackgroundColor = SystemColors.Window;
			Controls.Add(view);
			Controls.Add(caption);
			view.CurrentCellChanged += (s, e) => { if (updating == 0) { SyncFromView(); PostSelectionCheck(); } };
			view.CellBeginEdit += ViewCellBeginEdit;
			view.CellValueChanged += ViewCellValueChanged;
			view.CellEndEdit += ViewCellEndEdit;
			view.CurrentCellDirtyStateChanged += (s, e) =>
			{
				if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell) view.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			view.UserAddedRow += (s, e) => { if (updating == 0) { EnsurePending(e.Row.Index - 1); PostSelectionCheck(); } };
			view.RowsRemoved += ViewRowsRemoved;
			view.RowValidated += (s, e) => { if (pendingNew != null && e.RowIndex == pendingNew.Pos) CommitNew(); };
			view.DataError += (s, e) => e.ThrowException = false;
			view.Click += (s, e) => OnClick(e);
			view.DoubleClick += (s, e) => OnDoubleClick(e);
			view.KeyDown += (s, e) => OnKeyDown(e);
		}

		// Raised for each row when the rows are loaded and whenever a row's values change.
		public event RowLoadEventHandler FormattingRow;
		// Raised when the current row changes: by the user, by Row/Find, or by (re)binding.
		public event EventHandler SelectionChanged;
		// Raised when a row typed into the new-row line has been added.
		public event EventHandler RecordAdded;
#pragma warning disable 67
		// For the designer code only: this stand-in has no custom cell editors and never raises it.
		public event InitCustomEditEventHandler InitCustomEdit;
#pragma warning restore 67

		public object DataSource
		{
			get { return currentLayout != null && currentLayout.DataSource != null ? currentLayout.DataSource : dataSource; }
			set { SetSource(value, dataMember); }
		}

		// Table name when DataSource is a DataSet; used at the next binding.
		public string DataMember
		{
			get { return currentLayout != null && currentLayout.DataSource != null ? currentLayout.DataMember : dataMember; }
			set { dataMember = value; if (currentLayout != null) currentLayout.DataMember = value; }
		}

		public void SetDataBinding(object dataSource, string dataMember) => SetSource(dataSource, dataMember);

		public BoundMode BoundMode { get { return boundMode; } set { boundMode = value; Rebuild(true); } }

		public bool Hierarchical { get; set; }

		// Reads the rows again, keeping the current row when it still exists.
		public void Refetch() => Rebuild(false);

		// Removes all rows: unbound rows are dropped, a bound grid is detached from its data.
		public void ClearItems()
		{
			if (!IsUnbound) { SetSource(null, dataMember); return; }
			if (unboundTable != null) unboundTable.Rows.Clear();
			Rebuild(false);
		}

		// Adds an unbound row; the values go to the root columns in their order.
		public GridEXRow AddItem(params object[] values)
		{
			if (!IsUnbound) throw new InvalidOperationException("AddItem needs BoundMode.Unbound.");
			List<GridEXColumn> cols = root.Columns.List;
			while (cols.Count < values.Length) root.Columns.Add(new GridEXColumn("Column" + cols.Count));
			DataTable t = UnboundTable();
			DataRow dr = t.NewRow();
			for (int i = 0; i < values.Length; i++) dr[cols[i].Field] = values[i] ?? DBNull.Value;
			t.Rows.Add(dr);
			GridEXRow r = new GridEXRow(this, root, t.DefaultView[t.DefaultView.Count - 1], null) { Pos = rows.Count };
			rows.Add(r);
			if (shown.Count > 0) { updating++; try { view.Rows.Insert(r.Pos, 1); } finally { updating--; } }
			FormatRow(r);
			if (cur < 0 && !onNewRow) MoveTo(r.Pos, false);
			return r;
		}

		// Sets a cell of the current row (an unknown key adds the column to an unbound grid).
		public void SetValue(string columnKey, object value)
		{
			GridEXRow r = CurrentRow;
			if (r != null && r.Item != null) WriteCell(r, r.Table.Columns.Find(columnKey) ?? new GridEXColumn(columnKey), value);
		}

		// Commits the cell being edited and a row typed into the new-row line.
		public void UpdateData()
		{
			view.EndEdit();
			if (pendingNew != null) CommitNew();
		}

		public void CancelCurrentEdit()
		{
			view.CancelEdit();
			if (pendingNew == null) { if (cur >= 0 && cur < rows.Count) PushRow(rows[cur]); return; }
			RemoveItem(pendingNew);
			pendingNew = null;
			Rebuild(false);
		}

		public int RowCount => rows.Count;

		// Index of the current row; -1 for none or for the new-row line (setting -1 goes there).
		public int Row { get { return onNewRow ? -1 : cur; } set { MoveTo(value, false); } }

		// Index (in RootTable.Columns) of the current column.
		public int Col
		{
			get
			{
				DataGridViewCell c = view.CurrentCell;
				return c != null && c.ColumnIndex < shown.Count ? shown[c.ColumnIndex].Index : -1;
			}
			set
			{
				int j = value >= 0 && value < root.Columns.List.Count ? shown.IndexOf(root.Columns.List[value]) : -1;
				int vr = onNewRow ? view.NewRowIndex : cur;
				if (j >= 0 && vr >= 0 && vr < view.Rows.Count) SetViewCell(vr, j);
			}
		}

		public GridEXRow CurrentRow
		{
			get
			{
				if (!onNewRow) return cur >= 0 && cur < rows.Count ? rows[cur] : null;
				if (newRowPlaceholder == null || newRowPlaceholder.Table != root)
					newRowPlaceholder = new GridEXRow(this, root, null, null) { IsNew = true };
				return newRowPlaceholder;
			}
		}

		public GridEXRow GetRow() => CurrentRow;
		public GridEXRow GetRow(int position) => position >= 0 && position < rows.Count ? rows[position] : null;

		// Moves to the next row after startRow (backwards if direction < 0) of the column's table holding value.
		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value, int startRow, int direction)
		{
			int step = direction < 0 ? -1 : 1;
			for (int i = startRow + step; column != null && i >= 0 && i < rows.Count; i += step)
				if (rows[i].Table == column.Table && DataAccess.Matches(rows[i].Get(column), value)) { MoveTo(i, false); return true; }
			return false;
		}

		// Child rows are always shown under their parent, so there is nothing to expand.
		public void ExpandRecords() { }

		public GridEXTable RootTable => root;
		public GridEXTable CurrentTable => CurrentRow != null ? CurrentRow.Table : root;

		// The root table and all its child tables.
		public GridEXTable[] Tables
		{
			get { List<GridEXTable> l = new List<GridEXTable>(); Collect(root, l); return l.ToArray(); }
		}

		public GridEXLayoutCollection Layouts { get; private set; }
		public GridEXLayout CurrentLayout => currentLayout;

		public GridEXLayout DesignTimeLayout
		{
			get { return designLayout; }
			set
			{
				designLayout = value;
				GridEXTable t = value == null ? null : ParseLayout(value.LayoutString);
				if (t == null) return;
				root = t;
				UpdateCaption();
				Rebuild(true);
			}
		}

		public Dictionary<GridEXBuiltInText, string> BuiltInTexts { get; } = new Dictionary<GridEXBuiltInText, string>();

		public InheritableBoolean AllowEdit { get { return allowEdit; } set { allowEdit = value; ApplyFlags(); } }
		public InheritableBoolean AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; ApplyFlags(); } }
		public InheritableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; ApplyFlags(); } }

		public InheritableBoolean RowHeaders
		{
			get { return rowHeaders; }
			set { rowHeaders = value; view.RowHeadersVisible = value == InheritableBoolean.True; }
		}

		public InheritableBoolean ColumnHeaders
		{
			get { return columnHeaders; }
			set { columnHeaders = value; view.ColumnHeadersVisible = value != InheritableBoolean.False; }
		}

		// True shows RootTable.Caption above the rows.
		public InheritableBoolean TableHeaders { get { return tableHeaders; } set { tableHeaders = value; UpdateCaption(); } }

		// ControlNavigation/ControlToControl: Tab leaves the grid; otherwise Tab moves between cells.
		public TabKeyBehavior TabKeyBehavior
		{
			get { return tabKeyBehavior; }
			set
			{
				tabKeyBehavior = value;
				view.StandardTab = value == TabKeyBehavior.ControlNavigation || value == TabKeyBehavior.ControlToControl;
			}
		}

		public Color GridLineColor { get { return view.GridColor; } set { if (!value.IsEmpty) view.GridColor = value; } }

		// Options kept for the callers; they do not change this stand-in's look.
		public InheritableBoolean TotalRow { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public IncrementalSearchMode IncrementalSearchMode { get; set; }
		public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
		public CellSelectionMode CellSelectionMode { get; set; }
		public NewRowEnterKeyBehavior NewRowEnterKeyBehavior { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle TableHeaderFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle RowHeaderFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle();

		void ISupportInitialize.BeginInit() => initializing = true;

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			UpdateCaption();
			Rebuild(true);
		}

		// Mono enters the grid again when a cell editor hands the focus back to it; the grid's
		// Enter is raised only when the focus comes from outside.
		bool entered;

		protected override void OnEnter(EventArgs e)
		{
			if (entered) return;
			entered = true;
			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			entered = false;
			base.OnLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (view.CanFocus) view.Focus();
		}

		internal bool IsUnbound => boundMode == BoundMode.Unbound;
		bool EditAllowed => allowEdit != InheritableBoolean.False;

		void SetSource(object src, string member)
		{
			bool changed = !ReferenceEquals(src, DataSource) || (member ?? "") != (DataMember ?? "");
			dataSource = src;
			dataMember = member;
			if (currentLayout != null) { currentLayout.DataSource = src; currentLayout.DataMember = member; }
			Rebuild(changed);
		}

		internal void ApplyLayout(GridEXLayout layout)
		{
			currentLayout = layout;
			root = ParseLayout(layout.LayoutString) ?? new GridEXTable(this, null);
			UpdateCaption();
			Rebuild(true);
		}

		// Reloads rows and view. reset (new data): go to the first row and always report it.
		void Rebuild(bool reset)
		{
			if (initializing) return;
			EndViewEdit();
			object keep = reset ? null : KeyOf(CurrentRow);
			int keepIndex = cur;
			building = true;
			try
			{
				if (watched != null) watched.ListChanged -= ListChanged;
				watched = null;
				rows.Clear();
				pendingNew = null;
				currentList = IsUnbound ? UnboundTable().DefaultView : DataAccess.GetList(DataSource, DataMember);
				if (currentList != null)
				{
					if (!IsUnbound) AutoColumns(root, DataAccess.GetProps(currentList));
					foreach (object item in currentList) AddRow(new GridEXRow(this, root, item, null));
					watched = IsUnbound ? null : currentList as IBindingList;
					if (watched != null) watched.ListChanged += ListChanged;
				}
				BuildView();
			}
			finally { building = false; }
			int idx = rows.Count == 0 ? -1 : reset ? 0 : IndexOfKey(keep);
			if (idx < 0 && rows.Count > 0) idx = Math.Min(Math.Max(keepIndex, 0), rows.Count - 1);
			MoveTo(idx, reset && (idx >= 0 || lastSelected != null));
		}

		void AddRow(GridEXRow r)
		{
			rows.Add(r);
			DataRowView drv = r.Item as DataRowView;
			if (!Hierarchical || drv == null) return;
			DataTable t = drv.Row.Table;
			if (r.Table.ChildTables.List.Count == 0)
				foreach (DataRelation rel in t.ChildRelations) r.Table.ChildTables[rel.ChildTable.TableName].DataMember = rel.RelationName;
			foreach (GridEXTable ct in r.Table.ChildTables.List)
			{
				DataRelation rel = !string.IsNullOrEmpty(ct.DataMember) && t.ChildRelations.Contains(ct.DataMember) ? t.ChildRelations[ct.DataMember] : null;
				foreach (DataRelation x in t.ChildRelations)
					if (rel == null && DataAccess.Same(x.ChildTable.TableName, ct.Key)) rel = x;
				if (rel == null) continue;
				DataView cv = drv.CreateChildView(rel);
				AutoColumns(ct, DataAccess.GetProps(cv));
				foreach (DataRowView c in cv)
				{
					GridEXRow cr = new GridEXRow(this, ct, c, r);
					r.ChildRows.Add(cr);
					AddRow(cr);
				}
			}
		}

		// Adds a column for each data field without one; drops generated columns whose field is gone.
		static void AutoColumns(GridEXTable t, PropertyDescriptorCollection props)
		{
			if (props == null || props.Count == 0) return;
			HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (PropertyDescriptor pd in props)
			{
				if (DataAccess.IsListType(pd.PropertyType)) continue;
				names.Add(pd.Name);
				GridEXColumn c = t.Columns.List.Find(x => DataAccess.Same(x.Field, pd.Name));
				if (c == null) t.Columns.Add(c = new GridEXColumn(pd.Name) { Auto = true });
				c.DataType = pd.PropertyType;
			}
			t.Columns.List.RemoveAll(c => c.Auto && !names.Contains(c.Field));
		}

		DataTable UnboundTable()
		{
			if (unboundTable == null) unboundTable = new DataTable("Unbound");
			foreach (GridEXColumn c in root.Columns.List)
				if (!unboundTable.Columns.Contains(c.Field)) unboundTable.Columns.Add(c.Field, typeof(object));
			return unboundTable;
		}

		void ListChanged(object sender, ListChangedEventArgs e)
		{
			if (suspendList > 0 || updating > 0 || building) return;
			if (e.ListChangedType == ListChangedType.ItemChanged && !Hierarchical && e.NewIndex >= 0 && e.NewIndex < rows.Count) FormatRow(rows[e.NewIndex]);
			else Rebuild(false);
		}

		void BuildView()
		{
			updating++;
			try
			{
				view.CurrentCell = null; // (else Mono loses the new-row line)
				view.AllowUserToAddRows = false;
				view.Rows.Clear();
				view.Columns.Clear();
				shown.Clear();
				AddShown(root);
				foreach (GridEXColumn c in shown) view.Columns.Add(MakeColumn(c));
				TextAlignment a = HeaderFormatStyle.TextAlignment;
				view.ColumnHeadersDefaultCellStyle.Alignment = a == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
					: a == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
				if (shown.Count > 0 && rows.Count > 0) view.Rows.Add(rows.Count);
				for (int i = 0; i < rows.Count; i++) { rows[i].Pos = i; FormatRow(rows[i]); }
				ApplyFlags();
			}
			finally { updating--; }
		}

		void AddShown(GridEXTable t)
		{
			foreach (GridEXColumn c in t.Columns.List)
				if (c.Visible && !shown.Exists(s => DataAccess.Same(s.Key, c.Key))) shown.Add(c);
			if (Hierarchical) foreach (GridEXTable ct in t.ChildTables.List) AddShown(ct);
		}

		DataGridViewColumn MakeColumn(GridEXColumn c)
		{
			DataGridViewColumn d = new DataGridViewTextBoxColumn();
			if (c.IsCheck) d = new DataGridViewCheckBoxColumn();
			else if (c.HasValueList && EditAllowed)
			{
				DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
				cb.Items.Add("");
				foreach (KeyValuePair<object, string> p in c.ValueList.Items)
					if (!cb.Items.Contains(p.Value ?? "")) cb.Items.Add(p.Value ?? "");
				d = cb;
			}
			d.Name = c.Key;
			d.HeaderText = c.Caption;
			d.SortMode = DataGridViewColumnSortMode.NotSortable;
			d.ReadOnly = !c.Selectable;
			if (c.Width > 0) d.Width = c.Width;
			return d;
		}

		void ApplyFlags()
		{
			updating++;
			try
			{
				bool canAdd = allowAddNew == InheritableBoolean.True && shown.Count > 0 && !Hierarchical && (IsUnbound || currentList is DataView);
				view.ReadOnly = !EditAllowed && !canAdd;
				if (!canAdd && view.CurrentCell != null && view.CurrentCell.RowIndex == view.NewRowIndex) view.CurrentCell = null;
				view.AllowUserToAddRows = canAdd;
				view.AllowUserToDeleteRows = allowDelete == InheritableBoolean.True && !Hierarchical;
			}
			finally { updating--; }
		}

		internal void UpdateCaption()
		{
			caption.Text = root.Caption ?? "";
			caption.ForeColor = TableHeaderFormatStyle.ForeColor.IsEmpty ? ForeColor : TableHeaderFormatStyle.ForeColor;
			caption.Visible = tableHeaders == InheritableBoolean.True && caption.Text.Length > 0;
		}

		internal void OnColumnChanged(GridEXColumn c, bool structural)
		{
			if (building || initializing || Array.IndexOf(Tables, c.Table) < 0) return;
			if (structural)
			{
				building = true;
				try { BuildView(); } finally { building = false; }
				MoveTo(onNewRow ? -1 : cur, false);
				return;
			}
			int j = shown.IndexOf(c);
			if (j < 0 || j >= view.Columns.Count) return;
			view.Columns[j].HeaderText = c.Caption;
			view.Columns[j].ReadOnly = !c.Selectable;
		}

		// Clears the row's shown texts and style, raises FormattingRow and shows the row.
		void FormatRow(GridEXRow r)
		{
			r.Texts.Clear();
			r.RowStyle = null;
			formatting = r;
			// An exception in a handler must not stop the loading of the other rows.
			try { FormattingRow?.Invoke(this, new RowLoadEventArgs(r)); }
			catch (Exception ex) { Trace.WriteLine("GridEX " + Name + " FormattingRow: " + ex.Message); }
			finally { formatting = null; }
			PushRow(r);
		}

		// Copies a row's shown texts (or check states) and colours into its DataGridView row.
		internal void PushRow(GridEXRow r)
		{
			int i = r.Pos;
			if (r == formatting || i < 0 || i >= rows.Count || rows[i] != r || shown.Count == 0 || i >= view.Rows.Count) return;
			updating++;
			try
			{
				DataGridViewRow vr = view.Rows[i];
				for (int j = 0; j < shown.Count; j++)
				{
					GridEXColumn c = ColumnFor(r, shown[j]);
					vr.Cells[j].Value = c == null ? null : shown[j].IsCheck ? (object)ToBool(r.Get(c)) : new GridEXCell(r, c).Text;
				}
				vr.DefaultCellStyle.BackColor = r.RowStyle != null ? r.RowStyle.BackColor : Color.Empty;
				vr.DefaultCellStyle.ForeColor = r.RowStyle != null ? r.RowStyle.ForeColor : Color.Empty;
			}
			finally { updating--; }
		}

		internal void WriteCell(GridEXRow r, GridEXColumn c, object value, bool format = true)
		{
			if (r.Item == null) return;
			if (c.Table == null && IsUnbound && r.Table == root) c = root.Columns[c.Key];
			if (IsUnbound) UnboundTable();
			suspendList++;
			try { DataAccess.Write(r.Item, c.Field, value, c.DataType); } finally { suspendList--; }
			if (format) FormatRow(r);
		}

		internal void DeleteRow(GridEXRow r)
		{
			if (r == null || r.Item == null) return;
			RemoveItem(r);
			Rebuild(false);
		}

		void RemoveItem(GridEXRow r)
		{
			suspendList++;
			try
			{
				DataRowView drv = r.Item as DataRowView;
				if (drv != null && drv.IsNew) drv.CancelEdit();
				else if (drv != null) drv.Delete();
				else if (r.ParentRow == null && currentList != null && !currentList.IsReadOnly && !currentList.IsFixedSize) currentList.Remove(r.Item);
			}
			finally { suspendList--; }
		}

		void MoveTo(int idx, bool force)
		{
			idx = Math.Max(-1, Math.Min(idx, rows.Count - 1));
			EndViewEdit();
			onNewRow = idx == -1 && view.AllowUserToAddRows;
			cur = idx;
			int vr = onNewRow ? view.NewRowIndex : idx;
			if (shown.Count > 0 && vr < view.Rows.Count) SetViewCell(vr, view.CurrentCell != null ? view.CurrentCell.ColumnIndex : 0);
			CheckSelection(force);
		}

		void SetViewCell(int row, int col)
		{
			updating++;
			try { view.CurrentCell = row < 0 ? null : view.Rows[row].Cells[col]; }
			catch (InvalidOperationException) { }
			finally { updating--; }
		}

		void EndViewEdit()
		{
			try { view.EndEdit(); } catch (InvalidOperationException) { }
		}

		void CheckSelection(bool force)
		{
			GridEXRow now = CurrentRow, last = lastSelected;
			if (!force && (now == last || (now != null && last != null && now.Item != null && now.Table == last.Table && Equals(KeyOf(now), KeyOf(last))))) return;
			lastSelected = now;
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		// After a user change, once the DataGridView has left its event: commit a left new row, report the selection.
		void PostSelectionCheck() => Post(() =>
		{
			if (pendingNew != null && (onNewRow || cur != pendingNew.Pos)) CommitNew();
			CheckSelection(false);
		});

		void Post(MethodInvoker action)
		{
			if (IsHandleCreated && !IsDisposed) BeginInvoke(action);
			else action();
		}

		void SyncFromView()
		{
			DataGridViewCell c = view.CurrentCell;
			onNewRow = c != null && c.RowIndex >= rows.Count;
			cur = c == null || onNewRow ? -1 : c.RowIndex;
		}

		void ViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (updating > 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
			GridEXColumn sc = shown[e.ColumnIndex];
			bool newLine = e.RowIndex >= rows.Count;
			GridEXColumn c = newLine ? sc : ColumnFor(rows[e.RowIndex], sc);
			e.Cancel = (!newLine && !EditAllowed) || !sc.Selectable || c == null;
			if (e.Cancel || newLine || sc.IsCheck || sc.HasValueList) return;
			// The editor shows the value itself rather than the text FormattingRow made of it.
			object v = rows[e.RowIndex].Get(c);
			updating++;
			try { view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = v is DateTime ? FormatValue(c, v) : Convert.ToString(v); }
			finally { updating--; }
		}

		void ViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (updating > 0 || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
			GridEXRow r = e.RowIndex < rows.Count ? rows[e.RowIndex] : view.AllowUserToAddRows ? EnsurePending(e.RowIndex) : null;
			GridEXColumn c = r == null ? null : ColumnFor(r, shown[e.ColumnIndex]);
			if (c == null) return;
			// A row being added keeps its cells as typed (its editor stays open) until its edit ends.
			try { WriteCell(r, c, ValueFromView(e.RowIndex, e.ColumnIndex, c), r != pendingNew); }
			catch (Exception ex) { Trace.WriteLine("GridEX " + Name + ": value not accepted: " + ex.Message); PushRow(r); }
		}

		void ViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			GridEXRow r = pendingNew;
			if (r != null && e.RowIndex == r.Pos) Post(() => { if (r == pendingNew) CopyFromView(r); });
			else if (e.RowIndex >= 0 && e.RowIndex < rows.Count) PushRow(rows[e.RowIndex]);
		}

		// Rows the user deleted (Delete key) or a new-row entry abandoned with Esc.
		void ViewRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (updating > 0) return;
			for (int i = Math.Min(e.RowIndex + e.RowCount, rows.Count) - 1; i >= e.RowIndex; i--)
			{
				if (rows[i] == pendingNew) pendingNew = null;
				RemoveItem(rows[i]);
				rows.RemoveAt(i);
			}
			for (int i = 0; i < rows.Count; i++) rows[i].Pos = i;
			SyncFromView();
			PostSelectionCheck();
		}

		// Gives the row the user types into the new-row line its data item (once).
		GridEXRow EnsurePending(int i)
		{
			if (i < rows.Count) return i < 0 ? null : rows[i];
			if (i != rows.Count) return null;
			if (pendingNew != null) CommitNew();
			object item = null;
			suspendList++;
			try
			{
				if (IsUnbound)
				{
					DataTable t = UnboundTable();
					t.Rows.Add(t.NewRow());
					item = t.DefaultView[t.DefaultView.Count - 1];
				}
				else if (currentList is DataView) item = ((DataView)currentList).AddNew();
			}
			finally { suspendList--; }
			if (item == null) return null;
			pendingNew = new GridEXRow(this, root, item, null) { IsNew = true, Pos = i };
			rows.Add(pendingNew);
			cur = i;
			onNewRow = false;
			return pendingNew;
		}

		// Stores the cells of a row being added, then reports it with RecordAdded.
		void CommitNew()
		{
			GridEXRow r = pendingNew;
			CopyFromView(r);
			pendingNew = null;
			DataRowView drv = r.Item as DataRowView;
			suspendList++;
			try { if (drv != null && drv.IsNew) drv.EndEdit(); } finally { suspendList--; }
			r.IsNew = false;
			FormatRow(r);
			RecordAdded?.Invoke(this, EventArgs.Empty);
		}

		void CopyFromView(GridEXRow r)
		{
			if (r.Pos < 0 || r.Pos >= view.Rows.Count) return;
			suspendList++;
			try
			{
				for (int j = 0; j < shown.Count; j++)
				{
					GridEXColumn c = ColumnFor(r, shown[j]);
					try { if (c != null) DataAccess.Write(r.Item, c.Field, ValueFromView(r.Pos, j, c), c.DataType); }
					catch (Exception ex) { Trace.WriteLine("GridEX " + Name + ": value not accepted: " + ex.Message); }
				}
			}
			finally { suspendList--; }
			FormatRow(r);
		}

		object ValueFromView(int row, int col, GridEXColumn c)
		{
			object v = view.Rows[row].Cells[col].Value;
			string s = v as string;
			if (s != null && c.HasValueList) v = c.ValueList.ValueFor(s);
			return s == "" ? null : v;
		}

		internal int RootPosition(GridEXRow r)
		{
			int n = 0;
			foreach (GridEXRow x in rows)
			{
				if (x == r) return n;
				if (x.ParentRow == null) n++;
			}
			return -1;
		}

		int IndexOfKey(object key)
		{
			for (int i = 0; key != null && i < rows.Count; i++)
				if (Equals(KeyOf(rows[i]), key)) return i;
			return -1;
		}

		static object KeyOf(GridEXRow r) => r == null ? null : r.Item is DataRowView ? ((DataRowView)r.Item).Row : r.Item;

		static GridEXColumn ColumnFor(GridEXRow r, GridEXColumn shownColumn) =>
			r.Table == shownColumn.Table ? shownColumn : r.Table.Columns.Find(shownColumn.Key);

		static void Collect(GridEXTable t, List<GridEXTable> l)
		{
			l.Add(t);
			foreach (GridEXTable ct in t.ChildTables.List) Collect(ct, l);
		}

		static bool ToBool(object v)
		{
			try { return v != null && !(v is DBNull) && Convert.ToBoolean(v); }
			catch (FormatException) { return false; }
			catch (InvalidCastException) { return false; }
		}

		// Shown text of a value: value-list text, the column's format, short date for dates.
		internal static string FormatValue(GridEXColumn c, object v)
		{
			if (v == null || v is DBNull) return "";
			string t = c.HasValueList ? c.ValueList.TextFor(v) : null;
			if (t != null) return t;
			if (!string.IsNullOrEmpty(c.FormatString) && v is IFormattable) return ((IFormattable)v).ToString(c.FormatString, CultureInfo.CurrentCulture);
			if (v is DateTime && ((DateTime)v).TimeOfDay == TimeSpan.Zero) return ((DateTime)v).ToShortDateString();
			return Convert.ToString(v, CultureInfo.CurrentCulture);
		}

		// Root table of a Janus layout string (GridEXLayoutData XML); null when there is none.
		GridEXTable ParseLayout(string xml)
		{
			if (string.IsNullOrEmpty(xml)) return null;
			bool was = building;
			building = true;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				XmlElement t = doc.DocumentElement == null ? null : doc.DocumentElement["RootTable"];
				return t == null ? null : ReadTable(t, null);
			}
			catch (XmlException) { return null; }
			finally { building = was; }
		}

		// Columns: Key (or ID), Caption, DataMember, Width, Visible, Position, ColumnType CheckBox,
		// DataTypeCode, FormatString. Child tables: ChildTables/Table*.
		GridEXTable ReadTable(XmlElement e, string key)
		{
			GridEXTable t = new GridEXTable(this, Child(e, "Key") ?? key) { Caption = Child(e, "Caption"), DataMember = Child(e, "DataMember") };
			List<KeyValuePair<int, GridEXColumn>> list = new List<KeyValuePair<int, GridEXColumn>>();
			foreach (XmlElement ce in Elements(e["Columns"]))
			{
				GridEXColumn c = new GridEXColumn(Child(ce, "Key") ?? ce.GetAttribute("ID"))
				{
					Caption = Child(ce, "Caption"), DataMember = Child(ce, "DataMember"), FormatString = Child(ce, "FormatString"),
					CheckBox = Child(ce, "ColumnType") == "CheckBox", Visible = Child(ce, "Visible") != "False"
				};
				int w, p;
				TypeCode code;
				if (int.TryParse(Child(ce, "Width"), out w)) c.Width = w;
				if (Enum.TryParse(Child(ce, "DataTypeCode"), out code) && code > TypeCode.DBNull) c.DataType = Type.GetType("System." + code);
				list.Add(new KeyValuePair<int, GridEXColumn>(int.TryParse(Child(ce, "Position"), out p) ? p : list.Count, c));
			}
			list.Sort((a, b) => a.Key.CompareTo(b.Key));
			foreach (KeyValuePair<int, GridEXColumn> p in list) t.Columns.Add(p.Value);
			foreach (XmlElement ce in Elements(e["ChildTables"])) t.ChildTables.List.Add(ReadTable(ce, ce.GetAttribute("ID")));
			return t;
		}

		static IEnumerable<XmlElement> Elements(XmlElement parent)
		{
			if (parent != null) foreach (XmlNode n in parent.ChildNodes) if (n is XmlElement) yield return (XmlElement)n;
		}

		static string Child(XmlElement e, string name) => e[name] == null ? null : e[name].InnerText;

		// GridEX fills the rows of its DataGridView itself. Mono rebinds a DataGridView when its handle
		// is made and when the window gets a BindingContext (as a combo cell first opens), which moves
		// its current cell to the first row: the grid keeps its own current row instead.
		sealed class RowsView : DataGridView
		{
			readonly GridEX grid;

			internal RowsView(GridEX grid) { this.grid = grid; }

			protected override void OnBindingContextChanged(EventArgs e) { }

			protected override void OnHandleCreated(EventArgs e)
			{
				grid.updating++;
				try { base.OnHandleCreated(e); } finally { grid.updating--; }
				grid.MoveTo(grid.Row, false);
			}
		}
	}

	// Reading and writing the fields of data items: DataRowView columns or object properties.
	internal static class DataAccess
	{
		internal static IList GetList(object source, string member)
		{
			DataSet ds = source as DataSet;
			if (ds != null)
			{
				DataTable t = string.IsNullOrEmpty(member) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[member];
				return t == null ? null : t.DefaultView;
			}
			if (source is IListSource) source = ((IListSource)source).GetList();
			if (source is IList) return (IList)source;
			if (!(source is IEnumerable) || source is string) return null;
			ArrayList a = new ArrayList();
			foreach (object o in (IEnumerable)source) a.Add(o);
			return a;
		}

		internal static PropertyDescriptorCollection GetProps(IList list)
		{
			if (list is ITypedList) return ((ITypedList)list).GetItemProperties(null);
			return list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : null;
		}

		internal static object Read(object item, string field)
		{
			if (item == null || field == null) return null;
			DataRowView drv = item as DataRowView;
			if (drv == null)
			{
				PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
				return pd == null ? null : pd.GetValue(item);
			}
			DataColumn c = drv.Row.Table.Columns[field];
			return c == null || drv.Row.RowState == DataRowState.Deleted ? null : drv[c.Ordinal];
		}

		// Stores value converted to the field's type; an untyped (unbound) field takes the type of
		// its column (typeHint) or of the value it holds.
		internal static void Write(object item, string field, object value, Type typeHint)
		{
			DataRowView drv = item as DataRowView;
			if (drv != null)
			{
				DataColumn c = drv.Row.Table.Columns[field];
				if (c == null) return;
				object old = drv[c.Ordinal];
				Type t = c.DataType != typeof(object) ? c.DataType : typeHint ?? (old is DBNull ? null : old.GetType());
				drv.Row[c] = Coerce(value, t) ?? DBNull.Value;
				return;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
			if (pd == null || pd.IsReadOnly) return;
			object v = Coerce(value, pd.PropertyType);
			if (v == null && pd.PropertyType.IsValueType && Nullable.GetUnderlyingType(pd.PropertyType) == null) v = Activator.CreateInstance(pd.PropertyType);
			pd.SetValue(item, v);
		}

		static object Coerce(object value, Type type)
		{
			if (value == null || value is DBNull) return null;
			if (type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
			Type u = Nullable.GetUnderlyingType(type) ?? type;
			string s = value as string;
			decimal d;
			if (s != null && s.Trim().Length == 0) return null;
			if (s != null && (u.IsPrimitive && u != typeof(bool) && u != typeof(char) || u == typeof(decimal))
				&& decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) value = d;
			try { return Convert.ChangeType(value, u, CultureInfo.CurrentCulture); }
			catch (FormatException) { return value; }
			catch (InvalidCastException) { return value; }
			catch (OverflowException) { return value; }
		}

		// Equal values, or the same text for values of different types (1 and 1L, 5 and "5").
		internal static bool Matches(object a, object b) =>
			Equals(a, b) || a != null && b != null && !(a is DBNull) && !(b is DBNull)
			&& Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);

		internal static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		internal static bool IsListType(Type t) => t != typeof(string) && typeof(IEnumerable).IsAssignableFrom(t);
	}
}
