using Microsoft.EntityFrameworkCore;
using WeltaRia.Model.DTOs;
using WeltaRia.View.Modal;

namespace WeltaRia.Tests
{
    /// <summary>
    /// Sign-in, registration, sign-out and device-check tests, all against the local server.
    /// </summary>
    public class AuthTests
    {
        public AuthTests() => Server.Start();

        /// <summary>Answers the OTP form with the code the stand-in sent the user after the earlier ones.</summary>
        private static Func<Form, bool> EnterCode(string username, int earlier) => form =>
        {
            // Any other form returns false and is left alone. The code has to be awaited from the
            // server, which a synchronous hook cannot do, so typing and clicking run through
            // Ui.Aside.
            if (form is not OtpForm otp) return false;
            Ui.Aside(async () =>
            {
                // "earlier" counts the codes sent to this user before the wanted one: 0 for a
                // fresh registration, 1 for the first new device after it.
                Ui.Type(otp, "otpTxt", await Server.CodeFor(username, earlier));
                Ui.Click(otp, "guna2TileButton1_Click");
            });
            return true;
        };

        /// <summary>Types the user's name and password into a new login form and signs in.</summary>
        private static LoginForm SignIn(Home home, string username)
        {
            var login = new LoginForm(home);
            Ui.Type(login, "userTxt", username);
            Ui.Type(login, "passTxt", "password123");
            login.Show();
            Ui.Click(login, "signInBtn_Click");
            return login;
        }

        /// <summary>
        /// Exactly one Users row means the signed-in user was stored once.
        /// </summary>
        private static async Task<bool> Verified(Home home) =>
            home.IsLogged && home.UserApi != null && await home.Context.Users.CountAsync() == 1;

        [Fact]
        public void SignIn_KnownDevice_SignsStraightIn() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            // Signing out after a full sign-in leaves this device known to the server, so the next
            // sign-in needs no code.
            await home.ProcessLogOut();
            using var dialogs = new Dialogs();

            var login = SignIn(home, user.Username!);

            await Ui.Until(() => home.IsLogged && login.IsDisposed);
            Assert.Equal($"Welcome Back: {user.Username} - WeltaRia", home.Text);
            Assert.True(Ui.Field<Guna.UI2.WinForms.Guna2TileButton>(home, "acctBtn").Visible);
            Assert.Equal("Sign Out", Ui.Field<Guna.UI2.WinForms.Guna2HtmlToolTip>(home, "guna2HtmlToolTip1").GetToolTip(Ui.Field<Control>(home, "guna2TileButton4")));
            Assert.Equal(1, await home.Context.UserMemberships.CountAsync());
            // A known device signs in without a single dialog.
            Assert.Empty(dialogs.Messages);
        });

        [Fact]
        public void SignIn_NewDevice_VerifiesTheOneTimeCode() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.NewUser(home);
            using var dialogs = new Dialogs { OnForm = EnterCode(user.Username!, 1) };

            // The email is used as the login name here.
            var login = SignIn(home, user.Email!);

            await Ui.Until(() => home.IsLogged && login.IsDisposed);
            Assert.True(await Verified(home));
            Assert.Contains("Device verified", dialogs.Messages);
        });

        [Fact]
        public void SignIn_DeviceLimitReached_ResetsDevicesWithACode() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.NewUser(home);
            // The new account's code was the first; each sign-in elsewhere sends one more.
            foreach (var (device, earlier) in new[] { ("other-1", 1), ("other-2", 2) })
            {
                // Each other device logs in and verifies its code, so this device's sign-in then
                // hits the device limit.
                await home.Api.LoginUser(new LoginDto { Username = user.Username!, Password = "password123", DeviceId = device });
                await home.Api.VerifyOtp(user.UserId, new VerifyOtpDto { DeviceId = device, Otp = int.Parse(await Server.CodeFor(user.Username!, earlier)) });
            }
            // "Yes" to the limit prompt starts the reset. Only the reset code form is answered,
            // using the fourth code sent to this user.
            using var dialogs = new Dialogs { Answer = DialogResult.Yes };
            dialogs.OnForm = form => form is OtpForm otp && otp.IsDeviceReset && EnterCode(user.Username!, 3)(form);

            var login = SignIn(home, user.Username!);

            await Ui.Until(() => home.IsLogged && login.IsDisposed);
            Assert.StartsWith("Device Limit Reached", dialogs.Messages[0]);
            Assert.True(await Verified(home));
            Assert.Null(await home.UserApi!.CheckDevice(new LogoutDto { DeviceId = await home.GetDeviceTokenAsync() }));
        });

        [Fact]
        public void Register_NewAccount_VerifiesTheCodeAndSignsIn() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // A random suffix keeps the name unused, since the server keeps accounts between
            // tests. It is the first code for this name, so "earlier" is 0.
            var name = "newreader" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using var dialogs = new Dialogs { OnForm = EnterCode(name, 0) };

            var login = new LoginForm(home);
            Ui.Type(login, "fNameTxt", "Ngozi");
            Ui.Type(login, "lNameTxt", "Eze");
            Ui.Type(login, "regUserTxt", name);
            Ui.Type(login, "emailTxt", name + "@example.test");
            Ui.Type(login, "regPassTxt", "password123");
            login.Show();
            Ui.Click(login, "registerBtn_Click");

            await Ui.Until(() => home.IsLogged && login.IsDisposed);
            Assert.Equal("Ngozi", (await home.Context.Users.SingleAsync()).FirstName);
        });

        [Fact]
        public void Register_TakenUsername_ShowsTheServersMessage() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            using var dialogs = new Dialogs();
            var login = new LoginForm(home);
            // "demo" already exists on the server.
            foreach (var (field, text) in new[] { ("fNameTxt", "A"), ("lNameTxt", "B"), ("regUserTxt", "demo"), ("emailTxt", "new@example.test"), ("regPassTxt", "password123") })
                Ui.Type(login, field, text);
            Ui.Click(login, "registerBtn_Click");
            await Ui.Until(() => dialogs.Messages.Count == 1);
            Assert.Equal("Username is already taken", dialogs.Messages[0]);
            Assert.False(home.IsLogged);
        });

        [Fact]
        public void SignOut_FromNav_LogsOutAndWipesUserAndBooks() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            // After sign-out the assert checks that the folder above the catalog folder is gone,
            // not only the book file.
            var catalog = Path.GetDirectoryName(home.GenerateSavePath("1"))!;
            Directory.CreateDirectory(catalog);
            File.WriteAllText(home.GenerateSavePath("1"), "book");
            using var dialogs = new Dialogs { Answer = DialogResult.Yes };

            Ui.Click(home, "guna2TileButton4_Click");

            await Ui.Until(() => !home.IsLogged, 15);
            Assert.Equal(0, await home.Context.Users.CountAsync());
            Assert.Equal(0, await home.Context.UserStats.CountAsync());
            Assert.False(Directory.Exists(Path.GetDirectoryName(catalog)));
            Assert.Equal("WeltaRia", home.Text);
            Assert.Null(home.UserApi);
        });

        [Fact]
        public void Start_WithStoredUser_SignsBackIn() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var first = await App.Start();
            var user = await App.SignedInUser(first);
            // The second start shares the same database, so the stored user must be signed back in
            // without a login form.
            first.Dispose();

            var home = await App.Start();
            await Ui.Until(() => home.Text.StartsWith("Welcome Back"));
            Assert.True(home.IsLogged);
            Assert.Equal($"Welcome Back: {user.Username} - WeltaRia", home.Text);
            Assert.Equal("0", Ui.Field<Guna.UI2.WinForms.Guna2NotificationPaint>(home, "guna2NotificationPaint1").Text);
        });

        [Fact]
        public void DeviceCheck_DeviceNoLongerAllowed_SignsOut() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var user = await App.SignedInUser(home);
            var messages = new List<string>();
            var manager = Ui.Field<BackgroundTaskManager>(home, "backgroundTask");
            manager.TaskCompleted += (s, m) => { lock (messages) messages.Add(m); };

            // Another device resets the account's devices, which drops this one.
            await home.Api.ResetDevicesAsync(new ResetDeviceDto { Username = user.Username!, Password = "password123" });
            await home.Api.VerifyDeviceResetOtpAsync(new VerifyDeviceResetOtpDto { DeviceId = "elsewhere", UserId = user.UserId, Otp = int.Parse(await Server.CodeFor(user.Username!, 1)) });
            // Restarting the check with the system timer makes it run against the now-dropped
            // device.
            manager.Stop();
            manager.StartWithSystemTimer();

            await Ui.Until(() => !home.IsLogged);
            // The sign-out ends by stopping the check: its retried folder clean-up must not reach the next test.
            await Ui.Until(() => { lock (messages) return messages.Count(m => m == "Background task stopped") == 2; });
            Assert.Equal(0, await home.Context.Users.CountAsync());
            lock (messages) Assert.Contains("Background task started with System Timer", messages);
        });

        [Fact]
        public void DeviceCheck_StoppedBeforeItStarts_RunsNoCheck() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            await App.SignedInUser(home);
            // This manager is never started. Stopping it and waiting a second must raise no event.
            var manager = new BackgroundTaskManager(home);
            var messages = new List<string>();
            manager.TaskCompleted += (s, m) => { lock (messages) messages.Add(m); };

            manager.Stop();
            await Task.Delay(1000);
            manager.Dispose();
            lock (messages) Assert.Empty(messages);
        });

        [Fact]
        public void OtpForm_CodeNotSevenDigits_IsRefusedBeforeAnyCall() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            using var dialogs = new Dialogs();
            var otp = new OtpForm(home, "nobody", new LoginForm(home));
            // A six-digit code and a code containing a letter are both refused before any server
            // call.
            foreach (var code in new[] { "123456", "12345a7" })
            {
                Ui.Type(otp, "otpTxt", code);
                Ui.Click(otp, "guna2TileButton1_Click");
            }
            await Ui.Until(() => dialogs.Messages.Count == 2);
            Assert.All(dialogs.Messages, m => Assert.Equal("OTP must be 7 digits", m));
        });

        [Fact]
        public void ProcessLoggedUser_WithoutTokenOrUser_DoesNothing() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // A response missing either the token or the user is ignored.
            await home.ProcessLoggedUser(new Model.Response.LoginResponse { User = new Model.Response.User { UserId = "u1" } });
            await home.ProcessLoggedUser(new Model.Response.LoginResponse { Token = "t" });
            Assert.False(home.IsLogged);
            Assert.Null(home.UserApi);
        });

        [Fact]
        public void ProcessLoggedUser_StatsThatDoNotParse_AreStoredAsZero() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            // Membership answers an empty object. Stats strings that do not parse become 0, while
            // "12.5" parses as is.
            using (new FakeServer(200, path => path.EndsWith("membership") ? "{}"
                : "{\"message\":\"ok\",\"data\":{\"username\":\"x\",\"bookCount\":\"many\",\"bookCost\":\"\",\"referralBonus\":\"12.5\"}}"))
                await home.ProcessLoggedUser(new Model.Response.LoginResponse { Token = "t", User = new Model.Response.User { UserId = "u9", Username = "x" } });
            var stats = await home.Context.UserStats.SingleAsync();
            Assert.Equal(0, stats.BookCount);
            Assert.Equal(0m, stats.BookCost);
            Assert.Equal(12.5m, stats.ReferralBonus);
        });
    }
}
