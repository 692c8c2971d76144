/*
 * Collects a 7-digit OTP either to verify a new device at login or to confirm a device reset; the
 * constructor used decides which, through IsDeviceReset. Resend and Verify both pick their
 * Home.Api endpoint from that flag. A verify response carrying a token and a user goes to
 * Home.ProcessLoggedUser, and then this form and the login form are closed.
 */
using Guna.UI2.WinForms;
using WeltaRia.Model.DTOs;

namespace WeltaRia.View.Modal
{
    public partial class OtpForm : BaseModalForm
    {
        public Home Home { get; set; }
        public Model.Response.User User { get; set; }
        public LoginForm LoginModal { get; private set; }

        /// <summary>
        /// Only the userId constructor sets this to true, which switches both resend and verify to
        /// the device-reset endpoints.
        /// </summary>
        public bool IsDeviceReset {  get; private set; } = false;
        public OtpForm(Home home, Model.Response.User user, LoginForm loginForm)
        {
            InitializeComponent();
            this.Home = home;
            User = user;
            LoginModal = loginForm;
        }

        public OtpForm(Home home, string userId, LoginForm loginForm)
        {
            InitializeComponent();
            this.Home = home;
            // The User built here holds just UserId, and UserId is the only member this form reads
            // from User.
            User = new Model.Response.User { UserId = userId };
            IsDeviceReset = true;
            LoginModal = loginForm;
        }

        private async void guna2Button1_Click(object sender, EventArgs e)
        {
            if (User != null)
            {
                try
                {
                    Model.Response.BasicResponse response = !IsDeviceReset ? await Home.Api.ResendOtp(User.UserId) : 
                                                                             await Home.Api.ResendResetDeviceOtpAsync(User.UserId);
                    // A null response shows nothing; only a thrown exception gets the generic
                    // error box.
                    if (response != null)
                    {
                        _ = MessageBox.Show(response.Message ?? "", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    _ = MessageBox.Show("An error occurred, try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private async void guna2TileButton1_Click(object sender, EventArgs e)
        {
            // This check lets the int.Parse calls in the verify helpers run on the text; for
            // example, "0123456" passes and parses to 123456.
            if (otpTxt.Text.Length != 7 || !otpTxt.Text.All(char.IsDigit))
            {
                _ = MessageBox.Show("OTP must be 7 digits", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cursor = Cursors.WaitCursor;
            Model.Response.LoginResponse response = !IsDeviceReset ? await VerifyDeviceOtp() : await VerifyResetOtp();
            if (response != null)
            {
                // Success needs both a non-empty token and a user. Anything else shows the
                // server's message as a warning and leaves the form open for another try.
                if (!string.IsNullOrEmpty(response.Token) && response.User != null)
                {
                    await Home.ProcessLoggedUser(response);
                    _ = MessageBox.Show(response.Message ?? "", "OTP Verified!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The OTP form closes first, then the login form that opened it.
                    Close();
                    LoginModal.Close();
                }
                else
                {
                    _ = MessageBox.Show(response.Message ?? "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Cursor = Cursors.Default;
            }
            else
            {
                _ = MessageBox.Show("An error occured try again!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Sends the device token from Home plus the parsed OTP, with UserId as a separate
        /// argument. Returns null when User is null, which the caller reports as a generic error.
        /// </summary>
        private async Task<Model.Response.LoginResponse> VerifyDeviceOtp()
        {
            if (User != null)
            {
                VerifyOtpDto otp = new()
                {
                    DeviceId = await Home.GetDeviceTokenAsync(),
                    Otp = int.Parse(otpTxt.Text)
                };

                return await Home.Api.VerifyOtp(User.UserId, otp);
            }
            return null;
        }

        /// <summary>
        /// Like VerifyDeviceOtp, except UserId travels inside the DTO instead of as its own
        /// argument.
        /// </summary>
        private async Task<Model.Response.LoginResponse> VerifyResetOtp()
        {
            if (User != null)
            {
                VerifyDeviceResetOtpDto otp = new()
                {
                    DeviceId = await Home.GetDeviceTokenAsync(),
                    Otp = int.Parse(otpTxt.Text),
                    UserId = User.UserId
                };
                return await Home.Api.VerifyDeviceResetOtpAsync(otp);
            }
            return null;
        }


    }
}
