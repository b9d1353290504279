// Stand-in for the plug-in contract of the gdGCS ground-control-station host, which can't be had here.
using DarkUI.Docking;

namespace GDPlugin
{
    public interface IPlugin
    {
        DarkToolWindow pluginUI { get; set; }
        bool isWidget { get; }
        string Name { get; }
        /// <summary>Where the host shows the plug-in in its menu, e.g. "Tools/Geo tagging tool".</summary>
        string MenuPath { get; }
        string gcsVersion { get; }
        /// <summary>Set by the host after it has checked the plug-in's licence.</summary>
        bool isLicenseValidated { get; set; }
        void RunOnStart();
        void Run();
        void RunOnClose();
    }
}
