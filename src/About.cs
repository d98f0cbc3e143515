/*
 * Fills the version line after layout from Application.ProductVersion; the one button is both the
 * accept and the cancel button, so Enter or Esc closes the dialog with OK.
 */
namespace Ranger {
    using System.Windows.Forms;

    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class About : System.Windows.Forms.Form {

        private System.Windows.Forms.Label lab_Name;

        private System.Windows.Forms.Label lab_Version;

        private System.Windows.Forms.Button btn_OK;

        public About() {
            InitializeComponent();
            lab_Version.Text = "Version " + Application.ProductVersion;
        }

        private void InitializeComponent() {
            this.lab_Name = new System.Windows.Forms.Label();
            this.lab_Version = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lab_Name.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lab_Name.Location = new System.Drawing.Point(8, 8);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(264, 30);
            this.lab_Name.Text = "Ranger";

            this.lab_Version.Location = new System.Drawing.Point(8, 42);
            this.lab_Version.Name = "lab_Version";
            this.lab_Version.Size = new System.Drawing.Size(264, 17);

            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(192, 68);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";

            this.AcceptButton = this.btn_OK;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(280, 102);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.lab_Version);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Ranger";
            this.ResumeLayout(false);
        }
    }
}
