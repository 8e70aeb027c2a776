// Part of the stand-in for the UI library's PDF document model: the selected text of a document.
using System;
using System.Text;
using System.Threading;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.Text
{
    public class TextSelection
    {
        private readonly RadFixedDocument document;
        private TextPosition start;
        private TextPosition end;

        public TextSelection(RadFixedDocument document)
        {
            this.document = document;
        }

        public event EventHandler SelectionChanged;

        public bool IsEmpty
        {
            get { return this.start == null || this.end == null || this.start == this.end; }
        }

        public void SetSelection(TextPosition startPosition, TextPosition endPosition)
        {
            this.start = new TextPosition(startPosition);
            this.end = new TextPosition(endPosition);
            this.OnSelectionChanged();
        }

        public void SetSelectionStart(TextPosition position)
        {
            this.SetSelection(position, this.end ?? position);
        }

        public void SetSelectionEnd(TextPosition position)
        {
            this.SetSelection(this.start ?? position, position);
        }

        public void SelectAll()
        {
            var first = new TextPosition(this.document);
            first.MoveToStartOfDocument();
            var last = new TextPosition(this.document);
            last.MoveToEndOfDocument();
            this.SetSelection(first, last);
        }

        public void Clear()
        {
            if (!this.IsEmpty)
            {
                this.start = this.end = null;
                this.OnSelectionChanged();
            }

            this.start = this.end = null;
        }

        public bool ContainsPosition(TextPosition position)
        {
            return !this.IsEmpty && this.First.CompareTo(position) <= 0 && this.Last.CompareTo(position) >= 0;
        }

        // Pages are joined by a line break.
        public string GetSelectedText()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }

            var builder = new StringBuilder();
            TextPosition first = this.First, last = this.Last;
            for (int p = first.Page.PageNo - 1; p <= last.Page.PageNo - 1; p++)
            {
                TextPage page = this.document.Pages[p].InternalRadFixedPage.TextPage;
                int from = p == first.Page.PageNo - 1 ? first.Index : 0;
                int to = p == last.Page.PageNo - 1 ? last.Index : page.Length;
                if (builder.Length > 0)
                {
                    builder.Append(Environment.NewLine);
                }

                builder.Append(page.Text.Substring(from, to - from).Replace("\n", Environment.NewLine));
            }

            return builder.ToString();
        }

        public void GetSelectedTextAsync(Action<string> callback)
        {
            string text = this.GetSelectedText();
            ThreadPool.QueueUserWorkItem(state => callback(text));
        }

        // One closed figure for every selected character box on the page.
        internal PathGeometry GetSelectionGeometry(RadFixedPage page)
        {
            var geometry = new PathGeometry();
            if (this.IsEmpty)
            {
                return geometry;
            }

            TextPosition first = this.First, last = this.Last;
            int p = page.PageNo;
            if (p < first.Page.PageNo || p > last.Page.PageNo)
            {
                return geometry;
            }

            TextPage textPage = page.InternalRadFixedPage.TextPage;
            int from = p == first.Page.PageNo ? first.Index : 0;
            int to = p == last.Page.PageNo ? last.Index : textPage.Length;
            for (int i = from; i < to; i++)
            {
                if (textPage.IsLineBreak(i))
                {
                    continue;
                }

                Rect box = textPage.GetBox(i);
                var figure = geometry.Figures.AddPathFigure();
                figure.StartPoint = box.TopLeft;
                figure.IsClosed = true;
                var lines = new PolyLineSegment();
                lines.Points.Add(box.TopRight);
                lines.Points.Add(box.BottomRight);
                lines.Points.Add(box.BottomLeft);
                figure.Segments.Add(lines);
            }

            return geometry;
        }

        private TextPosition First
        {
            get { return this.start.CompareTo(this.end) <= 0 ? this.start : this.end; }
        }

        private TextPosition Last
        {
            get { return this.start.CompareTo(this.end) <= 0 ? this.end : this.start; }
        }

        private void OnSelectionChanged()
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
