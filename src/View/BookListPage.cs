/*
 * Base for pages that show book tiles. A subclass supplies LoadBooksAsync, which runs on the first
 * Load event or on a later StartLoading call.
 */
using System.ComponentModel;

namespace WeltaRia.View
{
    /// <summary>
    /// A page of book tiles under a heading. The books load on a BackgroundWorker when the page
    /// first shows, as the Videos page does.
    /// </summary>
    public abstract class BookListPage : UserControl
    {
        public Home Home { get; private set; }
        protected readonly Panel header;
        protected readonly FlowLayoutPanel flowLayoutPanel1;
        private readonly BackgroundWorker backgroundWorker1 = new BackgroundWorker();

        protected BookListPage(Home home, string heading, string subheading)
        {
            Home = home;
            flowLayoutPanel1 = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(10, 0, 0, 0) };
            header = new Panel { Dock = DockStyle.Top, Height = 66 };
            header.Controls.Add(new Label { AutoSize = true, Font = new Font("Segoe UI", 8F), Location = new Point(20, 41), Text = subheading });
            header.Controls.Add(new Label { AutoSize = true, Font = new Font("Segoe UI", 12F), Location = new Point(20, 15), Text = heading });
            Controls.Add(flowLayoutPanel1);
            Controls.Add(header);
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            Load += (s, e) => StartLoading();
        }

        internal abstract Task LoadBooksAsync();

        protected void StartLoading()
        {
            // RunWorkerAsync throws if the worker is still busy, so a request made during a run is
            // dropped.
            if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, so it only posts the load to the control's UI thread,
            // where controls may be touched; the awaited fetch then continues there.
            BeginInvoke(new MethodInvoker(async () =>
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    await LoadBooksAsync();
                }
                catch (Exception)
                {
                    // A failed fetch keeps what is on screen.
                }
                // This runs after success or after a swallowed failure, so the wait cursor is
                // reset in both cases.
                Cursor = Cursors.Default;
            }));
        }

        internal void ShowBooks(IEnumerable<BookItem> books)
        {
            // Every tile is built before the panel is cleared, so a constructor that throws leaves
            // the old tiles in place.
            var tiles = books.ToArray();
            flowLayoutPanel1.Controls.Clear();
            flowLayoutPanel1.Controls.AddRange(tiles);
        }
    }
}
