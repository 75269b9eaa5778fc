// Stand-in for the DarkUI control library's docking types: plain WinForms controls with the members
// the plug-in and the host stand-in use.
using System.Windows.Forms;

namespace DarkUI.Docking
{
    /// <summary>A panel of a dockable window; DockText is its title.</summary>
    public class DarkDockContent : UserControl
    {
        public string DockText { get; set; }
    }

    /// <summary>A tool window a plug-in may hand to the host.</summary>
    public class DarkToolWindow : DarkDockContent
    {
    }

    /// <summary>The base class of the host's documents.</summary>
    public class DarkDocument : DarkDockContent
    {
    }
}
