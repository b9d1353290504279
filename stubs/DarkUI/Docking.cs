// Stand-in for the DarkUI WinForms library (not served): the docking content classes that the
// GeotaggingPlugin, the gdGCS stand-in and GeotaggingUI use, over plain WinForms controls.
using System.Drawing;
using System.Windows.Forms;

namespace DarkUI.Docking
{
    /// <summary>Content that a dock panel shows, with the text of its tab.</summary>
    public class DarkDockContent : UserControl
    {
        public string DockText { get; set; }

        public DarkDockContent()
        {
            BackColor = Color.FromArgb(60, 63, 65);
            ForeColor = Color.Gainsboro;
        }
    }

    /// <summary>A document in the main area of the dock panel.</summary>
    public class DarkDocument : DarkDockContent
    {
    }

    /// <summary>A tool window docked at a side of the dock panel.</summary>
    public class DarkToolWindow : DarkDockContent
    {
    }
}
