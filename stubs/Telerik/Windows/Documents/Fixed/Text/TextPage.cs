// Part of the stand-in for the UI library's PDF document model: the text of one page with a box for every character.
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.Text
{
    // Boxes are in the page's units with y going down; line breaks are characters of their own.
    internal class TextPage
    {
        private readonly StringBuilder text = new StringBuilder();
        private readonly List<Rect> boxes = new List<Rect>();

        public TextPage(RadFixedPageInternal page)
        {
            this.Page = page;
        }

        public RadFixedPageInternal Page { get; private set; }

        public string Text
        {
            get { return this.text.ToString(); }
        }

        public int Length
        {
            get { return this.text.Length; }
        }

        public void Add(char character, Rect box)
        {
            this.text.Append(character);
            this.boxes.Add(box);
        }

        public Rect GetBox(int index)
        {
            return this.boxes[index];
        }

        public bool IsLineBreak(int index)
        {
            return index >= 0 && index < this.text.Length && this.text[index] == '\n';
        }

        // The character box under the point, else the nearest one on the nearest line.
        public int GetIndexAt(Point point)
        {
            int best = -1;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < this.boxes.Count; i++)
            {
                if (this.text[i] == '\n')
                {
                    continue;
                }

                Rect box = this.boxes[i];
                double dy = point.Y < box.Top ? box.Top - point.Y : (point.Y > box.Bottom ? point.Y - box.Bottom : 0);
                double dx = point.X < box.Left ? box.Left - point.X : (point.X > box.Right ? point.X - box.Right : 0);
                double distance = dy * 1000 + dx;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = point.X > box.Left + box.Width / 2 ? i + 1 : i;
                }
            }

            return best;
        }
    }
}
