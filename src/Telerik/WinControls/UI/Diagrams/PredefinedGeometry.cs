/*
 * Pairs a geometry path string with the GlidingStyle to use with it.
 */
using Telerik.Windows.Diagrams.Core;


namespace Telerik.WinControls.UI.Diagrams
{
	internal struct PredefinedGeometry
	{
		public PredefinedGeometry(string path, GlidingStyle style)
		{
            // A struct constructor must assign every field before it can call property setters, so
            // the value is zeroed first.
            this = default(PredefinedGeometry);
			this.Path = path;
			this.GlidingStyle = style;
		}

		public string Path { get; set; }

		public GlidingStyle GlidingStyle { get; set; }
	}
}
