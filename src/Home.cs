/*
 * Main window of the app: it shows one page control at a time in desktopPanel, switches pages from
 * the top navigation buttons, and keeps the signed-in user's profile, stats, membership and book
 * catalog in a local SQLite database through Context. On load it applies pending migrations, makes
 * sure a device token exists, and then either restores the stored user (token client, cart badge,
 * catalog download, background task) or stays signed out. ProcessLoggedUser and ProcessLogOut make
 * the same switch later. Catalog sync runs HandleUserCatalog, then the path checks, then
 * DownloadFileAsync, then SaveBookAsync. A startup probe and network change events switch between
 * OfflineMode and OnlineMode, which disable or enable navigation.
 */
using Microsoft.EntityFrameworkCore;

namespace WeltaRia
{
    public partial class Home: Form
    {
        /// <summary>
        /// Client built without a token, for calls that need no signed-in user.
        /// </summary>
        internal Repo.ApiService Api { get; private set; } = new();
        /// <summary>
        /// Set only by ProcessLoggedUser, or by Home_Load from a stored token, and cleared by
        /// ProcessLogOut. Null is how GetCartCountAsync, DownloadUserCatalog and the sign-out
        /// button tell that no user session exists.
        /// </summary>
        internal Repo.ApiService? UserApi { get; private set; } = null;
        /// <summary>
        /// One database context serves the form's whole lifetime, so entities it tracks carry over
        /// between calls. This is why ClearDatabaseAsync detaches them after its raw deletes.
        /// </summary>
        internal Data.AppDbContext Context { get; private set; } = new();
        internal readonly Util.Functions _util;
        /// <summary>
        /// Set at load and at sign-in and cleared at sign-out. It follows whether a user row is
        /// stored, and the sign-in button and OfflineMode branch on it.
        /// </summary>
        public bool IsLogged { get; set; } = false;
        /// <summary>
        /// Set true by OfflineMode and false by OnlineMode.
        /// </summary>
        public bool IsOffline { get; set; } = false;
        /// <summary>
        /// Started after sign-in, or at load for a stored user. It is stopped at sign-out and
        /// stopped and disposed when the form closes.
        /// </summary>
        private BackgroundTaskManager backgroundTask;
        /// <summary>
        /// Prefix for every book file and thumbnail URL, and the address IsInternetAvailable
        /// probes. It comes from the FileHostUrl app setting, or a built-in default when that
        /// setting is absent.
        /// </summary>
        public string BaseUrl { get; set; } = System.Configuration.ConfigurationManager.AppSettings["FileHostUrl"] ?? "https://weltaria.example/";



        /// <summary>
        /// Adds WS_EX_COMPOSITED, so Windows paints the form and all its child controls together
        /// with double buffering. This reduces flicker when pages are swapped or the window is
        /// resized.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED 
                return cp;
            }
        }

        /// <summary>
        /// Built in InitializeNotifyIcon. OfflineMode and OnlineMode show balloon messages on it,
        /// so it must exist before either of them runs.
        /// </summary>
        internal NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu;

        //page controls
        public View.HomeContent.HomeContent HomeContent { get; set; }
        public View.BookmarkContent.Bookmark Bookmark { get; set; }
        public View.StoreContent.Store Store { get; set; }
        public View.Cart.Cart Cart { get; set; }
        public View.Video.Video Video { get; set; }
        public View.Account.UserAccount Account { get; set; }
        public View.Search.Search Search { get; set; }
        public View.OfflineModeControl Offline { get; set; }
        /// <summary>
        /// The page now shown in desktopPanel. OpenChildForm, the navigation handlers,
        /// ProcessLogOut, OnlineMode and Refresh compare against it by reference.
        /// </summary>
        private Control currentChildForm { get; set; }
        /// <summary>
        /// Each page is built once here and reused on every switch, and each gets this form so it
        /// can reach the shared clients and context. InitializeNotifyIcon runs before any
        /// OfflineMode call can happen, because that call shows a balloon on notifyIcon.
        /// </summary>
        public Home()
        {
            InitializeComponent();
            HomeContent = new View.HomeContent.HomeContent(this);
            Bookmark = new View.BookmarkContent.Bookmark(this);
            Store = new View.StoreContent.Store(this);
            Cart = new View.Cart.Cart(this);
            Video = new View.Video.Video(this);
            Account = new View.Account.UserAccount(this);
            Search = new View.Search.Search(this);
            Offline = new View.OfflineModeControl(this);
            _util = new Util.Functions(this);
            // The Home page is in place before the window appears. Checking the radio-mode Home
            // button highlights it to match.
            OpenChildForm(HomeContent);
            guna2TileButton1.Checked = true;
            InitializeNotifyIcon();
            // Created but not started; sign-in or Home_Load starts it.
            backgroundTask = new BackgroundTaskManager(this, 20);
            // Stops and disposes the background task on close. Home_FormClosing deals with the
            // tray icon and the network event separately.
            this.FormClosing += (s, e) =>
            {
                backgroundTask.Stop();
                backgroundTask.Dispose();
            };
            // This is a static event, so it holds a reference to the form until Home_FormClosing
            // unsubscribes. It is raised off the UI thread, which is why OfflineMode and
            // OnlineMode go through Invoke.
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
        }

        /// <summary>
        /// A regained network runs OnlineMode, which re-enables navigation and reloads pages. A
        /// lost network runs OfflineMode.
        /// </summary>
        private async void NetworkChange_NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable)
            {
                await OnlineMode();
            }
            else
            {
                OfflineMode();
            }
        }

        /// <summary>
        /// Null, and the page already shown, are ignored. Otherwise the panel is emptied and the
        /// new page is docked to fill it. Controls.Clear detaches the previous page without
        /// disposing it, so the instance kept in its property can be shown again later with its
        /// state intact.
        /// </summary>
        public void OpenChildForm(Control childForm)
        {
            if (childForm != null)
            {
                if (childForm == currentChildForm) return;

                currentChildForm = childForm;
                currentChildForm.Dock = DockStyle.Fill;

                desktopPanel.Controls.Clear();
                desktopPanel.Controls.Add(currentChildForm);
                currentChildForm.Visible = true;
                currentChildForm.BringToFront();
            }
        }
        /// <summary>
        /// Centres the navigation strip in the header, shifted right by 86, the width of the logo
        /// picture docked on the left. With a header 800 wide and a strip 648 wide: (800 - 648) / 2
        /// + 86 = 162. It runs on load and on every resize.
        /// </summary>
        private void CenterNav()
        {
            flowLayoutPanel1.Left = (panel1.ClientSize.Width - flowLayoutPanel1.Width) / 2 + 86;
            flowLayoutPanel1.Top = (panel1.ClientSize.Height - flowLayoutPanel1.Height) / 2;
        }

        /// <summary>
        /// Returns the stored device token as a string. When the table is empty it creates, saves
        /// and returns a new GUID, so callers get a value once the DeviceTokens table exists.
        /// </summary>
        public async Task<string> GetDeviceTokenAsync()
        {
            // Reads the first row only, because only that row is ever used as the device's token.
            string deviceId = await Context.DeviceTokens.Select(_ => _.Token.ToString()).FirstOrDefaultAsync();

            if (deviceId == null)
            {
                deviceId = Guid.NewGuid().ToString();
                await Context.DeviceTokens.AddAsync(new Model.DeviceToken { Token = new Guid(deviceId) });
                await Context.SaveChangesAsync();
            }
            return deviceId;
        }

        /// <summary>
        /// Reads the first stored user's id, or null when no user is stored. ProcessLoggedUser only
        /// adds a user row when none exists, so at most one row comes from this code.
        /// </summary>
        public async Task<string> GetUserIdAsync()
        {
            return await Context.Users.Select(_ => _.UserId.ToString()).FirstOrDefaultAsync();
        }


        /// <summary>
        /// Nothing happens unless the response carries both a token and a user. The UI switches to
        /// signed-in state before the profile request. If GetUserAsync gives no data, that state
        /// remains but nothing is stored, the title is not changed and the background task is not
        /// started.
        /// </summary>
        public async Task ProcessLoggedUser(Model.Response.LoginResponse response)
        {
            if (response.Token != null && response.User != null)
            {
                // This client replaces any earlier one. The cart count and profile requests that
                // follow go through it.
                UserApi = new Repo.ApiService(response.Token);
                IsLogged = true;
                acctBtn.Visible = true;
                guna2HtmlToolTip1.SetToolTip(guna2TileButton4, "Sign Out");
                await GetCartCountAsync();
                var res = await UserApi.GetUserAsync(response.User.UserId);
                if (res != null && res.Data != null)
                {
                    // The stored user row is updated in place rather than replaced, so its local
                    // Id is kept. A row is added only when none exists.
                    var user = await Context.Users.FirstOrDefaultAsync();
                    if (user != null)
                    {
                        user.Token = response.Token;
                        user.Email = res.Data.Email;
                        user.Username = res.Data.Username;
                        user.UserId = response.User.UserId;
                        user.Address = res.Data.Address;
                        user.LastName = res.Data.LastName;
                        user.FirstName = res.Data.FirstName;
                        user.Phone = res.Data.Tel;
                    }
                    else
                    {
                        // A new row takes its email and username from the login response and the
                        // rest from the profile. Its Id is a random number from 1 to 99999.
                        await Context.Users.AddAsync(new Model.User
                        {
                            Id = new Random().Next(1, 100000),
                            Email = response.User.Email,
                            Username = response.User.Username,
                            Token = response.Token,
                            UserId = response.User.UserId,
                            LastName = res.Data.LastName,
                            FirstName = res.Data.FirstName,
                            Phone = res.Data.Tel,
                            Address = res.Data.Address
                        });
                    }
                    // Stats arrive as strings, and any value that fails to parse is stored as
                    // zero. For example, BookCount "12" becomes 12 and "n/a" becomes 0.
                    var userStat = await Context.UserStats.FirstOrDefaultAsync();
                    if (userStat == null)
                    {
                        await Context.UserStats.AddAsync(new Model.UserStat
                        {
                            BookCost = decimal.TryParse(res.Data.BookCost, out decimal bookCost) ? bookCost : 0m,
                            BookCount = int.TryParse(res.Data.BookCount, out int bookCount) ? bookCount : 0,
                            MembershipCost = decimal.TryParse(res.Data.MembershipCost, out decimal membershipCost) ? membershipCost : 0m,
                            ReferralBonus = decimal.TryParse(res.Data.ReferralBonus, out decimal referralBonus) ? referralBonus : 0m,
                            ReferralCount = int.TryParse(res.Data.ReferralCount, out int referralCount) ? referralCount : 0
                        });
                    }
                    else
                    {
                        userStat.ReferralCount = int.TryParse(res.Data.ReferralCount, out int referralCount) ? referralCount : 0;
                        userStat.MembershipCost = decimal.TryParse(res.Data.MembershipCost, out decimal membershipCost) ? membershipCost : 0m;
                        userStat.BookCost = decimal.TryParse(res.Data.BookCost, out decimal bookCost) ? bookCost : 0m;
                        userStat.BookCount = int.TryParse(res.Data.BookCount, out int bookCount) ? bookCount : 0;
                        userStat.ReferralBonus = decimal.TryParse(res.Data.ReferralBonus, out decimal referralBonus) ? referralBonus : 0m;
                    }
                    // Membership is written only when the response carries a UserMembership.
                    // Otherwise any stored membership row is left as it is.
                    var res2 = await UserApi.GetUserMembershipAsync(response.User.UserId);
                    if (res2 != null && res2.Data != null && res2.Data.UserMembership != null)
                    {
                        var userMembership = await Context.UserMemberships.FirstOrDefaultAsync();

                        if (userMembership == null)
                        {
                            await Context.UserMemberships.AddAsync(new Model.UserMembership
                            {
                                MembershipId = res2.Data.UserMembership.MembershipId,
                                MembershipName = res2.Data.Membership.MembershipName,
                                ExpiryDate = res2.Data.UserMembership.ExpiryDate,
                                DeviceAccess = int.TryParse(res2.Data.UserMembership.DeviceAccess, out int deviceAccess) ? deviceAccess : 0,
                                Discount = decimal.TryParse(res2.Data.UserMembership.Discount, out decimal discount) ? discount : 0m

                            });
                        }
                        else
                        {
                            // Values are copied field by field into the tracked row. ?.ToString()
                            // lets a missing value reach TryParse as null, which fails and takes
                            // the fallback.
                            userMembership.MembershipId = res2.Data.UserMembership.MembershipId;
                            userMembership.MembershipName = res2.Data.Membership.MembershipName;
                            userMembership.ExpiryDate = res2.Data.UserMembership.ExpiryDate;
                            userMembership.DeviceAccess = int.TryParse(res2.Data.UserMembership.DeviceAccess?.ToString(), out int deviceAccess) ? deviceAccess : 1;
                            userMembership.Discount = decimal.TryParse(res2.Data.UserMembership.Discount?.ToString(), out decimal discount) ? discount : 0m;
                        }
                    }
                    // One save commits the user, stats and membership changes together.
                    await Context.SaveChangesAsync();
                    UpdateTitle(res.Data.Username);
                    // The catalog download runs only after the profile data has been saved, and
                    // the background task starts after the download finishes.
                    await DownloadUserCatalog();
                    backgroundTask.StartWithSystemTimer();
                }
            }
        }

        /// <summary>
        /// Local data is wiped first, then the signed-in UI state is reset and the badge set to
        /// "0".
        /// </summary>
        public async Task ProcessLogOut()
        {
            await ClearDatabaseAsync();
            acctBtn.Visible = false;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton4, "Sign In");
            IsLogged = false;
            UserApi = null;
            guna2NotificationPaint1.Text = "0";
            UpdateTitle(null);
            // The window switches to Home only when the Account page is showing. Account and Cart
            // are then replaced by fresh instances.
            if (currentChildForm == Account)
            {
                OpenChildForm(HomeContent);
                Account = new View.Account.UserAccount(this);
                Cart = new View.Cart.Cart(this);

                guna2TileButton1.Checked = true;
            }

            // Removes the downloaded books and thumbnails under
            // LocalApplicationData\WeltaRia\catalog through DirectoryManager's retrying delete.
            await DirectoryManager.RetryDeleteDirectoryAsync(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WeltaRia", "catalog"), 3, 1000);
            UpdateTitle(null);
            backgroundTask.Stop();
        }

        /// <summary>
        /// Empties the four data tables with raw SQL and skips any table that does not exist yet.
        /// That lets MigrateDBAsync call it on a database that has never been migrated.
        /// DeviceTokens is left alone, so the device keeps its token across sign-outs.
        /// </summary>
        private async Task ClearDatabaseAsync()
        {
            // Only the Users delete count is kept. The sqlite_sequence counters for all four
            // tables are reset only when at least one user row was removed; with no user row, for
            // example after an earlier sign-out, they stay as they were.
            int row = 0;
            if (await TableExist("Users"))
                row = await Context.Database.ExecuteSqlRawAsync("DELETE FROM Users");
            if (await TableExist("Catalogs"))
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM Catalogs");
            if (await TableExist("UserStats"))
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM UserStats");
            if(await TableExist("UserMemberships"))
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM UserMemberships");
            if (row > 0)
            {
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM sqlite_sequence WHERE name = 'Users'");
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM sqlite_sequence WHERE name = 'Catalogs'");
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM sqlite_sequence WHERE name = 'UserStats'");
                await Context.Database.ExecuteSqlRawAsync("DELETE FROM sqlite_sequence WHERE name = 'UserMemberships'");
            }
            // The rows went behind the context's back: forget the entities it still tracks, so the
            // next sign-in does not collide with them.
            foreach (var entry in Context.ChangeTracker.Entries().ToList()) entry.State = EntityState.Detached;
        }

        /// <summary>
        /// FormattableString sends tableName as a parameter rather than splicing it into the SQL.
        /// The keyless QueryValue maps the column named Value, hence the alias.
        /// </summary>
        async Task<bool> TableExist(string tableName)
        {
            FormattableString sql = $"SELECT name AS Value FROM sqlite_master WHERE type='table' AND name={tableName}";
            // sqlite_master has one row per table name, so the count is 0 or 1.
            int result = await Context.Set<Data.QueryValue>().FromSqlInterpolated(sql).CountAsync();
            return result > 0;
        }

        /// <summary>
        /// Sets the cart badge to the server's count. It shows "0" when there is no user client or
        /// the response has no data.
        /// </summary>
        internal async Task GetCartCountAsync()
        {
            if (UserApi != null)
            {
                var response = await UserApi.GetCartCount();

                if(response != null && response.Data != null)
                {
                    guna2NotificationPaint1.Text = response.Data.ToString();
                    return;
                }
            }
            guna2NotificationPaint1.Text = "0";
        }
       /// <summary>
       /// Trims the name, so " reader " gives "Welcome Back: reader - WeltaRia". Null or empty
       /// restores the plain title.
       /// </summary>
       private void UpdateTitle(string? name)
        {
            if (!string.IsNullOrEmpty(name))
                Text = $"Welcome Back: {name.Trim()} - WeltaRia";
            else Text = $"WeltaRia";
        }
       /// <summary>
       /// Nothing happens without UserApi. Books are handled one after another, each awaited before
       /// the next begins.
       /// </summary>
       private async Task DownloadUserCatalog()
        {
            if(UserApi != null)
            {
                var books = await UserApi.GetUserCatalogAsync();
                if(books != null && books.Books != null)
                {
                    foreach(var book in books.Books)
                    { 
                        await HandleUserCatalog(book);
                    }
                }
            }
        }

        /// <summary>
        /// Books without an id or a file name are skipped. An id that would put a path outside the
        /// catalog folders makes the path helpers throw ArgumentException, and that book is skipped
        /// too. Files are downloaded only when not already on disk; then SaveBookAsync brings the
        /// database row in line.
        /// </summary>
        internal async Task HandleUserCatalog(Model.Response.Book book)
        {
            if(book != null && !string.IsNullOrEmpty(book.BookId) && !string.IsNullOrEmpty(book.BookFile))
            {
                    string bookPath;
                    string imagePath;
                    try
                    {
                        bookPath = GenerateSavePath(book.BookId);
                        imagePath = GenerateImageSavePath(book.BookId);
                    }
                    catch (ArgumentException)
                    {
                        return;
                    }
                    // SaveBookFile ignores download errors, so a missing file stays missing and is
                    // tried again the next time this book is handled.
                    if(!BookExists(bookPath))
                       await SaveBookFile(BaseUrl + book.BookFile, bookPath);
                    if(!BookExists(imagePath))
                         await SaveBookFile(BaseUrl + book.Thumbnail, imagePath);
                    await SaveBookAsync(book);
            }
        }

        /// <summary>
        /// Finds the stored row by BookId. If BookFile differs, book and thumbnail are downloaded
        /// again, and SaveNewBookFile updates the row only after the book file arrives. Otherwise a
        /// differing thumbnail or title, compared ignoring case, replaces the stored one only when
        /// non-empty. An unknown book gets a new row, with nulls stored as empty strings.
        /// </summary>
        public async Task SaveBookAsync(Model.Response.Book book)
        {
            var res = await Context.Catalogs.FirstOrDefaultAsync(_ => _.BookId == book.BookId);
            if (res != null)
            {
                if (!res.Bookfile.Equals(book.BookFile, StringComparison.OrdinalIgnoreCase))
                {
                    string path = GenerateSavePath(book.BookId);
                    await SaveNewBookFile(BaseUrl + book.BookFile, path, book);
                    await SaveBookFile(BaseUrl + book.Thumbnail, GenerateImageSavePath(book.BookId));
                }
                else
                {
                    if (!string.Equals(res.Thumbnail, book.Thumbnail, StringComparison.OrdinalIgnoreCase))
                        res.Thumbnail = !string.IsNullOrEmpty(book.Thumbnail) ? book.Thumbnail : res.Thumbnail;

                    if (!string.Equals(res.Title, book.Title, StringComparison.OrdinalIgnoreCase))
                        res.Title = !string.IsNullOrEmpty(book.Title) ? book.Title : res.Title;


                    if (!string.Equals(res.Bookfile, book.BookFile, StringComparison.OrdinalIgnoreCase))
                        res.Bookfile = !string.IsNullOrEmpty(book.BookFile) ? book.BookFile : res.Bookfile;
                }
            }

            else
            {
                var cat = new Model.Catalogs
                {
                    Bookfile = book.BookFile ?? "",
                    BookId = book.BookId ?? "",
                    ExpiryDate = book.ExpiryDate,
                    Price = book.Price ?? "",
                    Thumbnail = book.Thumbnail ?? "",
                    Title = book.Title ?? ""
                };
                
                await Context.Catalogs.AddAsync(cat);
            }
            // Saves the in-place edits or the new row. In the new-file branch, SaveNewBookFile has
            // already saved its own changes.
            await Context.SaveChangesAsync();
        }

        /// <summary>
        /// Download errors of any type are caught and ignored, so one failed file does not stop the
        /// catalog loop.
        /// </summary>
        public async Task SaveBookFile(string url, string savePath)
        {
            try
            {
                await DownloadFileAsync(url, savePath);
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Downloads first and updates the catalog row only if that succeeds. On failure the row
        /// keeps its old file name, so the next sync sees the difference and tries again.
        /// </summary>
        public async Task SaveNewBookFile(string url, string savePath, Model.Response.Book book)
        {
            try
            {
                await DownloadFileAsync(url, savePath);
                var res = await Context.Catalogs.FirstOrDefaultAsync(_ => _.BookId == book.BookId);
                if (res != null)
                {
                    if (!string.Equals(res.Thumbnail, book.Thumbnail, StringComparison.OrdinalIgnoreCase))
                        res.Thumbnail = !string.IsNullOrEmpty(book.Thumbnail) ? book.Thumbnail : res.Thumbnail;

                    if (!string.Equals(res.Title, book.Title, StringComparison.OrdinalIgnoreCase))
                        res.Title = !string.IsNullOrEmpty(book.Title) ? book.Title : res.Title;

                    if (!string.Equals(res.Bookfile, book.BookFile, StringComparison.OrdinalIgnoreCase))
                        res.Bookfile = !string.IsNullOrEmpty(book.BookFile) ? book.BookFile : res.Bookfile;
                    await Context.SaveChangesAsync();
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Streams the response into a temp file in a temp subfolder of the target's directory,
        /// then moves it into place, so the target path only receives a completed download. HTTP
        /// and IO errors are rethrown to the caller.
        /// </summary>
        public async Task DownloadFileAsync(string url, string saveLocation)
        {
            try
            {
                using var httpClient = new HttpClient();
                // ResponseHeadersRead returns as soon as the headers arrive, so the body is copied
                // in 8192-byte chunks instead of being buffered whole in memory.
                // EnsureSuccessStatusCode turns a non-success status into HttpRequestException
                // before any file or folder is created.
                using var response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();

                var directoryPath = Path.GetDirectoryName(saveLocation);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // The temp name uses a random number from 1 to 9999, for example
                // books\temp\download_42.
                var tempFilePath =$"{directoryPath}\\temp\\download_{new Random().Next(1, 10000)}";
                var tempDirPath  = Path.GetDirectoryName(tempFilePath);
                if (!Directory.Exists(tempDirPath))
                {
                    Directory.CreateDirectory(tempDirPath);
                }
                using (var downloadStream = await response.Content.ReadAsStreamAsync())
                using (var fileStream = File.Create(tempFilePath))
                {
                    var buffer = new byte[8192]; 
                    int bytesRead = 0;

                    while ((bytesRead = await downloadStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await fileStream.WriteAsync(buffer, 0, bytesRead);
                    }
                }
                // File.Move without overwrite fails if the target exists, so an existing file is
                // deleted first.
                if (!File.Exists(saveLocation))
                    File.Move(tempFilePath, saveLocation);
                else
                {
                    File.Delete(saveLocation);
                    File.Move(tempFilePath, saveLocation);
                }
                // A successful move leaves no temp file; this only removes one that is still
                // there.
                if (File.Exists(tempFilePath))
                {
                    File.Delete(tempFilePath);
                }
            }
            catch (HttpRequestException ex)
            {
                throw;
            }
            catch (IOException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        internal static bool BookExists(string path)
        {
            return File.Exists(path);
        }



        /// <summary>
        /// Runs on every load. When any migration is pending, the data tables are emptied before
        /// migrating, so a stored user has to sign in again afterwards. A failure shows an error
        /// and exits the application.
        /// </summary>
        private async Task MigrateDBAsync()
        {
            var pendingMigrations = await Context.Database.GetPendingMigrationsAsync();
            if (pendingMigrations.Any())
            {

                try
                {
                    await ClearDatabaseAsync();
                    await Context.Database.MigrateAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error occurred while migrating the database. Please try again.", "Migration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
        }


        /// <summary>
        /// Gives LocalApplicationData\WeltaRia\catalog\books\{bookId}. An id such as "../../x"
        /// resolves outside books and throws ArgumentException.
        /// </summary>
        public string GenerateSavePath(string bookId)
        {
            string path  = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "WeltaRia",
                    $"catalog/books/{bookId}");
            EnsureInsideCatalog(path, "books");
            return path;
        }

        /// <summary>
        /// Works like GenerateSavePath, but for {bookId}.jpg under catalog\thumbnail.
        /// </summary>
        public string GenerateImageSavePath(string bookId)
        {
            string path = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "WeltaRia",
                    $"catalog/thumbnail/{bookId}.jpg");
            EnsureInsideCatalog(path, "thumbnail");
            return path;
        }

        /// <summary>
        /// GetFullPath resolves ".." segments in both paths. The root gets a trailing separator so
        /// a sibling such as books2 cannot pass the prefix test. The target must then start with
        /// that root, ignoring case, or ArgumentException is thrown.
        /// </summary>
        private static void EnsureInsideCatalog(string path, string folder)
        {
            string root = Path.GetFullPath(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "WeltaRia",
                    "catalog",
                    folder));
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid book id.", nameof(path));
        }






        /// <summary>
        /// Migrations run before any query, because the tables may not exist yet. Next a device
        /// token is ensured, and then the presence of a stored user decides the signed-in state.
        /// </summary>
        private async void Home_Load(object sender, EventArgs e)
        {
            CenterNav();
            await MigrateDBAsync();
            var res = await Context.DeviceTokens.CountAsync();
            if (res < 1)
            {
                await Context.DeviceTokens.AddAsync(new Model.DeviceToken { Token = Guid.NewGuid() });
                await Context.SaveChangesAsync();
            }
            var user = await Context.Users.FirstOrDefaultAsync();
            if (user == null)
            {
                acctBtn.Visible = false;
                guna2HtmlToolTip1.SetToolTip(guna2TileButton4, "Sign In");
                IsLogged = false;
                // With no stored user, an unreachable BaseUrl opens the offline page.
                if (!await IsInternetAvailable())
                {
                    OfflineMode();
                }
            }
            else
            {

                acctBtn.Visible = true;
                guna2HtmlToolTip1.SetToolTip(guna2TileButton4, "Sign Out");
                IsLogged = true;
                // A stored user is restored from the saved token without signing in again.
                UserApi = new Repo.ApiService(user.Token);
                await GetCartCountAsync();
                await DownloadUserCatalog();
                UpdateTitle(user.Username);
                // With no membership row, FirstOrDefaultAsync gives 0, so the task starts. It
                // starts for any DeviceAccess below 5, such as 1 or 4, and not for 5 or more.
                var deviceAccess = await Context.UserMemberships.Select(_ => _.DeviceAccess).FirstOrDefaultAsync();
                if(deviceAccess < 5)
                    backgroundTask.StartWithSystemTimer();
                // The offline check comes after the stored user is restored, so OfflineMode sees
                // IsLogged set and opens the Account page.
                if (!await IsInternetAvailable())
                {
                    OfflineMode();
                    return;
                }
            }

        }

        private void Home_Resize(object sender, EventArgs e)
        {
            CenterNav();
        }

        private void guna2TileButton1_Click(object sender, EventArgs e)
        {
            if (currentChildForm != HomeContent)
                OpenChildForm(HomeContent);
        }

        private void guna2TileButton2_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Store)
                OpenChildForm(Store);
        }

        private void guna2TileButton7_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Bookmark)
                OpenChildForm(Bookmark);
        }

        private void guna2TileButton10_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Cart)
                OpenChildForm(Cart);
        }

        /// <summary>
        /// When signed out, opens the login dialog. When signed in, asks for confirmation and then
        /// calls the logout API with the stored device token.
        /// </summary>
        private async void guna2TileButton4_Click(object sender, EventArgs e)
        {
            
            if (!IsLogged)
                _util.openChildDialogOverlay(new View.Modal.LoginForm(this));
            else{
                var option = MessageBox.Show("Are you sure you want to sign out from your account?","Sign Out",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(option == DialogResult.Yes)
                {
                    
                        if (UserApi != null)
                        {
                            // FirstAsync throws if DeviceTokens is empty; Home_Load inserts a
                            // token at startup.
                            var deviceId = await Context.DeviceTokens.Select(x => x.Token).FirstAsync();
                            var res = await UserApi.Logout(new Model.DTOs.LogoutDto
                            {
                                DeviceId = deviceId.ToString()
                            });
                            // ProcessLogOut runs only when Logout returns null. Any other result
                            // shows an error and keeps the session.
                            if (res == null)
                                await ProcessLogOut();
                            else
                            {
                                MessageBox.Show("Unexpected error occurred", "Sign Out", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                            MessageBox.Show("An error occurred!", "Sign Out", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                }
            }
        }

        private void guna2TileButton3_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Video)
                OpenChildForm(Video);
        }

        /// <summary>
        /// Wired to acctBtn in the designer.
        /// </summary>
        private void guna2TileButton9_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Account)
                OpenChildForm(Account);
        }

        private void guna2TileButton11_Click(object sender, EventArgs e)
        {
            if (currentChildForm != Search)
                OpenChildForm(Search);
        }

        /// <summary>
        /// Sets up the tray icon with the form's icon and Open and Exit menu items; a double-click
        /// restores the window. Home_FormClosing disposes it.
        /// </summary>
        private void InitializeNotifyIcon()
        {
            notifyIcon = new NotifyIcon();
            notifyIcon.Icon = this.Icon;
            notifyIcon.Text = "WeltaRia";
            notifyIcon.BalloonTipTitle = "WeltaRia";
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.Visible = true;

            contextMenu = new ContextMenuStrip();
            var openMenuItem = new ToolStripMenuItem("Open");
            openMenuItem.Click += OpenMenuItem_Click;
            var exitMenuItem = new ToolStripMenuItem("Exit");
            exitMenuItem.Click += ExitMenuItem_Click;

            contextMenu.Items.AddRange(new ToolStripMenuItem[] { openMenuItem, exitMenuItem });

            notifyIcon.ContextMenuStrip = contextMenu;

            notifyIcon.DoubleClick += NotifyIcon_DoubleClick;

            this.FormClosing += new FormClosingEventHandler(Home_FormClosing);
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Show and WindowState = Normal bring a hidden or minimised window back before it
            // takes focus.
            Show();
            WindowState = FormWindowState.Normal;
            Focus();
        }


        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Focus();
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // Hides the tray icon first, then ends the application.
            notifyIcon.Visible = false;
            Application.Exit();
        }


        private void Home_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (notifyIcon != null)
            {
                notifyIcon.Dispose();
            }
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
        }

        private async void guna2TileButton5_Click(object sender, EventArgs e)
        {
            // The Refresh button reloads only the page now shown.
            await Refresh();
        }

        /// <summary>
        /// Counts as online when BaseUrl answers with a success status within 5 seconds. A timeout,
        /// an exception or an error status gives false.
        /// </summary>
        private async Task<bool> IsInternetAvailable()
        {
            try
            {
                using var client = new HttpClient();
                client.Timeout = TimeSpan.FromSeconds(5);
                var response = await client.GetAsync(BaseUrl);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Disables Home, Store, Videos, Sign In/Out, Cart, Search and Saved Items, while acctBtn
        /// and Refresh stay usable. A signed-in user is taken to the Account page, and anyone else
        /// to the offline page.
        /// </summary>
        private void OfflineMode()
        {
            Invoke(new MethodInvoker(() =>
            {
                IsOffline = true;
                guna2TileButton1.Enabled = false;
                guna2TileButton2.Enabled = false;
                guna2TileButton3.Enabled = false;
                guna2TileButton4.Enabled = false;
                guna2TileButton10.Enabled = false;
                guna2TileButton11.Enabled = false;
                guna2TileButton7.Enabled = false;
                if (IsLogged)
                {
                    OpenChildForm(Account);
                    acctBtn.Checked = true;
                }
                else 
                    OpenChildForm(Offline);
                notifyIcon.ShowBalloonTip(2000, "WeltaRia", "Offline mode activated!", ToolTipIcon.Info);

            }));

        }

        /// <summary>
        /// Re-enables the buttons that OfflineMode disabled. If the offline page was showing, it
        /// returns to Home. It then reloads the current page and the home content.
        /// </summary>
        private async Task OnlineMode()
        {
            Invoke(new MethodInvoker(async () =>
            {
                IsOffline = false;
                guna2TileButton1.Enabled = true;
                guna2TileButton2.Enabled = true;
                guna2TileButton3.Enabled = true;
                guna2TileButton4.Enabled = true;
                guna2TileButton10.Enabled = true;
                guna2TileButton11.Enabled = true;
                guna2TileButton7.Enabled = true;
                if (currentChildForm == Offline)
                {
                    OpenChildForm(HomeContent);
                    guna2TileButton1.Checked = true;
                }
                notifyIcon.ShowBalloonTip(2000, "WeltaRia", "Online mode activated!", ToolTipIcon.Info);
                await Refresh();
                HomeContent.LoadContent();
            }));

        }

        /// <summary>
        /// Reloads whichever page is shown, chosen by its type. Search and the offline page fall to
        /// default and are not reloaded.
        /// </summary>
        async Task Refresh()
        {
            switch(currentChildForm)
            {
                case View.Cart.Cart childForm:
                    await childForm.LoadContent();
                    break;
                case View.HomeContent.HomeContent hc:
                    hc.LoadContent();
                    break;
                case View.Account.UserAccount ua:
                    await ua.LoadContent();
                    break;
                case View.StoreContent.Store s:
                    s.LoadContent();
                    break;
                case View.Video.Video v:
                    v.LoadContent();
                    break;
                case View.BookmarkContent.Bookmark b:
                    await b.LoadContent();
                    break;
                default:
                    break;
            }
        }

        private void guna2TileButton6_Click(object sender, EventArgs e)
        {
        }
    }
}
