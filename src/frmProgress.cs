using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// "Please wait" box shown while a report works in the background. ShowFromReport shows it
    /// modally; the report closes it when its worker completes. A closed modal form is not disposed,
    /// so the report can show the same box again for its next run.
    /// </summary>
    public class frmProgress : Form
    {
        private Label lblWait;
        private ProgressBar pbrProgress;

        public frmProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblWait = new Label();
            this.pbrProgress = new ProgressBar();
            this.SuspendLayout();
            this.lblWait.AutoSize = true;
            this.lblWait.Location = new Point(12, 12);
            this.lblWait.Name = "lblWait";
            this.lblWait.Text = "Please wait...";
            this.pbrProgress.Location = new Point(12, 36);
            this.pbrProgress.Name = "pbrProgress";
            this.pbrProgress.Size = new Size(260, 18);
            this.pbrProgress.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(284, 66);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.pbrProgress);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Account Suit-Demo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void ShowFromReport()
        {
            if (!this.Visible)
            {
                this.ShowDialog();
            }
        }
    }
}
