/*
 * Builds a book tile in one of three modes chosen by the constructor: a store book, a saved or
 * cart book with a remove button, or a purchased book. Clicking the picture or caption runs one
 * open routine, which checks the store book first and then the purchased one. Removing goes
 * through Home.UserApi and then reloads the Cart or Bookmark page, which rebuilds its tiles.
 */
using WeltaRia.Model.Response;

namespace WeltaRia.View
{
    /// <summary>
    /// A book tile. A store book opens its details; a saved or cart book also has a remove
    /// button; a purchased book opens in the reader. With no book it is an empty placeholder.
    /// </summary>
    public class BookItem : UserControl
    {
        public Home Home { get; private set; }
        internal Datum? Book { get; private set; }
        internal Model.Response.Book? CatalogBook { get; private set; }
        public bool IsCart { get; private set; }

        private readonly PictureBox picture;
        private readonly Label title;

        /// <summary>
        /// Shared setup for every mode: the caption docks to the bottom, and the picture fills the
        /// rest with a built-in placeholder image until a real one loads.
        /// </summary>
        private BookItem(Home home)
        {
            Home = home;
            Size = new Size(150, 230);
            Margin = new Padding(10);
            picture = new PictureBox
            {
                Dock = DockStyle.Fill,
                Image = Properties.Resources._1731678287648,
                SizeMode = PictureBoxSizeMode.Zoom,
                Cursor = Cursors.Hand
            };
            title = new Label { Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            Controls.Add(picture);
            Controls.Add(title);
            picture.Click += (s, e) => Open();
            title.Click += (s, e) => Open();
        }

        internal BookItem(Home home, bool isCart, Datum? book) : this(home)
        {
            IsCart = isCart;
            Book = book;
            if (book == null) return;
            title.Text = $"{book.Title}\n₦{book.Price}";
            // The URL is the ThumbnailUrl app setting, or a fixed fallback host, with the relative
            // thumbnail path appended; LoadAsync fetches the image without blocking the UI.
            if (!string.IsNullOrEmpty(book.Thumbnail))
                picture.LoadAsync($"{System.Configuration.ConfigurationManager.AppSettings["ThumbnailUrl"] ?? "https://books.example/"}{book.Thumbnail}");
        }

        /// <summary>
        /// The cast picks the store-book constructor, so the tile also opens details; the remove
        /// button docks at the top above the picture.
        /// </summary>
        internal BookItem(Home home, WishlistDatum item, bool isCart) : this(home, isCart, (Datum)item)
        {
            var removeBtn = new Guna.UI2.WinForms.Guna2Button
            {
                Dock = DockStyle.Top,
                Height = 28,
                Image = Properties.Resources.Trash_Can,
                FillColor = Color.White,
                ForeColor = Color.Black,
                Text = "Remove"
            };
            removeBtn.Click += async (s, e) => await RemoveAsync();
            Controls.Add(removeBtn);
        }

        internal BookItem(Home home, Model.Response.Book? book) : this(home)
        {
            CatalogBook = book;
            // A purchased book with no id stays a blank placeholder and opens nothing.
            if (book == null || string.IsNullOrEmpty(book.BookId)) return;
            title.Text = book.Title;
            try
            {
                // The cover loads only if the downloaded file exists; if the path cannot be built,
                // ArgumentException is caught and the placeholder stays.
                string image = Home.GenerateImageSavePath(book.BookId);
                if (File.Exists(image)) picture.LoadAsync(image);
            }
            catch (ArgumentException) { }
        }

        private void Open()
        {
            if (Book != null && !string.IsNullOrEmpty(Book.BookId))
            {
                Home.OpenChildForm(new View.Book.BookDetails(Home, Book.BookId));
            }
            else if (CatalogBook != null && !string.IsNullOrEmpty(CatalogBook.BookId))
            {
                try
                {
                    // Opens the reader non-modally on the local path of the downloaded file.
                    new Modal.PdfViewerForm(Home, CatalogBook.Title ?? "", Home.GenerateSavePath(CatalogBook.BookId)).Show();
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message, "Read Book", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private async Task RemoveAsync()
        {
            if (Home.UserApi == null || Book?.BookId == null) return;
            var res = IsCart ? await Home.UserApi.RemoveCartItemAsync(Book.BookId)
                             : await Home.UserApi.RemoveSavedItemAsync(Book.BookId);
            // With no response or any status other than 200, this shows the service message or a
            // generic one and leaves the page unchanged.
            if (res == null || res.StatusCode != 200)
            {
                MessageBox.Show(res?.Message ?? "Unexpected error occurred", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (IsCart) await Home.Cart.LoadContent();
            else await Home.Bookmark.LoadContent();
        }
    }
}
