/*
 * Sorts WinForms ListView items by up to seven columns in priority order, each with its own
 * SortOrder. When the first key is column 0, the sort switches to ImageTextComparer, which orders
 * by image index and then item text, and the other keys are ignored. Each later key is checked
 * only while all earlier keys tie and only when its column index is above 0, so a 0 ends the
 * chain. Cell texts go through NumberCaseInsensitiveComparer, which compares numeric text as
 * numbers and pushes blanks and "?" toward the end. Settings are read on every Compare call, so
 * changes apply to the next sort.
 */
using System.Windows.Forms;
using System.Collections;

namespace Galviren
{
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Indexes into each item's SubItems; an index past an item's sub-items makes the indexer
        /// throw.
        /// </summary>
        private int ColumnToSort1;
        private int ColumnToSort2;
        private int ColumnToSort3;
        private int ColumnToSort4;
        private int ColumnToSort5;
        private int ColumnToSort6;
        private int ColumnToSort7;

        /// <summary>
        /// Every key starts ascending; SortOrder.None on the key that decides makes Compare return
        /// 0.
        /// </summary>
        private SortOrder OrderOfSort1;
        private SortOrder OrderOfSort2;
        private SortOrder OrderOfSort3;
        private SortOrder OrderOfSort4;
        private SortOrder OrderOfSort5;
        private SortOrder OrderOfSort6;
        private SortOrder OrderOfSort7;

        private NumberCaseInsensitiveComparer ObjectCompare;
        private ImageTextComparer FirstObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort1 = 0;
            ColumnToSort2 = 0;
            ColumnToSort3 = 0;
            ColumnToSort4 = 0;
            ColumnToSort5 = 0;
            ColumnToSort6 = 0;
            ColumnToSort7 = 0;

            OrderOfSort1 = SortOrder.Ascending;
            OrderOfSort2 = SortOrder.Ascending;
            OrderOfSort3 = SortOrder.Ascending;
            OrderOfSort4 = SortOrder.Ascending;
            OrderOfSort5 = SortOrder.Ascending;
            OrderOfSort6 = SortOrder.Ascending;
            OrderOfSort7 = SortOrder.Ascending;

            ObjectCompare = new NumberCaseInsensitiveComparer();

            FirstObjectCompare = new ImageTextComparer();
        }
        public int Compare(object x, object y)
        {
            int iCompareResult;

            // Both arguments must be ListViewItem; the casts throw InvalidCastException otherwise.
            ListViewItem listviewX = (ListViewItem)x;
            ListViewItem listviewY = (ListViewItem)y;

            // Column 0 means the item's own text and image, which ImageTextComparer handles; keys
            // 2 to 7 play no part here.
            if (ColumnToSort1 == 0)
            {
                iCompareResult = FirstObjectCompare.Compare(listviewX, listviewY);

                if (OrderOfSort1 == SortOrder.Ascending)
                    return iCompareResult;

                else if (OrderOfSort1 == SortOrder.Descending)
                    return (-iCompareResult);

                else return 0;
            }
            // Compare the two items
            iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort1].Text, listviewY.SubItems[ColumnToSort1].Text, ((OrderOfSort1 == SortOrder.Ascending) ? true : false));

            // Example with SortColumn1 = 2 and SortColumn2 = 1, both ascending: cells "12" and
            // "12" tie in column 2, so column 1 texts "b" and "a" decide, and Compare returns a
            // positive result, placing "a" first.
            if ((iCompareResult == 0) && (ColumnToSort2 > 0))
            {
                iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort2].Text, listviewY.SubItems[ColumnToSort2].Text, ((OrderOfSort2 == SortOrder.Ascending) ? true : false));

                if ((iCompareResult == 0) && (ColumnToSort3 > 0))
                {
                    iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort3].Text, listviewY.SubItems[ColumnToSort3].Text, ((OrderOfSort3 == SortOrder.Ascending) ? true : false));

                    if ((iCompareResult == 0) && (ColumnToSort4 > 0))
                    {
                        iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort4].Text, listviewY.SubItems[ColumnToSort4].Text, ((OrderOfSort4 == SortOrder.Ascending) ? true : false));

                        if ((iCompareResult == 0) && (ColumnToSort5 > 0))
                        {
                            iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort5].Text, listviewY.SubItems[ColumnToSort5].Text, ((OrderOfSort5 == SortOrder.Ascending) ? true : false));

                            if ((iCompareResult == 0) && (ColumnToSort6 > 0))
                            {
                                iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort6].Text, listviewY.SubItems[ColumnToSort6].Text, ((OrderOfSort6 == SortOrder.Ascending) ? true : false));

                                if ((iCompareResult == 0) && (ColumnToSort7 > 0))
                                {
                                    iCompareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort7].Text, listviewY.SubItems[ColumnToSort7].Text, ((OrderOfSort7 == SortOrder.Ascending) ? true : false));

                                    // The seventh key is the last tie-breaker; if it also ties,
                                    // the result is 0.
                                    if (OrderOfSort7 == SortOrder.Ascending)
                                        return iCompareResult;

                                    else if (OrderOfSort7 == SortOrder.Descending)
                                        return (-iCompareResult);

                                    else return 0;
                                }
                                else if (OrderOfSort6 == SortOrder.Ascending)
                                    return iCompareResult;

                                else if (OrderOfSort6 == SortOrder.Descending)
                                    return (-iCompareResult);

                                else return 0;
                            }
                            else if (OrderOfSort5 == SortOrder.Ascending)
                                return iCompareResult;

                            else if (OrderOfSort5 == SortOrder.Descending)
                                return (-iCompareResult);

                            else return 0;
                        }
                        else if (OrderOfSort4 == SortOrder.Ascending)
                            return iCompareResult;

                        else if (OrderOfSort4 == SortOrder.Descending)
                            return (-iCompareResult);

                        else return 0;
                    }
                    else if (OrderOfSort3 == SortOrder.Ascending)
                        return iCompareResult;

                    else if (OrderOfSort3 == SortOrder.Descending)
                        return (-iCompareResult);

                    else 
                        return 0;
                }
                else if (OrderOfSort2 == SortOrder.Ascending)
                    return iCompareResult;

                else if (OrderOfSort2 == SortOrder.Descending)
                    return (-iCompareResult);

                else return 0;
            }
            else if (OrderOfSort1 == SortOrder.Ascending)
                return iCompareResult;

            else if (OrderOfSort1 == SortOrder.Descending)
                return (-iCompareResult);

            else return 0;
        }
        /// <summary>
        /// Column indexes for the seven keys; set them before sorting, because Compare reads them
        /// on each call.
        /// </summary>
        public int SortColumn1
        {
            set { ColumnToSort1 = value; }
            get { return ColumnToSort1; }
        }
        public int SortColumn2
        {
            set { ColumnToSort2 = value; }
            get { return ColumnToSort2; }
        }
        public int SortColumn3
        {
            set { ColumnToSort3 = value; }
            get { return ColumnToSort3; }
        }
        public int SortColumn4
        {
            set { ColumnToSort4 = value; }
            get { return ColumnToSort4; }
        }
        public int SortColumn5
        {
            set { ColumnToSort5 = value; }
            get { return ColumnToSort5; }
        }
        public int SortColumn6
        {
            set { ColumnToSort6 = value; }
            get { return ColumnToSort6; }
        }
        public int SortColumn7
        {
            set { ColumnToSort7 = value; }
            get { return ColumnToSort7; }
        }
        /// <summary>
        /// Direction for each key; it is used both to negate the result and to tell
        /// NumberCaseInsensitiveComparer where blanks go.
        /// </summary>
        public SortOrder Order1
        {
            set { OrderOfSort1 = value; }
            get { return OrderOfSort1; }
        }
        public SortOrder Order2
        {
            set { OrderOfSort2 = value; }
            get { return OrderOfSort2; }
        }
        public SortOrder Order3
        {
            set { OrderOfSort3 = value; }
            get { return OrderOfSort3; }
        }
        public SortOrder Order4
        {
            set { OrderOfSort4 = value; }
            get { return OrderOfSort4; }
        }
        public SortOrder Order5
        {
            set { OrderOfSort5 = value; }
            get { return OrderOfSort5; }
        }
        public SortOrder Order6
        {
            set { OrderOfSort6 = value; }
            get { return OrderOfSort6; }
        }
        public SortOrder Order7
        {
            set { OrderOfSort7 = value; }
            get { return OrderOfSort7; }
        }
    }
    /// <summary>
    /// Orders by ImageIndex, so items with no image (-1) come first, then by Text ascending;
    /// ListViewColumnSorter negates the whole result for descending.
    /// </summary>
    public class ImageTextComparer : IComparer
    {
        NumberCaseInsensitiveComparer ObjectCompare;
        public ImageTextComparer()
        {
            ObjectCompare = new NumberCaseInsensitiveComparer();
        }
        public int Compare(object x, object y)
        {
            int a, b;
            ListViewItem i1 = (ListViewItem)x;
            a = i1.ImageIndex;
            ListViewItem i2 = (ListViewItem)y;
            b = i2.ImageIndex;
            if (a < b)
                return -1;

            else if (a == b)
                return ObjectCompare.Compare(i1.Text, i2.Text, true);

            return 1;
        }
    }
    /// <summary>
    /// Adds a direction-aware overload to CaseInsensitiveComparer so that blank and "?" cells are
    /// placed after real values.
    /// </summary>
    public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
    {
        public NumberCaseInsensitiveComparer()
        {
        }
        public int Compare(object x, object y, bool bAscending = true)
        {
            // An empty cell becomes "999999" when ascending and "0" when descending; the caller
            // negates descending results, so blanks land after numbers below 999999 in both
            // directions.
            if (x is string)
                if (string.IsNullOrEmpty((string)x))
                    x = bAscending ? "999999" : "0";
            if (y is string)
                if (string.IsNullOrEmpty((string)y))
                    y = bAscending ? "999999" : "0";
            // "?" becomes "zzzzzz" when ascending and "" when descending. After the caller's
            // negation, it sorts after most texts in both directions, and the empty-cell check
            // above has already run.
            if (x is string)
                if ((string)x == "?")
                    x = bAscending ? "zzzzzz" : "";
            if (y is string)
                if ((string)y == "?")
                    y = bAscending ? "zzzzzz" : "";

            double dx;
            double dy;
            // Only when both texts parse as doubles by the current culture are they compared as
            // numbers: "9" against "10" gives -1, whereas as text "10" would come first.
            if ((x is string) && (y is string) && (double.TryParse((string)x, out dx)) && (double.TryParse((string)y, out dy)))
                return base.Compare(dx, dy);

            else
                return base.Compare(x, y);
        }
    }
}
