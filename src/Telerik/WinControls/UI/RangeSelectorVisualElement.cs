using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Represents the base visual elements of the RadRangeSelector control
	/// </summary>
	public class RangeSelectorVisualElement : LightVisualElement
	{
		private RadRangeSelectorElement rangeSelectorElement;
		/// <summary>
		/// Gets the owner of the visual element
		/// </summary>
		public RadRangeSelectorElement RangeSelectorElement
		{
			get
			{
				// The owner is looked up only on first access and then cached. A null result is
				// not cached, so the lookup repeats until the element sits inside a
				// RadRangeSelectorElement.
				if (rangeSelectorElement == null)
					rangeSelectorElement = this.FindAncestor<RadRangeSelectorElement>();
				return rangeSelectorElement;
			}
		}
	}

	/// <summary>
	/// Represents the RadRangeSelector visual elements that has an orientation
	/// </summary>
	public class RangeSelectorVisualElementWithOrientation : RangeSelectorVisualElement
	{
		/// <summary>
		/// Gets or sets a value indicating whether the element is vertical
		/// </summary>
		public bool IsVertical
		{
			get
			{
				return (bool)this.GetValue(IsVerticalProperty);
			}
			set
			{
				// The value is set as a default override, so a value set locally or by a theme
				// still takes precedence.
				this.SetDefaultValueOverride(IsVerticalProperty, value);
			}
		}
		/// <summary>
		/// Represents the IsVertical property
		/// </summary>
		public static RadProperty IsVerticalProperty;
		static RangeSelectorVisualElementWithOrientation()
		{
			IsVerticalProperty = RadProperty.Register("IsVertical",
				typeof(bool), typeof(RangeSelectorVisualElementWithOrientation), new RadElementPropertyMetadata(false, ElementPropertyOptions.InvalidatesLayout | ElementPropertyOptions.AffectsTheme));

			// The state manager is registered once per type in the static constructor, so it
			// exists before any instance of this element is created or themed.
			ItemStateManagerFactoryRegistry.AddStateManagerFactory(new RangeSelectorVisualElementStateManager(), typeof(RangeSelectorVisualElementWithOrientation));
		}
	}
}
