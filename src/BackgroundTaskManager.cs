using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;

namespace WeltaRia
{
    internal class BackgroundTaskManager
    {
        /// <summary>
        /// Built idle, as the WinForms timer is: StartWithSystemTimer fires it at once and then
        /// every intervalInMinutes minutes, and Stop suspends it.
        /// </summary>
        private readonly System.Threading.Timer timer;
        /// <summary>
        /// Built with the same period but idle until StartWithWinFormsTimer; its Tick
        /// handler runs on the UI thread.
        /// </summary>
        private readonly System.Windows.Forms.Timer winFormsTimer;
        private System.Threading.CancellationTokenSource cancellationTokenSource;
        private readonly int intervalInMinutes;
        public Home Home { get; set; }

        public event EventHandler<string> TaskCompleted;
        private bool isRunning;

        public BackgroundTaskManager(Home home, int intervalInMinutes = 20)
        {
            this.intervalInMinutes = intervalInMinutes;
            this.cancellationTokenSource = new System.Threading.CancellationTokenSource();

            this.Home = home;

            // Using System.Threading.Timer
            this.timer = new System.Threading.Timer(
                async _ => await ExecuteTaskAsync(),
                null,
                System.Threading.Timeout.InfiniteTimeSpan,
                TimeSpan.FromMinutes(intervalInMinutes));

            // Using WinForms Timer as an alternative
            this.winFormsTimer = new System.Windows.Forms.Timer
            {
                Interval = (int)TimeSpan.FromMinutes(intervalInMinutes).TotalMilliseconds
            };

            this.winFormsTimer.Tick += async (sender, e) => await ExecuteTaskAsync();
        }

        public void StartWithSystemTimer()
        {
            if (!isRunning)
            {
                // Sets the due time to zero, so a start triggers an immediate check.
                timer.Change(TimeSpan.Zero, TimeSpan.FromMinutes(intervalInMinutes));
                isRunning = true;
                OnTaskCompleted("Background task started with System Timer");
            }
        }

        public void StartWithWinFormsTimer()
        {
            if (!isRunning)
            {
                winFormsTimer.Start();
                isRunning = true;
                OnTaskCompleted("Background task started with WinForms Timer");
            }
        }

        public void Stop()
        {
            if (isRunning)
            {
                // Infinite for both due time and period suspends callbacks without disposing, so
                // either start method can resume later.
                timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                winFormsTimer.Stop();
                isRunning = false;
                OnTaskCompleted("Background task stopped");
            }
        }

        /// <summary>
        /// Both timers route here; with the system timer, a slow check can overlap the next tick,
        /// since nothing serializes runs.
        /// </summary>
        private async Task ExecuteTaskAsync()
        {
            try
            {
                if (cancellationTokenSource.Token.IsCancellationRequested)
                    return;

                // Run task on a separate thread
                await Task.Run(async () =>
                {
                     // Exceptions thrown inside the Task.Run body propagate through the await and
                     // are reported by the catch below.
                     await VerifyDevice();

                     OnTaskCompleted("Task completed successfully");
                });
            }
            catch (Exception ex)
            {
                OnTaskCompleted($"Task failed: {ex.Message}");
            }
        }

        private async Task VerifyDevice()
        {
            if (this.Home.UserApi != null)
            {
                // A context of its own: this runs off the UI thread, which keeps using Home's.
                using var context = new Data.AppDbContext();
                var user = await context.Users.AsNoTracking().FirstOrDefaultAsync();

                if (user != null)
                {

                   // FirstAsync throws when no device token row exists; that surfaces as a failed
                   // run rather than a logout.
                   var deviceId = await  context.DeviceTokens.Select(x => x.Token).FirstAsync();

                    var result = await this.Home.UserApi.CheckDevice(new Model.DTOs.LogoutDto()
                    {
                        DeviceId = deviceId.ToString(),
                    });


                    // Any non-null response from CheckDevice is treated as loss of authorization
                    // and triggers a logout.
                    // A check that never reached the server throws instead: a failed run, not a logout.
                    if(result != null)
                    {
                        await ForceLogOut();
                    }


                }

            }
        }

        private async Task ForceLogOut()
        {
            // Marshals onto the UI thread because ProcessLogOut and the notify icon belong to the
            // Home form; the async lambda is not awaited by Invoke.
            this.Home.Invoke(new MethodInvoker(async () =>
            {
                await this.Home.ProcessLogOut();

                this.Home.notifyIcon.ShowBalloonTip(2000, "WeltaRia", "You've been logged out automatically, this device lost authorization to the account", ToolTipIcon.Info);
            }));
          
        }

        private void OnTaskCompleted(string message)
        {
            TaskCompleted?.Invoke(this, message);
        }
       

        /// <summary>
        /// Cancelling the token makes any later ExecuteTaskAsync call return before touching the
        /// API or database.
        /// </summary>
        public void Dispose()
        {
            timer?.Dispose();
            winFormsTimer?.Dispose();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource?.Dispose();
        }
    }
}
