namespace Ranger {
    using System.Windows.Forms;

    /// <summary>
    /// The small window that shows a bar while the data is loaded, saved or scanned. Callers
    /// show it with Show(), step pb_Progress and dispose it when done.
    /// </summary>
    public class Progress : System.Windows.Forms.Form {

        public System.Windows.Forms.ProgressBar pb_Progress;

        public Progress() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.pb_Progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.pb_Progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Progress.Name = "pb_Progress";
            this.pb_Progress.TabIndex = 0;

            this.ClientSize = new System.Drawing.Size(300, 24);
            this.ControlBox = false;
            this.Controls.Add(this.pb_Progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Progress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
        }
    }
}
