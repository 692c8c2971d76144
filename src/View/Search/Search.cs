namespace WeltaRia.View.Search
{
    /// <summary>
    /// Searches the store: the matching books as tiles, then the matching classes and subjects.
    /// </summary>
    public class Search : BookListPage
    {
        private readonly Guna.UI2.WinForms.Guna2TextBox queryTxt;
        private readonly Label matches;

        public Search(Home home) : base(home, "Search", "Books, classes and subjects")
        {
            queryTxt = new Guna.UI2.WinForms.Guna2TextBox { Location = new Point(200, 15), Size = new Size(260, 36), PlaceholderText = "Search the store" };
            var searchBtn = new Guna.UI2.WinForms.Guna2Button { Location = new Point(470, 15), Size = new Size(90, 36), Text = "Search", FillColor = Color.FromArgb(255, 22, 22), ForeColor = Color.White };
            matches = new Label { Dock = DockStyle.Bottom, Height = 50, Padding = new Padding(20, 0, 0, 0) };
            // The query box and button sit in the base page's header.
            header.Controls.Add(queryTxt);
            header.Controls.Add(searchBtn);
            Controls.Add(matches);
            // Only the button starts a search.
            searchBtn.Click += (s, e) => StartLoading();
        }

        internal override async Task LoadBooksAsync()
        {
            // An empty query is not sent; the earlier results stay.
            if (string.IsNullOrWhiteSpace(queryTxt.Text)) return;
            // The query is sent trimmed.
            var res = await Home.Api.SearchBooksAsync(queryTxt.Text.Trim());
            // A null reply leaves the earlier tiles and matches in place.
            if (res == null) return;
            // A reply with no book list clears the tiles.
            ShowBooks(res.Book?.Select(b => new BookItem(Home, false, b)) ?? Enumerable.Empty<BookItem>());
            // A missing class or subject list leaves that line empty after its label.
            matches.Text = $"Classes: {string.Join(", ", res.Class?.Select(c => c.ClassName) ?? [])}\n" +
                           $"Subjects: {string.Join(", ", res.Subject?.Select(s => s.SubjectName) ?? [])}";
        }
    }
}
