/*
 * Edits a working copy of a claim's item lines in _lines and writes it to the Manager only when
 * Save passes its checks. The constructor fills the customer and item lists, then either presets
 * the number with the prefix (add) or copies the stored claim in (edit), and only then draws the
 * item list. Add and Remove change _lines and redraw the whole list from it, so row i is always
 * line i. Save builds a new claim or overwrites the edited one and closes with OK; Cancel drops
 * _lines.
 */
namespace Ranger {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Adds, edits or shows one warranty or credit claim. In add mode a new claim of the given
    /// type is made; in edit mode the claim at the given index in Repository.Cases is changed, or
    /// only shown when it is closed. Nothing is written until Save.
    /// </summary>
    public class EditForm : System.Windows.Forms.Form {

        private System.Windows.Forms.Label lab_ClaimNumber;

        private System.Windows.Forms.TextBox txt_ClaimNumber;

        private System.Windows.Forms.Label lab_Customer;

        private System.Windows.Forms.ComboBox cmb_Customer;

        private System.Windows.Forms.Label lab_Notes;

        private System.Windows.Forms.TextBox txt_Notes;

        private System.Windows.Forms.ListView lv_Items;

        private System.Windows.Forms.ColumnHeader col_Item;

        private System.Windows.Forms.ColumnHeader col_Description;

        private System.Windows.Forms.ColumnHeader col_Quantity;

        private System.Windows.Forms.ComboBox cmb_Item;

        private System.Windows.Forms.NumericUpDown num_Quantity;

        private System.Windows.Forms.Label lab_Description;

        private System.Windows.Forms.Button btn_AddItem;

        private System.Windows.Forms.Button btn_RemoveItem;

        private System.Windows.Forms.Button btn_Save;

        private System.Windows.Forms.Button btn_Cancel;

        private Manager _repos;

        /// <summary>
        /// Position of the edited claim in Cases; not read in add mode.
        /// </summary>
        private int _index;

        /// <summary>
        /// Compared only with EDIT_MODE_ADD, so any value other than 1 acts as edit mode.
        /// </summary>
        private int _mode;

        private int _type;

        /// <summary>
        /// Preset into the number box; a new claim whose number is still just this is refused at
        /// Save.
        /// </summary>
        private string _prefix;

        /// <summary>
        /// The item lines as they are being edited
        /// </summary>
        private List<ItemQuantity> _lines = new List<ItemQuantity>();

        /// <summary>
        /// Param for EditMode when Creating a new Claim
        /// </summary>
        private readonly int EDIT_MODE_ADD = 1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rep">The data manager</param>
        /// <param name="index">The claim's index in rep.Cases (edit mode)</param>
        /// <param name="mode">1 to add a claim, 2 to edit one</param>
        /// <param name="type">1 for a warranty, 2 for a credit (add mode)</param>
        /// <param name="prefix">The start of a new claim's number (add mode)</param>
        public EditForm(Manager rep, int index, int mode, int type, string prefix) {
            _repos = rep;
            _index = index;
            _mode = mode;
            _type = type;
            _prefix = prefix;
            InitializeComponent();
            // Customers are loaded before FillFromClaim so the claim's customer can be selected
            // there.
            foreach (string cust in _repos.Customers)
                cmb_Customer.Items.Add(cust);
            foreach (ItemDetails item in _repos.Items)
                cmb_Item.Items.Add(item.Item);
            if (_mode == EDIT_MODE_ADD) {
                this.Text = _type == 2 ? "Add A Credit" : "Add A Warranty";
                txt_ClaimNumber.Text = _prefix;
            } else {
                FillFromClaim();
            }
            ResetItemList();
        }

        private void InitializeComponent() {
            this.lab_ClaimNumber = new System.Windows.Forms.Label();
            this.txt_ClaimNumber = new System.Windows.Forms.TextBox();
            this.lab_Customer = new System.Windows.Forms.Label();
            this.cmb_Customer = new System.Windows.Forms.ComboBox();
            this.lab_Notes = new System.Windows.Forms.Label();
            this.txt_Notes = new System.Windows.Forms.TextBox();
            this.lv_Items = new System.Windows.Forms.ListView();
            this.col_Item = new System.Windows.Forms.ColumnHeader();
            this.col_Description = new System.Windows.Forms.ColumnHeader();
            this.col_Quantity = new System.Windows.Forms.ColumnHeader();
            this.cmb_Item = new System.Windows.Forms.ComboBox();
            this.num_Quantity = new System.Windows.Forms.NumericUpDown();
            this.lab_Description = new System.Windows.Forms.Label();
            this.btn_AddItem = new System.Windows.Forms.Button();
            this.btn_RemoveItem = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_Quantity)).BeginInit();
            this.SuspendLayout();

            this.lab_ClaimNumber.Location = new System.Drawing.Point(8, 11);
            this.lab_ClaimNumber.Name = "lab_ClaimNumber";
            this.lab_ClaimNumber.Size = new System.Drawing.Size(90, 17);
            this.lab_ClaimNumber.Text = "Claim #:";

            this.txt_ClaimNumber.Location = new System.Drawing.Point(100, 8);
            this.txt_ClaimNumber.Name = "txt_ClaimNumber";
            this.txt_ClaimNumber.Size = new System.Drawing.Size(200, 20);
            this.txt_ClaimNumber.TabIndex = 0;

            this.lab_Customer.Location = new System.Drawing.Point(8, 39);
            this.lab_Customer.Name = "lab_Customer";
            this.lab_Customer.Size = new System.Drawing.Size(90, 17);
            this.lab_Customer.Text = "Customer:";

            this.cmb_Customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Customer.Location = new System.Drawing.Point(100, 36);
            this.cmb_Customer.Name = "cmb_Customer";
            this.cmb_Customer.Size = new System.Drawing.Size(300, 21);
            this.cmb_Customer.Sorted = true;
            this.cmb_Customer.TabIndex = 1;

            this.lab_Notes.Location = new System.Drawing.Point(8, 67);
            this.lab_Notes.Name = "lab_Notes";
            this.lab_Notes.Size = new System.Drawing.Size(90, 17);
            this.lab_Notes.Text = "Notes:";

            this.txt_Notes.Location = new System.Drawing.Point(100, 64);
            this.txt_Notes.Multiline = true;
            this.txt_Notes.Name = "txt_Notes";
            this.txt_Notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Notes.Size = new System.Drawing.Size(400, 60);
            this.txt_Notes.TabIndex = 2;

            this.lv_Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.col_Item,
                        this.col_Description,
                        this.col_Quantity});
            this.lv_Items.FullRowSelect = true;
            this.lv_Items.GridLines = true;
            this.lv_Items.HideSelection = false;
            this.lv_Items.Location = new System.Drawing.Point(8, 132);
            this.lv_Items.MultiSelect = false;
            this.lv_Items.Name = "lv_Items";
            this.lv_Items.Size = new System.Drawing.Size(492, 150);
            this.lv_Items.TabIndex = 3;
            this.lv_Items.View = System.Windows.Forms.View.Details;
            this.col_Item.Text = "Item";
            this.col_Item.Width = 120;
            this.col_Description.Text = "Description";
            this.col_Description.Width = 280;
            this.col_Quantity.Text = "Quantity";
            this.col_Quantity.Width = 70;

            this.cmb_Item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Item.Location = new System.Drawing.Point(8, 290);
            this.cmb_Item.Name = "cmb_Item";
            this.cmb_Item.Size = new System.Drawing.Size(150, 21);
            this.cmb_Item.TabIndex = 4;
            this.cmb_Item.SelectedIndexChanged += new System.EventHandler(this.cmb_Item_SelectedIndexChanged);

            this.num_Quantity.Location = new System.Drawing.Point(166, 290);
            this.num_Quantity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.num_Quantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_Quantity.Name = "num_Quantity";
            this.num_Quantity.Size = new System.Drawing.Size(60, 20);
            this.num_Quantity.TabIndex = 5;
            this.num_Quantity.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.btn_AddItem.Location = new System.Drawing.Point(234, 288);
            this.btn_AddItem.Name = "btn_AddItem";
            this.btn_AddItem.Size = new System.Drawing.Size(90, 24);
            this.btn_AddItem.TabIndex = 6;
            this.btn_AddItem.Text = "Add Item";
            this.btn_AddItem.Click += new System.EventHandler(this.btn_AddItem_Click);

            this.btn_RemoveItem.Location = new System.Drawing.Point(330, 288);
            this.btn_RemoveItem.Name = "btn_RemoveItem";
            this.btn_RemoveItem.Size = new System.Drawing.Size(100, 24);
            this.btn_RemoveItem.TabIndex = 7;
            this.btn_RemoveItem.Text = "Remove Item";
            this.btn_RemoveItem.Click += new System.EventHandler(this.btn_RemoveItem_Click);

            this.lab_Description.Location = new System.Drawing.Point(8, 318);
            this.lab_Description.Name = "lab_Description";
            this.lab_Description.Size = new System.Drawing.Size(492, 17);

            this.btn_Save.Location = new System.Drawing.Point(314, 344);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(90, 26);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "&Save";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);

            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(410, 344);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(90, 26);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";

            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(508, 378);
            this.Controls.Add(this.lab_ClaimNumber);
            this.Controls.Add(this.txt_ClaimNumber);
            this.Controls.Add(this.lab_Customer);
            this.Controls.Add(this.cmb_Customer);
            this.Controls.Add(this.lab_Notes);
            this.Controls.Add(this.txt_Notes);
            this.Controls.Add(this.lv_Items);
            this.Controls.Add(this.cmb_Item);
            this.Controls.Add(this.num_Quantity);
            this.Controls.Add(this.btn_AddItem);
            this.Controls.Add(this.btn_RemoveItem);
            this.Controls.Add(this.lab_Description);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Claim";
            ((System.ComponentModel.ISupportInitialize)(this.num_Quantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the fields from the claim being edited. A closed claim is only shown.
        /// </summary>
        private void FillFromClaim() {
            txt_ClaimNumber.Text = _repos.GetClaimNumber(_index);
            txt_ClaimNumber.ReadOnly = true;
            string cust = _repos.GetCustomerName(_index);
            // The customer box is a drop-down list, which can only select an entry it holds, so a
            // name no longer in Customers is added to show the claim as stored.
            if (!cmb_Customer.Items.Contains(cust))
                cmb_Customer.Items.Add(cust);
            cmb_Customer.SelectedItem = cust;
            txt_Notes.Text = _repos.GetNotes(_index);
            // Lines go into _lines, a list of its own, so claim.Clear at Save cannot empty them
            // before they are written back.
            for (int c = 0; c < _repos.GetTotalNumberOfItemsInClaim(_index); c++)
                _lines.Add(_repos.GetItemNumber(_index, c));
            // An open claim stays editable; for a closed one every input and Save are disabled,
            // leaving only Close.
            if (_repos.IsCaseOpen(_index))
                return;
            this.Text = "View Claim";
            cmb_Customer.Enabled = false;
            txt_Notes.ReadOnly = true;
            cmb_Item.Enabled = false;
            num_Quantity.Enabled = false;
            btn_AddItem.Enabled = false;
            btn_RemoveItem.Enabled = false;
            btn_Save.Enabled = false;
            btn_Cancel.Text = "Close";
        }

        /// <summary>
        /// Lists the item lines being edited
        /// </summary>
        private void ResetItemList() {
            lv_Items.Items.Clear();
            foreach (ItemQuantity iq in _lines) {
                var lvi = new ListViewItem(iq.Item);
                lvi.SubItems.Add(_repos.GetItemDescription(iq.Item));
                lvi.SubItems.Add(iq.Quantity.ToString());
                lv_Items.Items.Add(lvi);
            }
        }

        private void cmb_Item_SelectedIndexChanged(object sender, EventArgs e) {
            lab_Description.Text = _repos.GetItemDescription(cmb_Item.Text);
        }

        private void btn_AddItem_Click(object sender, EventArgs e) {
            if (cmb_Item.SelectedIndex < 0)
                return;
            // The quantity box runs from 1 to 100000, so the cast to int cannot overflow and no
            // line has zero.
            _lines.Add(new ItemQuantity { Item = cmb_Item.Text, Quantity = (int)num_Quantity.Value });
            ResetItemList();
        }

        private void btn_RemoveItem_Click(object sender, EventArgs e) {
            if (lv_Items.SelectedIndices.Count == 0)
                return;
            // MultiSelect is off and rows follow _lines in order, so the first selected index is
            // the line to drop.
            _lines.RemoveAt(lv_Items.SelectedIndices[0]);
            ResetItemList();
        }

        /// <summary>
        /// Writes the claim. A new claim needs a number past its prefix that is not in use, and
        /// every claim needs a customer.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e) {
            string number = txt_ClaimNumber.Text.Trim();
            string cust = cmb_Customer.Text;
            string notes = txt_Notes.Text;
            if (_mode == EDIT_MODE_ADD) {
                // Example: with prefix "W-" a number left at "W-" or cleared is refused, while
                // "W-1001" goes on to the duplicate check.
                if (number == "" || number == _prefix) {
                    MessageBox.Show("Please complete the claim number", "Claim Number",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // -1 means no stored claim has this number; only new claims are checked, since an
                // edited claim's number box is read only.
                if (_repos.GetIndexFromClaimNumber(number) != -1) {
                    MessageBox.Show("Claim #" + number + " is already in use", "Claim Number",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The customer box is a drop-down list, so its text is empty until an entry is chosen.
            if (cust == "") {
                MessageBox.Show("Please choose a customer", "Customer",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_mode == EDIT_MODE_ADD) {
                // A claim with no item lines is made by CaseFile.Add, since CreateNewClaim takes
                // the first line.
                if (_lines.Count == 0) {
                    _repos.Cases.Add(_type, number, cust, notes);
                } else {
                    _repos.CreateNewClaim(_type, number, cust, notes, _lines[0].Item, _lines[0].Quantity);
                    int index = _repos.GetIndexFromClaimNumber(number);
                    for (int i = 1; i < _lines.Count; i++)
                        _repos.AddItemToClaim(index, _lines[i]);
                }
            } else {
                // The stored claim is changed in place: its lines are cleared and rebuilt from
                // _lines so removals and the new order take effect, and its number is left as it
                // was.
                Claim claim = _repos.Cases[_index];
                claim.Customer = cust;
                claim.Notes = notes;
                claim.Clear();
                foreach (ItemQuantity iq in _lines)
                    _repos.AddItemToClaim(_index, iq);
                _repos.SetDateModified(_index, DateTime.Now);
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
