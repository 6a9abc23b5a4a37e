/*
 * Main window that sets the generated connector icon and opens the About dialog modally when help
 * is requested, for example with F1.
 */
namespace Get_System_Info
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer? components = null;

        public Form1()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Text = "Form1";
            this.Icon = IconCreator.CreateRJ45IconForApp();
            this.HelpRequested += Form1_HelpRequested;
        }

        private void Form1_HelpRequested(object? sender, HelpEventArgs hlpevent)
        {
            // ShowDialog does not dispose a form when it closes, so the using declaration releases
            // the dialog after it returns.
            using var about = new AboutForm();
            about.ShowDialog(this);
        }
    }
}
