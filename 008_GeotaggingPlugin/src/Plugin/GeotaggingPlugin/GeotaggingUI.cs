/*
 * Builds a docked window with two path boxes, browse buttons that fill them from dialogs, a tag
 * button and a list for the report. The tag button passes both box texts unchanged to
 * PhotoTagger.TagFolder and shows each returned line in the list. Nothing is checked before the
 * call, so an empty or wrong path only surfaces as the error line TagPhotos adds.
 */
using System;
using System.Windows.Forms;
using DarkUI.Docking;

namespace GeotaggingPlugin
{
    /// <summary>
    /// The tool's window: pick a folder of JPEG photos and a GPS track, then tag the photos and see what was written.
    /// </summary>
    public class GeotaggingUI : DarkDocument
    {
        private readonly TextBox folderBox = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox trackBox = new TextBox { Dock = DockStyle.Fill };
        private readonly ListBox results = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public GeotaggingUI()
        {
            DockText = "Geo tagging tool";

            // The grid has three columns (label, box, button) and four rows; the middle column and
            // the last row take all spare space, so the boxes widen and the list grows with the
            // window.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            var browseFolder = new Button { Text = "Browse...", AutoSize = true };
            browseFolder.Click += (s, e) =>
            {
                // The dialog opens at the folder already typed, and the box only changes on OK;
                // the using block disposes the dialog however it closes.
                using (var dialog = new FolderBrowserDialog { SelectedPath = folderBox.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        folderBox.Text = dialog.SelectedPath;
            };
            var browseTrack = new Button { Text = "Browse...", AutoSize = true };
            browseTrack.Click += (s, e) =>
            {
                // The filter lists CSV first, so it is the default choice; cancelling leaves the
                // track box as it was.
                using (var dialog = new OpenFileDialog { Filter = "GPS track (*.csv)|*.csv|All files (*.*)|*.*" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        trackBox.Text = dialog.FileName;
            };
            var tag = new Button { Text = "Tag photos", AutoSize = true };
            tag.Click += (s, e) => TagPhotos();

            layout.Controls.Add(new Label { Text = "Photo folder", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            layout.Controls.Add(folderBox, 1, 0);
            layout.Controls.Add(browseFolder, 2, 0);
            layout.Controls.Add(new Label { Text = "GPS track (CSV: time, latitude, longitude, altitude)", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            layout.Controls.Add(trackBox, 1, 1);
            layout.Controls.Add(browseTrack, 2, 1);
            layout.Controls.Add(tag, 2, 2);
            layout.Controls.Add(results, 0, 3);
            // The results list is in the last row, the one sized at 100 percent, and spans all
            // three columns, so it fills the rest of the window.
            layout.SetColumnSpan(results, 3);
            Controls.Add(layout);
        }

        private void TagPhotos()
        {
            // Clearing first means the list shows only the current run's report.
            results.Items.Clear();
            try
            {
                foreach (var line in PhotoTagger.TagFolder(folderBox.Text, trackBox.Text))
                    results.Items.Add(line);
            }
            catch (Exception e)
            {
                // TagFolder builds its whole report before returning, so an exception it lets
                // through, such as a missing folder or track file, leaves only this one line in
                // the list.
                results.Items.Add("Tagging failed: " + e.Message);
            }
        }
    }
}
