// Stand-in for the commercial Janus WinForms suite: only the members this project calls, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }
	public enum ButtonAppearance { Regular, Flat }
	public enum FocusStyle { Solid }
	public enum HideSelection { Highlight, HighlightInactive }
	public enum SelectionMode { SingleSelection, MultipleSelection }
	public enum CellToolTip { NoToolTip, TruncatedText }
	public enum ConditionOperator { Equal, Contains }
	/// <summary>A row shows a record, or heads a group (see GridEX).</summary>
	public enum RowType { Record, GroupHeader }

	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

	public class ColumnActionEventArgs : EventArgs
	{
		public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
		public GridEXColumn Column { get; }
	}

	public class RowLoadEventArgs : EventArgs
	{
		public RowLoadEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; }
	}

	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; }
	}

	/// <summary>Colours set by the designer (back and fore colour).</summary>
	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	public class GridEXEditorsControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}

	public class GridEXColumn
	{
		internal GridEXColumn(string key) { Key = key; Width = 100; Visible = true; }

		public string Key { get; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
		/// <summary>Position in RootTable.Columns, the index of Cells[int].</summary>
		public int Index { get; internal set; }
		internal bool ReadOnly, Unbound, Bound;
		internal Type DeclaredType, ValueType;
	}

	public class GridEXColumnCollection : Collection<GridEXColumn>
	{
		/// <summary>The column with this key (case-insensitive), or null.</summary>
		public GridEXColumn this[string key]
		{
			get { return this.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}
	}

	public class GridEXFilterCondition
	{
		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }

		internal bool Matches(object value)
		{
			string text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
			string wanted = Convert.ToString(Value1) ?? "";
			return ConditionOperator == ConditionOperator.Contains
				? text.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0
				: Equals(value, Value1) || string.Equals(text, wanted, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>The grid's only table: its columns and its filter.</summary>
	public class GridEXTable
	{
		private readonly GridEX grid;
		internal GridEXTable(GridEX grid) { this.grid = grid; }

		public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();
		internal GridEXFilterCondition Filter { get; private set; }

		/// <summary>Replaces the current filter: only the rows matching the condition stay.</summary>
		public void ApplyFilter(GridEXFilterCondition condition)
		{
			Filter = condition != null && condition.Column != null ? condition : null;
			grid.RebuildRows();
		}

		public void RemoveFilter()
		{
			if (Filter == null) return;
			Filter = null;
			grid.RebuildRows();
		}
	}

	/// <summary>One grid row. DataRow is the bound record: a DataRowView, or the element of the bound array.</summary>
	public class GridEXRow
	{
		internal readonly GridEX Grid;
		internal readonly DataGridViewRow Inner;

		internal GridEXRow(GridEX grid, DataGridViewRow inner)
		{
			Grid = grid;
			Inner = inner;
			Cells = new GridEXCellCollection(this);
		}

		public GridEXCellCollection Cells { get; }
		public int RowIndex { get { return Inner.Index; } }
		public RowType RowType { get { return Inner.Tag is GridEX.Group ? RowType.GroupHeader : RowType.Record; } }
		public object DataRow { get { return Inner.Tag; } }
	}

	public class GridEXCellCollection
	{
		private readonly GridEXRow row;
		internal GridEXCellCollection(GridEXRow row) { this.row = row; }

		public int Count { get { return row.Grid.RootTable.Columns.Count; } }
		public GridEXCell this[int index] { get { return new GridEXCell(row, row.Grid.RootTable.Columns[index]); } }

		public GridEXCell this[string key]
		{
			get
			{
				GridEXColumn column = row.Grid.RootTable.Columns[key];
				if (column == null) throw new ArgumentException("The grid has no column '" + key + "'.", nameof(key));
				return new GridEXCell(row, column);
			}
		}
	}

	/// <summary>
	/// One cell. Value reads and writes the bound record (unbound columns: the value kept by the
	/// grid). Setting Value or Image from code never raises CellValueChanged.
	/// </summary>
	public class GridEXCell
	{
		private readonly GridEXRow row;
		internal GridEXCell(GridEXRow row, GridEXColumn column) { this.row = row; Column = column; }

		public GridEXColumn Column { get; }

		public object Value
		{
			get { return row.Grid.ReadCell(row.Inner, Column); }
			set { row.Grid.WriteCell(row.Inner, Column, value); }
		}

		/// <summary>The picture shown by an image column.</summary>
		public Image Image
		{
			get { return Value as Image; }
			set { if (typeof(Image).IsAssignableFrom(Column.ValueType)) Value = value; }
		}
	}

	public class GridEXSelectedItem
	{
		private readonly GridEXRow row;
		internal GridEXSelectedItem(GridEXRow row) { this.row = row; }
		public GridEXRow GetRow() { return row; }
	}

	/// <summary>The selected rows at the time SelectedItems was read, in grid order.</summary>
	public class GridEXSelectedItemCollection : ReadOnlyCollection<GridEXSelectedItem>
	{
		internal GridEXSelectedItemCollection(IList<GridEXSelectedItem> items) : base(items) { }
	}
}
