// Part of the stand-in for the UI library's PDF document model: the entries of an outline level.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    public class BookmarksCollection : Collection<BookmarkItem>
    {
        private readonly BookmarkItem owner;

        public BookmarksCollection()
        {
        }

        internal BookmarksCollection(BookmarkItem owner)
        {
            this.owner = owner;
        }

        // Each entry, then its children, in outline order.
        public IEnumerable<BookmarkItem> IterateBookmarksInDepthFirstSearch()
        {
            foreach (BookmarkItem item in this)
            {
                yield return item;
                foreach (BookmarkItem child in item.Children.IterateBookmarksInDepthFirstSearch())
                {
                    yield return child;
                }
            }
        }

        protected override void InsertItem(int index, BookmarkItem item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }
}
