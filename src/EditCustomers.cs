/*
 * Lists every name in the repository's Customers collection in a ListView and lets the user add,
 * edit or delete them. Add and Edit open an EditCustomerDetails dialog, with an empty name for a
 * new customer. Delete asks for confirmation and then removes the name directly. After each
 * action, ResetCustList rebuilds the list from the repository, so the view always mirrors the
 * collection rather than being patched in place.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Ranger 
{
  /// <summary>
  /// Displays a list of the repository's customers allowing additions, removals or 
  /// changes.
  /// </summary>
    public partial class EditCustomers : Form 
    {
        /// <summary>
        /// Never null after construction, because the constructor rejects a null manager.
        /// </summary>
        private Manager _rep;
        private Comparer _custcomp;

        public Manager Repository 
        {
            get 
            {
                return _rep;
            }
            set 
            {
                _rep = value;
            }
        }

        private Comparer CustComp { get { return _custcomp; } }

        /// <summary>
        /// Initializes a new instance of the EditCustomers class.
        /// </summary>
        /// <param name="man">The repository object used to return customer list</param>
        public EditCustomers(Manager man) 
        {
            // The check runs before InitializeComponent, so no controls are created for a rejected
            // manager.
            if (man == null) 
            {
                throw new ArgumentException("Repository can't be null");
            }
            Repository = man;
            InitializeComponent();
        }

        public void ResetCustList() 
        {

            // ListView.Clear drops the columns as well as the items, so a "Customer" column is
            // added back before the names are refilled.
            this.lv_Cust.Clear();
            lv_Cust.Columns.Add("Customer");

            foreach (String cust in Repository.Customers) 
            {
                var lvi = new ListViewItem(cust);
                lv_Cust.Items.Add(lvi);
            }
            lv_Cust.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void bt_Add_Click(object sender, EventArgs e) 
        {
            using (var ecd = new EditCustomerDetails(Repository, "")) 
            {
                ecd.ShowDialog();
            }
            ResetCustList();
            lv_Cust.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
    
        private void bt_Delete_Click(object sender, EventArgs e) 
        {
            String cust;
            try 
            {
                // When nothing is selected, SelectedItems[0] throws ArgumentOutOfRangeException.
                // The catch below turns that into a message and an early return.
                cust = lv_Cust.SelectedItems[0].SubItems[ECustomerName.DisplayIndex].Text;
            } 
            catch (ArgumentOutOfRangeException) 
            {
                MessageBox.Show("No Item Selected", "Nothing Selected", MessageBoxButtons.OK);
                return;
            }
            if (cust == null) 
            {
                return;
            }

            String final = "Are you sure that you want to delete\n" + cust + "\nFrom the Customer Database?\n(This will be permanent)";
            DialogResult dr = MessageBox.Show(final, "Delete Customer", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes) 
            {
                Repository.Customers.Remove(cust);
                // A customer is not a claim, but the change is recorded on the case file's flag so
                // that its HasChanged reports unsaved work. The list is rebuilt whether or not the
                // user confirmed.
                Repository.Cases.HasChanged = true;
            }
            ResetCustList();
        }

        private void bt_Edit_Click(object sender, EventArgs e) 
        {
            String cust;
            try 
            {
                cust = lv_Cust.SelectedItems[0].SubItems[ECustomerName.DisplayIndex].Text;
            } 
            catch (ArgumentOutOfRangeException) 
            {
                MessageBox.Show("No Item Selected", "Nothing Selected", MessageBoxButtons.OK);
                return;
            }

            if (cust == null) 
            {
                return;
            }

            using (var ec = new EditCustomerDetails(Repository, cust)) 
            {

                ec.ShowDialog();
            }
            // The change flag is set whatever the dialog returned, so even a cancelled edit counts
            // as a change.
            Repository.Cases.HasChanged = true;
            ResetCustList();
            lv_Cust.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void lv_Cust_ColumnClick(object sender, ColumnClickEventArgs e) 
        {
            Comparer.Run(e, lv_Cust, CustComp);
        }

        private void lv_Cust_SelectedIndexChanged(object sender, EventArgs e) 
        {
            // OnLoad disables both buttons, and the first selection change enables them. Nothing
            // here disables them again.
            if (!(bt_Delete.Enabled)) 
            {
                bt_Delete.Enabled = true;
            }
            if (!(bt_Edit.Enabled)) 
            {
                bt_Edit.Enabled = true;
            }
        }

        protected override void OnLoad(EventArgs e) 
        {
            FormPositionHelper.SetSize(this);
            ResetCustList();
            // The comparer is built after the list is filled and then installed as the sorter.
            // Column clicks pass the same instance to Comparer.Run.
            _custcomp = new Comparer(lv_Cust);
            lv_Cust.ListViewItemSorter = CustComp;
            bt_Delete.Enabled = false;
            bt_Edit.Enabled = false;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e) 
        {
            FormPositionHelper.SaveSize(this);
            base.OnFormClosing(e);
        }

        private void btn_Close_Click(object sender, EventArgs e) 
        {
            Close();
        }
    }
}
