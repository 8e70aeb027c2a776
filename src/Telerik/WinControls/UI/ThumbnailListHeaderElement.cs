/*
 * Lays out the header of the thumbnail panel as a vertical stack: a row of the two mode buttons
 * above a row holding the title label and the sync-bookmark button. The owner creates the elements
 * and passes them in, and this class only arranges and styles them. Its back color and border
 * colors are bound one way to the owner's thumbnail viewer so the header matches it, and it draws
 * only a top and left border of 1 pixel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class ThumbnailListHeaderElement : StackLayoutElement
    {
        private RadLabelElement textElement;
        private RadButtonElement buttonElement;
        private RadButtonElement buttonElementBookmarks;
        private ThumbnailListElement owner;
        private StackLayoutElement buttonsStack;
        private RadButtonElement buttonSyncBookmark;

        /// <summary>
        /// Runs before the constructor body, which is why buttonsStack already exists when the
        /// buttons are added to it.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.DrawBorder = true;
            this.DrawFill = true;
            this.Orientation = Orientation.Vertical;
            this.StretchVertically = false;
            this.StretchHorizontally = true;

            this.buttonsStack = new StackLayoutElement();
            this.buttonsStack.Orientation = Orientation.Horizontal;
        }

        public ThumbnailListHeaderElement(ThumbnailListElement owner, RadLabelElement textElement,
            RadButtonElement buttonElement, RadButtonElement buttonElementBookmarks, RadButtonElement buttonSyncBookmark)
        {
            this.textElement = textElement;
            this.buttonElement = buttonElement;
            this.buttonElementBookmarks = buttonElementBookmarks;
            this.buttonElementBookmarks.ImagePrimitive.ImageLayout = ImageLayout.Center;

            this.buttonsStack.Children.Add(buttonElement);
            this.buttonsStack.Children.Add(buttonElementBookmarks);
            this.Children.Add(this.buttonsStack);

            this.buttonSyncBookmark = buttonSyncBookmark;
            // A 24 by 24 minimum keeps the sync button usable when it holds only an icon.
            this.buttonSyncBookmark.MinSize = new Size(24, 24);

            StackLayoutElement innerStack = new StackLayoutElement();
            innerStack.StretchHorizontally = true;
            innerStack.StretchVertically = false;
            textElement.StretchHorizontally = true;
            textElement.TextAlignment = ContentAlignment.MiddleLeft;

            innerStack.Children.Add(textElement);
            innerStack.Children.Add(buttonSyncBookmark);
            this.Children.Add(innerStack);

            this.owner = owner;
            // These bindings read owner.ThumbnailList, so the owner must assign its viewer before
            // it creates this header.
            BindProperty(ThumbnailListHeaderElement.BackColorProperty, owner.ThumbnailList, VisualElement.BackColorProperty, PropertyBindingOptions.OneWay);
            BindProperty(ThumbnailListHeaderElement.BorderColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            BindProperty(ThumbnailListHeaderElement.BorderLeftColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            BindProperty(ThumbnailListHeaderElement.BorderTopColorProperty, owner.ThumbnailList, LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);

            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderBoxStyle = BorderBoxStyle.FourBorders;

            // Only the top and left edges are drawn, 1 pixel each, matching the label border
            // colors the owner binds on those two sides.
            this.BorderTopWidth = 1;
            this.BorderRightWidth = 0;
            this.BorderBottomWidth = 0;
            this.BorderLeftWidth = 1;
        }

        /// <summary>
        /// The owner switches this stack between horizontal and vertical when the panel is shown or
        /// hidden.
        /// </summary>
        public StackLayoutElement ButtonsStack
        {
            get
            {
                return this.buttonsStack;
            }
        }

        /// <summary>
        /// Exposed so the owner can show this button only in bookmarks mode.
        /// </summary>
        protected internal RadButtonElement ButtonSyncBookmark
        {
            get
            {
                return this.buttonSyncBookmark;
            }
        }

    }
}
