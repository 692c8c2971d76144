/*
 * Shows one book's details and lets the user buy it or save it for later. On Load it fetches the
 * book by BookId through Home.Api. If a book comes back, it fills the labels, thumbnail and price;
 * the labels start hidden behind a placeholder picture. Both buttons call Home.UserApi and do
 * nothing while it is null.
 */
using Guna.UI2.WinForms;
using WeltaRia.Api;
using WeltaRia.Model.DTOs;
using WeltaRia.Model.Response;
using Refit;
using System.Windows.Forms;

namespace WeltaRia.View.Book
{
    public partial class BookDetails : UserControl
    {
        /// <summary>
        /// Set once by the constructor and read by the fetch and by both button handlers.
        /// </summary>
        public string BookId { get; set; }
        /// <summary>
        /// Supplies both API clients and the cart count refresh. Every method dereferences it, so
        /// it must not be null.
        /// </summary>
        public Home Home { get; set; }
        public BookDetails(Home home, string bookId)
        {
            InitializeComponent();
            BookId = bookId;
            Home = home;
        }
        private async Task GetBookAsync()
        {
            BookResponse book;
            // A lookup that fails, or finds no book, keeps the placeholder on screen.
            try
            {
                book = await Home.Api.GetBookAsync(BookId);
            }
            catch (Exception)
            {
                return;
            }
            // A null Data or an empty list also leaves the placeholder in place.
            if (book.Data != null && book.Data.Any())
            {
                // Only the first book is shown.
                Datum bk = book.Data.First();
                // Invoke runs the control updates on the thread that owns the control.
                this.Invoke(new MethodInvoker(() =>
                {
                    // The base comes from the ThumbnailUrl setting, or from the built-in default
                    // when the setting is absent. It is joined to the thumbnail with no separator,
                    // so it must end with a slash: base "x/" and thumbnail "a.jpg" give "x/a.jpg".
                    guna2PictureBox1.LoadAsync($"{System.Configuration.ConfigurationManager.AppSettings["ThumbnailUrl"] ?? "https://books.example/"}{bk.Thumbnail}");
                    // Hides the second picture box, which overlaps the title area, so the labels
                    // revealed below are not covered.
                    guna2PictureBox2.Visible = false;
                    title.Text = bk.Title;
                    subLbl.Text = bk.SubjectName;
                    desc.Text = (!string.IsNullOrEmpty(bk.Descr)) ? bk.Descr : "No Description";
                    // Replaces the fixed designer price, so a Price of 1500 reads "Buy Now for
                    // ₦1500".
                    buyBtn.Text = $"Buy Now for ₦{bk.Price}";
                    title.Visible = true;
                    subLbl.Visible = true;
                    desc.Visible = true;
                }));
            }
        }
        private async void BookDetails_Load(object sender, EventArgs e)
        {
            await GetBookAsync();
        }

        /// <summary>
        /// Adds the book to the cart. On status 200 the Home cart count is fetched again; otherwise
        /// any server message is shown in a box, and an empty one is dropped silently.
        /// </summary>
        private async void buyBtn_Click(object sender, EventArgs e)
        {
            if (Home.UserApi != null)
            {
                if (BookId != null)
                {
                    // The wait cursor covers the request and is reset after either outcome.
                    this.Cursor = Cursors.WaitCursor;
                    AddCart item = new AddCart { BookId = BookId };
                    BasicResponse res = await Home.UserApi.AddCartItemAsync(item);
                    if (res != null && res.StatusCode == 200)
                    {
                        await Home.GetCartCountAsync();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(res?.Message))
                        {
                            MessageBox.Show(res.Message, "Error");
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private async void guna2Button2_Click(object sender, EventArgs e)
        {
            if (Home.UserApi != null)
            {
                this.Cursor = Cursors.WaitCursor;
                // Status 200 disables the button so the same book can't be saved twice from this
                // view. Any other result leaves it enabled for another try.
                BasicResponse response = await Home.UserApi.AddToSavedItemAsync(BookId);
                if (response != null && response.StatusCode == 200)
                    guna2Button2.Enabled = false;

                this.Cursor = Cursors.Default;
            }
        }
    }
}
