// Stand-in for the main view of the gdGCS ground-control-station host, which can't be had here:
// a plain form that shows the documents it is given, one tab each.
using System.Drawing;
using System.Windows.Forms;
using DarkUI.Docking;
using DarkUI.Forms;

namespace gdGCS
{
    public class MainView : DarkForm
    {
        private static MainView instance;
        private readonly TabControl documents = new TabControl { Dock = DockStyle.Fill };

        public static MainView GetInstance()
        {
            return instance ?? (instance = new MainView());
        }

        private MainView()
        {
            Text = "gdGCS (stand-in)";
            Size = new Size(900, 600);
            Controls.Add(documents);
        }

        /// <summary>Shows the document in a tab of that name, or brings its tab forward when it is open.</summary>
        public void CreateActivateDocument(DarkDocument document, string name)
        {
            if (!documents.TabPages.ContainsKey(name))
            {
                var page = new TabPage(document.DockText ?? name) { Name = name };
                document.Dock = DockStyle.Fill;
                page.Controls.Add(document);
                documents.TabPages.Add(page);
            }
            documents.SelectedTab = documents.TabPages[name];
        }
    }
}
