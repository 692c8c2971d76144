namespace WeltaRia.View
{
    /// <summary>
    /// The page shown to a signed-out user while there is no connection.
    /// </summary>
    public class OfflineModeControl : UserControl
    {
        public Home Home { get; private set; }

        /// <summary>
        /// A static page: nothing is loaded and nothing responds to clicks.
        /// </summary>
        public OfflineModeControl(Home home)
        {
            Home = home;
            var label = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Font = new Font("Segoe UI", 12F),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "You are offline. The store needs an internet connection."
            };
            var picture = new PictureBox
            {
                Dock = DockStyle.Fill,
                Image = Properties.Resources.offline,
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            // The fill picture goes in before the top label, so the label keeps its strip.
            Controls.Add(picture);
            Controls.Add(label);
        }
    }
}
