/*
 * Builds a video tile from a clip icon and a subject-and-class caption; clicking either one opens
 * the stored link through the shell.
 */
using System.Diagnostics;

namespace WeltaRia.View.Controls
{
    /// <summary>
    /// A video tile: its subject and class; a click opens the video link in the browser.
    /// </summary>
    public class VideoItem : UserControl
    {
        public Home Home { get; private set; }
        public string Link { get; private set; }

        public VideoItem(Home home, string link, string subject, string className)
        {
            Home = home;
            Link = link;
            // The tile has a fixed size; the caption takes the bottom 40 pixels and the picture
            // fills the rest.
            Size = new Size(180, 150);
            Margin = new Padding(10);
            Cursor = Cursors.Hand;
            var picture = new PictureBox
            {
                Dock = DockStyle.Fill,
                Image = Properties.Resources.Video_Clip,
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            var caption = new Label
            {
                Dock = DockStyle.Bottom,
                Height = 40,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = $"{subject}\n{className}"
            };
            Controls.Add(picture);
            Controls.Add(caption);
            picture.Click += (s, e) => OpenLink();
            caption.Click += (s, e) => OpenLink();
        }

        private void OpenLink()
        {
            // A null or empty link does nothing.
            if (string.IsNullOrEmpty(Link)) return;
            try
            {
                // With shell execute on, the link is handed to Windows, which opens a URL in the
                // default browser.
                Process.Start(new ProcessStartInfo
                {
                    FileName = Link,
                    UseShellExecute = true
                });
            }
            catch (Exception)
            {
                // Any start failure, such as no handler for the link, shows this one message and
                // is otherwise dropped.
                MessageBox.Show("Failed to open browser.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
