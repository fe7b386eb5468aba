using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace StochasticUta
{
    /// <summary>
    /// Sorts ListView rows on the text of one column; texts that are both numbers compare as
    /// numbers, the rest as text. Descending reverses the order, None keeps it.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;

        public SortOrder OrderOfSort = SortOrder.None;

        public int Compare(object x, object y)
        {
            string TextX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string TextY = ((ListViewItem)y).SubItems[SortColumn].Text;

            double NumberX, NumberY;
            int Result;

            if (double.TryParse(TextX, NumberStyles.Float, CultureInfo.InvariantCulture, out NumberX) && double.TryParse(TextY, NumberStyles.Float, CultureInfo.InvariantCulture, out NumberY))
                Result = NumberX.CompareTo(NumberY);
            else
                Result = string.Compare(TextX, TextY, StringComparison.CurrentCulture);

            if (OrderOfSort == SortOrder.Descending)
                return -Result;

            return OrderOfSort == SortOrder.Ascending ? Result : 0;
        }
    }
}
