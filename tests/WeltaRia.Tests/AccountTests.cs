/*
 * Tests the account page, its profile and credit forms, the membership display, the catalog
 * download and the PDF reader against the stub store server. Most tests reset the local database,
 * start the app, sign in, and then drive private handlers by name through Ui.Click while reading
 * private controls through Ui.Field. Dialog text is captured by a Dialogs instance, and Run pairs
 * each click with the message it produces. Server state is set through test endpoints such as
 * /test/grant and /test/book-file, and the file-swap test puts the original file back in a finally
 * block so that later tests see the same server data.
 */
using Microsoft.EntityFrameworkCore;
using WeltaRia.View;
using WeltaRia.View.Account;
using WeltaRia.View.Modal;

namespace WeltaRia.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Server.Start runs before every test in
        /// this class.
        /// </summary>
        public AccountTests() => Server.Start();

        private static string Label(UserAccount page, string name) => Ui.Field<Label>(page, name).Text;

        /// <summary>
        /// Awaiting LoadContent directly, instead of polling, means the caller continues only once
        /// the page has loaded its data after the tile click.
        /// </summary>
        private static async Task<UserAccount> OpenAccount(Home home)
        {
            Ui.Click(home, "guna2TileButton9_Click");
            var page = home.Account;
            await page.LoadContent();
            return page;
        }

        /// <summary>
        /// Builds the JSON by hand: a null bookId becomes the JSON literal null, and any other
        /// value is quoted. For example, Grant("amy", null, 1000) posts
        /// {"username":"amy","bookId":null,"referralBonus":1000}. It is internal so that other test
        /// classes can seed grants too.
        /// </summary>
        internal static async Task Grant(string username, string? bookId, decimal bonus = 0) =>
            await Server.Post("/test/grant", $"{{\"username\":\"{username}\",\"bookId\":{(bookId == null ? "null" : $"\"{bookId}\"")},\"referralBonus\":{bonus}}}");

        /// <summary>
        /// Remembers how many messages existed before the click, waits until the count grows, and
        /// returns the first new one. Messages left over from earlier steps can therefore never be
        /// mistaken for this click's answer.
        /// </summary>
        private static async Task<string> Run(Dialogs dialogs, Control page, string handler)
        {
            int seen = dialogs.Messages.Count;
            Ui.Click(page, handler);
            await Ui.Until(() => dialogs.Messages.Count > seen);
            return dialogs.Messages[seen];
        }

        [Fact]
        public void AccountPage_ShowsTheServersProfileStatsAndMembership_AndCachesThem() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            // The profile is changed on the server before the page opens, so the page has to show
            // the server's values rather than defaults.
            await home.UserApi!.UpdateProfileAsync(new Model.DTOs.ProfileDto { FirstName = "Chidi", LastName = "Okafor", Phone = "0803" });

            var page = await OpenAccount(home);

            Assert.Equal("Chidi", Ui.Field<Control>(page, "fTxt").Text);
            Assert.Equal(user.Username, Ui.Field<Control>(page, "uTxt").Text);
            // A fresh user is expected to show Basic membership with no end date, access on 2
            // devices, and nothing spent.
            Assert.Equal("Basic", Label(page, "lblMembershipValue"));
            Assert.Equal("Forever", Label(page, "lblMemberTillValue"));
            Assert.Equal("2", Label(page, "lblDeviceAccessValue"));
            Assert.Equal("₦0.00", Label(page, "lblAmountSpentValue"));
            // Confirms that loading the page also cached the server's profile in the local Users
            // table.
            Assert.Equal("Chidi", (await home.Context.Users.AsNoTracking().SingleAsync()).FirstName);
        });

        [Fact]
        public void UpdateProfile_AcceptedByTheServer() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            var page = await OpenAccount(home);
            using var dialogs = new Dialogs();
            Ui.Type(page, "fTxt", "Amaka");
            Ui.Type(page, "aTxt", "3 Lagos Street");

            Assert.Equal("Profile updated!", await Run(dialogs, page, "guna2Button2_Click"));
            // Reads the profile back from the server instead of the local cache, which proves the
            // server accepted the update.
            var server = await home.UserApi!.GetUserAsync(user.UserId);
            Assert.Equal("Amaka", server.Data!.FirstName);
            Assert.Equal("3 Lagos Street", server.Data.Address);
        });

        [Fact]
        public void TransferCredit_Succeeds_AndLowersTheStoredBonus() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            // Grants a referral bonus of 1000 and no book. The transfer of 250 should then leave
            // 1000 - 250 = 750, both on the label and in the stored stats.
            await Grant(user.Username!, null, 1000);
            var page = await OpenAccount(home);
            using var dialogs = new Dialogs();
            Ui.Type(page, "txtToUser", "tunde");
            Ui.Type(page, "txtAmount", "250");

            Assert.Equal("Successfully transferred ₦250.00 store credit.", await Run(dialogs, page, "btnTransfer_Click"));
            Assert.Equal("₦750.00", Label(page, "lblReferralBonusValue"));
            Assert.Equal(750m, (await home.Context.UserStats.AsNoTracking().SingleAsync()).ReferralBonus);
        });

        [Fact]
        public void AccountForms_RefuseMissingOrBadInput() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            var page = await OpenAccount(home);
            using var dialogs = new Dialogs();
            // Cases run in order on the same page, and every typed value stays in place for the
            // next case. Rows marked "skip" only fill a field so that the next check gets past an
            // earlier rule. For example, "Ada" fills the first name so the following case fails on
            // the last name instead. The transfer rows advance one rule at a time: own username,
            // then "ten", then "10" to self, then "tunde" with "0", and finally "10" against a
            // bonus that was never granted.
            var cases = new (string field, string text, string handler, string message)[]
            {
                ("fTxt", "", "guna2Button2_Click", "First name is required"),
                ("fTxt", "Ada", "skip", ""),
                ("lTxt", "", "guna2Button2_Click", "Last name is required"),
                ("oldPsw", "", "guna2Button5_Click", "Current Password is required"),
                ("oldPsw", "password123", "skip", ""),
                ("psw1", "", "guna2Button5_Click", "New Password is required"),
                ("psw1", "short", "guna2Button5_Click", "New Password is must be at least 8 characters"),
                ("psw1", "longenough", "guna2Button5_Click", "New Password does not match"),
                ("eTxt", "", "guna2Button4_Click", "Email address can't be empty"),
                ("uTxt", "", "guna2Button3_Click", "Username can't be empty"),
                ("txtAmount", "", "btnTransfer_Click", "Enter username and amount to proceed with the transfer."),
                ("txtToUser", user.Username!, "skip", ""),
                ("txtAmount", "ten", "btnTransfer_Click", "Invalid amount entered."),
                ("txtAmount", "10", "btnTransfer_Click", "Can't transfer store credit to self."),
                ("txtToUser", "tunde", "skip", ""),
                ("txtAmount", "0", "btnTransfer_Click", "Amount must be greater than zero."),
                ("txtAmount", "10", "btnTransfer_Click", "Amount exceeds your available referral bonus."),
            };
            foreach (var (field, text, handler, message) in cases)
            {
                Ui.Type(page, field, text);
                if (handler != "skip") Assert.Equal(message, await Run(dialogs, page, handler));
            }

            // With the home marked offline, a transfer is refused before any validation. Only the
            // start of the message is checked.
            home.IsOffline = true;
            Assert.StartsWith("Can't perform this action now, try logging-in", await Run(dialogs, page, "btnTransfer_Click"));
        });

        [Fact]
        public void AccountPage_MembershipOrStatsMissingFromTheCacheOrTheAnswer_StillLoads() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            // Deleting the cached membership forces the page to rebuild it from the server.
            await home.Context.Database.ExecuteSqlRawAsync("DELETE FROM UserMemberships");

            Ui.Click(home, "guna2TileButton9_Click");
            var page = home.Account;
            // The page is opened without awaiting LoadContent, so the test waits both for the
            // label and for the cursor to return to Default.
            await Ui.Until(() => Label(page, "lblMembershipValue") == "Basic" && page.Cursor == Cursors.Default);
            Assert.Equal("Basic", (await home.Context.UserMemberships.AsNoTracking().SingleAsync()).MembershipName);

            // Inside this scope, the fake answers membership requests with a Gold membership that
            // has no other fields, and answers every other path with a bare username and no stats.
            using (new FakeServer(200, path => path.EndsWith("membership") ? "{\"data\":{\"membership\":{\"membership_name\":\"Gold\"}}}" : "{\"data\":{\"username\":\"x\"}}"))
            {
                // Re-processes a login for the same user id so that the later reload goes to the
                // fake server.
                await home.ProcessLoggedUser(new Model.Response.LoginResponse { Token = "t", User = new Model.Response.User { UserId = user.UserId } });
                await page.LoadContent();
            }
            // After loading from the fake's partial answers, the label is expected to stay Basic.
            Assert.Equal("Basic", Label(page, "lblMembershipValue"));
        });

        [Fact]
        public void MembershipLabel_ShowsForeverExpiredOrTheDate() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var page = home.Account;
            // The membership is inserted straight into the local cache, and no user signs in for
            // this test.
            var member = new Model.UserMembership { MembershipName = "Gold", MembershipId = "g" };
            await home.Context.UserMemberships.AddAsync(member);
            var today = DateOnly.FromDateTime(DateTime.Now);
            // Three expiries are checked: three years ahead is shown as "Forever", one year ago as
            // "Expired!", and today as the date in the dd MMMM yyyy format.
            foreach (var (expiry, label) in new[] { (today.AddYears(3), "Forever"), (today.AddYears(-1), "Expired!"), (today, today.ToString("dd MMMM yyyy")) })
            {
                member.ExpiryDate = expiry;
                await home.Context.SaveChangesAsync();
                // Each case saves the change first and then invokes the private GetMembership with
                // a null string, so the label is rebuilt from the updated row.
                await Ui.Call(page, "GetMembership", (string?)null);
                Assert.Equal(label, Label(page, "lblMemberTillValue"));
            }
            Assert.Equal("Gold", Label(page, "lblMembershipValue"));
        });

        [Fact]
        public void MyBooks_GrantedBookIsDownloadedRecordedAndListed() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            await Grant(user.Username!, "1");

            var page = await OpenAccount(home);

            // The book file and its cover image are downloaded in the background, so the test
            // polls for both generated paths.
            await Ui.Until(() => File.Exists(home.GenerateSavePath("1")) && File.Exists(home.GenerateImageSavePath("1")));
            var row = await home.Context.Catalogs.AsNoTracking().SingleAsync();
            // Exactly one catalog row must exist, holding the server's id, title and file path for
            // book 1.
            Assert.Equal(("1", "Algebra Basics", "files/books/algebra.pdf"), (row.BookId, row.Title, row.Bookfile));
            var tile = Assert.Single(Ui.Field<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.OfType<BookItem>());
            Assert.Equal("Algebra Basics", tile.CatalogBook!.Title);
        });

        [Fact]
        public void CatalogSync_ChangedFileOnServer_IsDownloadedAgain() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            await Grant(user.Username!, "2");
            // DownloadUserCatalog is private and is invoked directly, so the test does not depend
            // on page loading.
            await Ui.Call(home, "DownloadUserCatalog");
            Assert.True(File.Exists(home.GenerateSavePath("2")));
            long before = new FileInfo(home.GenerateSavePath("2")).Length;

            // Points book 2 at a different file on the server. The size comparison below relies on
            // the two files having different lengths.
            await Server.Post("/test/book-file", "{\"bookId\":\"2\",\"file\":\"files/books/algebra-2.pdf\"}");
            try
            {
                await Ui.Call(home, "DownloadUserCatalog");
                Assert.Equal("files/books/algebra-2.pdf", home.Context.Catalogs.AsNoTracking().Single().Bookfile);
                Assert.NotEqual(before, new FileInfo(home.GenerateSavePath("2")).Length);
            }
            finally
            {
                // Restores book 2's usual server file even if an assertion failed, so later tests
                // download the expected file.
                await Server.Post("/test/book-file", "{\"bookId\":\"2\",\"file\":\"files/books/biology.pdf\"}");
            }
        });

        [Fact]
        public void CatalogPaths_RefuseIdsThatLeaveTheFolder() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // Ids containing ".." are refused with ArgumentException, both for the book path and
            // for the image path.
            Assert.Throws<ArgumentException>(() => home.GenerateSavePath("../x"));
            Assert.Throws<ArgumentException>(() => home.GenerateImageSavePath("../../secret"));
            // A book whose id leaves the folder is handled without an exception and is not
            // recorded.
            await home.HandleUserCatalog(new Model.Response.Book { BookId = "../escape", BookFile = "files/books/algebra.pdf" });
            Assert.Empty(home.Context.Catalogs.ToList());
        });

        [Fact]
        public void Reader_OpensADownloadedBook_PagesAndGoesFullscreen() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            // Uses a bare Home with no start-up or sign-in, because the reader only needs the save
            // path.
            var home = new Home();
            var path = home.GenerateSavePath("1");
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            // Copies the stub server's three-page PDF from the repository, found relative to the
            // test output folder, into the generated save path.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/StoreServer/files/books/algebra.pdf"), path);
            await Ui.Call(new BookItem(home, new Model.Response.Book { BookId = "1", Title = "Algebra Basics" }), "Open");
            var reader = Application.OpenForms.OfType<PdfViewerForm>().Single();
            var pageBox = Ui.Field<NumericUpDown>(reader, "guna2NumericUpDown1");

            Assert.Equal("Algebra Basics", reader.Text);
            Assert.Equal(3, reader.PdfViewer.Document!.PageCount);
            Assert.Equal(3, pageBox.Maximum);
            // The renderer counts pages from 0, the page box from 1.
            Ui.Click(reader, "guna2TileButton4_Click");
            Assert.Equal((1, 2m), (reader.PdfViewer.Renderer.Page, pageBox.Value));
            // Two more clicks end on the last page (2, shown as 3), so the next-page button stops
            // at the end.
            Ui.Click(reader, "guna2TileButton4_Click");
            Ui.Click(reader, "guna2TileButton4_Click");
            Assert.Equal((2, 3m), (reader.PdfViewer.Renderer.Page, pageBox.Value));
            Ui.Click(reader, "guna2TileButton1_Click");
            Assert.Equal((1, 2m), (reader.PdfViewer.Renderer.Page, pageBox.Value));
            // Setting the page box to 1 moves the renderer to page 0, so the sync also works from
            // box to renderer.
            pageBox.Value = 1;
            Assert.Equal(0, reader.PdfViewer.Renderer.Page);

            // The key handler is private and is invoked through reflection with a null sender: F
            // switches to a borderless full screen and Escape restores a border.
            var key = reader.GetType().GetMethod("PdfViewerForm_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!;
            key.Invoke(reader, new object?[] { null, new KeyEventArgs(Keys.F) });
            Assert.Equal(FormBorderStyle.None, reader.FormBorderStyle);
            key.Invoke(reader, new object?[] { null, new KeyEventArgs(Keys.Escape) });
            Assert.NotEqual(FormBorderStyle.None, reader.FormBorderStyle);
        });

        [Fact]
        public void Reader_BookNotDownloaded_SaysItIsStillProcessing() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = new Home();
            using var dialogs = new Dialogs();
            // No file is ever written for id 404. The form shows the processing message and
            // disposes itself, which is the condition the test waits on.
            var reader = new PdfViewerForm(home, "Missing", home.GenerateSavePath("404"));
            reader.Show();
            await Ui.Until(() => reader.IsDisposed);
            Assert.Equal("eBook is still processing, Try again later.", Assert.Single(dialogs.Messages));
        });
    }
}
