// Part of the stand-in for the UI library's old PDF reader: an array of values (numbers, booleans, names as strings, objects, references).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfArrayOld : PdfObjectOld, IEnumerable<object>
    {
        private readonly List<object> items;

        public PdfArrayOld(PdfContentManager contentManager, IEnumerable<object> items)
            : base(contentManager)
        {
            this.items = items.ToList();
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public object this[int index]
        {
            get { return this.items[index]; }
        }

        public bool TryGetReal(int index, out double value)
        {
            value = 0;
            if (index >= this.items.Count || !(this.items[index] is IConvertible) || this.items[index] is string || this.items[index] is bool)
            {
                return false;
            }

            value = Convert.ToDouble(this.items[index]);
            return true;
        }

        public bool TryGetBool(int index, out bool value)
        {
            value = index < this.items.Count && this.items[index] is bool && (bool)this.items[index];
            return index < this.items.Count && this.items[index] is bool;
        }

        // A rectangle given as two opposite corners [x0 y0 x1 y1].
        public Rect ToRect()
        {
            double x0, y0, x1, y1;
            this.TryGetReal(0, out x0);
            this.TryGetReal(1, out y0);
            this.TryGetReal(2, out x1);
            this.TryGetReal(3, out y1);
            return new Rect(new Point(x0, y0), new Point(x1, y1));
        }

        public IEnumerator<object> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
