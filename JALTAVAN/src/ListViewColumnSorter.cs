using System;
using System.Collections;
using System.Windows.Forms;

namespace JALTAVAN
{
    /// <summary>
    /// Orders the rows of a list view by the text of one column (SortColumn), ascending or
    /// descending (Order); with no order the rows compare equal.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text,
                StringComparison.CurrentCultureIgnoreCase);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
