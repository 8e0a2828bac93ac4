// Stand-in for the commercial Janus WinForms suite: only the members this project calls, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Grid on a read-only DataGridView whose rows this class fills itself: one row per record of
	/// the bound DataTable (DataSource = DataSet + DataMember) or of the bound array
	/// (SetDataBinding), in the source's order, minus the rows the filter drops. It follows the
	/// table's changes. Columns come from DesignTimeLayout (see GridEXLayout) or else the source.
	/// Only check box cells can be changed by the user (a click or Space toggles them, unless
	/// AllowEdit is False or the column is ReadOnly), which raises CellValueChanged; writes made from
	/// code never raise it. Sorting is not offered. Grouping: when GroupByBoxVisible (the default),
	/// a box above the grid shows BuiltInTextsData's GroupByBoxInfo; a column header dropped onto it
	/// groups the rows by that column (one group row per value, in order of first appearance, before
	/// its records; the filter applies first), and a click on the column shown in the box removes the
	/// grouping. A click on a group row shows or hides its records; ExpandGroups and CollapseGroups
	/// do it for every group. Group rows are not Records and raise no LoadingRow.
	/// </summary>
	public class GridEX : Control, ISupportInitialize
	{
		private readonly DataGridView grid;
		private bool initializing;
		private int quiet;                          // > 0 while this class changes the DataGridView itself
		private object dataSource;
		private string dataMember = "";
		private GridEXLayout layout;
		private List<GridEXColumn> layoutColumns = new List<GridEXColumn>();
		private DataView view;                      // records when bound to a DataTable
		private IList list;                         // records when bound to an array
		private PropertyDescriptorCollection properties;
		private DataSet waitingSet;                 // DataSet whose table is not there yet
		private int lastIndex = -1;
		private object lastRecord;
		private readonly Panel box;                 // the group-by box
		private readonly Label boxInfo;             // its text while no column is grouped
		private readonly Button boxColumn;          // the grouped column; a click removes the grouping
		private bool groupByBoxVisible = true;
		private string builtInTexts;
		private string groupKey;                    // key of the grouped column, null when not grouped
		private bool collapsed;                     // CollapseGroups was called last, not ExpandGroups
		private readonly HashSet<object> toggled = new HashSet<object>();  // values of the groups clicked since
		private GridEXColumn dragged;               // column whose header the left button went down on

		/// <summary>The Tag of a group row.</summary>
		internal sealed class Group
		{
			internal object Value;
			internal string Text;
		}

		public GridEX()
		{
			RootTable = new GridEXTable(this);
			grid = new DataGridView
			{
				Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false, RowHeadersVisible = false, MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
			};
			Controls.Add(grid);
			boxInfo = new Label
			{
				Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ControlLightLight,
				Text = "Drag a column header here to group by that column.",
			};
			boxColumn = new Button { Dock = DockStyle.Left, AutoSize = true, Visible = false, BackColor = SystemColors.Control };
			boxColumn.Click += (s, e) => GroupBy(null);
			box = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(4), BackColor = SystemColors.ControlDark };
			box.Controls.Add(boxInfo);
			box.Controls.Add(boxColumn);
			Controls.Add(box);
			// A column header dragged onto the group-by box (the grid keeps the mouse until the button is released).
			grid.MouseDown += (s, e) =>
			{
				DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
				dragged = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader
					&& hit.ColumnIndex < RootTable.Columns.Count ? RootTable.Columns[hit.ColumnIndex] : null;
			};
			grid.MouseUp += (s, e) =>
			{
				GridEXColumn column = dragged;
				dragged = null;
				if (column != null && box.Visible && box.ClientRectangle.Contains(box.PointToClient(grid.PointToScreen(e.Location)))) GroupBy(column);
			};
			grid.RowPostPaint += (s, e) =>
			{
				if (!(grid.Rows[e.RowIndex].Tag is Group group)) return;
				bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
				Rectangle bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, e.RowBounds.Height - 1);
				e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
				TextRenderer.DrawText(e.Graphics, group.Text, grid.Font, bounds, selected ? SystemColors.HighlightText : SystemColors.ControlText,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			};
			grid.CurrentCellChanged += (s, e) => RaiseIfMoved();
			grid.SelectionChanged += (s, e) => RaiseIfMoved();
			grid.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) Toggle(e.RowIndex, e.ColumnIndex); };
			grid.KeyDown += (s, e) =>
			{
				if (e.KeyCode != Keys.Space || grid.CurrentCell == null) return;
				Toggle(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
				e.Handled = true;
			};
			grid.CellMouseDown += (s, e) =>
			{
				if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !grid.Rows[e.RowIndex].Selected) Row = e.RowIndex;
			};
			grid.CellDoubleClick += (s, e) =>
			{
				if (e.RowIndex >= 0) RowDoubleClick?.Invoke(this, new RowActionEventArgs(new GridEXRow(this, grid.Rows[e.RowIndex])));
			};
			grid.DoubleClick += (s, e) => OnDoubleClick(e);
			grid.ColumnWidthChanged += (s, e) =>
			{
				if (quiet == 0 && e.Column.Index < RootTable.Columns.Count) RootTable.Columns[e.Column.Index].Width = e.Column.Width;
			};
			grid.DataError += (s, e) => e.ThrowException = false;
		}

		public event EventHandler SelectionChanged;
		public event ColumnActionEventHandler CellValueChanged;
		public event RowLoadEventHandler LoadingRow;
		public event RowActionEventHandler RowDoubleClick;

		#region Designer properties
		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }

		public GridEXLayout DesignTimeLayout
		{
			get { return layout; }
			set { layout = value; layoutColumns = value != null ? value.ReadColumns() : new List<GridEXColumn>(); Bind(); }
		}

		public InheritableBoolean AllowEdit { get; set; }
		public bool AllowColumnDrag { get { return grid.AllowUserToOrderColumns; } set { grid.AllowUserToOrderColumns = value; } }
		public bool AlternatingColors { get; set; }
		public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle PreviewRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXEditorsControlStyle EditorsControlStyle { get; } = new GridEXEditorsControlStyle();
		public CellToolTip CellToolTip { get; set; }
		public FocusStyle FocusStyle { get; set; }
		public bool GroupByBoxVisible { get { return groupByBoxVisible; } set { groupByBoxVisible = value; box.Visible = value; } }
		public HideSelection HideSelection { get; set; }

		/// <summary>Only GroupByBoxInfo is read: the group-by box's text.</summary>
		public string BuiltInTextsData
		{
			get { return builtInTexts; }
			set
			{
				builtInTexts = value;
				XmlDocument document = new XmlDocument();
				try { document.LoadXml(value ?? ""); }
				catch (XmlException) { return; }
				foreach (XmlElement element in document.GetElementsByTagName("GroupByBoxInfo")) boxInfo.Text = element.InnerText;
			}
		}

		public ImageList ExternalImageList { get; set; }

		public SelectionMode SelectionMode
		{
			get { return grid.MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection; }
			set { grid.MultiSelect = value == SelectionMode.MultipleSelection; }
		}
		#endregion

		#region Run-time members
		/// <summary>The table: its columns and its filter. Never null.</summary>
		public GridEXTable RootTable { get; }

		/// <summary>Position of the current row, -1 when there is none. Setting it out of range does nothing.</summary>
		public int Row
		{
			get { return grid.CurrentCell != null ? grid.CurrentCell.RowIndex : -1; }
			set
			{
				if (value < 0 || value >= grid.Rows.Count) return;
				quiet++;
				try { SetCurrent(value); }
				finally { quiet--; }
				RaiseIfMoved();
			}
		}

		public GridEXRow GetRow()
		{
			int index = Row;
			return index >= 0 ? new GridEXRow(this, grid.Rows[index]) : null;
		}

		/// <summary>The row showing this DataRow, or null.</summary>
		public GridEXRow GetRow(DataRow dataRow)
		{
			for (int i = 0; i < grid.Rows.Count; i++)
				if (grid.Rows[i].Tag is DataRowView record && record.Row == dataRow) return new GridEXRow(this, grid.Rows[i]);
			return null;
		}

		public GridEXRow[] GetRows()
		{
			return Enumerable.Range(0, grid.Rows.Count).Select(i => new GridEXRow(this, grid.Rows[i])).ToArray();
		}

		public GridEXSelectedItemCollection SelectedItems
		{
			get
			{
				return new GridEXSelectedItemCollection(grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)
					.Select(r => new GridEXSelectedItem(new GridEXRow(this, r))).ToList());
			}
		}

		public bool MoveFirst() { Row = 0; return Row == 0; }

		public bool MoveTo(GridEXRow row)
		{
			if (row == null || row.Inner.DataGridView != grid) return false;
			Row = row.RowIndex;
			return true;
		}

		/// <summary>Binds to a DataSet (+ table name), a DataTable or an array of objects.</summary>
		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? "";
			Bind();
		}

		/// <summary>Shows the records of every group.</summary>
		public void ExpandGroups() { ShowGroups(false); }

		/// <summary>Hides the records of every group: only the group rows stay.</summary>
		public void CollapseGroups() { ShowGroups(true); }

		private void ShowGroups(bool collapse)
		{
			collapsed = collapse;
			toggled.Clear();
			if (groupKey != null) RebuildRows();
		}

		// Groups the rows by this column, or removes the grouping (null).
		private void GroupBy(GridEXColumn column)
		{
			groupKey = column?.Key;
			boxColumn.Text = column != null ? grid.Columns[column.Index].HeaderText + "  \u00d7" : "";
			boxColumn.Visible = column != null;
			boxInfo.Visible = column == null;
			collapsed = false;
			toggled.Clear();
			RebuildRows();
		}
		#endregion

		void ISupportInitialize.BeginInit() { initializing = true; }

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			if (AlternatingColors && !AlternatingRowFormatStyle.BackColor.IsEmpty)
				grid.AlternatingRowsDefaultCellStyle.BackColor = AlternatingRowFormatStyle.BackColor;
			if (!FocusCellFormatStyle.BackColor.IsEmpty) grid.DefaultCellStyle.SelectionBackColor = FocusCellFormatStyle.BackColor;
			if (!FocusCellFormatStyle.ForeColor.IsEmpty) grid.DefaultCellStyle.SelectionForeColor = FocusCellFormatStyle.ForeColor;
			Bind();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			grid.Focus();
		}

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			grid.ContextMenuStrip = ContextMenuStrip;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Unhook();
			base.Dispose(disposing);
		}

		#region Binding
		private void Unhook()
		{
			if (view != null) view.ListChanged -= OnViewChanged;
			if (waitingSet != null) waitingSet.Tables.CollectionChanged -= OnTablesChanged;
			view = null;
			waitingSet = null;
		}

		private void Bind()
		{
			if (initializing) return;
			Unhook();
			list = null;
			properties = null;
			DataTable table = dataSource as DataTable;
			if (dataSource is DataSet set)
			{
				table = dataMember.Length == 0 ? (set.Tables.Count > 0 ? set.Tables[0] : null)
					: set.Tables.Contains(dataMember) ? set.Tables[dataMember] : null;
				if (table == null)
				{
					// A DataSet still in BeginInit adds its tables at EndInit: bind again then.
					waitingSet = set;
					set.Tables.CollectionChanged += OnTablesChanged;
				}
			}
			else if (table == null && dataSource is IList items)
			{
				list = items;
				Type type = items.GetType().GetElementType() ?? (items.Count > 0 && items[0] != null ? items[0].GetType() : null);
				properties = type != null ? TypeDescriptor.GetProperties(type) : null;
			}
			if (table != null)
			{
				view = new DataView(table);
				view.ListChanged += OnViewChanged;
			}
			SetupColumns(table);
			lastIndex = -2;                         // a new binding raises SelectionChanged, even on an empty source
			RebuildRows();
		}

		private void OnTablesChanged(object sender, CollectionChangeEventArgs e) { Bind(); }

		private void SetupColumns(DataTable table)
		{
			List<GridEXColumn> columns = layoutColumns;
			if (columns.Count == 0)
			{
				columns = new List<GridEXColumn>();
				if (table != null)
					foreach (DataColumn c in table.Columns) columns.Add(new GridEXColumn(c.ColumnName) { Caption = c.Caption });
				else if (properties != null)
					foreach (PropertyDescriptor p in properties)
						if (p.IsBrowsable) columns.Add(new GridEXColumn(p.Name) { Caption = p.DisplayName });
				foreach (GridEXColumn c in columns)
					if (RootTable.Columns[c.Key] is GridEXColumn old) c.Width = old.Width;
			}
			RootTable.Columns.Clear();
			foreach (GridEXColumn column in columns)
			{
				Type type = null;
				if (!column.Unbound && table != null && table.Columns.Contains(column.Key)) type = table.Columns[column.Key].DataType;
				else if (!column.Unbound && properties != null && properties.Find(column.Key, true) is PropertyDescriptor p) type = p.PropertyType;
				column.Bound = type != null;
				column.ValueType = type ?? column.DeclaredType ?? typeof(string);
				column.Index = RootTable.Columns.Count;
				RootTable.Columns.Add(column);
			}
			quiet++;
			try
			{
				grid.Columns.Clear();
				foreach (GridEXColumn column in RootTable.Columns)
				{
					DataGridViewColumn inner = column.ValueType == typeof(bool) ? new DataGridViewCheckBoxColumn()
						: typeof(Image).IsAssignableFrom(column.ValueType) ? new DataGridViewImageColumn { DefaultCellStyle = { NullValue = null } }
						: (DataGridViewColumn)new DataGridViewTextBoxColumn();
					inner.Name = column.Key;
					inner.HeaderText = column.Caption
						?? (table != null && table.Columns.Contains(column.Key) ? table.Columns[column.Key].Caption : column.Key);
					inner.Width = column.Width;
					inner.Visible = column.Visible;
					inner.SortMode = DataGridViewColumnSortMode.NotSortable;
					inner.ValueType = column.ValueType;
					grid.Columns.Add(inner);
				}
			}
			finally { quiet--; }
		}

		/// <summary>Refills every row from the source, applying the filter and raising LoadingRow.</summary>
		internal void RebuildRows()
		{
			if (initializing) return;
			int keep = Row;
			quiet++;
			try
			{
				grid.Rows.Clear();
				IEnumerable<object> records = view != null ? view.Cast<object>() : list != null ? list.Cast<object>() : new object[0];
				GridEXFilterCondition filter = RootTable.Filter;
				GridEXColumn filterColumn = filter != null ? RootTable.Columns[filter.Column.Key] : null;
				if (filterColumn != null && filterColumn.Bound) records = records.Where(r => filter.Matches(ReadRecord(r, filterColumn)));
				List<object> kept = records.ToList();
				if (grid.Columns.Count > 0 && kept.Count > 0)
				{
					grid.Rows.Add(kept.Count);
					for (int i = 0; i < kept.Count; i++) Fill(grid.Rows[i], kept[i]);
					for (int i = 0; i < kept.Count; i++) RaiseLoadingRow(grid.Rows[i]);
					// A filter on an unbound column can only be checked once LoadingRow has set its values.
					if (filterColumn != null && !filterColumn.Bound)
						for (int i = grid.Rows.Count - 1; i >= 0; i--)
							if (!filter.Matches(grid.Rows[i].Cells[filterColumn.Index].Value)) grid.Rows.RemoveAt(i);
					GridEXColumn groupColumn = groupKey != null ? RootTable.Columns[groupKey] : null;
					if (groupColumn != null) MakeGroups(groupColumn);
					if (grid.Rows.Count > 0) SetCurrent(Math.Min(Math.Max(keep, 0), grid.Rows.Count - 1));
				}
			}
			finally { quiet--; }
			RaiseIfMoved();
		}

		// Puts a group row before the records of each value of the column; a collapsed group keeps only its group row.
		private void MakeGroups(GridEXColumn column)
		{
			var records = grid.Rows.Cast<DataGridViewRow>().Select(r => new
			{
				r.Tag, Key = ReadCell(r, column), Values = r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray(),
			}).ToList();
			string caption = grid.Columns[column.Index].HeaderText;
			grid.Rows.Clear();
			foreach (var group in records.GroupBy(r => r.Key))
			{
				bool shown = collapsed == toggled.Contains(group.Key);
				grid.Rows[grid.Rows.Add()].Tag = new Group
				{
					Value = group.Key, Text = (shown ? "- " : "+ ") + caption + " : " + Convert.ToString(group.Key) + " (" + group.Count() + ")",
				};
				if (shown)
					foreach (var record in group) grid.Rows[grid.Rows.Add(record.Values)].Tag = record.Tag;
			}
		}

		// Follows the bound DataTable: one row added, removed or changed in place, else a full refill.
		private void OnViewChanged(object sender, ListChangedEventArgs e)
		{
			if (initializing || view == null) return;
			int count = grid.Rows.Count, index = e.NewIndex;
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
				|| e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				Bind();
				return;
			}
			bool simple = RootTable.Filter == null && groupKey == null && grid.Columns.Count > 0 && index >= 0;
			quiet++;
			try
			{
				if (simple && e.ListChangedType == ListChangedType.ItemChanged && index < count && view.Count == count)
				{
					Fill(grid.Rows[index], view[index]);
				}
				else if (simple && e.ListChangedType == ListChangedType.ItemAdded && index <= count && view.Count == count + 1)
				{
					if (index == count) grid.Rows.Add(1); else grid.Rows.Insert(index, 1);
					Fill(grid.Rows[index], view[index]);
					RaiseLoadingRow(grid.Rows[index]);
					if (Row < 0) SetCurrent(0);
				}
				else if (simple && e.ListChangedType == ListChangedType.ItemDeleted && index < count && view.Count == count - 1)
				{
					grid.Rows.RemoveAt(index);
					if (Row < 0 && grid.Rows.Count > 0) SetCurrent(Math.Min(index, grid.Rows.Count - 1));
				}
				else
				{
					RebuildRows();
				}
			}
			finally { quiet--; }
			RaiseIfMoved();
		}

		private void Fill(DataGridViewRow row, object record)
		{
			row.Tag = record;
			foreach (GridEXColumn column in RootTable.Columns)
				if (column.Bound) row.Cells[column.Index].Value = ReadRecord(record, column);
		}

		private void RaiseLoadingRow(DataGridViewRow row)
		{
			LoadingRow?.Invoke(this, new RowLoadEventArgs(new GridEXRow(this, row)));
		}

		private object ReadRecord(object record, GridEXColumn column)
		{
			if (record is DataRowView view)
				return view.Row.RowState == DataRowState.Deleted || view.Row.RowState == DataRowState.Detached ? null : view.Row[column.Key];
			PropertyDescriptor property = properties != null ? properties.Find(column.Key, true) : null;
			return property != null && record != null && !(record is Group) ? property.GetValue(record) : null;
		}
		#endregion

		#region Cells, current row, selection
		internal object ReadCell(DataGridViewRow row, GridEXColumn column)
		{
			return column.Bound ? ReadRecord(row.Tag, column) : row.Cells[column.Index].Value;
		}

		/// <summary>Writes a cell from code: to the bound record, or into the grid for an unbound column.</summary>
		internal void WriteCell(DataGridViewRow row, GridEXColumn column, object value)
		{
			quiet++;
			try
			{
				if (column.Bound && row.Tag is DataRowView record)
					record.Row[column.Key] = value ?? DBNull.Value;
				else if (column.Bound && properties != null && properties.Find(column.Key, true) is PropertyDescriptor p && !p.IsReadOnly)
					p.SetValue(row.Tag, value);
				if (row.DataGridView == grid && row.Index >= 0)
					row.Cells[column.Index].Value = column.Bound ? ReadRecord(row.Tag, column) : value;
			}
			finally { quiet--; }
			RaiseIfMoved();
		}

		// A user click (or Space) on an editable check box cell, or on a group row: shows or hides its records.
		private void Toggle(int rowIndex, int columnIndex)
		{
			if (grid.Rows[rowIndex].Tag is Group group)
			{
				if (!toggled.Remove(group.Value)) toggled.Add(group.Value);
				RebuildRows();
				return;
			}
			if (AllowEdit == InheritableBoolean.False || columnIndex >= RootTable.Columns.Count) return;
			GridEXColumn column = RootTable.Columns[columnIndex];
			if (column.ReadOnly || column.ValueType != typeof(bool)) return;
			DataGridViewRow row = grid.Rows[rowIndex];
			WriteCell(row, column, !(ReadCell(row, column) is bool value && value));
			CellValueChanged?.Invoke(this, new ColumnActionEventArgs(column));
		}

		private void SetCurrent(int index)
		{
			// (Mono's Columns.GetFirstColumn returns null, so the first shown column is looked up here.)
			DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
			if (first == null) return;
			grid.ClearSelection();
			grid.CurrentCell = grid.Rows[index].Cells[first.Index];
			grid.Rows[index].Selected = true;
		}

		// Raises SelectionChanged once the current row is another one (or the same position holds another record).
		private void RaiseIfMoved()
		{
			if (quiet > 0) return;
			int index = Row;
			object record = index >= 0 ? grid.Rows[index].Tag : null;
			if (record is DataRowView view) record = view.Row;
			if (index == lastIndex && Equals(record, lastRecord)) return;
			lastIndex = index;
			lastRecord = record;
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion
	}
}
