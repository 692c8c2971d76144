/*
 * Backs the account control whose layout the designer part builds: it fills the profile fields,
 * dashboard tiles, membership tiles and book list, and sends profile, username, email, password
 * and store-credit changes to the server. LoadContent runs on Load and fetches the user id first,
 * then GetUser, GetMembership and GetUserBooksAsync in that order. The first two show cached rows
 * from Home.Context, then overwrite them with server data when Home.UserApi and UserId are both
 * set, and save the cache. The button handlers validate their inputs before any server call and
 * report each outcome in a message box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeltaRia.Model.DTOs;
using WeltaRia.Model.Response;
using Microsoft.EntityFrameworkCore;

namespace WeltaRia.View.Account
{
    public partial class UserAccount : UserControl
    {
        /// <summary>
        /// Set once in the constructor; every data access in this control goes through its Context,
        /// UserApi and login state.
        /// </summary>
        public Home Home { get; private set; }
        /// <summary>
        /// The BookItem controls shown in flowLayoutPanel1; each reload clears and refills this
        /// list before rebuilding the panel from it.
        /// </summary>
        public List<BookItem> Collections { get; set; }
        /// <summary>
        /// Filled by LoadContent from Home.GetUserIdAsync; while it is null or empty, GetUser and
        /// GetMembership skip their server calls and show only cached data.
        /// </summary>
        public string UserId { get; set; }


        /// <summary>
        /// Exposes the My Books page so outside code can select or check it without reaching the
        /// designer field.
        /// </summary>
        public TabPage UserCatalog { get => tabCollection; }
        public TabControl UserTabControl { get => guna2TabControl1; }
        public UserAccount(Home home)
        {
            InitializeComponent();
            this.Home = home;
            // Index 1 is tabCollection, because the tab pages are added in the order Dashboard, My
            // Books, Profile, Username, Email, Password.
            this.guna2TabControl1.SelectedIndex = 1;
            // The panel starts with one BookItem built with a null book; GetUserBooksAsync
            // replaces this list once a server or cache result arrives.
            Collections = [new BookItem(Home, null)];
            flowLayoutPanel1.Controls.Clear();
            foreach (var item in Collections)
            {
                flowLayoutPanel1.Controls.Add(item);
            }
        }
        /// <summary>
        /// Shows the cached user row and stats row first, then, when the server is reachable,
        /// overwrites both the fields and the tracked entities so the final SaveChangesAsync writes
        /// the server's values back to the cache.
        /// </summary>
        private async Task GetUser()
        {
            // Reads the first Users row with no filter, so the cache is expected to hold the
            // signed-in user's row.
            var user = await this.Home.Context.Users.FirstOrDefaultAsync();
            if (user != null) 
            { 
                fTxt.Text = user.FirstName;
                lTxt.Text = user.LastName;
                mTxt.Text = user.Phone;
                uTxt.Text = user.Username;
                eTxt.Text = user.Email;
                aTxt.Text = user.Address;
            }

            // Stats are read even when no user row exists; each tile keeps its designer default
            // ("0", "₦0.00") while no stats row exists.
            var stats = await this.Home.Context.UserStats.FirstOrDefaultAsync();
            if (stats is not null)
            {
                lblBooksPurchasedValue.Text = stats.BookCount.ToString();
                lblReferralBonusValue.Text = $"₦{stats.ReferralBonus:N2}";
                lblReferralCountValue.Text = stats.ReferralCount.ToString();
                // Amount spent is the sum of book and membership costs, for example 1500 plus
                // 2000.5 shows as ₦3,500.50 under a culture that groups with commas.
                lblAmountSpentValue.Text = $"₦{stats.BookCost + stats.MembershipCost:N2}";
            }

            if (this.Home.UserApi != null && !string.IsNullOrEmpty(this.UserId))
            {
                // The server copy wins over the cached one: every field set above is replaced when
                // the response carries Data.
                var res = await this.Home.UserApi.GetUserAsync(this.UserId);
                if (res != null && res.Data != null)
                {
                    fTxt.Text = res.Data.FirstName;
                    lTxt.Text = res.Data.LastName;
                    mTxt.Text = res.Data.Tel;
                    uTxt.Text = res.Data.Username;
                    eTxt.Text = res.Data.Email;
                    aTxt.Text = res.Data.Address;

                    // Writing onto the tracked user entity marks it modified, so the
                    // SaveChangesAsync below persists the server's profile into the cache.
                    user.Email = res.Data.Email;
                    user.Username = res.Data.Username;
                    user.Address = res.Data.Address;
                    user.LastName = res.Data.LastName;
                    user.FirstName = res.Data.FirstName;
                    user.Phone = res.Data.Tel;

                    // The server sends counts and amounts as strings, so these tiles show them as
                    // received, without the ₦ prefix and N2 format used for cached values.
                    lblBooksPurchasedValue.Text = res.Data.BookCount?.ToString();
                    lblReferralBonusValue.Text = res.Data.ReferralBonus?.ToString();
                    lblReferralCountValue.Text = res.Data.ReferralCount?.ToString();

                    // Both costs must parse for a total; if either is missing or malformed the
                    // tile shows N/A instead of a partial sum.
                    if (decimal.TryParse(res.Data.BookCost, out decimal bookCost) &&
                        decimal.TryParse(res.Data.MembershipCost, out decimal membershipCost))
                    {
                        lblAmountSpentValue.Text = $"₦{(bookCost + membershipCost):N2}";
                    }
                    else
                    {
                        lblAmountSpentValue.Text = "N/A";
                    }

                    // Each stat is copied only when its string parses, so a malformed server field
                    // leaves the cached value unchanged rather than zeroing it.
                    if (stats != null && res.Data != null)
                    {
                        if (int.TryParse(res.Data.BookCount, out int bookCount))
                            stats.BookCount = bookCount;

                        if (decimal.TryParse(res.Data.ReferralBonus, out decimal referralBonus))
                            stats.ReferralBonus = referralBonus;

                        if (int.TryParse(res.Data.ReferralCount, out int referralCount))
                            stats.ReferralCount = referralCount;

                        if (decimal.TryParse(res.Data.BookCost, out decimal parsedBookCost))
                            stats.BookCost = parsedBookCost;

                        if (decimal.TryParse(res.Data.MembershipCost, out decimal parsedMembershipCost))
                            stats.MembershipCost = parsedMembershipCost;
                    }
                    
                }
                // Runs whenever the server branch was entered, including when the response was
                // empty; then the save only writes changes already tracked.
                await this.Home.Context.SaveChangesAsync();
            }
        }
        /// <summary>
        /// Rebuilds the My Books list from the server catalogue, or from the cached Catalogs table
        /// when the server answers without books; with no UserApi the list is left as it is.
        /// </summary>
        private async Task GetUserBooksAsync()
        {
            if(this.Home.UserApi != null)
            {
                var books = await this.Home.UserApi.GetUserCatalogAsync();
                if (books != null && books.Books != null)
                {
                    // Invoke runs the rebuild on the control's UI thread, which owns
                    // flowLayoutPanel1 and its child controls.
                    Invoke(new MethodInvoker(async delegate {
                        Collections.Clear();
                        foreach (var book in books.Books)
                        {
                            Collections.Add(new BookItem(Home, book));
                            // Each server book is also handed to Home.HandleUserCatalog as it is
                            // added, one at a time in list order.
                            await Home.HandleUserCatalog(book);
                        }
                        // The panel is cleared and refilled from Collections so its children match
                        // the new list exactly and the old BookItems are no longer shown.
                        flowLayoutPanel1.Controls.Clear();
                        foreach (var item in Collections)
                        {
                            flowLayoutPanel1.Controls.Add(item);
                        }
                    }));
                }
                else
                {
                    // Fallback used when the server result or its Books list is null; cached
                    // Catalog rows are mapped to the same Response.Book shape so BookItem gets one
                    // input type.
                    var res = await this.Home.Context.Catalogs.ToListAsync();
                    if (res != null)
                    {
                        Invoke(new MethodInvoker(delegate {
                            Collections.Clear();
                            foreach (var book in res)
                            {
                                var bk = new Model.Response.Book()
                                {
                                    BookFile = book.Bookfile,
                                    BookId = book.BookId,
                                    Price = book.Price,
                                    Thumbnail = book.Thumbnail,
                                    Title = book.Title,
                                    ExpiryDate = book.ExpiryDate
                                };
                                Collections.Add(new BookItem(Home, bk));
                            }
                            flowLayoutPanel1.Controls.Clear();
                            foreach (var item in Collections)
                            {
                                flowLayoutPanel1.Controls.Add(item);
                            }
                        }));
                    }
                }
            }
        }
        /// <summary>
        /// Fills the membership, member-till, device and discount tiles, first from the cached
        /// membership row and then from the server, caching the server result.
        /// </summary>
        private async Task GetMembership(string userId)
        {
            var member = await this.Home.Context.UserMemberships.FirstOrDefaultAsync();
            if (member is not null)
            {
                lblMembershipValue.Text = member.MembershipName;
                // Three-way expiry display: three or more years past today shows Forever, before
                // today shows Expired!, otherwise the date as day, full month name and year.
                if(member.ExpiryDate >= DateOnly.FromDateTime(DateTime.Now).AddYears(3))
                {
                    lblMemberTillValue.Text = "Forever";
                }
                else if (member.ExpiryDate < DateOnly.FromDateTime(DateTime.Now))
                {
                    lblMemberTillValue.Text = "Expired!";
                }
                else
                    lblMemberTillValue.Text = member.ExpiryDate.ToString("dd MMMM yyyy") ?? "N/A";
                // DeviceAccess and Discount print through plain ToString, so a discount of 10
                // shows as 10, not the designer's "0%" style.
                lblDeviceAccessValue.Text = member.DeviceAccess.ToString();
                lblDiscountValue.Text = member.Discount.ToString();
            }

            if (this.Home.UserApi != null && !string.IsNullOrEmpty(this.UserId))
            {
                var res = await this.Home.UserApi.GetUserMembershipAsync(this.UserId);
                if (res != null && res.Data != null && res.Data.UserMembership != null)
                {
                    // With no cached row yet, one is added here, so the save below caches the
                    // server's values.
                    member ??= (await this.Home.Context.UserMemberships.AddAsync(
                        new Model.UserMembership { MembershipId = res.Data.UserMembership.MembershipId })).Entity;
                    member.MembershipName = res.Data.Membership.MembershipName;
                    member.ExpiryDate = res.Data.UserMembership.ExpiryDate;

                    // Device access and discount arrive as strings; a value that fails to parse
                    // keeps the cached number.
                    if (int.TryParse(res.Data.UserMembership.DeviceAccess, out int deviceAccess))
                        member.DeviceAccess = deviceAccess;

                    if (decimal.TryParse(res.Data.UserMembership.Discount, out decimal discount))
                        member.Discount = discount;

                    lblMembershipValue.Text = member.MembershipName;

                    // Format expiry date
                    var expiryDate = res.Data.UserMembership.ExpiryDate;
                    // Same three-way rule as the cached branch, checked against the server's
                    // expiry date.
                    if (expiryDate >= DateOnly.FromDateTime(DateTime.Now).AddYears(3))
                    {
                        lblMemberTillValue.Text = "Forever";
                    }
                    else
                    {
                        lblMemberTillValue.Text = expiryDate >= DateOnly.FromDateTime(DateTime.Now)
                            ? member.ExpiryDate.ToString("dd MMMM yyyy")
                            : "Expired!";
                    }

                    lblDeviceAccessValue.Text = member.DeviceAccess.ToString();
                    lblDiscountValue.Text = member.Discount.ToString();
                }
                // Saves the added or updated membership row; runs whenever the server branch was
                // entered, even if the response was empty.
                await this.Home.Context.SaveChangesAsync();
            }
        }
        /// <summary>
        /// Save Changes on the Profile tab: first and last names are required, while address and
        /// phone may be empty and are sent as typed.
        /// </summary>
        private async void guna2Button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fTxt.Text)) 
            {
                MessageBox.Show("First name is required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (string.IsNullOrEmpty(lTxt.Text)) 
            { 
                MessageBox.Show("Last name is required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var dto = new ProfileDto
            {
                FirstName = fTxt.Text,
                LastName = lTxt.Text,
                Address = aTxt.Text,
                Phone = mTxt.Text
            };
            // With no UserApi nothing is sent and no message is shown.
            if (this.Home.UserApi != null)
            {
                var res = await this.Home.UserApi.UpdateProfileAsync(dto);
                // Only status 200 counts as success; any other status, or a null response, shows
                // the server's message, or an empty one.
                if (res != null && res.StatusCode == 200)
                {
                    MessageBox.Show("Profile updated!", "Update Profile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(res?.Message ?? "", "Update Profile", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Asks for confirmation, then logs out through Home and switches Home back to its
        /// HomeContent view; choosing No leaves everything unchanged.
        /// </summary>
        private async void guna2Button1_Click(object sender, EventArgs e)
        {
            var option = MessageBox.Show("Are you sure you want to sign out from your account?", "Sign Out", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (option == DialogResult.Yes)
            {
                await this.Home.ProcessLogOut();
                this.Home.OpenChildForm(this.Home.HomeContent);
            }
        }

        private void guna2TabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The user id must be fetched before GetUser and GetMembership, because both skip their
        /// server calls while UserId is empty.
        /// </summary>
        internal async Task LoadContent()
        {
            // The wait cursor stays on this control for all three loads and is reset only after
            // the book list request returns.
            this.Cursor = Cursors.WaitCursor;
            this.UserId = await this.Home.GetUserIdAsync();
            
            await GetUser();
            await GetMembership(this.UserId);
            await GetUserBooksAsync();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Async void so the Load event can await the full reload; it runs each time the control
        /// loads.
        /// </summary>
        private async void UserAccount_Load(object sender, EventArgs e)
        {
            await this.LoadContent();
        }

        /// <summary>
        /// Checks run in order: current password present, new password present, new password at
        /// least 8 characters, and both new boxes equal; for example "abc12345" passes the length
        /// check with exactly 8.
        /// </summary>
        private async void guna2Button5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(oldPsw.Text))
            {
                MessageBox.Show("Current Password is required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (string.IsNullOrEmpty(psw1.Text))
            {
                MessageBox.Show("New Password is required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (psw1.Text.Length < 8)
            {
                MessageBox.Show("New Password is must be at least 8 characters", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (psw1.Text != psw2.Text)
            {
                MessageBox.Show("New Password does not match", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var dto = new PasswordDto
            {
                OldPassword = oldPsw.Text,
                Password = psw1.Text
            };
            // The current password is sent with the new one; with no UserApi nothing is sent and
            // no message is shown.
            if (this.Home.UserApi != null)
            {
                var res = await this.Home.UserApi.UpdatePasswordAsync(dto);
                if (res != null && res.StatusCode == 200)
                {
                    MessageBox.Show("Password updated!", "Update Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(res?.Message ?? "", "Update Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only emptiness is checked here; any other validation of the address is left to the
        /// server's reply.
        /// </summary>
        private async void guna2Button4_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(eTxt.Text))
            {
                MessageBox.Show("Email address can't be empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var dto = new EmailDto
            {
                Email = eTxt.Text
            };
            if (this.Home.UserApi != null)
            {
                var res = await this.Home.UserApi.UpdateEmailAsync(dto);
                if (res != null && res.StatusCode == 200)
                {
                    MessageBox.Show("Email updated!", "Update Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(res?.Message ?? "", "Update Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only emptiness is checked; the server's reply message is shown on any non-200 result.
        /// </summary>
        private async void guna2Button3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uTxt.Text))
            {
                MessageBox.Show("Username can't be empty", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var dto = new UsernameDto
            {
                Username = uTxt.Text
            };
            if(this.Home.UserApi != null)
            {
                var res = await this.Home.UserApi.UpdateUsernameAsync(dto);
                if(res != null && res.StatusCode == 200)
                {
                    MessageBox.Show("Username updated!", "Update Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(res?.Message ?? "", "Update Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Flipping UseSystemPasswordChar and PasswordChar together keeps the box's masked and
        /// plain states consistent on each click.
        /// </summary>
        private void oldPsw_IconRightClick(object sender, EventArgs e)
        {
            // All three password boxes share this handler, so it works on the sender.
            var passwordBox = (Guna.UI2.WinForms.Guna2TextBox)sender;
            // Toggle the password visibility
            if (passwordBox.UseSystemPasswordChar)
            {
                // Show the password as plain text
                passwordBox.UseSystemPasswordChar = false;
                passwordBox.PasswordChar = '\0'; // Clear password masking char
            }
            else
            {
                // Mask the password
                passwordBox.UseSystemPasswordChar = true;
                passwordBox.PasswordChar = '●'; // Set password masking char (optional, already set in design)
            }
        }

        /// <summary>
        /// Does nothing unless Home reports a signed-in user and the cache holds a user id.
        /// </summary>
        private async void guna2Button6_Click(object sender, EventArgs e)
        {
            if(this.Home.IsLogged)
            {
                var userId = await this.Home.Context.Users.Select(_ => _.UserId).FirstOrDefaultAsync();
                if(userId is not null)
                {
                    // The MembershipUrl app setting, or the built-in address when it is missing,
                    // is used as a prefix with the user id appended directly, so the prefix must
                    // end where the id should begin.
                    string url = (System.Configuration.ConfigurationManager.AppSettings["MembershipUrl"] ?? "https://store.example/redirect/membership/")+userId;
                    try
                    {
                        // UseShellExecute hands the URL to the system, which opens it in the
                        // default browser; any failure is caught and reported with a message box.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = url,
                            UseShellExecute = true
                        });
                    }
                    catch (Exception )
                    {
                        MessageBox.Show("Failed to open browser.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sends store credit from the referral bonus: inputs are checked, the amount is bounded by
        /// the cached bonus, and the local bonus is lowered only after the server confirms.
        /// </summary>
        private async void btnTransfer_Click(object sender, EventArgs e)
        {
            var username = txtToUser.Text;
            var input = txtAmount.Text;
            // The wait cursor is set on Home, and the finally block restores it even when a
            // validation check returns early.
            this.Home.Cursor = Cursors.WaitCursor;
            try
            {
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(input))
                {
                    MessageBox.Show("Enter username and amount to proceed with the transfer.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Blocks the transfer with no API client or while Home reports offline, before any
                // amount parsing.
                if (this.Home.UserApi is null || this.Home.IsOffline)
                {
                    MessageBox.Show("Can't perform this action now, try logging-in or check your internet connection.", "Operation Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (decimal.TryParse(input, out decimal amount))
                {
                    var stats = await this.Home.Context.UserStats.FirstOrDefaultAsync();
                    // The username is compared case-insensitively with the cached Users table; a
                    // match is treated as the signed-in account, so sending to oneself is refused.
                    var user = await Home.Context.Users.FirstOrDefaultAsync(u => u.Username.ToLower() == username.ToLower());
                    if (user is not null)
                    {
                        MessageBox.Show("Can't transfer store credit to self.", "Invalid Operation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (stats is null)
                    {
                        MessageBox.Show("Can't perform this action now try logging-in.", "Operation Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    decimal referralBonus = stats.ReferralBonus;
                    if (amount <= 0)
                    {
                        MessageBox.Show("Amount must be greater than zero.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The cached bonus is the upper limit; an amount equal to the whole bonus is
                    // allowed.
                    if (amount > referralBonus)
                    {
                        MessageBox.Show("Amount exceeds your available referral bonus.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    var dto = new TransferCreditDto { Amount = amount, Username = username };
                    var res = await Home.UserApi.SendStoreCreditAsync(dto);
                    if (res is not null && res.StatusCode == 200)
                    {
                        // Example: a bonus of 500 and an amount of 200 leave 300, shown as ₦300.00
                        // and saved to the cached stats row.
                        referralBonus -= amount;
                        lblReferralBonusValue.Text = $"₦{referralBonus:N2}";
                        stats.ReferralBonus = referralBonus;
                        await Home.Context.SaveChangesAsync();
                        MessageBox.Show($"Successfully transferred ₦{amount:N2} store credit.", "Transfer Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A null response or a non-200 status leaves the bonus unchanged and shows
                        // the server message or a generic failure text.
                        string errorMsg = res?.Message ?? "Failed to transfer store credit. Please try again later.";
                        MessageBox.Show(errorMsg, "Transfer Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Invalid amount entered.", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                this.Home.Cursor = Cursors.Default;
            }
            
        }
    }
}
