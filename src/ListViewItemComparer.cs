/*
 * Orders ListView rows by the text of subitem Column, compared without case in the current
 * culture; only Descending flips the result, so None sorts like Ascending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MulSync
{
    /// <summary>
    /// Sorts the rows of the compare list by the text of one column.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        public int Column { get; set; }
        public SortOrder Sorting { get; set; }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            // A row lacking subitem Column sorts as empty text, before any text when ascending.
            string textX = Column < itemX.SubItems.Count ? itemX.SubItems[Column].Text : "";
            string textY = Column < itemY.SubItems.Count ? itemY.SubItems[Column].Text : "";
            int result = String.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            if (Sorting == SortOrder.Descending)
            {
                result = -result;
            }
            return result;
        }
    }
}
