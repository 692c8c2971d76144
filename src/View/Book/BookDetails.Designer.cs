namespace WeltaRia.View.Book
{
    partial class BookDetails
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
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            panel1 = new System.Windows.Forms.Panel();
            desc = new System.Windows.Forms.Label();
            subLbl = new System.Windows.Forms.Label();
            title = new System.Windows.Forms.Label();
            guna2Button2 = new Guna.UI2.WinForms.Guna2Button();
            buyBtn = new Guna.UI2.WinForms.Guna2Button();
            guna2PictureBox2 = new Guna.UI2.WinForms.Guna2PictureBox();
            guna2PictureBox1 = new Guna.UI2.WinForms.Guna2PictureBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            panel1.Controls.Add(desc);
            panel1.Controls.Add(subLbl);
            panel1.Controls.Add(title);
            panel1.Controls.Add(guna2Button2);
            panel1.Controls.Add(buyBtn);
            panel1.Controls.Add(guna2PictureBox2);
            panel1.Controls.Add(guna2PictureBox1);
            panel1.Location = new System.Drawing.Point(40, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(369, 371);
            panel1.TabIndex = 0;
            // 
            // desc
            // 
            desc.AutoEllipsis = true;
            desc.Font = new System.Drawing.Font("Segoe UI", 9F);
            desc.Location = new System.Drawing.Point(44, 206);
            desc.Name = "desc";
            desc.Size = new System.Drawing.Size(307, 42);
            desc.TabIndex = 7;
            desc.Text = "label1";
            desc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            desc.Visible = false;
            // 
            // subLbl
            // 
            subLbl.AutoEllipsis = true;
            subLbl.Font = new System.Drawing.Font("Segoe UI", 9F);
            subLbl.Location = new System.Drawing.Point(44, 181);
            subLbl.Name = "subLbl";
            subLbl.Size = new System.Drawing.Size(307, 15);
            subLbl.TabIndex = 5;
            subLbl.Text = "label1";
            subLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            subLbl.Visible = false;
            // 
            // title
            // 
            title.AutoEllipsis = true;
            title.Font = new System.Drawing.Font("Segoe UI", 11F);
            title.Location = new System.Drawing.Point(44, 156);
            title.Name = "title";
            title.Size = new System.Drawing.Size(307, 20);
            title.TabIndex = 6;
            title.Text = "label1";
            title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            title.Visible = false;
            // 
            // guna2Button2
            // 
            guna2Button2.Animated = true;
            guna2Button2.AutoRoundedCorners = true;
            guna2Button2.BackColor = System.Drawing.Color.Transparent;
            guna2Button2.BorderRadius = 15;
            guna2Button2.CustomizableEdges = customizableEdges1;
            guna2Button2.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2Button2.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2Button2.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2Button2.FillColor = System.Drawing.Color.White;
            guna2Button2.Font = new System.Drawing.Font("Segoe UI", 11F);
            guna2Button2.ForeColor = System.Drawing.Color.Black;
            guna2Button2.Image = WeltaRia.Properties.Resources.Bookmark;
            guna2Button2.ImageAlign = System.Windows.Forms.HorizontalAlignment.Left;
            guna2Button2.Location = new System.Drawing.Point(124, 260);
            guna2Button2.Name = "guna2Button2";
            guna2Button2.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2Button2.ShadowDecoration.Depth = 10;
            guna2Button2.ShadowDecoration.Enabled = true;
            guna2Button2.ShadowDecoration.Shadow = new System.Windows.Forms.Padding(0, 0, 0, 5);
            guna2Button2.Size = new System.Drawing.Size(147, 32);
            guna2Button2.TabIndex = 4;
            guna2Button2.Text = "Save for later";
            guna2Button2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            guna2Button2.Click += guna2Button2_Click;
            // 
            // buyBtn
            // 
            buyBtn.Animated = true;
            buyBtn.AutoRoundedCorners = true;
            buyBtn.BorderRadius = 21;
            buyBtn.CustomizableEdges = customizableEdges3;
            buyBtn.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            buyBtn.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            buyBtn.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            buyBtn.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            buyBtn.FillColor = System.Drawing.Color.FromArgb(64, 64, 64);
            buyBtn.Font = new System.Drawing.Font("Segoe UI", 11F);
            buyBtn.ForeColor = System.Drawing.Color.White;
            buyBtn.Location = new System.Drawing.Point(44, 305);
            buyBtn.Name = "buyBtn";
            buyBtn.ShadowDecoration.CustomizableEdges = customizableEdges4;
            buyBtn.Size = new System.Drawing.Size(307, 45);
            buyBtn.TabIndex = 3;
            buyBtn.Text = "Buy Now for ₦1000";
            buyBtn.Click += buyBtn_Click;
            // 
            // guna2PictureBox2
            // 
            guna2PictureBox2.BorderRadius = 10;
            customizableEdges5.BottomLeft = false;
            customizableEdges5.TopLeft = false;
            guna2PictureBox2.CustomizableEdges = customizableEdges5;
            guna2PictureBox2.Image = WeltaRia.Properties.Resources._1731678287648;
            guna2PictureBox2.ImageRotate = 0F;
            guna2PictureBox2.Location = new System.Drawing.Point(121, 156);
            guna2PictureBox2.Name = "guna2PictureBox2";
            guna2PictureBox2.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2PictureBox2.Size = new System.Drawing.Size(169, 34);
            guna2PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            guna2PictureBox2.TabIndex = 1;
            guna2PictureBox2.TabStop = false;
            // 
            // guna2PictureBox1
            // 
            guna2PictureBox1.BorderRadius = 10;
            customizableEdges7.BottomLeft = false;
            customizableEdges7.TopLeft = false;
            guna2PictureBox1.CustomizableEdges = customizableEdges7;
            guna2PictureBox1.Image = WeltaRia.Properties.Resources._1731678287648;
            guna2PictureBox1.ImageRotate = 0F;
            guna2PictureBox1.Location = new System.Drawing.Point(121, 7);
            guna2PictureBox1.Name = "guna2PictureBox1";
            guna2PictureBox1.ShadowDecoration.CustomizableEdges = customizableEdges8;
            guna2PictureBox1.Size = new System.Drawing.Size(137, 141);
            guna2PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            guna2PictureBox1.TabIndex = 2;
            guna2PictureBox1.TabStop = false;
            // 
            // BookDetails
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(panel1);
            Name = "BookDetails";
            Size = new System.Drawing.Size(460, 401);
            Load += BookDetails_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Guna.UI2.WinForms.Guna2PictureBox guna2PictureBox2;
        private Guna.UI2.WinForms.Guna2PictureBox guna2PictureBox1;
        private Guna.UI2.WinForms.Guna2Button guna2Button2;
        private Guna.UI2.WinForms.Guna2Button buyBtn;
        private System.Windows.Forms.Label desc;
        private System.Windows.Forms.Label subLbl;
        private System.Windows.Forms.Label title;
    }
}
