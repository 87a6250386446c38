/*
 * Supports sorting ListView items by column. ColHeader carries a per-column ascending flag, and
 * SortWrapper pairs an item with the column index to compare on. SortComparer orders wrappers by
 * that subitem's text and reverses the result for descending order.
 */
#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace EasyTVRadio
{
    #region ColHeader class

    public class ColHeader : ColumnHeader
    {
        /// <summary>
        /// The field is public and writable, so a caller can flip it between sorts; the constructor
        /// only sets its starting value.
        /// </summary>
        public bool ascending;

        public ColHeader(string text, int width, HorizontalAlignment align, bool asc)
        {
            // Setup our custom properties.
            this.Text = text;
            this.Width = width;
            this.TextAlign = align;
            this.ascending = asc;
        }
    }

    #endregion

    #region SortWrapper class

    public class SortWrapper
    {
        internal ListViewItem sortItem;
        internal int sortColumn;

        public SortWrapper(ListViewItem Item, int iColumn)
        {
            this.sortItem = Item;
            this.sortColumn = iColumn;
        }

        public string Text
        {
            get { return sortItem.SubItems[sortColumn].Text; }
        }

        #region SortComparer class

        /// <summary>
        /// Implements the manual sorting of items by columns.
        /// </summary>
        public class SortComparer : IComparer
        {
            private bool ascending;

            public SortComparer(bool asc)
            {
                this.ascending = asc;
            }
#region IComparer Members
            public int Compare(object x, object y)
            {
                int retval;
                SortWrapper itemx = (SortWrapper)x;
                SortWrapper itemy = (SortWrapper)y;

                // Subitem text is compared as strings, so "10" sorts before "9". An item with
                // fewer than sortColumn + 1 subitems makes the indexer throw.
                retval = itemx.sortItem.SubItems[itemx.sortColumn].Text.CompareTo(itemy.sortItem.SubItems[itemy.sortColumn].Text);
                retval *= (ascending) ? 1 : -1;

                return retval;
            }
#endregion
        }

        #endregion
    }

    #endregion
}
