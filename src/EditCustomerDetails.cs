/*
 * Takes one customer name in a small dialog. On OK the trimmed text is checked, then either
 * appended to Manager.Customers or written over the old name's entry, and Cases is flagged as
 * changed so the next save includes it. The dialog result is OK after a change and Cancel from the
 * Cancel button or Esc.
 */
namespace Ranger {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds one customer's name. Made with "" it adds the name typed to the customers; made
    /// with a name it renames that customer in place.
    /// </summary>
    public class EditCustomerDetails : System.Windows.Forms.Form {

        private System.Windows.Forms.Label lab_Name;

        private System.Windows.Forms.TextBox txt_Name;

        private System.Windows.Forms.Button btn_OK;

        private System.Windows.Forms.Button btn_Cancel;

        private Manager _repos;

        /// <summary>
        /// The name the dialog opened with; "" selects add mode when OK is pressed.
        /// </summary>
        private string _name;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rep">The data manager</param>
        /// <param name="name">The customer to rename, or "" to add one</param>
        public EditCustomerDetails(Manager rep, string name) {
            _repos = rep;
            _name = name;
            InitializeComponent();
            txt_Name.Text = name;
            if (name == "")
                this.Text = "Add Customer";
        }

        private void InitializeComponent() {
            this.lab_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lab_Name.Location = new System.Drawing.Point(8, 11);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(60, 17);
            this.lab_Name.Text = "Name:";

            this.txt_Name.Location = new System.Drawing.Point(70, 8);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(250, 20);
            this.txt_Name.TabIndex = 0;

            this.btn_OK.Location = new System.Drawing.Point(150, 38);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);

            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(240, 38);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";

            this.AcceptButton = this.btn_OK;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(328, 72);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCustomerDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Customer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds or renames the customer. An empty name is refused.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e) {
            // Trimmed, so a name of only spaces counts as empty.
            string name = txt_Name.Text.Trim();
            if (name == "") {
                MessageBox.Show("Please enter the customer's name", "Customer",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // IndexOf finds the old name's slot, so the renamed customer keeps its position in the
            // list.
            if (_name == "")
                _repos.Customers.Add(name);
            else
                _repos.Customers[_repos.Customers.IndexOf(_name)] = name;
            // SaveData writes only when the cases have changed.
            _repos.Cases.HasChanged = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
