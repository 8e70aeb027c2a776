// Part of the stand-in for the UI library's PDF document model: where signature contents land in the file.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    internal class SignatureExportInfo
    {
        public SignatureExportInfo()
        {
            this.ContentStartPositions = new List<int>();
            this.ContentEndPositions = new List<int>();
        }

        public List<int> ContentStartPositions { get; private set; }

        public List<int> ContentEndPositions { get; private set; }

        public void AddContentStartPosition(int position)
        {
            this.ContentStartPositions.Add(position);
        }

        public void AddContentEndPosition(int position)
        {
            this.ContentEndPositions.Add(position);
        }
    }
}
