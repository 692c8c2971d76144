/*
 * xUnit tests that drive the WeltaRia Home form through its handlers and private fields and check
 * its video page, its offline start and its tray icon. xUnit builds a new instance for each test,
 * so the constructor calls Server.Start before every test. Most tests reset the database and start
 * a Home, and each then waits with Ui.Until for the asynchronous UI to settle before asserting.
 * StartOffline redirects the API for one start and always points it back at the test server.
 */
using Guna.UI2.WinForms;
using WeltaRia.View.Controls;

namespace WeltaRia.Tests
{
    public class VideoOfflineTrayTests
    {
        public VideoOfflineTrayTests() => Server.Start();

        /// <summary>
        /// Returns the Guna buttons in the named FlowLayoutPanel field of the page, in panel order.
        /// </summary>
        private static List<Guna2Button> Buttons(Control page, string panel) =>
            Ui.Field<FlowLayoutPanel>(page, panel).Controls.OfType<Guna2Button>().ToList();

        /// <summary>A click as the user makes it: the button checks itself, then its handlers run.</summary>
        private static void Press(Control button) =>
            button.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(button, new object[] { EventArgs.Empty });

        /// <summary>
        /// Joins the last path segment of each visible video's link with commas, so a link ending
        /// "/algebra-1" gives "algebra-1", in list order.
        /// </summary>
        private static string Shown(Home home) =>
            string.Join(",", home.Video.Videos.Where(v => v.Visible).Select(v => v.Link.Substring(v.Link.LastIndexOf('/') + 1)));

        private static async Task<Home> VideosPage()
        {
            App.ResetDatabase();
            var home = await App.Start();
            Ui.Click(home, "guna2TileButton3_Click");
            // The seeded database gives four videos; waiting until every one is visible means no
            // filter is active.
            await Ui.Until(() => home.Video.Videos.Count == 4 && home.Video.Videos.All(v => v.Visible));
            return home;
        }

        [Fact]
        public void Videos_ListsEveryVideo_WithAButtonPerSubjectAndClass() => Ui.Run(async () =>
        {
            var home = await VideosPage();
            Assert.Same(home.Video, App.Page(home));
            Assert.Equal(new[] { "Mathematics", "Biology", "English" }, Buttons(home.Video, "flowLayoutPanel2").Select(b => b.Text));
            Assert.Equal(new[] { "JSS 1", "SS 1" }, Buttons(home.Video, "flowLayoutPanel3").Select(b => b.Text));

            var shown = home.Video.Videos[0];
            // Reloading the page builds a new Videos list, detected when its first entry is a
            // different object.
            Ui.Click(home, "guna2TileButton5_Click");
            await Ui.Until(() => home.Video.Videos.Count == 4 && home.Video.Videos[0] != shown);
            // After the reload the panels still hold exactly the same buttons, none added a second
            // time.
            Assert.Equal(new[] { "Mathematics", "Biology", "English" }, Buttons(home.Video, "flowLayoutPanel2").Select(b => b.Text));
            Assert.Equal(new[] { "JSS 1", "SS 1" }, Buttons(home.Video, "flowLayoutPanel3").Select(b => b.Text));
        });

        [Fact]
        public void Videos_SubjectAndClassFiltersCombine_AndASecondClickClearsOne() => Ui.Run(async () =>
        {
            var home = await VideosPage();
            var maths = Buttons(home.Video, "flowLayoutPanel2")[0];
            var biology = Buttons(home.Video, "flowLayoutPanel2")[1];
            var ss1 = Buttons(home.Video, "flowLayoutPanel3")[1];

            // Maths alone, then with SS 1, gives algebra-2. Pressing Maths again clears the
            // subject and leaves SS 1, then Biology with SS 1 gives cells.
            Press(maths);
            Assert.Equal("algebra-1,algebra-2", Shown(home));
            Press(ss1);
            Assert.Equal("algebra-2", Shown(home));
            Press(maths);
            Assert.Equal("algebra-2,cells", Shown(home));
            Press(biology);
            Assert.Equal("cells", Shown(home));
            // A second press on SS 1 clears the class and leaves Biology alone, and clearing
            // Biology too shows all four videos.
            Press(ss1);
            Assert.Equal("cells", Shown(home));
            Press(biology);
            Assert.Equal("algebra-1,algebra-2,cells,grammar", Shown(home));
        });

        /// <summary>
        /// A Home started with no connection: neither its connection probe nor the store's web
        /// service answers, shown and gone offline. Later ApiServices reach the service again.
        /// </summary>
        private static async Task<Home> StartOffline()
        {
            // Nothing is expected to answer on port 1, so both the probe and the API calls fail.
            FakeServer.PointApiAt("http://127.0.0.1:1/api");
            try
            {
                var home = new Home { BaseUrl = "http://127.0.0.1:1/" };
                home.Show();
                await Ui.Until(() => home.IsOffline, 20);
                return home;
            }
            finally
            {
                // This runs even if the wait times out, so later ApiServices and tests reach the
                // test server again.
                FakeServer.PointApiAt(Server.Url + "/api");
            }
        }

        [Fact]
        public void Offline_AtStart_ShowsOfflinePageAndDisablesNav_OnlineRestores() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await StartOffline();
            Assert.Same(home.Offline, App.Page(home));
            Assert.False(Ui.Field<Control>(home, "guna2TileButton2").Enabled);

            // Going online again returns to the home content and enables navigation again.
            await Ui.Call(home, "OnlineMode");
            await Ui.Until(() => App.Page(home) == home.HomeContent);
            Assert.False(home.IsOffline);
            Assert.True(Ui.Field<Control>(home, "guna2TileButton2").Enabled);
        });

        [Fact]
        public void Offline_SignedIn_ShowsTheAccountPage() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var first = await App.Start();
            var user = await App.SignedInUser(first);
            await AccountTests.Grant(user.Username!, "1");
            await Ui.Call(first, "DownloadUserCatalog");
            // The downloaded catalog for "1" is saved to disk; the offline start must keep this
            // file.
            await Ui.Until(() => File.Exists(first.GenerateSavePath("1")));
            first.Dispose();

            var home = await StartOffline();
            // The next device check, which cannot reach the server either.
            var messages = new List<string>();
            var manager = Ui.Field<BackgroundTaskManager>(home, "backgroundTask");
            // Stopping before subscribing, then restarting, means the handler is attached before
            // the next run reports.
            manager.Stop();
            // The lock guards the list shared by the handler and the Until predicate, which may
            // run on different threads.
            manager.TaskCompleted += (s, m) => { lock (messages) messages.Add(m); };
            manager.StartWithSystemTimer();
            await Ui.Until(() => { lock (messages) return messages.Any(m => m.StartsWith("Task failed") || m == "Background task stopped"); });

            Assert.Same(home.Account, App.Page(home));
            Assert.True(home.IsLogged);
            Assert.Equal($"Welcome Back: {user.Username} - WeltaRia", home.Text);
            Assert.Equal(1, home.Context.Users.Count());
            Assert.True(File.Exists(home.GenerateSavePath("1")));
        });

        [Fact]
        public void Tray_OpenAndDoubleClickRestoreTheWindow() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();
            var menu = home.notifyIcon.ContextMenuStrip!.Items;
            Assert.Equal(new[] { "Open", "Exit" }, menu.Cast<ToolStripItem>().Select(i => i.Text));

            home.WindowState = FormWindowState.Minimized;
            home.Hide();
            // Open must both show the hidden form and restore it from Minimized to Normal.
            menu[0].PerformClick();
            Assert.True(home.Visible);
            Assert.Equal(FormWindowState.Normal, home.WindowState);

            home.Hide();
            Ui.Click(home, "NotifyIcon_DoubleClick");
            Assert.True(home.Visible);
        });
    }
}
