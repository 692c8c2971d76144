namespace WeltaRia.View.Modal
{
    partial class OtpForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            label2 = new Label();
            label1 = new Label();
            otpTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label3 = new Label();
            guna2TileButton1 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 10F);
            label2.Location = new Point(12, 50);
            label2.Name = "label2";
            label2.Size = new Size(305, 19);
            label2.TabIndex = 3;
            label2.Text = "Check your inbox an OTP was sent to your email";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            label1.Location = new Point(133, 9);
            label1.Name = "label1";
            label1.Size = new Size(150, 21);
            label1.TabIndex = 2;
            label1.Text = "Verify New Device";
            // 
            // otpTxt
            // 
            otpTxt.Animated = true;
            otpTxt.BorderRadius = 6;
            otpTxt.BorderThickness = 2;
            otpTxt.CustomizableEdges = customizableEdges1;
            otpTxt.DefaultText = "";
            otpTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            otpTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            otpTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            otpTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            otpTxt.FillColor = SystemColors.Control;
            otpTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            otpTxt.Font = new Font("Segoe UI", 12F);
            otpTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            otpTxt.Location = new Point(12, 128);
            otpTxt.Margin = new Padding(4);
            otpTxt.Name = "otpTxt";
            otpTxt.PasswordChar = '\0';
            otpTxt.PlaceholderText = "Enter OTP code";
            otpTxt.SelectedText = "";
            otpTxt.ShadowDecoration.CustomizableEdges = customizableEdges2;
            otpTxt.Size = new Size(403, 41);
            otpTxt.Style = Guna.UI2.WinForms.Enums.TextBoxStyle.Material;
            otpTxt.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 10F);
            label3.Location = new Point(12, 103);
            label3.Name = "label3";
            label3.Size = new Size(70, 19);
            label3.TabIndex = 4;
            label3.Text = "OTP Code";
            // 
            // guna2TileButton1
            // 
            guna2TileButton1.Animated = true;
            guna2TileButton1.BorderColor = Color.White;
            guna2TileButton1.BorderRadius = 4;
            guna2TileButton1.BorderThickness = 1;
            guna2TileButton1.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton1.Checked = true;
            guna2TileButton1.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton1.CheckedState.ForeColor = Color.White;
            guna2TileButton1.CustomizableEdges = customizableEdges3;
            guna2TileButton1.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton1.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton1.FillColor = Color.White;
            guna2TileButton1.Font = new Font("Segoe UI", 12F);
            guna2TileButton1.ForeColor = Color.Black;
            guna2TileButton1.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton1.HoverState.ForeColor = Color.White;
            guna2TileButton1.Location = new Point(309, 236);
            guna2TileButton1.Name = "guna2TileButton1";
            guna2TileButton1.ShadowDecoration.CustomizableEdges = customizableEdges4;
            guna2TileButton1.Size = new Size(106, 38);
            guna2TileButton1.TabIndex = 6;
            guna2TileButton1.Text = "Verify";
            guna2TileButton1.Click += guna2TileButton1_Click;
            // 
            // guna2Button1
            // 
            guna2Button1.Cursor = Cursors.Hand;
            guna2Button1.CustomizableEdges = customizableEdges5;
            guna2Button1.DisabledState.BorderColor = Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button1.FillColor = SystemColors.Control;
            guna2Button1.Font = new Font("Segoe UI", 9F);
            guna2Button1.ForeColor = Color.Black;
            guna2Button1.HoverState.ForeColor = Color.FromArgb(255, 22, 22);
            guna2Button1.Location = new Point(321, 176);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2Button1.Size = new Size(94, 28);
            guna2Button1.TabIndex = 7;
            guna2Button1.Text = "Resend OTP";
            guna2Button1.Click += guna2Button1_Click;
            // 
            // OtpForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(428, 286);
            Controls.Add(guna2Button1);
            Controls.Add(guna2TileButton1);
            Controls.Add(otpTxt);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "OtpForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "OtpForm";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        private Label label2;
        private Label label1;
        private Guna.UI2.WinForms.Guna2TextBox otpTxt;
        private Label label3;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton1;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
    }
}
