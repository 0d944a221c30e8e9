/*
 * Small dialog showing a status line and a percentage clamped to 0–100. Both updaters may be
 * called from any thread.
 */
using System;
using System.Windows.Forms;

namespace DalriZo.Forms
{
    public partial class UpdateProgressForm : Form
    {
        public UpdateProgressForm()
        {
            InitializeComponent();
        }

        public void UpdateProgress(int percent)
        {
            if (InvokeRequired)
            {
                // A call from another thread re-runs itself synchronously on the UI thread.
                Invoke(new Action(() => UpdateProgress(percent)));
                return;
            }

            // Clamping keeps the value inside the bar's default 0–100 range, so 150 shows as 100%.
            if (percent < 0) percent = 0;
            if (percent > 100) percent = 100;

            progressBar.Value = percent;
            lblPercent.Text = percent + "%";
        }

        public void UpdateStatus(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => UpdateStatus(text)));
                return;
            }

            lblStatus.Text = text;
        }
    }
}
