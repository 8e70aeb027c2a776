/*
 * Empty FrameworkElement subclass that serves as the base type for Canvas.
 */
namespace Telerik.WinControls.UI.Diagrams
{
	using Telerik.WinControls.Paint;

	public class Panel : FrameworkElement
	{
		public Panel()
		{
		}
	}
}
