/*
 * Orders WidthCountPair values by one key picked at run time: Width when the flag is set,
 * otherwise Count.
 */
using System;

namespace Telerik.WinControls.UI
{
    public class WidthCountPairComparer : System.Collections.Generic.IComparer<WidthCountPair>
    {
        private bool compareWidth;

        public WidthCountPairComparer(bool compareWidth)
        {
            this.compareWidth = compareWidth;
        }

        public bool CompareWidth
        {
            get { return compareWidth; }
            set { compareWidth = value; }
        }

        /// <summary>
        /// Only the chosen key is compared, so pairs with equal Width but different Count return 0
        /// under width comparison.
        /// </summary>
        public int Compare(WidthCountPair x, WidthCountPair y)
        {
            if (CompareWidth)
                return x.Width.CompareTo(y.Width);
            else
                return x.Count.CompareTo(y.Count);
        }
    }
}
