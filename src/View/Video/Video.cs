/*
 * A WinForms user control that shows a grid of video tiles, with one row of toggle buttons for
 * subjects and one for classes that filter the grid. Loading the control starts a background
 * worker whose handler moves straight back to the UI thread, fetches the list from Home.Api and
 * rebuilds the buttons and tiles, resetting any selection. Each tile carries its subject in Tag
 * and its class in Text, and every filter method reads them from there. CurrentSubject and
 * CurrentClass are set and cleared by the buttons' CheckedChanged handlers, and they decide how
 * one row's filter combines with the other and what Unfilter brings back.
 */
using Guna.UI2.WinForms;
using Guna.UI2.WinForms.Suite;
using WeltaRia.View.Controls;
using System.ComponentModel;

namespace WeltaRia.View.Video
{
    public class Video : UserControl
    {
        private Panel panel2;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Only DoWork is wired; LoadContent checks IsBusy before starting it.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private Panel panel1;
        /// <summary>
        /// Holds the generated subject buttons.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panel4;
        private Label label1;
        private Panel panel3;
        /// <summary>
        /// Holds the generated class buttons, kept apart from the subject buttons so the two rows
        /// form separate groups.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel3;
        private Panel panel5;
        private Label label4;
        /// <summary>
        /// Holds the video tiles; the filter methods walk this panel's Controls, not the Videos
        /// list.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Passed to every VideoItem and used for its Api when fetching.
        /// </summary>
        public Home Home { get; private set; }
        /// <summary>
        /// After a load this holds the same tiles, in the same order, as flowLayoutPanel1.
        /// </summary>
        public List<VideoItem> Videos { get; set; }
        /// <summary>
        /// Empty means no class filter is active.
        /// </summary>
        public string CurrentClass { get; set; } = string.Empty;
        public string CurrentSubject { get; set; } = string.Empty;
        private System.ComponentModel.IContainer components = null;
        public Video(Home home)
        {
            InitializeComponent();
            Home = home;

            // Placeholder tiles with empty link, subject and class, shown until a successful fetch
            // replaces them.
            Videos = new List<VideoItem>
            {
                new VideoItem(Home, "", "", ""),
                new VideoItem(Home, "", "", ""),
                new VideoItem(Home, "", "", ""),
            };

            this.flowLayoutPanel1.Controls.Clear();

            foreach (Control video in Videos)
            {
                this.flowLayoutPanel1.Controls.Add(video);
            }
        }
        /// <summary>
        /// Fetches the catalog and, when Data is present, rebuilds buttons, tiles and selection;
        /// when Data is null, everything on screen stays as it was. An exception from the API call
        /// is not caught here and reaches backgroundWorker1_DoWork.
        /// </summary>
        private async Task GetVideosAsync()
        {
            var videos = await Home.Api.GetVideosAsync();
            if (videos.Data is not null)
            {

                // The rebuild creates and adds controls, so it runs on the thread that owns this
                // control.
                Invoke(new MethodInvoker(() =>
                {
                    Videos.Clear();
                    // This removes the subject and class buttons from any earlier load before they
                    // are created again, and the selection they held.
                    flowLayoutPanel2.Controls.Clear();
                    flowLayoutPanel3.Controls.Clear();
                    // The new buttons all start unchecked, so a leftover value would make the
                    // first filter combine with a selection no button shows.
                    CurrentSubject = CurrentClass = string.Empty;

                    // Distinct ignores case, as the filters do, so "Math" and "math" give one
                    // button that shows both sets of tiles.
                    var subjectList = videos.Data.Select(p => p.SubjectName).Distinct(StringComparer.OrdinalIgnoreCase);
                    var classList = videos.Data.Select(p => p.ClassName).Distinct(StringComparer.OrdinalIgnoreCase);


                    foreach (var subject in subjectList)
                    {
                        // Null or empty names get no button, but the tiles that carry them are
                        // still added below.
                        if(!string.IsNullOrEmpty(subject)) CreateSubjectButton(subject);
                    }

                    foreach (var className in classList)
                    {
                        if(!string.IsNullOrEmpty(className)) CreateClassButton(className);
                    }

                    foreach (var video in videos.Data)
                    {
                        // The filters compare Tag as the subject and Text as the class, so these
                        // two assignments are what ties a tile to the buttons.
                        VideoItem item = new VideoItem(Home, video.VideoLink, video.SubjectName, video.ClassName)
                        {
                            Tag = video.SubjectName,
                            Text = video.ClassName,
                        };
                        Videos.Add(item);
                    }

                    // Removes the placeholders or the previous load's tiles before the new ones
                    // are added.
                    flowLayoutPanel1.Controls.Clear();
                    foreach (var video in Videos)
                    {
                        this.flowLayoutPanel1.Controls.Add(video);
                    }

                }));
            }
        }
        /// <summary>
        /// The worker only hands the job back to the UI thread, where the cursor shows a wait state
        /// during the fetch. The cursor is restored on both success and failure, and a failed fetch
        /// is swallowed, leaving the earlier tiles and buttons in place.
        /// </summary>
        private async void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Invoke(new MethodInvoker(async () =>
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    await GetVideosAsync();
                    this.Cursor = Cursors.Default;
                }
                catch (Exception)
                {
                    this.Cursor = Cursors.Default;
                }
            }));
        }
        /// <summary>
        /// Starting the worker while it runs would throw InvalidOperationException, so a call
        /// during a run is skipped.
        /// </summary>
        internal void LoadContent()
        {
            if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// Wired to the Load event in InitializeComponent, so the first fetch starts when the
        /// control is first loaded.
        /// </summary>
        private void Video_Load(object sender, EventArgs e)
        {
            LoadContent();
        }
        /// <summary>
        /// Builds one rounded subject toggle with white fill that turns red with bold white text
        /// when checked. Tag starts as an empty string, which SubjectButton_Click reads as not
        /// active, so the first click filters.
        /// </summary>
        private void CreateSubjectButton(string subject)
        {
            Guna.UI2.WinForms.Guna2Button subjectButton = new Guna.UI2.WinForms.Guna2Button();
            subjectButton.Animated = false;
            subjectButton.AutoRoundedCorners = true;
            subjectButton.BorderRadius = 18;
            subjectButton.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            subjectButton.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            subjectButton.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            subjectButton.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            subjectButton.FillColor = System.Drawing.Color.White;
            subjectButton.BorderThickness = 1;
            subjectButton.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            subjectButton.ForeColor = System.Drawing.Color.Black;
            subjectButton.Location = new System.Drawing.Point(3, 6);
            subjectButton.Name = "subjectButton";
            subjectButton.Size = new System.Drawing.Size(148, 58);
            subjectButton.Tag = "";
            subjectButton.TabIndex = 4;
            subjectButton.Text = subject;
            subjectButton.Click += SubjectButton_Click;


            // RadioButton mode lets the button hold a checked state; the matching CheckedChanged
            // handler turns that state into CurrentSubject.
            subjectButton.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            subjectButton.CheckedState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            subjectButton.CheckedState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            subjectButton.CheckedState.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            subjectButton.CheckedState.ForeColor = System.Drawing.Color.White;
            subjectButton.Checked = false;
            subjectButton.AutoSize = true;
            subjectButton.CheckedChanged += SubjectButton_CheckedChanged;

            this.flowLayoutPanel2.Controls.Add(subjectButton);
        }
        /// <summary>
        /// Same look and behaviour as the subject button, but added to flowLayoutPanel3 and wired
        /// to the class handlers.
        /// </summary>
        private void CreateClassButton(string className)
        {
            Guna.UI2.WinForms.Guna2Button classButton = new Guna.UI2.WinForms.Guna2Button();
            classButton.Animated = false;
            classButton.AutoRoundedCorners = true;
            classButton.BorderRadius = 18;
            classButton.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            classButton.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            classButton.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            classButton.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            classButton.FillColor = System.Drawing.Color.White;
            classButton.BorderThickness = 1;
            classButton.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            classButton.ForeColor = System.Drawing.Color.Black;
            classButton.Location = new System.Drawing.Point(3, 6);
            classButton.Name = "classButton";
            classButton.Size = new System.Drawing.Size(148, 58);
            classButton.Tag = "";
            classButton.TabIndex = 4;
            classButton.Text = className;
            classButton.Click += ClassButton_Click;


            classButton.ButtonMode = Guna.UI2.WinForms.Enums.ButtonMode.RadioButton;
            classButton.CheckedState.BorderColor = System.Drawing.Color.FromArgb(255, 22, 22);
            classButton.CheckedState.FillColor = System.Drawing.Color.FromArgb(255, 22, 22);
            classButton.CheckedState.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            classButton.CheckedState.ForeColor = System.Drawing.Color.White;
            classButton.Checked = false;
            classButton.AutoSize = true;
            classButton.CheckedChanged += ClassButton_CheckedChanged;

            this.flowLayoutPanel3.Controls.Add(classButton);
        }

        /// <summary>
        /// When a class button loses its check, its Tag is reset along with CurrentClass, so its
        /// next click filters again instead of taking the unfilter branch.
        /// </summary>
        private void ClassButton_CheckedChanged(object? sender, EventArgs e)
        {
            var btn = sender as Guna2Button;
            if (btn is not null)
            {
                if (!btn.Checked)
                {
                    btn.Tag = "";
                    CurrentClass = string.Empty;
                }
                else
                {
                    // A checked button's text becomes the class that FilterSubject and Unfilter
                    // combine with.
                    CurrentClass = btn.Text;
                }
            }
        }
        /// <summary>
        /// Tag acts as a toggle memory. A first click on "Grade 5" filters the grid by that class
        /// and marks the button "clicked"; a second click on the same button unchecks it and
        /// restores tiles from the subject filter, if any.
        /// </summary>
        private void ClassButton_Click(object? sender, EventArgs e)
        {
            var btn = sender as Guna2Button;
            if (btn is not null)
            {
                if (!string.Equals(btn?.Tag?.ToString(), "clicked", StringComparison.OrdinalIgnoreCase))
                {
                    // The button's own text is passed in, so the filter does not depend on
                    // CurrentClass having been updated yet.
                    FilterClass(btn.Text);
                    btn.Tag = "clicked";
                }
                else
                {
                    // Unchecking first fires ClassButton_CheckedChanged, which empties
                    // CurrentClass. Unfilter then sees only the subject filter that is left; with
                    // the lines swapped it would still match on the class just cleared.
                    btn.Checked = false;
                    Unfilter();
                    btn.Tag = "";
                }
            }
        }
        /// <summary>
        /// Mirrors ClassButton_CheckedChanged for the subject row, keeping CurrentSubject and the
        /// button's Tag in step with its checked state.
        /// </summary>
        private void SubjectButton_CheckedChanged(object? sender, EventArgs e)
        {
            var btn = sender as Guna2Button;
            if (btn is not null)
            {
                if (!btn.Checked)
                {
                    btn.Tag = "";
                    CurrentSubject = string.Empty;
                }
                else
                {
                    CurrentSubject = btn.Text;
                }
            }
        }
        /// <summary>
        /// Same toggle logic as ClassButton_Click, applied to subjects.
        /// </summary>
        private void SubjectButton_Click(object? sender, EventArgs e)
        {
            var btn = sender as Guna2Button;
            if (btn is not null)
            {
                if (!string.Equals(btn?.Tag?.ToString(), "clicked", StringComparison.OrdinalIgnoreCase))
                {
                    FilterSubject(btn.Text);
                    btn.Tag = "clicked";
                }
                else
                {
                    // Unchecking first empties CurrentSubject through SubjectButton_CheckedChanged,
                    // so Unfilter works from the class filter alone.
                    btn.Checked = false;
                    Unfilter();
                    btn.Tag = "";
                }
            }
        }
        /// <summary>
        /// Shows only tiles whose subject matches btnTxt, ignoring case, and also requires a class
        /// match when a class is selected. The panel is hidden during the loop and shown after, so
        /// the tiles are redrawn once rather than on each change.
        /// </summary>
        private void FilterSubject(string btnTxt)
        {
            if (btnTxt is not null)
            {
                this.flowLayoutPanel1.Visible = false;
                foreach (var item in this.flowLayoutPanel1.Controls)
                {
                    if (item is VideoItem video)
                    {
                        if(video is not null)
                        {
                            var subject = video.Tag?.ToString();
                            var className = video.Text;

                            // A tile whose Tag is null is left untouched and keeps its current
                            // visibility.
                            if(subject is not null)
                            {
                                if (string.IsNullOrEmpty(CurrentClass))
                                {
                                    if (string.Equals(btnTxt, subject, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                                    else video.Visible = false;
                                }
                                else
                                {
                                    // With CurrentClass "Grade 5" and btnTxt "Math", a (Math,
                                    // Grade 5) tile is shown while (Math, Grade 6) and (Art, Grade
                                    // 5) are hidden.
                                    if (string.Equals(btnTxt, subject, StringComparison.OrdinalIgnoreCase) && string.Equals(CurrentClass, className, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                                    else video.Visible = false;
                                }
                            }

                        }
                    }
                }
                this.flowLayoutPanel1.Visible = true;
            }
        }
        /// <summary>
        /// Mirror of FilterSubject: matches the class in Text against btnTxt and also requires the
        /// selected subject when one is set.
        /// </summary>
        private void FilterClass(string btnTxt)
        {
            if (btnTxt is not null)
            {
                this.flowLayoutPanel1.Visible = false;
                foreach (var item in this.flowLayoutPanel1.Controls)
                {
                    if (item is VideoItem video)
                    {
                        if (video is not null)
                        {
                            var className = video.Text;
                            var subject = video.Tag?.ToString();
                            // A tile whose Text is null is skipped and keeps its visibility.
                            if(className is not null)
                            {
                                if (string.IsNullOrEmpty(CurrentSubject))
                                {
                                    if (string.Equals(btnTxt, className, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                                    else video.Visible = false;
                                }
                                else
                                {
                                    // With CurrentSubject "Math" and btnTxt "Grade 6", only tiles
                                    // that are both Math and Grade 6 stay visible.
                                    if (string.Equals(btnTxt, className, StringComparison.OrdinalIgnoreCase) && string.Equals(CurrentSubject, subject, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                                    else video.Visible = false;
                                }
                            }
                        }
                    }
                }
                this.flowLayoutPanel1.Visible = true;
            }
        }

        /// <summary>
        /// Runs after one filter is cleared and only ever sets Visible to true, never hides. If a
        /// subject is still selected, tiles of that subject reappear and the rest keep whatever
        /// state the last filter gave them; otherwise a remaining class is used the same way, and
        /// with neither set every tile is shown.
        /// </summary>
        private void Unfilter()
        {
            foreach (var item in this.flowLayoutPanel1.Controls)
            {
                if (item is VideoItem video)
                {
                    if (video is not null)
                    {
                        // Example: with Math and Grade 5 active, clicking Grade 5 again leaves
                        // only Math, so every Math tile reappears while non-Math tiles stay hidden
                        // from the earlier subject filter.
                        if(!string.IsNullOrEmpty(CurrentSubject) ||  !string.IsNullOrEmpty(CurrentClass))
                        {
                            var className = video.Text;
                            var subject = video.Tag?.ToString();
                            // If both values were set, the subject branch would take precedence
                            // and the class would be ignored.
                            if (!string.IsNullOrEmpty(CurrentSubject))
                            {
                                if (string.Equals(CurrentSubject, subject, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                            }
                            else if(!string.IsNullOrEmpty(CurrentClass))
                            {
                                if (string.Equals(CurrentClass, className, StringComparison.OrdinalIgnoreCase)) video.Visible = true;
                            }
                        }
                        else video.Visible = true;
                    }
                }
            }
        }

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
            // The base call disposes the child controls, including the generated buttons and tiles
            // still held in the panels.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel2 = new Panel();
            label3 = new Label();
            label2 = new Label();
            backgroundWorker1 = new BackgroundWorker();
            panel1 = new Panel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            panel4 = new Panel();
            label1 = new Label();
            panel3 = new Panel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            panel5 = new Panel();
            label4 = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(label3);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(579, 66);
            panel2.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 8F);
            label3.Location = new Point(20, 41);
            label3.Name = "label3";
            label3.Size = new Size(150, 13);
            label3.TabIndex = 0;
            label3.Text = "SydeRia Video Catalog";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 12F);
            label2.Location = new Point(20, 15);
            label2.Name = "label2";
            label2.Size = new Size(57, 21);
            label2.TabIndex = 0;
            label2.Text = "Videos";
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            // 
            // panel1
            // 
            panel1.Controls.Add(flowLayoutPanel2);
            panel1.Controls.Add(panel4);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 66);
            panel1.Name = "panel1";
            panel1.Size = new Size(579, 45);
            panel1.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoScroll = true;
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Location = new Point(93, 0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel2.Size = new Size(486, 45);
            flowLayoutPanel2.TabIndex = 9;
            flowLayoutPanel2.WrapContents = false;
            // 
            // panel4
            // 
            panel4.Controls.Add(label1);
            panel4.Dock = DockStyle.Left;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(93, 45);
            panel4.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12F);
            label1.Location = new Point(20, 4);
            label1.Name = "label1";
            label1.Size = new Size(71, 21);
            label1.TabIndex = 0;
            label1.Text = "Subjects:";
            // 
            // panel3
            // 
            panel3.Controls.Add(flowLayoutPanel3);
            panel3.Controls.Add(panel5);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 111);
            panel3.Name = "panel3";
            panel3.Size = new Size(579, 45);
            panel3.TabIndex = 11;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.AutoScroll = true;
            flowLayoutPanel3.Dock = DockStyle.Fill;
            flowLayoutPanel3.Location = new Point(93, 0);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel3.Size = new Size(486, 45);
            flowLayoutPanel3.TabIndex = 9;
            flowLayoutPanel3.WrapContents = false;
            // 
            // panel5
            // 
            panel5.Controls.Add(label4);
            panel5.Dock = DockStyle.Left;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(93, 45);
            panel5.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 12F);
            label4.Location = new Point(20, 3);
            label4.Name = "label4";
            label4.Size = new Size(64, 21);
            label4.TabIndex = 0;
            label4.Text = "Classes:";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(0, 156);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel1.Size = new Size(579, 184);
            flowLayoutPanel1.TabIndex = 12;
            // 
            // Video
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flowLayoutPanel1);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Name = "Video";
            Size = new Size(579, 340);
            Load += Video_Load;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
