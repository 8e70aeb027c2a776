// Part of the stand-in for the UI library's PDF document model: an entry of the document outline.
using Telerik.Windows.Documents.Fixed.Model.Actions;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    public class BookmarkItem
    {
        public BookmarkItem(string title, Destination destination)
        {
            this.Title = title;
            this.Destination = destination;
            this.Children = new BookmarksCollection(this);
        }

        public string Title { get; private set; }

        public Destination Destination { get; private set; }

        public Action Action { get; set; }

        public bool IsExpanded { get; set; }

        public BookmarkItem Parent { get; internal set; }

        public BookmarksCollection Children { get; private set; }
    }
}
