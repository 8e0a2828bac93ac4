// Stand-in for the commercial Janus WinForms suite: only the members this project calls, built on Windows Forms.

namespace Janus.Windows.UI
{
	/// <summary>Three-state flag of the command bars (Default behaves as True).</summary>
	public enum InheritableBoolean { Default, True, False }
}

namespace Janus.Windows.UI.Dock
{
	// The namespace is imported (DossierErreurs.cs) but nothing in it is used.
	internal sealed class DockNamespacePlaceholder { }
}
