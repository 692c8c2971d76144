namespace WeltaRia.View.StoreContent
{
    /// <summary>
    /// The e-book store: every book the store sells.
    /// </summary>
    public class Store : BookListPage
    {
        public Store(Home home) : base(home, "E-Book Store", "All books")
        {
        }

        internal void LoadContent() => StartLoading();

        internal override async Task LoadBooksAsync()
        {
            var books = await Home.Api.GetBooksAsync();
            // A null reply or no data keeps the current tiles.
            if (books?.Data != null)
                ShowBooks(books.Data.Select(b => new BookItem(Home, false, b)));
        }
    }
}
