// Stand-in for the commercial Janus WinForms suite: only the members this project calls, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// The grid's column layout, read from LayoutString. This stand-in's own format (not the real
	/// Janus one) is a small XML document; every &lt;Column&gt; element anywhere in it is one grid
	/// column, in grid order (that order gives Cells[i] and Column.Index, hidden columns included):
	///
	///   &lt;GridEXLayoutData&gt;&lt;RootTable&gt;&lt;Columns&gt;
	///     &lt;Column Key="nom" Caption="Nom" Width="150" ReadOnly="true"/&gt;
	///     &lt;Column Key="active" Caption="Active" Width="50"/&gt;
	///     &lt;Column Key="Image" Unbound="true" Type="Image" Width="20"/&gt;
	///   &lt;/Columns&gt;&lt;/RootTable&gt;&lt;/GridEXLayoutData&gt;
	///
	/// Attributes: Key (required): the bound field (DataTable column name or public property name of
	/// the bound objects), also the key for Cells["..."] and RootTable.Columns["..."]. Caption: header
	/// text (default: the DataColumn's Caption, else the Key). Width: pixels (default 100).
	/// Visible: "false" hides the column (it keeps its index). ReadOnly: "true" stops the user from
	/// toggling a check box column (text cells are never edited in this stand-in; AllowEdit=False
	/// makes every column read-only). Unbound: "true" for a column not bound to any field; its
	/// values live in the grid and are set from code, e.g. in LoadingRow (a Key that the bound
	/// source does not have is also treated as unbound). Type: for unbound columns only, "Image"
	/// (shows GridEXCell.Image), "CheckBox" or "Text" (default); bound columns take the field's type
	/// (bool gives a check box column).
	/// A null, empty or unreadable string, or one with no Column element, means: the columns of the
	/// bound DataTable (or the public properties of the bound objects) in their own order.
	/// </summary>
	public class GridEXLayout
	{
		public string LayoutString { get; set; }

		internal List<GridEXColumn> ReadColumns()
		{
			List<GridEXColumn> columns = new List<GridEXColumn>();
			if (string.IsNullOrWhiteSpace(LayoutString)) return columns;
			XmlDocument document = new XmlDocument();
			try { document.LoadXml(LayoutString); }
			catch (XmlException) { return columns; }
			foreach (XmlElement element in document.GetElementsByTagName("Column"))
			{
				string key = element.GetAttribute("Key");
				if (key.Length == 0) continue;
				GridEXColumn column = new GridEXColumn(key);
				column.Caption = element.HasAttribute("Caption") ? element.GetAttribute("Caption") : null;
				int width;
				if (int.TryParse(element.GetAttribute("Width"), out width)) column.Width = width;
				column.Visible = !IsTrue(element, "Visible", false);
				column.ReadOnly = IsTrue(element, "ReadOnly", true);
				column.Unbound = IsTrue(element, "Unbound", true);
				string type = element.GetAttribute("Type");
				column.DeclaredType = type.Equals("Image", StringComparison.OrdinalIgnoreCase) ? typeof(System.Drawing.Image)
					: type.Equals("CheckBox", StringComparison.OrdinalIgnoreCase) ? typeof(bool) : typeof(string);
				columns.Add(column);
			}
			return columns;
		}

		// With want=true: is the attribute "true"? With want=false: is it "false"?
		private static bool IsTrue(XmlElement element, string name, bool want)
		{
			return element.GetAttribute(name).Equals(want ? "true" : "false", StringComparison.OrdinalIgnoreCase);
		}
	}
}
