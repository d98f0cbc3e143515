/*
 * Shows and edits the data file that the Manager's Configuration names as the default. The
 * constructor stores the Manager, builds the controls and only then fills the text box, because
 * txt_DefaultFile exists only after InitializeComponent. Browse puts a chosen .rang file into the
 * box. OK writes the box back to the Configuration and closes with DialogResult.OK. Cancel closes
 * without writing anything.
 */
namespace Ranger {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The Options window: the data file that is opened at start.
    /// </summary>
    public class PrefsForm : System.Windows.Forms.Form {

        private System.Windows.Forms.Label lab_DefaultFile;

        private System.Windows.Forms.TextBox txt_DefaultFile;

        private System.Windows.Forms.Button btn_Browse;

        private System.Windows.Forms.Button btn_OK;

        private System.Windows.Forms.Button btn_Cancel;

        private Manager _repos;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rep">The data manager whose Configuration is shown</param>
        public PrefsForm(Manager rep) {
            _repos = rep;
            InitializeComponent();
            txt_DefaultFile.Text = _repos.Configuration.GetDefaultFilename();
        }

        private void InitializeComponent() {
            this.lab_DefaultFile = new System.Windows.Forms.Label();
            this.txt_DefaultFile = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lab_DefaultFile.Location = new System.Drawing.Point(8, 11);
            this.lab_DefaultFile.Name = "lab_DefaultFile";
            this.lab_DefaultFile.Size = new System.Drawing.Size(110, 17);
            this.lab_DefaultFile.Text = "Default Data File:";

            this.txt_DefaultFile.Location = new System.Drawing.Point(120, 8);
            this.txt_DefaultFile.Name = "txt_DefaultFile";
            this.txt_DefaultFile.Size = new System.Drawing.Size(300, 20);
            this.txt_DefaultFile.TabIndex = 0;

            this.btn_Browse.Location = new System.Drawing.Point(426, 6);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(80, 24);
            this.btn_Browse.TabIndex = 1;
            this.btn_Browse.Text = "&Browse...";
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);

            this.btn_OK.Location = new System.Drawing.Point(340, 40);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);

            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(426, 40);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";

            this.AcceptButton = this.btn_OK;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(514, 74);
            this.Controls.Add(this.lab_DefaultFile);
            this.Controls.Add(this.txt_DefaultFile);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrefsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btn_Browse_Click(object sender, EventArgs e) {
            using (OpenFileDialog openfile = new OpenFileDialog()) {
                openfile.Filter = "Ranger Files(*.rang)|*.rang";
                // The dialog starts on the current box text; if the user cancels it, the box keeps
                // its old value.
                openfile.FileName = txt_DefaultFile.Text;
                if (openfile.ShowDialog() == DialogResult.OK)
                    txt_DefaultFile.Text = openfile.FileName;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e) {
            _repos.Configuration.SetDefaultFilename(txt_DefaultFile.Text);
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
