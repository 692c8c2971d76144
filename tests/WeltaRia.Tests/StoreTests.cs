using WeltaRia.View;
using WeltaRia.View.Book;

namespace WeltaRia.Tests
{
    public class StoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the test server is started before each
        /// one.
        /// </summary>
        public StoreTests() => Server.Start();

        /// <summary>
        /// Only BookItem children count as tiles; any other control in the panel is skipped.
        /// </summary>
        private static List<BookItem> Tiles(Control page) =>
            Ui.Field<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.OfType<BookItem>().ToList();

        private static string Badge(Home home) => Ui.Field<Guna.UI2.WinForms.Guna2NotificationPaint>(home, "guna2NotificationPaint1").Text;

        /// <summary>
        /// Details load asynchronously, so callers get the page only once its title label is
        /// visible.
        /// </summary>
        private static async Task<BookDetails> OpenDetails(Home home, BookItem tile)
        {
            await Ui.Call(tile, "Open");
            var details = Assert.IsType<BookDetails>(App.Page(home));
            await Ui.Until(() => Ui.Field<Label>(details, "title").Visible);
            return details;
        }

        [Fact]
        public void HomePage_ListsPopularBooks_AndATileOpensItsDetails() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // Tiles appear only after loading, so wait for the two seeded popular books before
            // indexing them.
            await Ui.Until(() => Tiles(home.HomeContent).Count == 2);

            var details = await OpenDetails(home, Tiles(home.HomeContent)[1]);

            // The second popular tile is book "2", so its details must show that book's seeded
            // values.
            Assert.Equal("2", details.BookId);
            Assert.Equal("Cell Biology", Ui.Field<Label>(details, "title").Text);
            Assert.Equal("Biology", Ui.Field<Label>(details, "subLbl").Text);
            Assert.Equal("No Description", Ui.Field<Label>(details, "desc").Text);
            Assert.Equal("Buy Now for ₦2000", Ui.Field<Control>(details, "buyBtn").Text);
        });

        [Fact]
        public void StorePage_FromNav_ListsEveryBook() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            Ui.Click(home, "guna2TileButton2_Click");

            Assert.Same(home.Store, App.Page(home));
            await Ui.Until(() => Tiles(home.Store).Count == 3);
            var details = await OpenDetails(home, Tiles(home.Store)[0]);
            Assert.Equal("Numbers, expressions and simple equations.", Ui.Field<Label>(details, "desc").Text);
        });

        [Fact]
        public void BookDetails_SignedIn_BuyNowRaisesBadgeAndSaveListsTheBook() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            // Opened directly by id, bypassing the store, so the buy and save steps are the only
            // actions tested.
            home.OpenChildForm(new BookDetails(home, "3"));
            var details = (BookDetails)App.Page(home);

            Ui.Click(details, "buyBtn_Click");
            // One purchase of an empty cart must raise the badge to exactly "1".
            await Ui.Until(() => Badge(home) == "1");
            Ui.Click(details, "guna2Button2_Click");
            // A saved book disables its save button, which is the signal the save finished.
            await Ui.Until(() => !Ui.Field<Control>(details, "guna2Button2").Enabled);

            Ui.Click(home, "guna2TileButton7_Click");
            // Awaiting the load here makes the list reflect the saved book before it is asserted.
            await home.Bookmark.LoadContent();
            Assert.Equal("English Grammar", Assert.Single(Tiles(home.Bookmark)).Book!.Title);
        });

        [Fact]
        public void BookDetails_LookupFailsOrFindsNoBook_KeepsThePlaceholder() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // Id "404" has no seeded book, so the first lookup finds nothing.
            var details = new BookDetails(home, "404");
            await Ui.Call(details, "GetBookAsync");
            // A successful answer whose data list is empty must also leave the page untouched.
            using (new FakeServer(200, "{\"data\":[]}"))
            {
                // The new ApiService is built inside the using block, while the fake server is in
                // place.
                typeof(Home).GetProperty("Api", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.SetValue(home, new Repo.ApiService());
                await Ui.Call(details, "GetBookAsync");
            }
            // "label1" is the placeholder title, so neither lookup may overwrite it.
            Assert.Equal("label1", Ui.Field<Label>(details, "title").Text);
        });

        [Fact]
        public void BookDetails_SignedOut_BuyAndSaveDoNothing() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var details = new BookDetails(home, "3");
            Ui.Click(details, "buyBtn_Click");
            Ui.Click(details, "guna2Button2_Click");
            // There is nothing to await when signed out, so a short delay lets any handler act
            // before checking nothing changed.
            await Task.Delay(300);
            Assert.Equal(Cursors.Default, details.Cursor);
            Assert.True(Ui.Field<Control>(details, "guna2Button2").Enabled);
        });

        [Fact]
        public void Search_ListsMatchingBooksClassesAndSubjects_EmptyQueryIsNotSent() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            Ui.Click(home, "guna2TileButton11_Click");
            var search = home.Search;
            // A whitespace-only query must produce no tiles.
            Ui.Field<Guna.UI2.WinForms.Guna2TextBox>(search, "queryTxt").Text = "  ";
            await search.LoadBooksAsync();
            Assert.Empty(Tiles(search));

            Ui.Field<Guna.UI2.WinForms.Guna2TextBox>(search, "queryTxt").Text = "jss";
            await search.LoadBooksAsync();

            Assert.Equal(new[] { "Algebra Basics", "English Grammar" }, Tiles(search).Select(t => t.Book!.Title));
            // "jss" matches a class but no subject, so the subjects list stays empty.
            Assert.Equal("Classes: JSS 1\nSubjects: ", Ui.Field<Label>(search, "matches").Text);
            await OpenDetails(home, Tiles(search)[1]);
        });

        [Fact]
        public void Cart_ListsItemsAndRemovesOne_BadgeFollows() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            foreach (var id in new[] { "1", "2" })
                await home.UserApi!.AddCartItemAsync(new Model.DTOs.AddCart { BookId = id });
            Ui.Click(home, "guna2TileButton10_Click");
            // Both the tiles and the badge are loaded asynchronously, so wait until both agree on
            // two items.
            await Ui.Until(() => Tiles(home.Cart).Count == 2 && Badge(home) == "2");

            // Removing the first tile must drop it from the list and lower the badge in the same
            // step.
            await Ui.Call(Tiles(home.Cart)[0], "RemoveAsync");

            Assert.Equal("Cell Biology", Assert.Single(Tiles(home.Cart)).Book!.Title);
            Assert.Equal("1", Badge(home));
        });

        [Fact]
        public void SavedBooks_RemoveOne_AndSignedOutPageIsEmpty() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            foreach (var id in new[] { "1", "3" })
                await home.UserApi!.AddToSavedItemAsync(id);
            Ui.Click(home, "guna2TileButton7_Click");
            await Ui.Until(() => Tiles(home.Bookmark).Count == 2);
            await Ui.Call(Tiles(home.Bookmark)[0], "RemoveAsync");
            Assert.Equal("3", Assert.Single(Tiles(home.Bookmark)).Book!.BookId);

            // After log-out, both the saved list and the badge must fall back to empty and "0".
            await home.ProcessLogOut();
            await home.Bookmark.LoadContent();
            Assert.Empty(Tiles(home.Bookmark));
            await home.GetCartCountAsync();
            Assert.Equal("0", Badge(home));
        });

        [Fact]
        public void CartBadge_ServerGivesNoCount_ShowsZero() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            await home.UserApi!.AddCartItemAsync(new Model.DTOs.AddCart { BookId = "1" });
            // The server answers successfully but gives no count, so the badge must show "0", not
            // the earlier "1".
            using (new FakeServer(200, "{\"message\":\"no count\"}"))
            {
                typeof(Home).GetProperty("UserApi", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.SetValue(home, new Repo.ApiService("t"));
                await home.GetCartCountAsync();
            }
            Assert.Equal("0", Badge(home));
        });
    }
}
