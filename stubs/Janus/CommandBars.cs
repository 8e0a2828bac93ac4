// Stand-in for the commercial Janus WinForms suite: only the members this project calls, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.CommandBars
{
	public enum CommandType { Command, Checkbox, ToggleButton, Separator }

	/// <summary>Where a toolbar button's text sits relative to its image.</summary>
	public enum TextAlign { Right, Left, Bottom, Underlap }

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(UICommand command) { Command = command; }
		public UICommand Command { get; }
	}

	/// <summary>
	/// A command. The manager's Commands hold the "master" commands; toolbars and context menus hold
	/// other instances with the same Key, whose own Text/ToolTipText (when set) override the master's,
	/// while Image (when not set), Enabled, Checked and sub-commands come from the master.
	/// </summary>
	public class UICommand
	{
		private InheritableBoolean enabled, isChecked;

		public UICommand() : this("") { }
		public UICommand(string key) { Key = key; }

		public string Key { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public Image Image { get; set; }
		public CommandType CommandType { get; set; }
		public List<UICommand> Commands { get; } = new List<UICommand>();

		public InheritableBoolean Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public InheritableBoolean Checked
		{
			get { return isChecked; }
			set { isChecked = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		/// <summary>Raised when Enabled or Checked changes, so the shown items follow.</summary>
		internal event EventHandler Changed;
	}

	/// <summary>Owner of the commands; raises CommandClick for a click on any toolbar or menu item.</summary>
	public class UICommandManager : Component, ISupportInitialize
	{
		public UICommandManager() { }
		public UICommandManager(IContainer container) : this() { container?.Add(this); }

		/// <summary>
		/// These four flags are only stored in this stub and nothing reads them, whereas in Janus
		/// they govern whether users may close and customize the command bars.
		/// </summary>
		public InheritableBoolean AllowClose { get; set; }
		public InheritableBoolean AllowCustomize { get; set; }
		public InheritableBoolean ShowAddRemoveButton { get; set; }
		public InheritableBoolean ShowCustomizeButton { get; set; }
		public UIRebar TopRebar { get; set; }
		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }
		public List<UICommand> Commands { get; } = new List<UICommand>();
		public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();
		public List<UIContextMenu> ContextMenus { get; } = new List<UIContextMenu>();
		public ContainerControl ContainerControl { get; set; }
		public Guid Id { get; set; }

		public event CommandEventHandler CommandClick;

		/// <summary>Attaches the menu to the control's right click.</summary>
		public void SetContextMenu(Control control, UIContextMenu menu)
		{
			if (menu != null && menu.CommandManager == null) menu.CommandManager = this;
			menu?.Rebuild();
			control.ContextMenuStrip = menu?.Strip;
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit()
		{
			foreach (UICommandBar bar in CommandBars) bar.Rebuild();
			foreach (UIContextMenu menu in ContextMenus) menu.Rebuild();
		}

		internal UICommand Master(UICommand command)
		{
			return Commands.FirstOrDefault(c => c.Key == command.Key) ?? command;
		}

		internal void Click(UICommand command)
		{
			UICommand master = Master(command);
			CommandType type = command.CommandType != CommandType.Command ? command.CommandType : master.CommandType;
			if (type == CommandType.Checkbox || type == CommandType.ToggleButton)
				master.Checked = master.Checked == InheritableBoolean.True ? InheritableBoolean.False : InheritableBoolean.True;
			CommandClick?.Invoke(this, new CommandEventArgs(command));
		}

		/// <summary>Makes the ToolStrip item showing one command instance.</summary>
		internal static ToolStripItem CreateItem(UICommandManager manager, UICommand command, bool inMenu, TextAlign align)
		{
			UICommand master = manager != null ? manager.Master(command) : command;
			CommandType type = command.CommandType != CommandType.Command ? command.CommandType : master.CommandType;
			if (type == CommandType.Separator) return new ToolStripSeparator();

			List<UICommand> subCommands = command.Commands.Count > 0 ? command.Commands : master.Commands;
			ToolStripItem item;
			if (inMenu || subCommands.Count > 0)
			{
				ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				foreach (UICommand sub in subCommands) dropDown.DropDownItems.Add(CreateItem(manager, sub, true, align));
				item = dropDown;
			}
			else
			{
				item = new ToolStripButton();
			}
			item.Text = !string.IsNullOrEmpty(command.Text) ? command.Text : master.Text;
			item.ToolTipText = !string.IsNullOrEmpty(command.ToolTipText) ? command.ToolTipText
				: !string.IsNullOrEmpty(master.ToolTipText) ? master.ToolTipText : master.Text;
			item.Image = command.Image ?? master.Image;
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			if (!inMenu)
				item.TextImageRelation = align == TextAlign.Left ? TextImageRelation.TextBeforeImage
					: align == TextAlign.Right ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
			if (subCommands.Count == 0)
				item.Click += (s, e) => manager?.Click(command);

			EventHandler sync = (s, e) =>
			{
				item.Enabled = master.Enabled != InheritableBoolean.False && command.Enabled != InheritableBoolean.False;
				bool on = master.Checked == InheritableBoolean.True;
				if (item is ToolStripButton button) button.Checked = on;
				if (item is ToolStripMenuItem menuItem) menuItem.Checked = on;
			};
			master.Changed += sync;
			if (master != command) command.Changed += sync;
			item.Disposed += (s, e) => { master.Changed -= sync; command.Changed -= sync; };
			sync(null, null);
			return item;
		}

		internal static void Fill(ToolStripItemCollection items, UICommandManager manager, IEnumerable<UICommand> commands, bool inMenu, TextAlign align)
		{
			foreach (ToolStripItem old in items.Cast<ToolStripItem>().ToArray()) old.Dispose();
			items.Clear();
			foreach (UICommand command in commands) items.Add(CreateItem(manager, command, inMenu, align));
		}
	}

	/// <summary>A toolbar: a ToolStrip whose buttons show the commands.</summary>
	public class UICommandBar : ToolStrip, ISupportInitialize
	{
		public UICommandBar()
		{
			GripStyle = ToolStripGripStyle.Hidden;
		}

		public UICommandManager CommandManager { get; set; }
		public List<UICommand> Commands { get; } = new List<UICommand>();
		public string Key { get; set; }
		public int MergeRowOrder { get; set; }
		public int RowIndex { get; set; }
		/// <summary>
		/// FloatingLocation, FloatingSize, RowIndex and MergeRowOrder are only stored here; the bar
		/// never floats or moves between rows, unlike a Janus command bar.
		/// </summary>
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public TextAlign TextAlign { get; set; }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { Rebuild(); }

		internal void Rebuild()
		{
			UICommandManager.Fill(Items, CommandManager, Commands, false, TextAlign);
		}
	}

	/// <summary>A docking strip along one side of the form that holds command bars.</summary>
	public class UIRebar : Control, ISupportInitialize
	{
		public UICommandManager CommandManager { get; set; }
		public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

		void ISupportInitialize.BeginInit() { }
		/// <summary>
		/// EndInit does nothing in this stub, and the bars listed in CommandBars are never added to
		/// the rebar or laid out, whereas a Janus rebar hosts and arranges its command bars.
		/// </summary>
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>A context menu (a ContextMenuStrip) showing the commands.</summary>
	public class UIContextMenu : Component, ISupportInitialize
	{
		private ContextMenuStrip strip;

		public UICommandManager CommandManager { get; set; }
		public List<UICommand> Commands { get; } = new List<UICommand>();
		public string Key { get; set; }

		internal ContextMenuStrip Strip
		{
			get
			{
				if (strip == null)
				{
					strip = new ContextMenuStrip();
					strip.Opening += (s, e) => e.Cancel = strip.Items.Count == 0;
				}
				return strip;
			}
		}

		internal void Rebuild()
		{
			UICommandManager.Fill(Strip.Items, CommandManager, Commands, true, TextAlign.Right);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { Rebuild(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) strip?.Dispose();
			base.Dispose(disposing);
		}
	}
}
