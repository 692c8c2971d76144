namespace WeltaRia.Util
{
    /// <summary>
    /// Helpers the Home window hands to its pages and dialogs.
    /// </summary>
    internal class Functions
    {
        public Home Home { get; private set; }

        public Functions(Home home)
        {
            Home = home;
        }

        /// <summary>
        /// Dims the Home window with a half-transparent overlay and shows the form as a dialog
        /// over it; the overlay goes when the dialog closes.
        /// </summary>
        public void openChildDialogOverlay(Form form)
        {
            using var overlay = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                BackColor = Color.Black,
                Opacity = 0.5,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Bounds = Home.Bounds
            };
            overlay.Show(Home);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(overlay);
        }
    }
}
