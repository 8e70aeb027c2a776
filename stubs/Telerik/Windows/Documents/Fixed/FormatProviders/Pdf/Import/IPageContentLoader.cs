// Part of the stand-in for the UI library's PDF document model: loads and drops the drawn content of a page.
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal interface IPageContentLoader
    {
        void LoadPageContent(RadFixedPage page);

        void UnloadPageContent(RadFixedPage page);
    }
}
