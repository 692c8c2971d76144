namespace WeltaRia
{
    partial class Home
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges9 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges10 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges11 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges12 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges13 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges14 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges15 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges16 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges17 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges18 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges19 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges20 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            panel1 = new Panel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            guna2TileButton1 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton2 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton6 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton3 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton7 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton4 = new Guna.UI2.WinForms.Guna2TileButton();
            acctBtn = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton10 = new Guna.UI2.WinForms.Guna2TileButton();
            guna2TileButton11 = new Guna.UI2.WinForms.Guna2TileButton();
            panel2 = new Panel();
            guna2TileButton5 = new Guna.UI2.WinForms.Guna2TileButton();
            pictureBox1 = new PictureBox();
            guna2NotificationPaint1 = new Guna.UI2.WinForms.Guna2NotificationPaint(components);
            desktopPanel = new Panel();
            guna2HtmlToolTip1 = new Guna.UI2.WinForms.Guna2HtmlToolTip();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(800, 74);
            panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Controls.Add(guna2TileButton1);
            flowLayoutPanel1.Controls.Add(guna2TileButton2);
            flowLayoutPanel1.Controls.Add(guna2TileButton3);
            flowLayoutPanel1.Controls.Add(acctBtn);
            flowLayoutPanel1.Controls.Add(guna2TileButton6);
            flowLayoutPanel1.Controls.Add(guna2TileButton10);
            flowLayoutPanel1.Controls.Add(guna2TileButton7);
            flowLayoutPanel1.Controls.Add(guna2TileButton4);
            flowLayoutPanel1.Controls.Add(guna2TileButton11);
            flowLayoutPanel1.Controls.Add(panel2);
            flowLayoutPanel1.Location = new Point(149, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(25, 10, 10, 10);
            flowLayoutPanel1.Size = new Size(648, 74);
            flowLayoutPanel1.TabIndex = 1;
            flowLayoutPanel1.WrapContents = false;
            // 
            // guna2TileButton1
            // 
            guna2TileButton1.BorderColor = Color.White;
            guna2TileButton1.BorderRadius = 4;
            guna2TileButton1.BorderThickness = 1;
            guna2TileButton1.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton1.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton1.CheckedState.ForeColor = Color.White;
            guna2TileButton1.CheckedState.Image = Properties.Resources.Homew;
            guna2TileButton1.CustomizableEdges = customizableEdges1;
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
            guna2TileButton1.Image = Properties.Resources.Home;
            guna2TileButton1.ImageSize = new Size(25, 25);
            guna2TileButton1.Location = new Point(28, 13);
            guna2TileButton1.Name = "guna2TileButton1";
            guna2TileButton1.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2TileButton1.Size = new Size(45, 38);
            guna2TileButton1.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton1, "Home");
            guna2TileButton1.Click += guna2TileButton1_Click;
            // 
            // guna2TileButton2
            // 
            guna2TileButton2.BorderColor = Color.White;
            guna2TileButton2.BorderRadius = 4;
            guna2TileButton2.BorderThickness = 1;
            guna2TileButton2.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton2.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton2.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton2.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton2.CheckedState.ForeColor = Color.White;
            guna2TileButton2.CheckedState.Image = Properties.Resources.Book_Shelfw;
            guna2TileButton2.CustomizableEdges = customizableEdges3;
            guna2TileButton2.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton2.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton2.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton2.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton2.FillColor = Color.White;
            guna2TileButton2.Font = new Font("Segoe UI", 12F);
            guna2TileButton2.ForeColor = Color.Black;
            guna2TileButton2.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton2.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton2.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton2.HoverState.ForeColor = Color.White;
            guna2TileButton2.Image = Properties.Resources.Book_Shelf;
            guna2TileButton2.ImageSize = new Size(25, 25);
            guna2TileButton2.Location = new Point(79, 13);
            guna2TileButton2.Name = "guna2TileButton2";
            guna2TileButton2.ShadowDecoration.CustomizableEdges = customizableEdges4;
            guna2TileButton2.Size = new Size(45, 38);
            guna2TileButton2.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton2, "E-Book Store");
            guna2TileButton2.Click += guna2TileButton2_Click;
            // 
            // guna2TileButton6
            // 
            guna2TileButton6.BorderColor = Color.White;
            guna2TileButton6.BorderRadius = 4;
            guna2TileButton6.BorderThickness = 1;
            guna2TileButton6.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton6.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton6.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton6.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton6.CheckedState.ForeColor = Color.White;
            guna2TileButton6.CheckedState.Image = Properties.Resources.Book_Shelfw;
            guna2TileButton6.CustomizableEdges = customizableEdges5;
            guna2TileButton6.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton6.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton6.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton6.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton6.FillColor = Color.White;
            guna2TileButton6.Font = new Font("Segoe UI", 12F);
            guna2TileButton6.ForeColor = Color.Black;
            guna2TileButton6.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton6.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton6.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton6.HoverState.ForeColor = Color.White;
            guna2TileButton6.HoverState.Image = Properties.Resources.Database_View;
            guna2TileButton6.Image = Properties.Resources.Database_View2;
            guna2TileButton6.ImageSize = new Size(25, 25);
            guna2TileButton6.Location = new Point(232, 13);
            guna2TileButton6.Name = "guna2TileButton6";
            guna2TileButton6.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2TileButton6.Size = new Size(45, 38);
            guna2TileButton6.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton6, "Catalog");
            guna2TileButton6.Visible = false;
            guna2TileButton6.Click += guna2TileButton6_Click;
            // 
            // guna2TileButton3
            // 
            guna2TileButton3.BorderColor = Color.White;
            guna2TileButton3.BorderRadius = 4;
            guna2TileButton3.BorderThickness = 1;
            guna2TileButton3.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton3.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton3.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton3.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton3.CheckedState.ForeColor = Color.White;
            guna2TileButton3.CheckedState.Image = Properties.Resources.Video_Clipw;
            guna2TileButton3.CustomizableEdges = customizableEdges7;
            guna2TileButton3.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton3.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton3.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton3.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton3.FillColor = Color.White;
            guna2TileButton3.Font = new Font("Segoe UI", 12F);
            guna2TileButton3.ForeColor = Color.Black;
            guna2TileButton3.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton3.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton3.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton3.HoverState.ForeColor = Color.White;
            guna2TileButton3.Image = Properties.Resources.Video_Clip;
            guna2TileButton3.ImageSize = new Size(25, 25);
            guna2TileButton3.Location = new Point(130, 13);
            guna2TileButton3.Name = "guna2TileButton3";
            guna2TileButton3.ShadowDecoration.CustomizableEdges = customizableEdges8;
            guna2TileButton3.Size = new Size(45, 38);
            guna2TileButton3.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton3, "Videos");
            guna2TileButton3.Click += guna2TileButton3_Click;
            // 
            // guna2TileButton7
            // 
            guna2TileButton7.BorderColor = Color.White;
            guna2TileButton7.BorderRadius = 4;
            guna2TileButton7.BorderThickness = 1;
            guna2TileButton7.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton7.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton7.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton7.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton7.CheckedState.ForeColor = Color.White;
            guna2TileButton7.CheckedState.Image = Properties.Resources.Bookmarkw;
            guna2TileButton7.CustomizableEdges = customizableEdges9;
            guna2TileButton7.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton7.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton7.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton7.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton7.FillColor = Color.White;
            guna2TileButton7.Font = new Font("Segoe UI", 12F);
            guna2TileButton7.ForeColor = Color.Black;
            guna2TileButton7.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton7.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton7.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton7.HoverState.ForeColor = Color.White;
            guna2TileButton7.Image = Properties.Resources.Bookmark;
            guna2TileButton7.ImageSize = new Size(25, 25);
            guna2TileButton7.Location = new Point(334, 13);
            guna2TileButton7.Name = "guna2TileButton7";
            guna2TileButton7.ShadowDecoration.CustomizableEdges = customizableEdges10;
            guna2TileButton7.Size = new Size(45, 38);
            guna2TileButton7.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton7, "Saved Items");
            guna2TileButton7.Click += guna2TileButton7_Click;
            // 
            // guna2TileButton4
            // 
            guna2TileButton4.BorderColor = Color.White;
            guna2TileButton4.BorderRadius = 4;
            guna2TileButton4.BorderThickness = 1;
            guna2TileButton4.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton4.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton4.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton4.CheckedState.ForeColor = Color.White;
            guna2TileButton4.CheckedState.Image = Properties.Resources.Enterw;
            guna2TileButton4.CustomizableEdges = customizableEdges11;
            guna2TileButton4.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton4.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton4.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton4.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton4.FillColor = Color.White;
            guna2TileButton4.Font = new Font("Segoe UI", 12F);
            guna2TileButton4.ForeColor = Color.Black;
            guna2TileButton4.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton4.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton4.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton4.HoverState.ForeColor = Color.White;
            guna2TileButton4.Image = Properties.Resources.Enter;
            guna2TileButton4.ImageSize = new Size(25, 25);
            guna2TileButton4.Location = new Point(385, 13);
            guna2TileButton4.Name = "guna2TileButton4";
            guna2TileButton4.ShadowDecoration.CustomizableEdges = customizableEdges12;
            guna2TileButton4.Size = new Size(45, 38);
            guna2TileButton4.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton4, "Sign In");
            guna2TileButton4.Click += guna2TileButton4_Click;
            // 
            // acctBtn
            // 
            acctBtn.BorderColor = Color.White;
            acctBtn.BorderRadius = 4;
            acctBtn.BorderThickness = 1;
            acctBtn.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            acctBtn.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            acctBtn.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            acctBtn.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            acctBtn.CheckedState.ForeColor = Color.White;
            acctBtn.CheckedState.Image = Properties.Resources.Accountw;
            acctBtn.CustomizableEdges = customizableEdges13;
            acctBtn.DisabledState.BorderColor = Color.DarkGray;
            acctBtn.DisabledState.CustomBorderColor = Color.DarkGray;
            acctBtn.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            acctBtn.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            acctBtn.FillColor = Color.White;
            acctBtn.Font = new Font("Segoe UI", 12F);
            acctBtn.ForeColor = Color.Black;
            acctBtn.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            acctBtn.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            acctBtn.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            acctBtn.HoverState.ForeColor = Color.White;
            acctBtn.Image = Properties.Resources.Account;
            acctBtn.ImageSize = new Size(25, 25);
            acctBtn.Location = new Point(181, 13);
            acctBtn.Name = "acctBtn";
            acctBtn.ShadowDecoration.CustomizableEdges = customizableEdges14;
            acctBtn.Size = new Size(45, 38);
            acctBtn.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(acctBtn, "Account");
            acctBtn.Visible = false;
            acctBtn.Click += guna2TileButton9_Click;
            // 
            // guna2TileButton10
            // 
            guna2TileButton10.BorderColor = Color.White;
            guna2TileButton10.BorderRadius = 4;
            guna2TileButton10.BorderThickness = 1;
            guna2TileButton10.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton10.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton10.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton10.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton10.CheckedState.ForeColor = Color.White;
            guna2TileButton10.CheckedState.Image = Properties.Resources.Shopping_Cartw;
            guna2TileButton10.CustomizableEdges = customizableEdges15;
            guna2TileButton10.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton10.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton10.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton10.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton10.FillColor = Color.White;
            guna2TileButton10.Font = new Font("Segoe UI", 12F);
            guna2TileButton10.ForeColor = Color.Black;
            guna2TileButton10.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton10.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton10.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton10.HoverState.ForeColor = Color.White;
            guna2TileButton10.Image = Properties.Resources.Shopping_Cart;
            guna2TileButton10.ImageSize = new Size(25, 25);
            guna2TileButton10.Location = new Point(283, 13);
            guna2TileButton10.Name = "guna2TileButton10";
            guna2TileButton10.ShadowDecoration.CustomizableEdges = customizableEdges16;
            guna2TileButton10.Size = new Size(45, 38);
            guna2TileButton10.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton10, "Cart");
            guna2TileButton10.Click += guna2TileButton10_Click;
            // 
            // guna2TileButton11
            // 
            guna2TileButton11.BorderColor = Color.White;
            guna2TileButton11.BorderRadius = 4;
            guna2TileButton11.BorderThickness = 1;
            guna2TileButton11.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            guna2TileButton11.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton11.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton11.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton11.CheckedState.ForeColor = Color.White;
            guna2TileButton11.CheckedState.Image = Properties.Resources.Searchw;
            guna2TileButton11.CustomizableEdges = customizableEdges17;
            guna2TileButton11.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton11.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton11.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton11.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton11.FillColor = Color.White;
            guna2TileButton11.Font = new Font("Segoe UI", 12F);
            guna2TileButton11.ForeColor = Color.Black;
            guna2TileButton11.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton11.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton11.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton11.HoverState.ForeColor = Color.White;
            guna2TileButton11.Image = Properties.Resources.Search;
            guna2TileButton11.ImageSize = new Size(25, 25);
            guna2TileButton11.Location = new Point(436, 13);
            guna2TileButton11.Name = "guna2TileButton11";
            guna2TileButton11.ShadowDecoration.CustomizableEdges = customizableEdges18;
            guna2TileButton11.Size = new Size(45, 38);
            guna2TileButton11.TabIndex = 0;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton11, "Search");
            guna2TileButton11.Click += guna2TileButton11_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(guna2TileButton5);
            panel2.Location = new Point(487, 13);
            panel2.Name = "panel2";
            panel2.Size = new Size(167, 55);
            panel2.TabIndex = 1;
            // 
            // guna2TileButton5
            // 
            guna2TileButton5.BorderColor = Color.White;
            guna2TileButton5.BorderRadius = 4;
            guna2TileButton5.BorderThickness = 1;
            guna2TileButton5.CheckedState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton5.CheckedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton5.CheckedState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton5.CheckedState.ForeColor = Color.White;
            guna2TileButton5.CheckedState.Image = Properties.Resources.Enterw;
            guna2TileButton5.CustomizableEdges = customizableEdges19;
            guna2TileButton5.DisabledState.BorderColor = Color.DarkGray;
            guna2TileButton5.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2TileButton5.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2TileButton5.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2TileButton5.FillColor = Color.White;
            guna2TileButton5.Font = new Font("Segoe UI", 12F);
            guna2TileButton5.ForeColor = Color.Black;
            guna2TileButton5.HoverState.BorderColor = Color.FromArgb(255, 22, 22);
            guna2TileButton5.HoverState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TileButton5.HoverState.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guna2TileButton5.HoverState.ForeColor = Color.White;
            guna2TileButton5.Image = Properties.Resources.Refresh;
            guna2TileButton5.ImageSize = new Size(25, 25);
            guna2TileButton5.Location = new Point(113, 0);
            guna2TileButton5.Name = "guna2TileButton5";
            guna2TileButton5.ShadowDecoration.CustomizableEdges = customizableEdges20;
            guna2TileButton5.Size = new Size(45, 38);
            guna2TileButton5.TabIndex = 1;
            guna2HtmlToolTip1.SetToolTip(guna2TileButton5, "Refresh");
            guna2TileButton5.Click += guna2TileButton5_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(86, 74);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // guna2NotificationPaint1
            // 
            guna2NotificationPaint1.Alignment = (Guna.UI2.WinForms.Enums.CustomContentAlignment)3;
            guna2NotificationPaint1.FillColor = Color.FromArgb(255, 22, 22);
            guna2NotificationPaint1.Size = new Size(25, 25);
            guna2NotificationPaint1.TargetControl = guna2TileButton10;
            // 
            // desktopPanel
            // 
            desktopPanel.AutoScroll = true;
            desktopPanel.Dock = DockStyle.Fill;
            desktopPanel.Location = new Point(0, 74);
            desktopPanel.Name = "desktopPanel";
            desktopPanel.Size = new Size(800, 376);
            desktopPanel.TabIndex = 1;
            // 
            // guna2HtmlToolTip1
            // 
            guna2HtmlToolTip1.AllowLinksHandling = true;
            guna2HtmlToolTip1.MaximumSize = new Size(0, 0);
            // 
            // Home
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(800, 450);
            Controls.Add(desktopPanel);
            Controls.Add(panel1);
            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(816, 489);
            Name = "Home";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "WeltaRia";
            WindowState = FormWindowState.Maximized;
            Load += Home_Load;
            Resize += Home_Resize;
            panel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton1;
        private PictureBox pictureBox1;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton2;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton3;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton4;
        private Guna.UI2.WinForms.Guna2NotificationPaint guna2NotificationPaint1;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton7;
        private Panel desktopPanel;
        private Guna.UI2.WinForms.Guna2HtmlToolTip guna2HtmlToolTip1;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton10;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton11;
        public Guna.UI2.WinForms.Guna2TileButton acctBtn;
        private Panel panel2;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton5;
        private Guna.UI2.WinForms.Guna2TileButton guna2TileButton6;
    }
}
