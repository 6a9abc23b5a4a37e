/*
 * Tests the forms through real instances: a subclass exposes the protected help hook, and a
 * recursive walk over the control tree finds buttons and picture boxes by type. Each test builds
 * or shows a form, acts on it, and checks the window's icon, ownership, disposal or image.
 */
using System.Drawing.Imaging;
using Xunit;

namespace Get_System_Info.Tests
{
    public class FormTests
    {
        private class MainWindow : Form1
        {
            public void PressF1() => OnHelpRequested(new HelpEventArgs(Point.Empty));
        }

        /// <summary>
        /// Flattens the whole tree, placing each control before its own children, so nested buttons
        /// and picture boxes are found.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));

        [Fact]
        public void MainWindow_CarriesRJ45Icon_AndF1OpensAboutOwnedByIt()
        {
            using var form = new MainWindow();
            using (var icon = form.Icon.ToBitmap())
            {
                Assert.Equal(new Size(32, 32), icon.Size);
                Assert.Equal(Color.FromArgb(70, 130, 180).ToArgb(), icon.GetPixel(16, 20).ToArgb());
            }
            form.Show();

            Form? owner = null;
            // PressF1 may not return while the about box is open. This timer ticks inside whatever
            // message loop is running, polls every 100 ms, records the about box's owner and
            // closes it so the call can return.
            using var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault();
                if (about == null) return;
                timer.Stop();
                owner = about.Owner;
                about.Close();
            };
            timer.Start();
            form.PressF1();

            Assert.Same(form, owner);
            Assert.True(form.Visible);
        }

        [Fact]
        public void AboutForm_OkButtonClosesIt()
        {
            var about = new AboutForm();
            about.Show();

            All(about).OfType<Button>().Single(b => b.Text == "OK").PerformClick();

            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void AboutForm_Picture_IsProfileJpgWhenPresent_ElseDrawnFigure()
        {
            // A 12 by 9 JPEG is written next to the test binary. Getting back a JPEG of exactly
            // that size shows the file itself is used, not redrawn.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile.jpg");
            using (var jpeg = new Bitmap(12, 9))
            {
                jpeg.Save(path, ImageFormat.Jpeg);
            }
            try
            {
                using var about = new AboutForm();
                using var image = All(about).OfType<PictureBox>().Single().Image!;
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(12, 9), image.Size);
            }
            finally
            {
                // Removing the file lets the second check see it absent and get the 80 by 80 drawn
                // figure.
                File.Delete(path);
            }

            using (var about = new AboutForm())
            {
                Assert.Equal(new Size(80, 80), All(about).OfType<PictureBox>().Single().Image!.Size);
            }
        }
    }
}
