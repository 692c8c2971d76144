namespace WeltaRia.View.Cart
{
    /// <summary>
    /// The signed-in user's cart; each book can be removed. Signed out, the page is empty.
    /// </summary>
    public class Cart : BookListPage
    {
        public Cart(Home home) : base(home, "Cart", "Books waiting for checkout")
        {
        }

        internal Task LoadContent() => LoadBooksAsync();

        internal override async Task LoadBooksAsync()
        {
            var items = Home.UserApi != null ? await Home.UserApi.GetCartItemsAsync() : null;
            ShowBooks(items?.Data?.Select(b => new BookItem(Home, b, true)) ?? Enumerable.Empty<BookItem>());
            await Home.GetCartCountAsync();
        }
    }
}
