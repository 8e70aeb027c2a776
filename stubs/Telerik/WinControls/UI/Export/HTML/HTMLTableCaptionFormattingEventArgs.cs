// Part of the stand-in for the UI library: the caption of a table being exported to HTML.
using System;

namespace Telerik.WinControls.UI.Export.HTML
{
    public class HTMLTableCaptionFormattingEventArgs : EventArgs
    {
        public HTMLTableCaptionFormattingEventArgs(string captionText)
        {
            CaptionText = captionText;
        }

        public string CaptionText { get; set; }
        public TableCaptionElement TableCaptionElement { get; } = new TableCaptionElement();
    }
}
