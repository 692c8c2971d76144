using Guna.UI2.WinForms;
using WeltaRia.Model.DTOs;
using WeltaRia.Model.Response;

namespace WeltaRia.View.Modal
{
    /// <summary>
    /// Sign in, or register a new account. A new device or a new account goes on to the
    /// one-time code; a full device list offers a device reset.
    /// </summary>
    public class LoginForm : BaseModalForm
    {
        public Home Home { get; set; }

        private readonly Panel loginPanel = new Panel { Dock = DockStyle.Fill };
        private readonly Panel registerPanel = new Panel { Dock = DockStyle.Fill, Visible = false };
        /// <summary>
        /// Each field's label sits 18 px above it, so the fields are spaced 62 px apart.
        /// </summary>
        private readonly Guna2TextBox userTxt = Field("Username or e-mail", 68);
        private readonly Guna2TextBox passTxt = Field("Password", 130, true);
        private readonly Guna2TextBox fNameTxt = Field("First name", 30);
        private readonly Guna2TextBox lNameTxt = Field("Last name", 92);
        private readonly Guna2TextBox regUserTxt = Field("Username", 154);
        private readonly Guna2TextBox emailTxt = Field("E-mail", 216);
        private readonly Guna2TextBox regPassTxt = Field("Password", 278, true);

        public LoginForm(Home home)
        {
            Home = home;
            Text = "Sign In";
            ClientSize = new Size(380, 410);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            loginPanel.Controls.Add(new Label { Text = "Sign in to WeltaRia", Font = new Font("Segoe UI", 12F, FontStyle.Bold), Location = new Point(20, 12), AutoSize = true });
            foreach (var field in new[] { userTxt, passTxt }) AddField(loginPanel, field);
            loginPanel.Controls.Add(Button("Sign In", 185, signInBtn_Click));
            loginPanel.Controls.Add(Button("Create an account", 235, (s, e) => ShowRegister(true), false));

            foreach (var field in new[] { fNameTxt, lNameTxt, regUserTxt, emailTxt, regPassTxt }) AddField(registerPanel, field);
            registerPanel.Controls.Add(Button("Register", 325, registerBtn_Click));
            registerPanel.Controls.Add(Button("I have an account", 370, (s, e) => ShowRegister(false), false));

            // Both panels fill the form; ShowRegister keeps exactly one visible.
            Controls.Add(loginPanel);
            Controls.Add(registerPanel);
        }

        private static Guna2TextBox Field(string placeholder, int top, bool password = false) => new Guna2TextBox
        {
            Location = new Point(20, top),
            Size = new Size(340, 36),
            PlaceholderText = placeholder,
            UseSystemPasswordChar = password
        };

        /// <summary>A field with its name above it.</summary>
        private static void AddField(Panel panel, Guna2TextBox field)
        {
            // The placeholder text doubles as the caption above the field.
            panel.Controls.Add(new Label { Text = field.PlaceholderText, AutoSize = true, Location = new Point(20, field.Top - 18) });
            panel.Controls.Add(field);
        }

        private static Guna2Button Button(string text, int top, EventHandler click, bool primary = true)
        {
            var button = new Guna2Button
            {
                Location = new Point(20, top),
                Size = new Size(340, primary ? 38 : 30),
                Text = text,
                FillColor = primary ? Color.FromArgb(255, 22, 22) : Color.White,
                ForeColor = primary ? Color.White : Color.Black
            };
            button.Click += click;
            return button;
        }

        private void ShowRegister(bool register)
        {
            registerPanel.Visible = register;
            loginPanel.Visible = !register;
            Text = register ? "Register" : "Sign In";
        }

        private async void signInBtn_Click(object? sender, EventArgs e)
        {
            // Only empty fields are refused; spaces alone pass through to the service.
            if (string.IsNullOrEmpty(userTxt.Text) || string.IsNullOrEmpty(passTxt.Text))
            {
                MessageBox.Show("Username and password are required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Cursor = Cursors.WaitCursor;
            var response = await Home.Api.LoginUser(new LoginDto
            {
                Username = userTxt.Text,
                Password = passTxt.Text,
                DeviceId = await Home.GetDeviceTokenAsync()
            });
            Cursor = Cursors.Default;
            // Success signs in and closes the form; Created needs the one-time code; Forbideen
            // leads to the device-reset offer; anything else shows the service's message.
            switch (response.StatusCode)
            {
                case Model.Response.HttpStatusCode.Success:
                    await Home.ProcessLoggedUser(response);
                    Close();
                    break;
                case Model.Response.HttpStatusCode.Created:
                    // The code form is modal over this one, which stays open beneath it.
                    new OtpForm(Home, response.User, this).ShowDialog(this);
                    break;
                case Model.Response.HttpStatusCode.Forbideen:
                    await OfferDeviceReset(response.Message);
                    break;
                default:
                    MessageBox.Show(response.Message ?? "", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        private async Task OfferDeviceReset(string? message)
        {
            // The service's message gets a full stop before the question.
            var option = MessageBox.Show($"{message}. Sign out all other devices? A code will be sent to your e-mail.", "Sign In", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (option != DialogResult.Yes) return;
            // The reset reuses whatever the sign-in fields hold now.
            var reset = await Home.Api.ResetDevicesAsync(new ResetDeviceDto { Username = userTxt.Text, Password = passTxt.Text });
            if (reset.StatusCode == Model.Response.HttpStatusCode.Success)
                new OtpForm(Home, reset.UserId, this).ShowDialog(this);
            else
                MessageBox.Show(reset.Message ?? "", "Device Reset", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private async void registerBtn_Click(object? sender, EventArgs e)
        {
            if (new[] { fNameTxt, lNameTxt, regUserTxt, emailTxt, regPassTxt }.Any(t => string.IsNullOrEmpty(t.Text)))
            {
                MessageBox.Show("Every field is required", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The e-mail is checked only when the username check returns null; any non-null result
            // stops registration and shows its message.
            var check = await Home.Api.CheckUsername(regUserTxt.Text) ?? await Home.Api.CheckEmail(emailTxt.Text);
            if (check != null)
            {
                // The cursor is reset here because this path returns early.
                Cursor = Cursors.Default;
                MessageBox.Show(check.Message ?? "", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var response = await Home.Api.RegisterUser(new RegisterDto
            {
                FirstName = fNameTxt.Text,
                LastName = lNameTxt.Text,
                Username = regUserTxt.Text,
                Email = emailTxt.Text,
                Password = regPassTxt.Text,
                DeviceId = await Home.GetDeviceTokenAsync()
            });
            Cursor = Cursors.Default;
            // Success is judged by a returned user, not by the status code.
            if (response.User != null)
                new OtpForm(Home, response.User, this).ShowDialog(this);
            else
                MessageBox.Show(response.Message ?? "", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
