using System;
using System.Windows.Forms;
using GDPlugin;
using GeotaggingPlugin;

namespace GeotaggingHost
{
    /// <summary>
    /// Does the gdGCS host's part: loads the plug-in, shows its menu path, runs it in the main view and closes it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            IPlugin plugin = new Geotagging();
            plugin.RunOnStart();
            Console.WriteLine("Menu: " + plugin.MenuPath);

            plugin.Run();
            var mainView = gdGCS.MainView.GetInstance();
            mainView.FormClosed += (s, e) => plugin.RunOnClose();
            Application.Run(mainView);
            Console.WriteLine("Closed " + plugin.Name);
        }
    }
}
