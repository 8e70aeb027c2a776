// Part of the stand-in for the UI library's PDF document model: a block of text lines.
using System.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    public class Block
    {
        private readonly StringBuilder text = new StringBuilder();

        public string Text
        {
            get { return this.text.ToString(); }
        }

        public void InsertText(string value)
        {
            this.text.Append(value);
        }

        public void InsertLineBreak()
        {
            this.text.Append('\n');
        }
    }
}
