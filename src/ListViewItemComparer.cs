using System;
using System.Collections;
using System.Windows.Forms;

namespace SQRDebug
{
    /// <summary>
    /// Sorts list view items by the text of one column, in reverse order when asked.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int _column;
        private bool _reverse;

        public ListViewItemComparer(int column, bool reverse)
        {
            _column = column;
            _reverse = reverse;
        }

        public int Compare(object x, object y)
        {
            int result = String.Compare(((ListViewItem)x).SubItems[_column].Text, ((ListViewItem)y).SubItems[_column].Text);
            return _reverse ? -result : result;
        }
    }
}
