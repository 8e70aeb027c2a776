/*
 * Polar renderer type that adds only a constructor passing the area to PolarRenderer.
 */
namespace Telerik.WinControls.UI
{
    public class PolarD2DRenderer : PolarRenderer
    {
        public PolarD2DRenderer(PolarArea view) : base(view)
        {
        }
    }
}
