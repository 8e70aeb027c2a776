using System.Windows;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
	/// <summary>
	/// Defines a generic annotation model that is relying on single axis.
	/// </summary>
	public abstract class SingleAxisAnnotationModel : ChartAnnotationModel
	{
		/// <summary>
		/// Only annotations are invalidated when the axis changes, not the whole chart area.
		/// </summary>
		internal static readonly int AxisPropertyKey =
			PropertyKeys.Register(typeof(SingleAxisAnnotationModel), "Axis",
				ChartAreaInvalidateFlags.InvalidateAnnotations);
		/// <summary>
		/// Cached copy written only by OnPropertyChanged.
		/// </summary>
		private AxisModel axis;

		/// <summary>
		/// Gets or sets the <see cref="AxisModel"/> instance that this annotation is associated with.
		/// </summary>
		public AxisModel Axis
		{
			get
			{
				return this.GetTypedValue<AxisModel>(AxisPropertyKey, null);
			}
			set
			{
				this.SetValue(AxisPropertyKey, value);
			}
		}

		internal override void OnPropertyChanged(RadPropertyEventArgs e)
		{
			if (e.Key == AxisPropertyKey)
			{
				this.axis = (AxisModel)e.NewValue;

				// Runs after the field is assigned, so the update works against the new axis.
				this.UpdateCore();
			}

			base.OnPropertyChanged(e);
		}
	}
}
