namespace WeltaRia.View.Account
{
    partial class UserAccount
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges21 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges22 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges23 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges24 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges25 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges26 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges27 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges28 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges29 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges30 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges31 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges32 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges33 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges34 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges35 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges36 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges37 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges38 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges39 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges40 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges41 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges42 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges43 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges44 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges45 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges46 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges47 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges48 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges49 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAccount));
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges50 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges51 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges52 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges53 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges54 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            panel1 = new Panel();
            guna2Button1 = new Guna.UI2.WinForms.Guna2Button();
            guna2TabControl1 = new Guna.UI2.WinForms.Guna2TabControl();
            tabPage5 = new TabPage();
            dashboardPanel = new Panel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            booksPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblBooksPurchasedTitle = new Label();
            lblBooksPurchasedValue = new Label();
            spentPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblAmountSpentTitle = new Label();
            lblAmountSpentValue = new Label();
            discountPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblDiscountTitle = new Label();
            lblDiscountValue = new Label();
            devicePanel = new Guna.UI2.WinForms.Guna2Panel();
            lblDeviceAccessTitle = new Label();
            lblDeviceAccessValue = new Label();
            membershipPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblMembershipTitle = new Label();
            lblMembershipValue = new Label();
            guna2Button6 = new Guna.UI2.WinForms.Guna2Button();
            referralPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblReferralCountTitle = new Label();
            lblReferralCountValue = new Label();
            bonusPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblReferralBonusTitle = new Label();
            lblReferralBonusValue = new Label();
            memberTillPanel = new Guna.UI2.WinForms.Guna2Panel();
            lblMemberTillTitle = new Label();
            lblMemberTillValue = new Label();
            panel7 = new Panel();
            grpStoreCredit = new Guna.UI2.WinForms.Guna2GroupBox();
            lblToUser = new Label();
            txtToUser = new Guna.UI2.WinForms.Guna2TextBox();
            lblAmount = new Label();
            txtAmount = new Guna.UI2.WinForms.Guna2TextBox();
            btnTransfer = new Guna.UI2.WinForms.Guna2Button();
            tabCollection = new TabPage();
            flowLayoutPanel1 = new FlowLayoutPanel();
            panel2 = new Panel();
            label3 = new Label();
            label2 = new Label();
            tabPage1 = new TabPage();
            guna2Button2 = new Guna.UI2.WinForms.Guna2Button();
            aTxt = new Guna.UI2.WinForms.Guna2TextBox();
            lTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label8 = new Label();
            label5 = new Label();
            mTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label7 = new Label();
            fTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label6 = new Label();
            panel3 = new Panel();
            label1 = new Label();
            label4 = new Label();
            tabPage2 = new TabPage();
            guna2Button3 = new Guna.UI2.WinForms.Guna2Button();
            uTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label11 = new Label();
            panel4 = new Panel();
            label9 = new Label();
            label10 = new Label();
            tabPage3 = new TabPage();
            guna2Button4 = new Guna.UI2.WinForms.Guna2Button();
            eTxt = new Guna.UI2.WinForms.Guna2TextBox();
            label12 = new Label();
            panel5 = new Panel();
            label13 = new Label();
            label14 = new Label();
            tabPage4 = new TabPage();
            guna2Button5 = new Guna.UI2.WinForms.Guna2Button();
            psw2 = new Guna.UI2.WinForms.Guna2TextBox();
            psw1 = new Guna.UI2.WinForms.Guna2TextBox();
            oldPsw = new Guna.UI2.WinForms.Guna2TextBox();
            label19 = new Label();
            label18 = new Label();
            label17 = new Label();
            panel6 = new Panel();
            label15 = new Label();
            label16 = new Label();
            panel1.SuspendLayout();
            guna2TabControl1.SuspendLayout();
            tabPage5.SuspendLayout();
            dashboardPanel.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            booksPanel.SuspendLayout();
            spentPanel.SuspendLayout();
            discountPanel.SuspendLayout();
            devicePanel.SuspendLayout();
            membershipPanel.SuspendLayout();
            referralPanel.SuspendLayout();
            bonusPanel.SuspendLayout();
            memberTillPanel.SuspendLayout();
            panel7.SuspendLayout();
            grpStoreCredit.SuspendLayout();
            tabCollection.SuspendLayout();
            panel2.SuspendLayout();
            tabPage1.SuspendLayout();
            panel3.SuspendLayout();
            tabPage2.SuspendLayout();
            panel4.SuspendLayout();
            tabPage3.SuspendLayout();
            panel5.SuspendLayout();
            tabPage4.SuspendLayout();
            panel6.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(guna2Button1);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 493);
            panel1.Name = "panel1";
            panel1.Size = new Size(862, 65);
            panel1.TabIndex = 1;
            // 
            // guna2Button1
            // 
            guna2Button1.Animated = true;
            guna2Button1.AutoRoundedCorners = true;
            guna2Button1.BorderRadius = 18;
            guna2Button1.CustomizableEdges = customizableEdges1;
            guna2Button1.DisabledState.BorderColor = Color.DarkGray;
            guna2Button1.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button1.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button1.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button1.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button1.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button1.ForeColor = Color.White;
            guna2Button1.Image = Properties.Resources.Logoutw;
            guna2Button1.ImageAlign = HorizontalAlignment.Left;
            guna2Button1.Location = new Point(3, 6);
            guna2Button1.Name = "guna2Button1";
            guna2Button1.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2Button1.Size = new Size(128, 38);
            guna2Button1.TabIndex = 4;
            guna2Button1.Text = "Sign Out";
            guna2Button1.Click += guna2Button1_Click;
            // 
            // guna2TabControl1
            // 
            guna2TabControl1.Alignment = TabAlignment.Left;
            guna2TabControl1.Controls.Add(tabPage5);
            guna2TabControl1.Controls.Add(tabCollection);
            guna2TabControl1.Controls.Add(tabPage1);
            guna2TabControl1.Controls.Add(tabPage2);
            guna2TabControl1.Controls.Add(tabPage3);
            guna2TabControl1.Controls.Add(tabPage4);
            guna2TabControl1.Dock = DockStyle.Fill;
            guna2TabControl1.Font = new Font("Segoe UI", 12F);
            guna2TabControl1.ItemSize = new Size(180, 50);
            guna2TabControl1.Location = new Point(0, 0);
            guna2TabControl1.Name = "guna2TabControl1";
            guna2TabControl1.SelectedIndex = 0;
            guna2TabControl1.Size = new Size(862, 493);
            guna2TabControl1.TabButtonHoverState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonHoverState.FillColor = Color.FromArgb(40, 52, 70);
            guna2TabControl1.TabButtonHoverState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonHoverState.ForeColor = Color.White;
            guna2TabControl1.TabButtonHoverState.InnerColor = Color.FromArgb(40, 52, 70);
            guna2TabControl1.TabButtonIdleState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonIdleState.FillColor = Color.White;
            guna2TabControl1.TabButtonIdleState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonIdleState.ForeColor = Color.Black;
            guna2TabControl1.TabButtonIdleState.InnerColor = Color.White;
            guna2TabControl1.TabButtonImageAlign = HorizontalAlignment.Left;
            guna2TabControl1.TabButtonSelectedState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonSelectedState.FillColor = Color.FromArgb(255, 22, 22);
            guna2TabControl1.TabButtonSelectedState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonSelectedState.ForeColor = Color.White;
            guna2TabControl1.TabButtonSelectedState.InnerColor = Color.White;
            guna2TabControl1.TabButtonSize = new Size(180, 50);
            guna2TabControl1.TabButtonTextAlign = HorizontalAlignment.Left;
            guna2TabControl1.TabIndex = 2;
            guna2TabControl1.TabMenuBackColor = Color.White;
            guna2TabControl1.TabIndexChanged += guna2TabControl1_TabIndexChanged;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(dashboardPanel);
            tabPage5.Location = new Point(184, 4);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(674, 485);
            tabPage5.TabIndex = 5;
            tabPage5.Text = "Dashboard";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // dashboardPanel
            // 
            dashboardPanel.BackColor = Color.White;
            dashboardPanel.Controls.Add(flowLayoutPanel2);
            dashboardPanel.Dock = DockStyle.Fill;
            dashboardPanel.Location = new Point(0, 0);
            dashboardPanel.Name = "dashboardPanel";
            dashboardPanel.Size = new Size(674, 485);
            dashboardPanel.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(booksPanel);
            flowLayoutPanel2.Controls.Add(spentPanel);
            flowLayoutPanel2.Controls.Add(discountPanel);
            flowLayoutPanel2.Controls.Add(devicePanel);
            flowLayoutPanel2.Controls.Add(membershipPanel);
            flowLayoutPanel2.Controls.Add(referralPanel);
            flowLayoutPanel2.Controls.Add(bonusPanel);
            flowLayoutPanel2.Controls.Add(memberTillPanel);
            flowLayoutPanel2.Controls.Add(panel7);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Location = new Point(0, 0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(674, 485);
            flowLayoutPanel2.TabIndex = 9;
            // 
            // booksPanel
            // 
            booksPanel.BackColor = Color.Transparent;
            booksPanel.BorderRadius = 12;
            booksPanel.Controls.Add(lblBooksPurchasedTitle);
            booksPanel.Controls.Add(lblBooksPurchasedValue);
            booksPanel.CustomizableEdges = customizableEdges3;
            booksPanel.FillColor = Color.FromArgb(245, 245, 245);
            booksPanel.Location = new Point(3, 3);
            booksPanel.Name = "booksPanel";
            booksPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            booksPanel.ShadowDecoration.CustomizableEdges = customizableEdges4;
            booksPanel.ShadowDecoration.Depth = 2;
            booksPanel.ShadowDecoration.Enabled = true;
            booksPanel.Size = new Size(180, 110);
            booksPanel.TabIndex = 8;
            // 
            // lblBooksPurchasedTitle
            // 
            lblBooksPurchasedTitle.AutoSize = true;
            lblBooksPurchasedTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblBooksPurchasedTitle.Location = new Point(16, 12);
            lblBooksPurchasedTitle.Name = "lblBooksPurchasedTitle";
            lblBooksPurchasedTitle.Size = new Size(114, 19);
            lblBooksPurchasedTitle.TabIndex = 0;
            lblBooksPurchasedTitle.Text = "Books Purchased";
            // 
            // lblBooksPurchasedValue
            // 
            lblBooksPurchasedValue.AutoSize = true;
            lblBooksPurchasedValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblBooksPurchasedValue.ForeColor = Color.FromArgb(255, 22, 22);
            lblBooksPurchasedValue.Location = new Point(16, 38);
            lblBooksPurchasedValue.Name = "lblBooksPurchasedValue";
            lblBooksPurchasedValue.Size = new Size(38, 45);
            lblBooksPurchasedValue.TabIndex = 1;
            lblBooksPurchasedValue.Text = "0";
            // 
            // spentPanel
            // 
            spentPanel.BackColor = Color.Transparent;
            spentPanel.BorderRadius = 12;
            spentPanel.Controls.Add(lblAmountSpentTitle);
            spentPanel.Controls.Add(lblAmountSpentValue);
            spentPanel.CustomizableEdges = customizableEdges5;
            spentPanel.FillColor = Color.FromArgb(245, 245, 245);
            spentPanel.Location = new Point(189, 3);
            spentPanel.Name = "spentPanel";
            spentPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            spentPanel.ShadowDecoration.CustomizableEdges = customizableEdges6;
            spentPanel.ShadowDecoration.Depth = 2;
            spentPanel.ShadowDecoration.Enabled = true;
            spentPanel.Size = new Size(180, 110);
            spentPanel.TabIndex = 9;
            // 
            // lblAmountSpentTitle
            // 
            lblAmountSpentTitle.AutoSize = true;
            lblAmountSpentTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblAmountSpentTitle.Location = new Point(16, 12);
            lblAmountSpentTitle.Name = "lblAmountSpentTitle";
            lblAmountSpentTitle.Size = new Size(99, 19);
            lblAmountSpentTitle.TabIndex = 0;
            lblAmountSpentTitle.Text = "Amount Spent";
            // 
            // lblAmountSpentValue
            // 
            lblAmountSpentValue.AutoSize = true;
            lblAmountSpentValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblAmountSpentValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblAmountSpentValue.Location = new Point(16, 38);
            lblAmountSpentValue.Name = "lblAmountSpentValue";
            lblAmountSpentValue.Size = new Size(105, 45);
            lblAmountSpentValue.TabIndex = 1;
            lblAmountSpentValue.Text = "₦0.00";
            // 
            // discountPanel
            // 
            discountPanel.BackColor = Color.Transparent;
            discountPanel.BorderRadius = 12;
            discountPanel.Controls.Add(lblDiscountTitle);
            discountPanel.Controls.Add(lblDiscountValue);
            discountPanel.CustomizableEdges = customizableEdges7;
            discountPanel.FillColor = Color.FromArgb(245, 245, 245);
            discountPanel.Location = new Point(375, 3);
            discountPanel.Name = "discountPanel";
            discountPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            discountPanel.ShadowDecoration.CustomizableEdges = customizableEdges8;
            discountPanel.ShadowDecoration.Depth = 2;
            discountPanel.ShadowDecoration.Enabled = true;
            discountPanel.Size = new Size(180, 110);
            discountPanel.TabIndex = 10;
            // 
            // lblDiscountTitle
            // 
            lblDiscountTitle.AutoSize = true;
            lblDiscountTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblDiscountTitle.Location = new Point(16, 12);
            lblDiscountTitle.Name = "lblDiscountTitle";
            lblDiscountTitle.Size = new Size(65, 19);
            lblDiscountTitle.TabIndex = 0;
            lblDiscountTitle.Text = "Discount";
            // 
            // lblDiscountValue
            // 
            lblDiscountValue.AutoSize = true;
            lblDiscountValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblDiscountValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblDiscountValue.Location = new Point(16, 38);
            lblDiscountValue.Name = "lblDiscountValue";
            lblDiscountValue.Size = new Size(66, 45);
            lblDiscountValue.TabIndex = 1;
            lblDiscountValue.Text = "0%";
            // 
            // devicePanel
            // 
            devicePanel.BackColor = Color.Transparent;
            devicePanel.BorderRadius = 12;
            devicePanel.Controls.Add(lblDeviceAccessTitle);
            devicePanel.Controls.Add(lblDeviceAccessValue);
            devicePanel.CustomizableEdges = customizableEdges9;
            devicePanel.FillColor = Color.FromArgb(245, 245, 245);
            devicePanel.Location = new Point(3, 119);
            devicePanel.Name = "devicePanel";
            devicePanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            devicePanel.ShadowDecoration.CustomizableEdges = customizableEdges10;
            devicePanel.ShadowDecoration.Depth = 2;
            devicePanel.ShadowDecoration.Enabled = true;
            devicePanel.Size = new Size(180, 110);
            devicePanel.TabIndex = 11;
            // 
            // lblDeviceAccessTitle
            // 
            lblDeviceAccessTitle.AutoSize = true;
            lblDeviceAccessTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblDeviceAccessTitle.Location = new Point(16, 12);
            lblDeviceAccessTitle.Name = "lblDeviceAccessTitle";
            lblDeviceAccessTitle.Size = new Size(97, 19);
            lblDeviceAccessTitle.TabIndex = 0;
            lblDeviceAccessTitle.Text = "Device Access";
            // 
            // lblDeviceAccessValue
            // 
            lblDeviceAccessValue.AutoSize = true;
            lblDeviceAccessValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblDeviceAccessValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblDeviceAccessValue.Location = new Point(16, 38);
            lblDeviceAccessValue.Name = "lblDeviceAccessValue";
            lblDeviceAccessValue.Size = new Size(38, 45);
            lblDeviceAccessValue.TabIndex = 1;
            lblDeviceAccessValue.Text = "1";
            // 
            // membershipPanel
            // 
            membershipPanel.BackColor = Color.Transparent;
            membershipPanel.BorderRadius = 12;
            membershipPanel.Controls.Add(lblMembershipTitle);
            membershipPanel.Controls.Add(lblMembershipValue);
            membershipPanel.Controls.Add(guna2Button6);
            membershipPanel.CustomizableEdges = customizableEdges11;
            membershipPanel.FillColor = Color.FromArgb(245, 245, 245);
            membershipPanel.Location = new Point(189, 119);
            membershipPanel.Name = "membershipPanel";
            membershipPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            membershipPanel.ShadowDecoration.CustomizableEdges = customizableEdges12;
            membershipPanel.ShadowDecoration.Depth = 2;
            membershipPanel.ShadowDecoration.Enabled = true;
            membershipPanel.Size = new Size(180, 110);
            membershipPanel.TabIndex = 12;
            // 
            // lblMembershipTitle
            // 
            lblMembershipTitle.AutoSize = true;
            lblMembershipTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblMembershipTitle.Location = new Point(16, 12);
            lblMembershipTitle.Name = "lblMembershipTitle";
            lblMembershipTitle.Size = new Size(87, 19);
            lblMembershipTitle.TabIndex = 0;
            lblMembershipTitle.Text = "Membership";
            // 
            // lblMembershipValue
            // 
            lblMembershipValue.AutoSize = true;
            lblMembershipValue.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblMembershipValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblMembershipValue.Location = new Point(16, 38);
            lblMembershipValue.Name = "lblMembershipValue";
            lblMembershipValue.Size = new Size(72, 32);
            lblMembershipValue.TabIndex = 1;
            lblMembershipValue.Text = "Basic";
            // 
            // guna2Button6
            // 
            guna2Button6.BorderRadius = 8;
            guna2Button6.CustomizableEdges = customizableEdges13;
            guna2Button6.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button6.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            guna2Button6.ForeColor = Color.White;
            guna2Button6.Location = new Point(18, 76);
            guna2Button6.Name = "guna2Button6";
            guna2Button6.ShadowDecoration.CustomizableEdges = customizableEdges14;
            guna2Button6.Size = new Size(145, 29);
            guna2Button6.TabIndex = 4;
            guna2Button6.Text = "Membership Plans";
            guna2Button6.Click += guna2Button6_Click;
            // 
            // referralPanel
            // 
            referralPanel.BackColor = Color.Transparent;
            referralPanel.BorderRadius = 12;
            referralPanel.Controls.Add(lblReferralCountTitle);
            referralPanel.Controls.Add(lblReferralCountValue);
            referralPanel.CustomizableEdges = customizableEdges15;
            referralPanel.FillColor = Color.FromArgb(245, 245, 245);
            referralPanel.Location = new Point(375, 119);
            referralPanel.Name = "referralPanel";
            referralPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            referralPanel.ShadowDecoration.CustomizableEdges = customizableEdges16;
            referralPanel.ShadowDecoration.Depth = 2;
            referralPanel.ShadowDecoration.Enabled = true;
            referralPanel.Size = new Size(180, 110);
            referralPanel.TabIndex = 13;
            // 
            // lblReferralCountTitle
            // 
            lblReferralCountTitle.AutoSize = true;
            lblReferralCountTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblReferralCountTitle.Location = new Point(16, 12);
            lblReferralCountTitle.Name = "lblReferralCountTitle";
            lblReferralCountTitle.Size = new Size(100, 19);
            lblReferralCountTitle.TabIndex = 0;
            lblReferralCountTitle.Text = "Referral Count";
            // 
            // lblReferralCountValue
            // 
            lblReferralCountValue.AutoSize = true;
            lblReferralCountValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblReferralCountValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblReferralCountValue.Location = new Point(16, 38);
            lblReferralCountValue.Name = "lblReferralCountValue";
            lblReferralCountValue.Size = new Size(38, 45);
            lblReferralCountValue.TabIndex = 1;
            lblReferralCountValue.Text = "0";
            // 
            // bonusPanel
            // 
            bonusPanel.BackColor = Color.Transparent;
            bonusPanel.BorderRadius = 12;
            bonusPanel.Controls.Add(lblReferralBonusTitle);
            bonusPanel.Controls.Add(lblReferralBonusValue);
            bonusPanel.CustomizableEdges = customizableEdges17;
            bonusPanel.FillColor = Color.FromArgb(245, 245, 245);
            bonusPanel.Location = new Point(3, 235);
            bonusPanel.Name = "bonusPanel";
            bonusPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            bonusPanel.ShadowDecoration.CustomizableEdges = customizableEdges18;
            bonusPanel.ShadowDecoration.Depth = 2;
            bonusPanel.ShadowDecoration.Enabled = true;
            bonusPanel.Size = new Size(180, 110);
            bonusPanel.TabIndex = 14;
            // 
            // lblReferralBonusTitle
            // 
            lblReferralBonusTitle.AutoSize = true;
            lblReferralBonusTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblReferralBonusTitle.Location = new Point(16, 12);
            lblReferralBonusTitle.Name = "lblReferralBonusTitle";
            lblReferralBonusTitle.Size = new Size(100, 19);
            lblReferralBonusTitle.TabIndex = 0;
            lblReferralBonusTitle.Text = "Referral Bonus";
            // 
            // lblReferralBonusValue
            // 
            lblReferralBonusValue.AutoSize = true;
            lblReferralBonusValue.Font = new Font("Segoe UI", 24F, FontStyle.Bold);
            lblReferralBonusValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblReferralBonusValue.Location = new Point(16, 38);
            lblReferralBonusValue.Name = "lblReferralBonusValue";
            lblReferralBonusValue.Size = new Size(105, 45);
            lblReferralBonusValue.TabIndex = 1;
            lblReferralBonusValue.Text = "₦0.00";
            // 
            // memberTillPanel
            // 
            memberTillPanel.BackColor = Color.Transparent;
            memberTillPanel.BorderRadius = 12;
            memberTillPanel.Controls.Add(lblMemberTillTitle);
            memberTillPanel.Controls.Add(lblMemberTillValue);
            memberTillPanel.CustomizableEdges = customizableEdges19;
            memberTillPanel.FillColor = Color.FromArgb(245, 245, 245);
            memberTillPanel.Location = new Point(189, 235);
            memberTillPanel.Name = "memberTillPanel";
            memberTillPanel.ShadowDecoration.Color = Color.FromArgb(200, 200, 200);
            memberTillPanel.ShadowDecoration.CustomizableEdges = customizableEdges20;
            memberTillPanel.ShadowDecoration.Depth = 2;
            memberTillPanel.ShadowDecoration.Enabled = true;
            memberTillPanel.Size = new Size(180, 110);
            memberTillPanel.TabIndex = 15;
            // 
            // lblMemberTillTitle
            // 
            lblMemberTillTitle.AutoSize = true;
            lblMemberTillTitle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            lblMemberTillTitle.Location = new Point(16, 12);
            lblMemberTillTitle.Name = "lblMemberTillTitle";
            lblMemberTillTitle.Size = new Size(85, 19);
            lblMemberTillTitle.TabIndex = 0;
            lblMemberTillTitle.Text = "Member Till";
            // 
            // lblMemberTillValue
            // 
            lblMemberTillValue.AutoSize = true;
            lblMemberTillValue.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblMemberTillValue.ForeColor = Color.FromArgb(40, 52, 70);
            lblMemberTillValue.Location = new Point(16, 44);
            lblMemberTillValue.Name = "lblMemberTillValue";
            lblMemberTillValue.Size = new Size(48, 25);
            lblMemberTillValue.TabIndex = 1;
            lblMemberTillValue.Text = "N/A";
            // 
            // panel7
            // 
            panel7.Controls.Add(grpStoreCredit);
            panel7.Location = new Point(3, 351);
            panel7.Name = "panel7";
            panel7.Size = new Size(657, 205);
            panel7.TabIndex = 16;
            // 
            // grpStoreCredit
            // 
            grpStoreCredit.BorderRadius = 10;
            grpStoreCredit.Controls.Add(lblToUser);
            grpStoreCredit.Controls.Add(txtToUser);
            grpStoreCredit.Controls.Add(lblAmount);
            grpStoreCredit.Controls.Add(txtAmount);
            grpStoreCredit.Controls.Add(btnTransfer);
            grpStoreCredit.CustomBorderColor = Color.FromArgb(255, 22, 22);
            grpStoreCredit.CustomBorderThickness = new Padding(2);
            grpStoreCredit.CustomizableEdges = customizableEdges21;
            grpStoreCredit.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            grpStoreCredit.ForeColor = Color.FromArgb(40, 52, 70);
            grpStoreCredit.Location = new Point(19, 5);
            grpStoreCredit.Name = "grpStoreCredit";
            grpStoreCredit.ShadowDecoration.CustomizableEdges = customizableEdges22;
            grpStoreCredit.Size = new Size(400, 150);
            grpStoreCredit.TabIndex = 8;
            grpStoreCredit.Text = "Transfer Store Credit";
            // 
            // lblToUser
            // 
            lblToUser.AutoSize = true;
            lblToUser.Font = new Font("Segoe UI", 10F);
            lblToUser.Location = new Point(24, 40);
            lblToUser.Name = "lblToUser";
            lblToUser.Size = new Size(92, 19);
            lblToUser.TabIndex = 0;
            lblToUser.Text = "To Username:";
            // 
            // txtToUser
            // 
            txtToUser.BorderRadius = 6;
            txtToUser.CustomizableEdges = customizableEdges23;
            txtToUser.DefaultText = "";
            txtToUser.Font = new Font("Segoe UI", 10F);
            txtToUser.Location = new Point(130, 36);
            txtToUser.Name = "txtToUser";
            txtToUser.PasswordChar = '\0';
            txtToUser.PlaceholderText = "Enter username";
            txtToUser.SelectedText = "";
            txtToUser.ShadowDecoration.CustomizableEdges = customizableEdges24;
            txtToUser.Size = new Size(230, 32);
            txtToUser.TabIndex = 1;
            // 
            // lblAmount
            // 
            lblAmount.AutoSize = true;
            lblAmount.Font = new Font("Segoe UI", 10F);
            lblAmount.Location = new Point(24, 80);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new Size(62, 19);
            lblAmount.TabIndex = 2;
            lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            txtAmount.BorderRadius = 6;
            txtAmount.CustomizableEdges = customizableEdges25;
            txtAmount.DefaultText = "";
            txtAmount.Font = new Font("Segoe UI", 10F);
            txtAmount.Location = new Point(130, 76);
            txtAmount.Name = "txtAmount";
            txtAmount.PasswordChar = '\0';
            txtAmount.PlaceholderText = "Enter amount";
            txtAmount.SelectedText = "";
            txtAmount.ShadowDecoration.CustomizableEdges = customizableEdges26;
            txtAmount.Size = new Size(230, 32);
            txtAmount.TabIndex = 3;
            // 
            // btnTransfer
            // 
            btnTransfer.BorderRadius = 8;
            btnTransfer.CustomizableEdges = customizableEdges27;
            btnTransfer.FillColor = Color.FromArgb(255, 22, 22);
            btnTransfer.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            btnTransfer.ForeColor = Color.White;
            btnTransfer.Location = new Point(240, 110);
            btnTransfer.Name = "btnTransfer";
            btnTransfer.ShadowDecoration.CustomizableEdges = customizableEdges28;
            btnTransfer.Size = new Size(120, 36);
            btnTransfer.TabIndex = 4;
            btnTransfer.Text = "Send Credit";
            btnTransfer.Click += btnTransfer_Click;
            // 
            // tabCollection
            // 
            tabCollection.BackColor = Color.White;
            tabCollection.Controls.Add(flowLayoutPanel1);
            tabCollection.Controls.Add(panel2);
            tabCollection.Location = new Point(184, 4);
            tabCollection.Name = "tabCollection";
            tabCollection.Size = new Size(674, 485);
            tabCollection.TabIndex = 4;
            tabCollection.Text = "My Books";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 62);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel1.Size = new Size(674, 423);
            flowLayoutPanel1.TabIndex = 9;
            // 
            // panel2
            // 
            panel2.Controls.Add(label3);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(674, 62);
            panel2.TabIndex = 8;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 8F);
            label3.Location = new Point(20, 41);
            label3.Name = "label3";
            label3.Size = new Size(155, 13);
            label3.TabIndex = 0;
            label3.Text = "Your list of purchased boook";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 12F);
            label2.Location = new Point(20, 15);
            label2.Name = "label2";
            label2.Size = new Size(122, 21);
            label2.TabIndex = 0;
            label2.Text = "Your Collections";
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.BackColor = Color.White;
            tabPage1.Controls.Add(guna2Button2);
            tabPage1.Controls.Add(aTxt);
            tabPage1.Controls.Add(lTxt);
            tabPage1.Controls.Add(label8);
            tabPage1.Controls.Add(label5);
            tabPage1.Controls.Add(mTxt);
            tabPage1.Controls.Add(label7);
            tabPage1.Controls.Add(fTxt);
            tabPage1.Controls.Add(label6);
            tabPage1.Controls.Add(panel3);
            tabPage1.Location = new Point(184, 4);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(674, 485);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Profile";
            // 
            // guna2Button2
            // 
            guna2Button2.Animated = true;
            guna2Button2.AutoRoundedCorners = true;
            guna2Button2.BorderRadius = 18;
            guna2Button2.CustomizableEdges = customizableEdges29;
            guna2Button2.DisabledState.BorderColor = Color.DarkGray;
            guna2Button2.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button2.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button2.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button2.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button2.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button2.ForeColor = Color.White;
            guna2Button2.ImageAlign = HorizontalAlignment.Left;
            guna2Button2.Location = new Point(482, 403);
            guna2Button2.Name = "guna2Button2";
            guna2Button2.ShadowDecoration.CustomizableEdges = customizableEdges30;
            guna2Button2.Size = new Size(128, 38);
            guna2Button2.TabIndex = 4;
            guna2Button2.Text = "Save Changes";
            guna2Button2.Click += guna2Button2_Click;
            // 
            // aTxt
            // 
            aTxt.Animated = true;
            aTxt.BorderRadius = 6;
            aTxt.CustomizableEdges = customizableEdges31;
            aTxt.DefaultText = "";
            aTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            aTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            aTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            aTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            aTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            aTxt.Font = new Font("Segoe UI", 12F);
            aTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            aTxt.Location = new Point(23, 266);
            aTxt.Margin = new Padding(4);
            aTxt.Multiline = true;
            aTxt.Name = "aTxt";
            aTxt.PasswordChar = '\0';
            aTxt.PlaceholderText = "Enter your address";
            aTxt.SelectedText = "";
            aTxt.ShadowDecoration.CustomizableEdges = customizableEdges32;
            aTxt.Size = new Size(587, 81);
            aTxt.TabIndex = 12;
            // 
            // lTxt
            // 
            lTxt.Animated = true;
            lTxt.BorderRadius = 6;
            lTxt.CustomizableEdges = customizableEdges33;
            lTxt.DefaultText = "";
            lTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            lTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            lTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            lTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            lTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            lTxt.Font = new Font("Segoe UI", 12F);
            lTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            lTxt.Location = new Point(336, 105);
            lTxt.Margin = new Padding(4);
            lTxt.Name = "lTxt";
            lTxt.PasswordChar = '\0';
            lTxt.PlaceholderText = "Enter your last name";
            lTxt.SelectedText = "";
            lTxt.ShadowDecoration.CustomizableEdges = customizableEdges34;
            lTxt.Size = new Size(274, 41);
            lTxt.TabIndex = 12;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI", 12F);
            label8.Location = new Point(23, 241);
            label8.Name = "label8";
            label8.Size = new Size(66, 21);
            label8.TabIndex = 10;
            label8.Text = "Address";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 12F);
            label5.Location = new Point(336, 80);
            label5.Name = "label5";
            label5.Size = new Size(84, 21);
            label5.TabIndex = 10;
            label5.Text = "Last Name";
            // 
            // mTxt
            // 
            mTxt.Animated = true;
            mTxt.BorderRadius = 6;
            mTxt.CustomizableEdges = customizableEdges35;
            mTxt.DefaultText = "";
            mTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            mTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            mTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            mTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            mTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            mTxt.Font = new Font("Segoe UI", 12F);
            mTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            mTxt.Location = new Point(23, 185);
            mTxt.Margin = new Padding(4);
            mTxt.Name = "mTxt";
            mTxt.PasswordChar = '\0';
            mTxt.PlaceholderText = "Enter your mobile number";
            mTxt.SelectedText = "";
            mTxt.ShadowDecoration.CustomizableEdges = customizableEdges36;
            mTxt.Size = new Size(587, 41);
            mTxt.TabIndex = 13;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI", 12F);
            label7.Location = new Point(23, 160);
            label7.Name = "label7";
            label7.Size = new Size(120, 21);
            label7.TabIndex = 11;
            label7.Text = "Mobile Number";
            // 
            // fTxt
            // 
            fTxt.Animated = true;
            fTxt.BorderRadius = 6;
            fTxt.CustomizableEdges = customizableEdges37;
            fTxt.DefaultText = "";
            fTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            fTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            fTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            fTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            fTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            fTxt.Font = new Font("Segoe UI", 12F);
            fTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            fTxt.Location = new Point(23, 105);
            fTxt.Margin = new Padding(4);
            fTxt.Name = "fTxt";
            fTxt.PasswordChar = '\0';
            fTxt.PlaceholderText = "Enter your first name";
            fTxt.SelectedText = "";
            fTxt.ShadowDecoration.CustomizableEdges = customizableEdges38;
            fTxt.Size = new Size(274, 41);
            fTxt.TabIndex = 13;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 12F);
            label6.Location = new Point(23, 80);
            label6.Name = "label6";
            label6.Size = new Size(86, 21);
            label6.TabIndex = 11;
            label6.Text = "First Name";
            // 
            // panel3
            // 
            panel3.Controls.Add(label1);
            panel3.Controls.Add(label4);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(3, 3);
            panel3.Name = "panel3";
            panel3.Size = new Size(668, 62);
            panel3.TabIndex = 9;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 8F);
            label1.Location = new Point(20, 41);
            label1.Name = "label1";
            label1.Size = new Size(108, 13);
            label1.TabIndex = 0;
            label1.Text = "Update your details";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 12F);
            label4.Location = new Point(20, 15);
            label4.Name = "label4";
            label4.Size = new Size(55, 21);
            label4.TabIndex = 0;
            label4.Text = "Profile";
            // 
            // tabPage2
            // 
            tabPage2.AutoScroll = true;
            tabPage2.BackColor = Color.White;
            tabPage2.Controls.Add(guna2Button3);
            tabPage2.Controls.Add(uTxt);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(panel4);
            tabPage2.Location = new Point(184, 4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(674, 485);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Change Username";
            // 
            // guna2Button3
            // 
            guna2Button3.Animated = true;
            guna2Button3.AutoRoundedCorners = true;
            guna2Button3.BorderRadius = 18;
            guna2Button3.CustomizableEdges = customizableEdges39;
            guna2Button3.DisabledState.BorderColor = Color.DarkGray;
            guna2Button3.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button3.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button3.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button3.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button3.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button3.ForeColor = Color.White;
            guna2Button3.ImageAlign = HorizontalAlignment.Left;
            guna2Button3.Location = new Point(482, 206);
            guna2Button3.Name = "guna2Button3";
            guna2Button3.ShadowDecoration.CustomizableEdges = customizableEdges40;
            guna2Button3.Size = new Size(128, 38);
            guna2Button3.TabIndex = 14;
            guna2Button3.Text = "Save Changes";
            guna2Button3.Click += guna2Button3_Click;
            // 
            // uTxt
            // 
            uTxt.Animated = true;
            uTxt.BorderRadius = 6;
            uTxt.CustomizableEdges = customizableEdges41;
            uTxt.DefaultText = "";
            uTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            uTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            uTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            uTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            uTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            uTxt.Font = new Font("Segoe UI", 12F);
            uTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            uTxt.Location = new Point(23, 112);
            uTxt.Margin = new Padding(4);
            uTxt.Name = "uTxt";
            uTxt.PasswordChar = '\0';
            uTxt.PlaceholderText = "Enter your username";
            uTxt.SelectedText = "";
            uTxt.ShadowDecoration.CustomizableEdges = customizableEdges42;
            uTxt.Size = new Size(587, 41);
            uTxt.TabIndex = 16;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI", 12F);
            label11.Location = new Point(23, 87);
            label11.Name = "label11";
            label11.Size = new Size(81, 21);
            label11.TabIndex = 15;
            label11.Text = "Username";
            // 
            // panel4
            // 
            panel4.Controls.Add(label9);
            panel4.Controls.Add(label10);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(668, 62);
            panel4.TabIndex = 10;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI", 8F);
            label9.Location = new Point(20, 41);
            label9.Name = "label9";
            label9.Size = new Size(124, 13);
            label9.TabIndex = 0;
            label9.Text = "Update your username";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 12F);
            label10.Location = new Point(20, 15);
            label10.Name = "label10";
            label10.Size = new Size(81, 21);
            label10.TabIndex = 0;
            label10.Text = "Username";
            // 
            // tabPage3
            // 
            tabPage3.AutoScroll = true;
            tabPage3.BackColor = Color.White;
            tabPage3.Controls.Add(guna2Button4);
            tabPage3.Controls.Add(eTxt);
            tabPage3.Controls.Add(label12);
            tabPage3.Controls.Add(panel5);
            tabPage3.Location = new Point(184, 4);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(674, 485);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Change Email";
            // 
            // guna2Button4
            // 
            guna2Button4.Animated = true;
            guna2Button4.AutoRoundedCorners = true;
            guna2Button4.BorderRadius = 18;
            guna2Button4.CustomizableEdges = customizableEdges43;
            guna2Button4.DisabledState.BorderColor = Color.DarkGray;
            guna2Button4.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button4.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button4.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button4.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button4.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button4.ForeColor = Color.White;
            guna2Button4.ImageAlign = HorizontalAlignment.Left;
            guna2Button4.Location = new Point(479, 193);
            guna2Button4.Name = "guna2Button4";
            guna2Button4.ShadowDecoration.CustomizableEdges = customizableEdges44;
            guna2Button4.Size = new Size(128, 38);
            guna2Button4.TabIndex = 18;
            guna2Button4.Text = "Save Changes";
            guna2Button4.Click += guna2Button4_Click;
            // 
            // eTxt
            // 
            eTxt.Animated = true;
            eTxt.BorderRadius = 6;
            eTxt.CustomizableEdges = customizableEdges45;
            eTxt.DefaultText = "";
            eTxt.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            eTxt.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            eTxt.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            eTxt.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            eTxt.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            eTxt.Font = new Font("Segoe UI", 12F);
            eTxt.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            eTxt.Location = new Point(20, 111);
            eTxt.Margin = new Padding(4);
            eTxt.Name = "eTxt";
            eTxt.PasswordChar = '\0';
            eTxt.PlaceholderText = "Enter your email";
            eTxt.SelectedText = "";
            eTxt.ShadowDecoration.CustomizableEdges = customizableEdges46;
            eTxt.Size = new Size(587, 41);
            eTxt.TabIndex = 20;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI", 12F);
            label12.Location = new Point(20, 86);
            label12.Name = "label12";
            label12.Size = new Size(48, 21);
            label12.TabIndex = 19;
            label12.Text = "Email";
            // 
            // panel5
            // 
            panel5.Controls.Add(label13);
            panel5.Controls.Add(label14);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(674, 62);
            panel5.TabIndex = 17;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 8F);
            label13.Location = new Point(20, 41);
            label13.Name = "label13";
            label13.Size = new Size(101, 13);
            label13.TabIndex = 0;
            label13.Text = "Update your email";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI", 12F);
            label14.Location = new Point(20, 15);
            label14.Name = "label14";
            label14.Size = new Size(48, 21);
            label14.TabIndex = 0;
            label14.Text = "Email";
            // 
            // tabPage4
            // 
            tabPage4.AutoScroll = true;
            tabPage4.BackColor = Color.White;
            tabPage4.Controls.Add(guna2Button5);
            tabPage4.Controls.Add(psw2);
            tabPage4.Controls.Add(psw1);
            tabPage4.Controls.Add(oldPsw);
            tabPage4.Controls.Add(label19);
            tabPage4.Controls.Add(label18);
            tabPage4.Controls.Add(label17);
            tabPage4.Controls.Add(panel6);
            tabPage4.Location = new Point(184, 4);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(674, 485);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Change Password";
            // 
            // guna2Button5
            // 
            guna2Button5.Animated = true;
            guna2Button5.AutoRoundedCorners = true;
            guna2Button5.BorderRadius = 18;
            guna2Button5.CustomizableEdges = customizableEdges47;
            guna2Button5.DisabledState.BorderColor = Color.DarkGray;
            guna2Button5.DisabledState.CustomBorderColor = Color.DarkGray;
            guna2Button5.DisabledState.FillColor = Color.FromArgb(169, 169, 169);
            guna2Button5.DisabledState.ForeColor = Color.FromArgb(141, 141, 141);
            guna2Button5.FillColor = Color.FromArgb(255, 22, 22);
            guna2Button5.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            guna2Button5.ForeColor = Color.White;
            guna2Button5.ImageAlign = HorizontalAlignment.Left;
            guna2Button5.Location = new Point(479, 289);
            guna2Button5.Name = "guna2Button5";
            guna2Button5.ShadowDecoration.CustomizableEdges = customizableEdges48;
            guna2Button5.Size = new Size(128, 38);
            guna2Button5.TabIndex = 21;
            guna2Button5.Text = "Save Changes";
            guna2Button5.Click += guna2Button5_Click;
            // 
            // psw2
            // 
            psw2.Animated = true;
            psw2.BorderRadius = 6;
            psw2.CustomizableEdges = customizableEdges49;
            psw2.DefaultText = "";
            psw2.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            psw2.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            psw2.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            psw2.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            psw2.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            psw2.Font = new Font("Segoe UI", 12F);
            psw2.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            psw2.IconRight = (Image)resources.GetObject("psw2.IconRight");
            psw2.IconRightOffset = new Point(5, 0);
            psw2.Location = new Point(319, 205);
            psw2.Margin = new Padding(4);
            psw2.Name = "psw2";
            psw2.PasswordChar = '●';
            psw2.PlaceholderText = "Enter your password";
            psw2.SelectedText = "";
            psw2.ShadowDecoration.CustomizableEdges = customizableEdges50;
            psw2.Size = new Size(288, 41);
            psw2.TabIndex = 20;
            psw2.UseSystemPasswordChar = true;
            psw2.IconRightClick += oldPsw_IconRightClick;
            // 
            // psw1
            // 
            psw1.Animated = true;
            psw1.BorderRadius = 6;
            psw1.CustomizableEdges = customizableEdges51;
            psw1.DefaultText = "";
            psw1.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            psw1.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            psw1.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            psw1.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            psw1.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            psw1.Font = new Font("Segoe UI", 12F);
            psw1.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            psw1.IconRight = (Image)resources.GetObject("psw1.IconRight");
            psw1.IconRightOffset = new Point(5, 0);
            psw1.Location = new Point(20, 205);
            psw1.Margin = new Padding(4);
            psw1.Name = "psw1";
            psw1.PasswordChar = '●';
            psw1.PlaceholderText = "Enter your password";
            psw1.SelectedText = "";
            psw1.ShadowDecoration.CustomizableEdges = customizableEdges52;
            psw1.Size = new Size(288, 41);
            psw1.TabIndex = 20;
            psw1.UseSystemPasswordChar = true;
            psw1.IconRightClick += oldPsw_IconRightClick;
            // 
            // oldPsw
            // 
            oldPsw.Animated = true;
            oldPsw.BorderRadius = 6;
            oldPsw.CustomizableEdges = customizableEdges53;
            oldPsw.DefaultText = "";
            oldPsw.DisabledState.BorderColor = Color.FromArgb(208, 208, 208);
            oldPsw.DisabledState.FillColor = Color.FromArgb(226, 226, 226);
            oldPsw.DisabledState.ForeColor = Color.FromArgb(138, 138, 138);
            oldPsw.DisabledState.PlaceholderForeColor = Color.FromArgb(138, 138, 138);
            oldPsw.FocusedState.BorderColor = Color.FromArgb(94, 148, 255);
            oldPsw.Font = new Font("Segoe UI", 12F);
            oldPsw.HoverState.BorderColor = Color.FromArgb(94, 148, 255);
            oldPsw.IconRight = (Image)resources.GetObject("oldPsw.IconRight");
            oldPsw.IconRightOffset = new Point(5, 0);
            oldPsw.Location = new Point(20, 114);
            oldPsw.Margin = new Padding(4);
            oldPsw.Name = "oldPsw";
            oldPsw.PasswordChar = '●';
            oldPsw.PlaceholderText = "Enter your password";
            oldPsw.SelectedText = "";
            oldPsw.ShadowDecoration.CustomizableEdges = customizableEdges54;
            oldPsw.Size = new Size(587, 41);
            oldPsw.TabIndex = 20;
            oldPsw.UseSystemPasswordChar = true;
            oldPsw.IconRightClick += oldPsw_IconRightClick;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Segoe UI", 12F);
            label19.Location = new Point(319, 180);
            label19.Name = "label19";
            label19.Size = new Size(197, 21);
            label19.TabIndex = 19;
            label19.Text = "Re-Confirm New Password";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI", 12F);
            label18.Location = new Point(20, 180);
            label18.Name = "label18";
            label18.Size = new Size(112, 21);
            label18.TabIndex = 19;
            label18.Text = "New Password";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI", 12F);
            label17.Location = new Point(20, 89);
            label17.Name = "label17";
            label17.Size = new Size(133, 21);
            label17.TabIndex = 19;
            label17.Text = "Current Password";
            // 
            // panel6
            // 
            panel6.Controls.Add(label15);
            panel6.Controls.Add(label16);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new Size(674, 62);
            panel6.TabIndex = 18;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 8F);
            label15.Location = new Point(20, 41);
            label15.Name = "label15";
            label15.Size = new Size(124, 13);
            label15.TabIndex = 0;
            label15.Text = "Update your password";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Segoe UI", 12F);
            label16.Location = new Point(20, 15);
            label16.Name = "label16";
            label16.Size = new Size(76, 21);
            label16.TabIndex = 0;
            label16.Text = "Password";
            // 
            // UserAccount
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(guna2TabControl1);
            Controls.Add(panel1);
            Name = "UserAccount";
            Size = new Size(862, 558);
            Load += UserAccount_Load;
            panel1.ResumeLayout(false);
            guna2TabControl1.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            dashboardPanel.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            booksPanel.ResumeLayout(false);
            booksPanel.PerformLayout();
            spentPanel.ResumeLayout(false);
            spentPanel.PerformLayout();
            discountPanel.ResumeLayout(false);
            discountPanel.PerformLayout();
            devicePanel.ResumeLayout(false);
            devicePanel.PerformLayout();
            membershipPanel.ResumeLayout(false);
            membershipPanel.PerformLayout();
            referralPanel.ResumeLayout(false);
            referralPanel.PerformLayout();
            bonusPanel.ResumeLayout(false);
            bonusPanel.PerformLayout();
            memberTillPanel.ResumeLayout(false);
            memberTillPanel.PerformLayout();
            panel7.ResumeLayout(false);
            grpStoreCredit.ResumeLayout(false);
            grpStoreCredit.PerformLayout();
            tabCollection.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Panel panel1;
        private Guna.UI2.WinForms.Guna2TabControl guna2TabControl1;
        private TabPage tabCollection;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Guna.UI2.WinForms.Guna2Button guna2Button1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        private Label label3;
        private Label label2;
        private Panel panel3;
        private Label label1;
        private Label label4;
        private Guna.UI2.WinForms.Guna2TextBox lTxt;
        private Label label5;
        private Guna.UI2.WinForms.Guna2TextBox fTxt;
        private Label label6;
        private Guna.UI2.WinForms.Guna2Button guna2Button2;
        private Guna.UI2.WinForms.Guna2TextBox aTxt;
        private Label label8;
        private Guna.UI2.WinForms.Guna2TextBox mTxt;
        private Label label7;
        private Guna.UI2.WinForms.Guna2Button guna2Button3;
        private Guna.UI2.WinForms.Guna2TextBox uTxt;
        private Label label11;
        private Panel panel4;
        private Label label9;
        private Label label10;
        private Guna.UI2.WinForms.Guna2Button guna2Button4;
        private Guna.UI2.WinForms.Guna2TextBox eTxt;
        private Label label12;
        private Panel panel5;
        private Label label13;
        private Label label14;
        private Panel panel6;
        private Label label15;
        private Label label16;
        private Guna.UI2.WinForms.Guna2TextBox psw2;
        private Guna.UI2.WinForms.Guna2TextBox psw1;
        private Guna.UI2.WinForms.Guna2TextBox oldPsw;
        private Label label19;
        private Label label18;
        private Label label17;
        private Guna.UI2.WinForms.Guna2Button guna2Button5;
        private TabPage tabPage5;
        private Panel dashboardPanel;
        private System.Windows.Forms.Label lblReviewsWrittenValue;
        private FlowLayoutPanel flowLayoutPanel2;
        private Guna.UI2.WinForms.Guna2Panel booksPanel;
        private Label lblBooksPurchasedTitle;
        private Label lblBooksPurchasedValue;
        private Guna.UI2.WinForms.Guna2Panel spentPanel;
        private Label lblAmountSpentTitle;
        private Label lblAmountSpentValue;
        private Guna.UI2.WinForms.Guna2Panel discountPanel;
        private Label lblDiscountTitle;
        private Label lblDiscountValue;
        private Guna.UI2.WinForms.Guna2Panel devicePanel;
        private Label lblDeviceAccessTitle;
        private Label lblDeviceAccessValue;
        private Guna.UI2.WinForms.Guna2Panel membershipPanel;
        private Label lblMembershipTitle;
        private Label lblMembershipValue;
        private Guna.UI2.WinForms.Guna2Panel referralPanel;
        private Label lblReferralCountTitle;
        private Label lblReferralCountValue;
        private Guna.UI2.WinForms.Guna2Panel bonusPanel;
        private Label lblReferralBonusTitle;
        private Label lblReferralBonusValue;
        private Guna.UI2.WinForms.Guna2Panel memberTillPanel;
        private Label lblMemberTillTitle;
        private Label lblMemberTillValue;
        private Guna.UI2.WinForms.Guna2Button guna2Button6;
        private Panel panel7;
        private Guna.UI2.WinForms.Guna2GroupBox grpStoreCredit;
        private Label lblToUser;
        private Guna.UI2.WinForms.Guna2TextBox txtToUser;
        private Label lblAmount;
        private Guna.UI2.WinForms.Guna2TextBox txtAmount;
        private Guna.UI2.WinForms.Guna2Button btnTransfer;
    }
}
