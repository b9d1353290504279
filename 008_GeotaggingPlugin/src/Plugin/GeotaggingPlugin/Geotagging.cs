/*
 * Registers a geotagging tool as a plugin under the host's Tools menu; it builds no tool window at
 * start and opens its interface as a document when run.
 */
using DarkUI.Docking;
using DarkUI.Forms;
using gdGCS;
using GDPlugin;

namespace GeotaggingPlugin
{
    public class Geotagging : IPlugin
    {
        public DarkToolWindow pluginUI { get; set; }

        public bool isWidget => false;

        public string Name => "Geo tagging tool";

        public string MenuPath => "Tools/" + Name;
        public string gcsVersion => "1.5.0.x";

        public bool isLicenseValidated { get; set; }

        public void RunOnStart()
        {
            pluginUI = null;
        }
        
        public void Run()
        {
            // Each call passes a new GeotaggingUI with a fixed document key to the main view
            // singleton.
            MainView.GetInstance().CreateActivateDocument(new GeotaggingUI(), "PluginGeotaggingTool");
        }

        public void RunOnClose()
        {

        }
    }
}
