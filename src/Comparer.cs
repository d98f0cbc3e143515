namespace Ranger {
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Sorts a ListView by the text of one column. Texts that are both dates, such as the short
    /// dates of the Date column, are compared as dates.
    /// </summary>
    public class Comparer : IComparer {

        private int _column;

        private SortOrder _order;

        /// <summary>
        /// Sorts by the first column, in the order the list is designed with.
        /// </summary>
        public Comparer(ListView lv) {
            _order = lv.Sorting == SortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
        }

        public int Compare(object x, object y) {
            string a = ((ListViewItem)x).SubItems[_column].Text;
            string b = ((ListViewItem)y).SubItems[_column].Text;
            DateTime da, db;
            int result;
            if (DateTime.TryParse(a, out da) && DateTime.TryParse(b, out db))
                result = da.CompareTo(db);
            else
                result = string.Compare(a, b);
            return _order == SortOrder.Descending ? -result : result;
        }

        /// <summary>
        /// Sorts the list by the clicked column. A second click on the same column reverses the
        /// order.
        /// </summary>
        public static void Run(ColumnClickEventArgs e, ListView lv, Comparer comp) {
            if (e.Column == comp._column) {
                comp._order = comp._order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            } else {
                comp._column = e.Column;
                comp._order = SortOrder.Ascending;
            }
            lv.Sort();
        }
    }
}
