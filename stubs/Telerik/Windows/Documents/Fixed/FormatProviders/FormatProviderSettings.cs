// Part of the stand-in for the UI library's PDF document model: settings of a reader.
namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    public class FormatProviderSettings
    {
        public FormatProviderSettings(ReadingMode readingMode)
        {
            this.ReadingMode = readingMode;
        }

        public ReadingMode ReadingMode { get; private set; }
    }
}
