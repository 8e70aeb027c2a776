/*
 * Defines a grip element that is themed and state-managed as a property grid size grip. It is set
 * up as a narrow, vertically stretched bar rotated by 270 degrees, with fill and border drawn,
 * that also passes mouse input to its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls.UI
{
    public class PdfSizeGripElement : LightVisualElement
    {
        static PdfSizeGripElement()
        {
            // Registers the state manager factory under PropertyGridSizeGripElement, the same type
            // that ThemeEffectiveType returns, so this element shares that type's states and
            // theme.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new ItemStateManagerFactory(), typeof(PropertyGridSizeGripElement));
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(PropertyGridSizeGripElement);
            }
        }
        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.StretchHorizontally = false;
            this.StretchVertically = true;

            // Mouse input on the grip also reaches its parent element.
            this.NotifyParentOnMouseInput = true;
            this.MinSize = new Size(10, 4);
            this.MaxSize = new Size(0, 3);
            this.AngleTransform = 270;
            this.DrawFill = true;
            this.DrawBorder = true;
        }
    }
}
