// Part of the stand-in for the UI library's PDF document model: a place between two characters of a document's text.
using System;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Text
{
    public class TextPosition : IComparable<TextPosition>
    {
        private readonly RadFixedDocument document;

        public TextPosition(RadFixedDocument document)
        {
            this.document = document;
        }

        public TextPosition(RadFixedPage page)
        {
            this.document = page.Document;
            this.TextPage = page.InternalRadFixedPage.TextPage;
        }

        public TextPosition(TextPosition other)
        {
            this.document = other.document;
            this.TextPage = other.TextPage;
            this.Index = other.Index;
        }

        public event EventHandler PositionChanging;

        public event EventHandler PositionChanged;

        private TextPage textPage;

        // A new position stands at the start of the document.
        internal TextPage TextPage
        {
            get
            {
                this.EnsurePage();
                return this.textPage;
            }

            private set
            {
                this.textPage = value;
            }
        }

        public int Index { get; private set; }

        public RadFixedPage Page
        {
            get { return this.TextPage == null ? null : this.TextPage.Page.PublicPage; }
        }

        // The left edge of the character after the position, or the right edge of the last one.
        public Point Location
        {
            get
            {
                if (this.TextPage == null || this.TextPage.Length == 0)
                {
                    return new Point();
                }

                if (this.Index < this.TextPage.Length)
                {
                    return this.TextPage.GetBox(this.Index).TopLeft;
                }

                return this.TextPage.GetBox(this.TextPage.Length - 1).TopRight;
            }
        }

        private int PageIndex
        {
            get { return this.TextPage == null ? -1 : this.TextPage.Page.PublicPage.PageNo - 1; }
        }

        public static bool operator ==(TextPosition a, TextPosition b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.TextPage == b.TextPage && a.Index == b.Index);
        }

        public static bool operator !=(TextPosition a, TextPosition b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as TextPosition;
        }

        public override int GetHashCode()
        {
            return this.PageIndex * 100003 + this.Index;
        }

        public int CompareTo(TextPosition other)
        {
            return this.PageIndex != other.PageIndex ? this.PageIndex.CompareTo(other.PageIndex) : this.Index.CompareTo(other.Index);
        }

        public void MoveToPosition(TextPosition position)
        {
            this.Set(position.TextPage, position.Index);
        }

        internal void MoveTo(TextPage page, int index)
        {
            this.Set(page, index);
        }

        internal bool MoveToLocation(TextPage page, Point location)
        {
            int index = page == null ? -1 : page.GetIndexAt(location);
            if (index < 0)
            {
                return false;
            }

            this.Set(page, index);
            return true;
        }

        public void MoveToNextPosition()
        {
            this.EnsurePage();
            if (this.Index < this.TextPage.Length)
            {
                this.Set(this.TextPage, this.Index + 1);
            }
            else if (this.PageIndex + 1 < this.document.Pages.Count)
            {
                this.Set(this.GetPage(this.PageIndex + 1), 0);
            }
        }

        public void MoveToPreviousPosition()
        {
            this.EnsurePage();
            if (this.Index > 0)
            {
                this.Set(this.TextPage, this.Index - 1);
            }
            else if (this.PageIndex > 0)
            {
                TextPage previous = this.GetPage(this.PageIndex - 1);
                this.Set(previous, previous.Length);
            }
        }

        public void MoveToNextWord()
        {
            this.EnsurePage();
            int i = this.Index;
            string text = this.TextPage.Text;
            while (i < text.Length && !char.IsWhiteSpace(text[i]))
            {
                i++;
            }

            while (i < text.Length && char.IsWhiteSpace(text[i]))
            {
                i++;
            }

            this.Set(this.TextPage, i);
        }

        public void MoveToPreviousWord()
        {
            this.EnsurePage();
            int i = this.Index;
            string text = this.TextPage.Text;
            while (i > 0 && char.IsWhiteSpace(text[i - 1]))
            {
                i--;
            }

            while (i > 0 && !char.IsWhiteSpace(text[i - 1]))
            {
                i--;
            }

            this.Set(this.TextPage, i);
        }

        public void MoveToCurrentWordStart()
        {
            this.EnsurePage();
            int i = this.Index;
            while (i > 0 && char.IsLetterOrDigit(this.TextPage.Text[i - 1]))
            {
                i--;
            }

            this.Set(this.TextPage, i);
        }

        public void MoveToCurrentWordEnd()
        {
            this.EnsurePage();
            int i = this.Index;
            while (i < this.TextPage.Length && char.IsLetterOrDigit(this.TextPage.Text[i]))
            {
                i++;
            }

            this.Set(this.TextPage, i);
        }

        public void MoveToLineStart()
        {
            this.EnsurePage();
            int i = this.Index;
            while (i > 0 && !this.TextPage.IsLineBreak(i - 1))
            {
                i--;
            }

            this.Set(this.TextPage, i);
        }

        public void MoveToLineEnd()
        {
            this.EnsurePage();
            int i = this.Index;
            while (i < this.TextPage.Length && !this.TextPage.IsLineBreak(i))
            {
                i++;
            }

            this.Set(this.TextPage, i);
        }

        // Keeps the horizontal place on the line above or below.
        public void MoveLineDown()
        {
            this.MoveLine(1);
        }

        public void MoveLineUp()
        {
            this.MoveLine(-1);
        }

        public void MoveToStartOfDocument()
        {
            if (this.document.Pages.Count > 0)
            {
                this.Set(this.GetPage(0), 0);
            }
        }

        public void MoveToEndOfDocument()
        {
            if (this.document.Pages.Count > 0)
            {
                TextPage last = this.GetPage(this.document.Pages.Count - 1);
                this.Set(last, last.Length);
            }
        }

        private void MoveLine(int direction)
        {
            this.EnsurePage();
            double x = this.Location.X;
            var probe = new TextPosition(this);
            if (direction > 0)
            {
                probe.MoveToLineEnd();
                if (probe.Index >= this.TextPage.Length)
                {
                    return;
                }

                probe.Set(this.TextPage, probe.Index + 1);
            }
            else
            {
                probe.MoveToLineStart();
                if (probe.Index == 0)
                {
                    return;
                }

                probe.Set(this.TextPage, probe.Index - 1);
                probe.MoveToLineStart();
            }

            int i = probe.Index;
            while (i < this.TextPage.Length && !this.TextPage.IsLineBreak(i) && this.TextPage.GetBox(i).Left + this.TextPage.GetBox(i).Width / 2 < x)
            {
                i++;
            }

            this.Set(this.TextPage, i);
        }

        private void EnsurePage()
        {
            if (this.textPage == null && this.document != null && this.document.Pages.Count > 0)
            {
                this.textPage = this.GetPage(0);
                this.Index = 0;
            }
        }

        private TextPage GetPage(int index)
        {
            return this.document.Pages[index].InternalRadFixedPage.TextPage;
        }

        private void Set(TextPage page, int index)
        {
            if (page == this.textPage && index == this.Index)
            {
                return;
            }

            if (this.PositionChanging != null)
            {
                this.PositionChanging(this, EventArgs.Empty);
            }

            this.TextPage = page;
            this.Index = index;
            if (this.PositionChanged != null)
            {
                this.PositionChanged(this, EventArgs.Empty);
            }
        }
    }
}
