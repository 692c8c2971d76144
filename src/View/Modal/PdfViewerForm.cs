/*
 * Shows a PDF file in a window with Prev/Next buttons, a page-number box and a fullscreen toggle.
 * On Load it checks that the file exists. If it is missing, it shows a message and closes.
 * Otherwise it builds a PdfViewer in the lower panel and limits the page box to the document's
 * page count. The buttons and the box all set the renderer's zero-based Page, while the box holds
 * one-based page numbers. Closing the form disposes the document and the viewer if they were
 * built.
 */
using Guna.UI2.WinForms;
using WeltaRia.Properties;
using PdfiumViewer;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WeltaRia.View.Modal
{
    public class PdfViewerForm : Form
    {
        /// <summary>
        /// Stays null when Load closes the form early, so FormClosing checks it before disposing.
        /// </summary>
        public PdfViewer PdfViewer { get; set; }
        public string FilePath { get; set; }
        public Home Home { get; set; }
        public bool Darkmode { get; set; } = false;

        private Guna2NumericUpDown guna2NumericUpDown1;
        private Guna2TileButton guna2TileButton4;
        private Guna2TileButton guna2TileButton1;
        private Panel panel1, panel2;
        private PictureBox pictureBox1;
        private Label label1;
        /// <summary>
        /// These three fields are written only when entering fullscreen and read back when leaving
        /// it.
        /// </summary>
        private FormBorderStyle originalBorderStyle;
        private bool originalTopMost;
        private Rectangle originalBounds;
        private bool isFullscreen = false;
        private System.ComponentModel.IContainer components = null;

        public PdfViewerForm(Home home, string title, string file)
        {
            InitializeComponent();
            Home = home;
            Text = title;
            FilePath = file;
        }

        private void LoadPdf(string path)
        {
            PdfViewer = new PdfViewer()
            {
                Dock = DockStyle.Fill,
                Document = PdfDocument.Load(this, path),
                ZoomMode = PdfViewerZoomMode.FitBest,
                ShowToolbar = false,
            };
            // Minimum is already 1, so the box spans 1 to PageCount; a 10-page file allows values
            // 1 through 10.
            guna2NumericUpDown1.Maximum = PdfViewer.Document.PageCount;
            panel2.Controls.Add(PdfViewer);
        }
        private void guna2TileButton4_Click(object sender, EventArgs e)
        {
            // With 10 pages and the box at 10, Next does nothing; at 3 it shows index 3, the
            // fourth page, and the box becomes 4.
            if (guna2NumericUpDown1.Value < PdfViewer.Document.PageCount)
            {
                // The renderer counts pages from 0 and the box from 1, so the next page's index is
                // the box's current value. Incrementing Value below fires ValueChanged, which sets
                // Page again to the same index.
                PdfViewer.Renderer.Page = (int)guna2NumericUpDown1.Value;
                guna2NumericUpDown1.Value++;
            }
        }

        private void guna2TileButton1_Click(object sender, EventArgs e)
        {
            // The box at 1 means the first page, so Prev stops there; at 4 it shows index 2 and
            // the box becomes 3.
            if (guna2NumericUpDown1.Value > 1)
            {
                // Decrementing Value below fires ValueChanged, which sets Page again to the same
                // index.
                PdfViewer.Renderer.Page = (int)guna2NumericUpDown1.Value - 2;
                guna2NumericUpDown1.Value--;
            }
        }

        private void guna2NumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Converts the one-based box value to the renderer's zero-based index; values outside
            // the document are ignored.
            if (guna2NumericUpDown1.Value >= 1 && guna2NumericUpDown1.Value <= PdfViewer.Document.PageCount)
            {
                PdfViewer.Renderer.Page = (int)guna2NumericUpDown1.Value - 1;
            }
        }
        private void ToggleFullscreen()
        {
            if (!isFullscreen)
            {
                // The current settings must be saved before they are changed, or leaving
                // fullscreen would restore the fullscreen values.
                originalBorderStyle = this.FormBorderStyle;
                originalTopMost = this.TopMost;
                originalBounds = this.Bounds;

                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
                this.TopMost = true;

                isFullscreen = true;
            }
            else
            {
                this.FormBorderStyle = originalBorderStyle;
                this.TopMost = originalTopMost;
                this.Bounds = originalBounds;
                this.WindowState = FormWindowState.Normal;

                isFullscreen = false;
            }
        }

        private void PdfViewerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the viewer does. F toggles in either state,
            // while Escape only leaves fullscreen.
            if (isFullscreen == true && (e.KeyCode == Keys.F || e.KeyCode == Keys.Escape))
            {
                ToggleFullscreen();
            } else if (e.KeyCode == Keys.F)
            {
                ToggleFullscreen();
            }
        }

        private void PdfViewerForm_Load(object sender, EventArgs e)
        {
            // Closing inside Load skips LoadPdf, so PdfViewer stays null.
            if (!File.Exists(FilePath))
            {
                MessageBox.Show("eBook is still processing, Try again later.", "Read Book", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
                
            LoadPdf(FilePath);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Switches the form's colours between the light and dark system pair, depending on
            // Darkmode.
            if (Darkmode == true)
            {
                BackColor = SystemColors.Control;
                ForeColor = SystemColors.ControlText;
            }
            else
            {
                BackColor = SystemColors.ControlText;
                ForeColor = SystemColors.Control;
            }
        }

        private void PdfViewerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PdfViewer == null)
                return;
            // The document is disposed before the viewer that displays it.
            PdfViewer.Document?.Dispose();
            PdfViewer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfViewerForm));
            panel1 = new Panel();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            guna2TileButton1 = new Guna2TileButton();
            guna2TileButton4 = new Guna2TileButton();
            guna2NumericUpDown1 = new Guna2NumericUpDown();
            panel2 = new Panel();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)guna2NumericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(guna2TileButton1);
            panel1.Controls.Add(guna2TileButton4);
            panel1.Controls.Add(guna2NumericUpDown1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(20, 20);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(760, 49);
            panel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(487, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(252, 15);
            label1.TabIndex = 2;
            label1.Text = "Use the F key to enter and exist from fullscreen";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.switcher;
            pictureBox1.Location = new System.Drawing.Point(737, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(23, 25);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // guna2TileButton1
            // 
            guna2TileButton1.Anchor = AnchorStyles.None;
            guna2TileButton1.BorderColor = System.Drawing.Color.White;
            guna2TileButton1.BorderRadius = 4;
            guna2TileButton1.BorderThickness = 1;
            guna2TileButton1.CheckedState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton1.CheckedState.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2TileButton1.CheckedState.ForeColor = System.Drawing.Color.White;
            guna2TileButton1.CheckedState.Image = Resources.Enterw;
            guna2TileButton1.CustomizableEdges = customizableEdges1;
            guna2TileButton1.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2TileButton1.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2TileButton1.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2TileButton1.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2TileButton1.FillColor = System.Drawing.Color.White;
            guna2TileButton1.Font = new System.Drawing.Font("Segoe UI", 12F);
            guna2TileButton1.ForeColor = System.Drawing.Color.Black;
            guna2TileButton1.HoverState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton1.HoverState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton1.HoverState.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2TileButton1.HoverState.ForeColor = System.Drawing.Color.White;
            guna2TileButton1.ImageSize = new System.Drawing.Size(25, 25);
            guna2TileButton1.Location = new System.Drawing.Point(215, 6);
            guna2TileButton1.Name = "guna2TileButton1";
            guna2TileButton1.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2TileButton1.Size = new System.Drawing.Size(65, 36);
            guna2TileButton1.TabIndex = 1;
            guna2TileButton1.Text = "Prev";
            guna2TileButton1.Click += guna2TileButton1_Click;
            // 
            // guna2TileButton4
            // 
            guna2TileButton4.Anchor = AnchorStyles.None;
            guna2TileButton4.BorderColor = System.Drawing.Color.White;
            guna2TileButton4.BorderRadius = 4;
            guna2TileButton4.BorderThickness = 1;
            guna2TileButton4.CheckedState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton4.CheckedState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton4.CheckedState.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2TileButton4.CheckedState.ForeColor = System.Drawing.Color.White;
            guna2TileButton4.CheckedState.Image = Resources.Enterw;
            guna2TileButton4.CustomizableEdges = customizableEdges3;
            guna2TileButton4.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            guna2TileButton4.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            guna2TileButton4.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            guna2TileButton4.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            guna2TileButton4.FillColor = System.Drawing.Color.White;
            guna2TileButton4.Font = new System.Drawing.Font("Segoe UI", 12F);
            guna2TileButton4.ForeColor = System.Drawing.Color.Black;
            guna2TileButton4.HoverState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton4.HoverState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2TileButton4.HoverState.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            guna2TileButton4.HoverState.ForeColor = System.Drawing.Color.White;
            guna2TileButton4.ImageSize = new System.Drawing.Size(25, 25);
            guna2TileButton4.Location = new System.Drawing.Point(419, 6);
            guna2TileButton4.Name = "guna2TileButton4";
            guna2TileButton4.ShadowDecoration.CustomizableEdges = customizableEdges4;
            guna2TileButton4.Size = new System.Drawing.Size(62, 36);
            guna2TileButton4.TabIndex = 1;
            guna2TileButton4.Text = "Next";
            guna2TileButton4.Click += guna2TileButton4_Click;
            // 
            // guna2NumericUpDown1
            // 
            guna2NumericUpDown1.Anchor = AnchorStyles.None;
            guna2NumericUpDown1.BackColor = System.Drawing.Color.Transparent;
            guna2NumericUpDown1.BorderRadius = 5;
            guna2NumericUpDown1.CustomizableEdges = customizableEdges5;
            guna2NumericUpDown1.Font = new System.Drawing.Font("Segoe UI", 11F);
            guna2NumericUpDown1.Location = new System.Drawing.Point(295, 6);
            guna2NumericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            guna2NumericUpDown1.Name = "guna2NumericUpDown1";
            guna2NumericUpDown1.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2NumericUpDown1.Size = new System.Drawing.Size(109, 36);
            guna2NumericUpDown1.TabIndex = 0;
            guna2NumericUpDown1.UpDownButtonFillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            guna2NumericUpDown1.UpDownButtonForeColor = System.Drawing.SystemColors.Control;
            guna2NumericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            guna2NumericUpDown1.ValueChanged += guna2NumericUpDown1_ValueChanged;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(20, 69);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(760, 361);
            panel2.TabIndex = 1;
            // 
            // PdfViewerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(panel2);
            Controls.Add(panel1);
            ForeColor = SystemColors.ControlText;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "PdfViewerForm";
            Padding = new Padding(20);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PdfViewer";
            FormClosing += PdfViewerForm_FormClosing;
            Load += PdfViewerForm_Load;
            KeyDown += PdfViewerForm_KeyDown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)guna2NumericUpDown1).EndInit();
            ResumeLayout(false);
        }
    }
}
