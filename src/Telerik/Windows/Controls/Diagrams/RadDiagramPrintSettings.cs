using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Controls.Diagrams
{
    /// <summary>
    /// Provides information about the settings of the print document for the RadDiagram.
    /// </summary>
    public class RadDiagramPrintSettings
    {
        /// <summary>
        /// Applied whenever the dpi argument is omitted.
        /// </summary>
        internal const double DefaultDpi = 96;
        private const string DefaultTitle = "RadDiagram Print Document";
        /// <summary>
        /// Fifteen units on every side, used by Default.
        /// </summary>
        private static readonly Thickness defaultPageMargin = new Thickness(15);

        /// <summary>
        /// Gets the default print settings.
        /// </summary>
        public static readonly RadDiagramPrintSettings Default = new RadDiagramPrintSettings(DefaultTitle, defaultPageMargin, DefaultDpi);

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDiagramPrintSettings"/> class.
        /// </summary>
        /// <param name="title">The title of the print document.</param>
        /// <param name="pageMargin">The page margin.</param>
        /// <param name="dpi">The dpi of the print document.</param>
        public RadDiagramPrintSettings(string title, Thickness pageMargin, double dpi = DefaultDpi)
        {
            // Setters are private, so an instance, including the shared Default, keeps these
            // values once constructed.
            this.Title = title;
            this.PageMargin = pageMargin;
            this.Dpi = dpi;
        }

        /// <summary>
        /// Gets the title of the print document.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the page margin of the print document.
        /// </summary>
        public Thickness PageMargin { get; private set; }

        /// <summary>
        /// Gets the dpi of the print document.
        /// </summary>
        public double Dpi { get; private set; }
    }
}
