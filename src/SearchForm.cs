/*
 * Searches the Manager's claims for the trimmed text in the box and lists each match with its
 * number, customer, type, creation date and open state. Search, or Enter because btn_Search is the
 * AcceptButton, clears the list and rebuilds it from _repos.Cases in their stored order. An empty
 * query shows a warning and leaves the earlier results in place.
 */
namespace Ranger.Forms {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Lists every claim whose number, customer, notes or an item name holds the text searched
    /// for, ignoring case.
    /// </summary>
    public class SearchForm : System.Windows.Forms.Form {

        private System.Windows.Forms.Label lab_Search;

        private System.Windows.Forms.TextBox txt_Search;

        private System.Windows.Forms.Button btn_Search;

        private System.Windows.Forms.ListView lv_Results;

        private System.Windows.Forms.ColumnHeader col_Number;

        private System.Windows.Forms.ColumnHeader col_Customer;

        private System.Windows.Forms.ColumnHeader col_Type;

        private System.Windows.Forms.ColumnHeader col_Date;

        private System.Windows.Forms.ColumnHeader col_Status;

        private System.Windows.Forms.Button btn_Close;

        private Manager _repos;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rep">The data manager whose claims are searched</param>
        public SearchForm(Manager rep) {
            _repos = rep;
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.lab_Search = new System.Windows.Forms.Label();
            this.txt_Search = new System.Windows.Forms.TextBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.lv_Results = new System.Windows.Forms.ListView();
            this.col_Number = new System.Windows.Forms.ColumnHeader();
            this.col_Customer = new System.Windows.Forms.ColumnHeader();
            this.col_Type = new System.Windows.Forms.ColumnHeader();
            this.col_Date = new System.Windows.Forms.ColumnHeader();
            this.col_Status = new System.Windows.Forms.ColumnHeader();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lab_Search.Location = new System.Drawing.Point(8, 11);
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(80, 17);
            this.lab_Search.Text = "Search for:";

            this.txt_Search.Location = new System.Drawing.Point(90, 8);
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.Size = new System.Drawing.Size(330, 20);
            this.txt_Search.TabIndex = 0;

            this.btn_Search.Location = new System.Drawing.Point(426, 6);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(80, 24);
            this.btn_Search.TabIndex = 1;
            this.btn_Search.Text = "&Search";
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);

            this.lv_Results.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.col_Number,
                        this.col_Customer,
                        this.col_Type,
                        this.col_Date,
                        this.col_Status});
            this.lv_Results.FullRowSelect = true;
            this.lv_Results.GridLines = true;
            this.lv_Results.Location = new System.Drawing.Point(8, 36);
            this.lv_Results.Name = "lv_Results";
            this.lv_Results.Size = new System.Drawing.Size(498, 250);
            this.lv_Results.TabIndex = 2;
            this.lv_Results.View = System.Windows.Forms.View.Details;
            this.col_Number.Text = "#";
            this.col_Number.Width = 90;
            this.col_Customer.Text = "Customer";
            this.col_Customer.Width = 180;
            this.col_Type.Text = "Type";
            this.col_Type.Width = 70;
            this.col_Date.Text = "Date";
            this.col_Date.Width = 80;
            this.col_Status.Text = "Status";
            this.col_Status.Width = 60;

            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(426, 294);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 26);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";

            this.AcceptButton = this.btn_Search;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(514, 328);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.txt_Search);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.lv_Results);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Ranger";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// True when str contains text anywhere, using an ordinal, case-ignoring comparison; a null
        /// field never matches, so a claim without notes is simply not matched on that field.
        /// </summary>
        private static bool Holds(string str, string text) {
            return str != null && str.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void btn_Search_Click(object sender, EventArgs e) {
            string text = txt_Search.Text.Trim();
            if (text == "") {
                MessageBox.Show("Please enter the text to search for", "Search",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            lv_Results.Items.Clear();
            foreach (Claim claim in _repos.Cases) {
                bool found = Holds(claim.ClaimNumber, text) || Holds(claim.Customer, text) || Holds(claim.Notes, text);
                // Item names are checked only while nothing has matched, and the loop stops at the
                // first matching name, so a claim is listed once however many of its fields hold
                // the text.
                for (int i = 0; i < claim.TotalItems && !found; i++)
                    found = Holds(claim.GetItemName(i), text);
                if (!found)
                    continue;
                var lvi = new ListViewItem(claim.ClaimNumber);
                lvi.SubItems.Add(claim.Customer);
                // Type 2 shows as Credit and every other value as Warranty.
                lvi.SubItems.Add(claim.ClaimType == 2 ? "Credit" : "Warranty");
                lvi.SubItems.Add(claim.DateCreated.ToShortDateString());
                lvi.SubItems.Add(claim.IsOpen ? "Open" : "Closed");
                lv_Results.Items.Add(lvi);
            }
        }
    }
}
