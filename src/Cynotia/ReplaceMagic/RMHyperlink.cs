using Aspose.Words.Fields;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// One HYPERLINK field seen from its start: the display text, the target and whether it points
    /// at a bookmark of the same document (the \l switch). Used by cWordTotal.updateHyperlinks.
    /// </summary>
    public class RMHyperlink
    {
        private readonly FieldHyperlink link;

        public RMHyperlink(FieldStart fieldStart)
        {
            link = (FieldHyperlink)fieldStart.GetField();
        }

        /// <summary>True when the link goes to a bookmark in this document.</summary>
        public bool IsLocal => link.SubAddress.Length > 0;

        /// <summary>The bookmark name for a local link, else the address.</summary>
        public string Target
        {
            get => IsLocal ? link.SubAddress : link.Address;
            set => link.Address = value;
        }

        /// <summary>The text the link shows.</summary>
        public string Name
        {
            get => link.Result;
            set => link.Result = value;
        }
    }
}
