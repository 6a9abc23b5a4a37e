/*
 * Builds a fixed-size About dialog entirely in code, with a blue header docked to the top, a white
 * content panel placed directly below it, and a grey footer docked to the bottom that holds
 * contact text and an OK button. The header image comes from LoadProfileImage, the link opens a
 * web page through the shell, and OK closes the form.
 */
using System.Diagnostics;

namespace Get_System_Info
{
    public class AboutForm : Form
    {
        private Panel headerPanel = null!;
        private PictureBox profilePictureBox = null!;
        private Label titleLabel = null!;
        private Label versionLabel = null!;
        private Panel contentPanel = null!;
        private Label descriptionLabel = null!;
        private Label featuresHeaderLabel = null!;
        private Label featuresLabel = null!;
        private Panel footerPanel = null!;
        private Label authorLabel = null!;
        private LinkLabel websiteLink = null!;
        private Label emailLabel = null!;
        private Label copyrightLabel = null!;
        private Button okButton = null!;

        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The 550x430 client area fits the three stacked panels exactly: a 120-pixel header, a
        /// 220-pixel content panel at y=120, and a 90-pixel footer, since 120 + 220 + 90 = 430.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "About Network System Information";
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(550, 430);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;

            // Header Panel
            headerPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = 120,
                BackColor = Color.FromArgb(0, 120, 215)
            };

            // Profile Picture
            profilePictureBox = new PictureBox
            {
                Location = new Point(20, 20),
                Size = new Size(80, 80),
                SizeMode = PictureBoxSizeMode.StretchImage,
                Image = LoadProfileImage()
            };

            // Title Label
            titleLabel = new Label
            {
                Text = "Network System Information",
                Font = new Font("Segoe UI", 18, FontStyle.Bold),
                ForeColor = Color.White,
                Location = new Point(115, 30),
                AutoSize = true
            };

            // Version Label
            versionLabel = new Label
            {
                Text = "Version 1.0.0",
                Font = new Font("Segoe UI", 11),
                ForeColor = Color.FromArgb(230, 240, 255),
                Location = new Point(115, 68),
                AutoSize = true
            };

            headerPanel.Controls.Add(profilePictureBox);
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Controls.Add(versionLabel);

            // Content Panel
            contentPanel = new Panel
            {
                Location = new Point(0, 120),
                Size = new Size(550, 220),
                BackColor = Color.White
            };

            // Description
            descriptionLabel = new Label
            {
                Text = "A powerful network device discovery and identification tool for Windows.",
                Font = new Font("Segoe UI", 10),
                ForeColor = Color.FromArgb(60, 60, 60),
                Location = new Point(30, 20),
                Size = new Size(490, 25)
            };

            // Features Header
            featuresHeaderLabel = new Label
            {
                Text = "Features:",
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 120, 215),
                Location = new Point(30, 55),
                AutoSize = true
            };

            // Features List
            featuresLabel = new Label
            {
                Text = "✓  System IP information (local, gateway, public, ISP)\n✓  Active network sweep with concurrent ping limiting\n✓  ARP cache scanning for comprehensive device discovery\n✓  Automatic device identification (hostname, manufacturer, OS, type)\n✓  Smart local caching for instant device recognition\n✓  Real-time scan progress with animated indicator\n✓  Clean, modern interface with detailed device information",
                Font = new Font("Segoe UI", 9.5f),
                ForeColor = Color.FromArgb(60, 60, 60),
                Location = new Point(30, 80),
                Size = new Size(490, 130)
            };

            contentPanel.Controls.Add(descriptionLabel);
            contentPanel.Controls.Add(featuresHeaderLabel);
            contentPanel.Controls.Add(featuresLabel);

            // Footer Panel
            footerPanel = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 90,
                BackColor = Color.FromArgb(245, 245, 245)
            };

            // Author
            authorLabel = new Label
            {
                Text = "Developed by Sam Taylor",
                Font = new Font("Segoe UI", 9.5f, FontStyle.Bold),
                ForeColor = Color.FromArgb(60, 60, 60),
                Location = new Point(30, 15),
                AutoSize = true
            };

            // Website Link
            websiteLink = new LinkLabel
            {
                Text = "🌐 developer.example",
                Font = new Font("Segoe UI", 9),
                LinkColor = Color.FromArgb(0, 120, 215),
                Location = new Point(30, 38),
                AutoSize = true
            };
            websiteLink.LinkClicked += websiteLink_LinkClicked;

            // Email
            emailLabel = new Label
            {
                Text = "✉  contact@developer.example",
                Font = new Font("Segoe UI", 9),
                ForeColor = Color.FromArgb(90, 90, 90),
                Location = new Point(30, 58),
                AutoSize = true
            };

            // Copyright
            copyrightLabel = new Label
            {
                Text = "© 2026",
                Font = new Font("Segoe UI", 8.5f),
                ForeColor = Color.Gray,
                Location = new Point(350, 60),
                AutoSize = true
            };

            // OK Button
            okButton = new Button
            {
                Text = "OK",
                Location = new Point(430, 45),
                Size = new Size(90, 35),
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                BackColor = Color.FromArgb(0, 120, 215),
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                UseVisualStyleBackColor = false,
                Cursor = Cursors.Hand
            };
            okButton.FlatAppearance.BorderSize = 0;
            okButton.Click += okButton_Click;
            okButton.MouseEnter += (s, e) => okButton.BackColor = Color.FromArgb(0, 100, 195);
            okButton.MouseLeave += (s, e) => okButton.BackColor = Color.FromArgb(0, 120, 215);

            footerPanel.Controls.Add(authorLabel);
            footerPanel.Controls.Add(websiteLink);
            footerPanel.Controls.Add(emailLabel);
            footerPanel.Controls.Add(copyrightLabel);
            footerPanel.Controls.Add(okButton);

            // Add panels to form
            this.Controls.Add(footerPanel);
            this.Controls.Add(contentPanel);
            this.Controls.Add(headerPanel);
        }

        /// <summary>
        /// Returns profile.jpg from the application folder when it exists, and otherwise draws an
        /// 80x80 placeholder figure; any exception while loading or drawing returns null, which
        /// leaves the picture box empty.
        /// </summary>
        private Image? LoadProfileImage()
        {
            try
            {
                // Try to load the profile image from the application directory
                string imagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile.jpg");
                if (File.Exists(imagePath))
                {
                    return Image.FromFile(imagePath);
                }
                
                // If not found, create a simple icon
                var bitmap = new Bitmap(80, 80);
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(255, 255, 255, 50));
                    using (var pen = new Pen(Color.White, 2))
                    {
                        g.DrawEllipse(pen, 20, 15, 40, 40);
                        // A sweep from 0 to 180 degrees draws the lower half of the ellipse, which
                        // forms the shoulders beneath the head circle.
                        g.DrawArc(pen, 10, 45, 60, 40, 0, 180);
                    }
                }
                return bitmap;
            }
            catch
            {
                return null;
            }
        }

        private void websiteLink_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // UseShellExecute lets the shell pass the address to the default browser, because
                // a URL cannot be started directly as an executable.
                Process.Start(new ProcessStartInfo("https://developer.example") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Unable to open website: {ex.Message}", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void okButton_Click(object? sender, EventArgs e)
        {
            this.Close();
        }
    }
}
