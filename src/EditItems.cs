/*
 * Edits Manager.Items directly through a list and two text boxes. Selecting a row copies it into
 * the boxes, and Add, Change and Delete act on Items at once, flag Cases as changed and redraw the
 * list. Close only dismisses the dialog, since every change is already in Items.
 */
namespace Ranger {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the item catalogue: each item's short name and description.
    /// </summary>
    public class EditItems : System.Windows.Forms.Form {

        private System.Windows.Forms.ListView lv_Items;

        private System.Windows.Forms.ColumnHeader col_Item;

        private System.Windows.Forms.ColumnHeader col_Description;

        private System.Windows.Forms.Label lab_Item;

        private System.Windows.Forms.TextBox txt_Item;

        private System.Windows.Forms.Label lab_Description;

        private System.Windows.Forms.TextBox txt_Description;

        private System.Windows.Forms.Button btn_Add;

        private System.Windows.Forms.Button btn_Change;

        private System.Windows.Forms.Button btn_Delete;

        private System.Windows.Forms.Button btn_Close;

        private Manager _repos;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rep">The data manager whose Items are edited</param>
        public EditItems(Manager rep) {
            _repos = rep;
            InitializeComponent();
            ResetItemList();
        }

        private void InitializeComponent() {
            this.lv_Items = new System.Windows.Forms.ListView();
            this.col_Item = new System.Windows.Forms.ColumnHeader();
            this.col_Description = new System.Windows.Forms.ColumnHeader();
            this.lab_Item = new System.Windows.Forms.Label();
            this.txt_Item = new System.Windows.Forms.TextBox();
            this.lab_Description = new System.Windows.Forms.Label();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Change = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lv_Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.col_Item,
                        this.col_Description});
            this.lv_Items.FullRowSelect = true;
            this.lv_Items.GridLines = true;
            this.lv_Items.HideSelection = false;
            this.lv_Items.Location = new System.Drawing.Point(8, 8);
            this.lv_Items.MultiSelect = false;
            this.lv_Items.Name = "lv_Items";
            this.lv_Items.Size = new System.Drawing.Size(400, 200);
            this.lv_Items.TabIndex = 0;
            this.lv_Items.View = System.Windows.Forms.View.Details;
            this.lv_Items.SelectedIndexChanged += new System.EventHandler(this.lv_Items_SelectedIndexChanged);
            this.col_Item.Text = "Item";
            this.col_Item.Width = 120;
            this.col_Description.Text = "Description";
            this.col_Description.Width = 260;

            this.lab_Item.Location = new System.Drawing.Point(8, 219);
            this.lab_Item.Name = "lab_Item";
            this.lab_Item.Size = new System.Drawing.Size(80, 17);
            this.lab_Item.Text = "Item:";

            this.txt_Item.Location = new System.Drawing.Point(90, 216);
            this.txt_Item.Name = "txt_Item";
            this.txt_Item.Size = new System.Drawing.Size(150, 20);
            this.txt_Item.TabIndex = 1;

            this.lab_Description.Location = new System.Drawing.Point(8, 245);
            this.lab_Description.Name = "lab_Description";
            this.lab_Description.Size = new System.Drawing.Size(80, 17);
            this.lab_Description.Text = "Description:";

            this.txt_Description.Location = new System.Drawing.Point(90, 242);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(318, 20);
            this.txt_Description.TabIndex = 2;

            this.btn_Add.Location = new System.Drawing.Point(8, 272);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(94, 26);
            this.btn_Add.TabIndex = 3;
            this.btn_Add.Text = "Add";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);

            this.btn_Change.Location = new System.Drawing.Point(110, 272);
            this.btn_Change.Name = "btn_Change";
            this.btn_Change.Size = new System.Drawing.Size(94, 26);
            this.btn_Change.TabIndex = 4;
            this.btn_Change.Text = "Change";
            this.btn_Change.Click += new System.EventHandler(this.btn_Change_Click);

            this.btn_Delete.Location = new System.Drawing.Point(212, 272);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(94, 26);
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);

            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(314, 272);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(94, 26);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "Close";

            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(416, 306);
            this.Controls.Add(this.lv_Items);
            this.Controls.Add(this.lab_Item);
            this.Controls.Add(this.txt_Item);
            this.Controls.Add(this.lab_Description);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Change);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditItems";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Items";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ResetItemList() {
            lv_Items.Items.Clear();
            // Rows are built in Items order, so a selected row index is also the item's index in
            // Items, which the select, Change and Delete handlers rely on.
            foreach (ItemDetails item in _repos.Items) {
                var lvi = new ListViewItem(item.Item);
                lvi.SubItems.Add(item.Description);
                lv_Items.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Checks the fields, since an item without a short name or description is not loaded
        /// again.
        /// </summary>
        private bool CheckFields() {
            // Trimmed, so text of only spaces counts as missing.
            if (txt_Item.Text.Trim() == "" || txt_Description.Text.Trim() == "") {
                MessageBox.Show("Please enter both the item and its description", "Item",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void lv_Items_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndexChanged also fires when a selection is cleared, so an empty selection
            // is skipped.
            if (lv_Items.SelectedIndices.Count == 0)
                return;
            ItemDetails item = _repos.Items[lv_Items.SelectedIndices[0]];
            txt_Item.Text = item.Item;
            txt_Description.Text = item.Description;
        }

        private void btn_Add_Click(object sender, EventArgs e) {
            if (!CheckFields())
                return;
            // The new item goes to the end of Items, and so to the last row after the redraw.
            _repos.Items.Add(new ItemDetails { Item = txt_Item.Text.Trim(), Description = txt_Description.Text.Trim() });
            // SaveData writes only when the cases have changed.
            _repos.Cases.HasChanged = true;
            ResetItemList();
        }

        private void btn_Change_Click(object sender, EventArgs e) {
            if (lv_Items.SelectedIndices.Count == 0 || !CheckFields())
                return;
            ItemDetails item = _repos.Items[lv_Items.SelectedIndices[0]];
            // The item is changed in place, so it keeps its position in Items.
            item.Item = txt_Item.Text.Trim();
            item.Description = txt_Description.Text.Trim();
            // Same flag as in Add, for the same reason.
            _repos.Cases.HasChanged = true;
            ResetItemList();
        }

        private void btn_Delete_Click(object sender, EventArgs e) {
            if (lv_Items.SelectedIndices.Count == 0)
                return;
            // Rows after the deleted one move up by one, matching Items after the redraw.
            _repos.Items.RemoveAt(lv_Items.SelectedIndices[0]);
            _repos.Cases.HasChanged = true;
            ResetItemList();
        }
    }
}
