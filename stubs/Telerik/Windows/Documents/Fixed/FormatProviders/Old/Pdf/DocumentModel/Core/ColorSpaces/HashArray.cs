// Part of the stand-in for the UI library's PDF document model: a list of values that compares and hashes by its items.
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal class HashArray
    {
        private readonly object[] items;

        public HashArray(object[] items)
        {
            this.items = (object[])items.Clone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as HashArray;
            return other != null && this.items.SequenceEqual(other.items);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (object item in this.items)
            {
                hash = hash * 31 + (item == null ? 0 : item.GetHashCode());
            }

            return hash;
        }
    }
}
