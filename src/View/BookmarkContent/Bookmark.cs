/*
 * Lists the user's saved books as BookItem tiles in a scrolling flow panel. The constructor shows
 * one placeholder tile. On Load, LoadContent fetches the saved items through Home.UserApi and
 * replaces the tiles with one per item. It empties the panel when there is no client or no data.
 */
using WeltaRia.Model.Response;

namespace WeltaRia.View.BookmarkContent
{
    public partial class Bookmark : UserControl
    {
        public List<BookItem> SavedBooks { get; set; }
        public Home Home { get; private set; }
        public Bookmark(Home home)
        {
            InitializeComponent();

            Home = home;

            // The placeholder is a BookItem with no book data, and it stays visible until the
            // fetch finishes.
            SavedBooks = new List<BookItem>()
            {
                new BookItem(Home, false, null)
            };
            flowLayoutPanel1.Controls.Clear();
            foreach(BookItem book in SavedBooks)
            {
                flowLayoutPanel1.Controls.Add(book);
            }
        }

        private async Task GetSavedBooksAsync()
        {
            if (Home.UserApi != null)
            {
                WishlistResponse? savedItems = await Home.UserApi.GetSavedItemsAsync();
                if (savedItems != null && savedItems.Data != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // SavedBooks is rebuilt first, then the panel is cleared and refilled from
                        // it, so both hold the same tiles: three saved items give three tiles.
                        SavedBooks.Clear();
                        foreach (WishlistDatum item in savedItems.Data)
                        {
                            SavedBooks.Add(new BookItem(Home, item, false));
                        }
                        flowLayoutPanel1.Controls.Clear();
                        foreach (BookItem book in SavedBooks)
                        {
                            flowLayoutPanel1.Controls.Add(book);
                        }
                    }));
                }
                else
                {
                    // Only the panel is cleared here; SavedBooks still holds its previous tiles.
                    flowLayoutPanel1.Controls.Clear();
                }
            }
            else
            {
                flowLayoutPanel1.Controls.Clear();
            }
        }

        /// <summary>
        /// Internal, so other code in the assembly can reload the list; the wait cursor spans the
        /// whole fetch.
        /// </summary>
        internal async Task LoadContent()
        {
            this.Cursor = Cursors.WaitCursor;
            await GetSavedBooksAsync();
            this.Cursor = Cursors.Default;
        }
        private async void Bookmark_Load(object sender, EventArgs e)
        {
            await LoadContent();
        }
    }
}
