// Part of the stand-in for the UI library's PDF document model: when pages are read.
namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    public enum ReadingMode
    {
        AllAtOnce,
        OnDemand
    }
}
