/*
 * Fills the shared book-tile page with the store's popular books as store tiles; when the call
 * returns no data, the tiles already shown stay.
 */
namespace WeltaRia.View.HomeContent
{
    /// <summary>
    /// The start page: the store's popular books.
    /// </summary>
    public class HomeContent : BookListPage
    {
        public HomeContent(Home home) : base(home, "Popular Books", "What readers are buying")
        {
        }

        internal void LoadContent() => StartLoading();

        internal override async Task LoadBooksAsync()
        {
            var books = await Home.Api.GetPopularBooksAsync();
            if (books?.Data != null)
                ShowBooks(books.Data.Select(b => new BookItem(Home, false, b)));
        }
    }
}
