/*
 * Defines a chart series that accepts only categorical data points, draws each point as a
 * BarPointElement child, and keeps a BarSeriesModel that CreateModel assigns. LabelMode turns its
 * Default value into a concrete mode based on that model's combine mode. Palette changes are
 * copied onto, or cleared from, the back and border colors of every point element.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a bar chart series.
    /// </summary>
	[ToolboxItem(true), DefaultProperty("LabelMode")]
	public class BarSeries : CartesianSeries
	{
		/// <summary>
		/// Registered with Default as its metadata default, so an unset LabelMode is resolved in
		/// the getter rather than stored.
		/// </summary>
		public static readonly RadProperty LabelModeProperty = RadProperty.Register(
			"LabelMode", typeof(BarLabelModes), typeof(BarSeries),
			new RadPropertyMetadata(BarLabelModes.Default));

		public BarSeries()
		{
		}

		public BarSeries(string valueMember)
            : base(valueMember)
		{
		}

        public BarSeries(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
		{
		}

		[DefaultValue(BarLabelModes.Default)]
		public BarLabelModes LabelMode
		{
			get
			{
				BarLabelModes labelModes = (BarLabelModes)this.GetValue(LabelModeProperty);

                // Default is never returned: it is replaced using the model's combine mode, which
                // requires CreateModel to have assigned the model field.
                if (labelModes == BarLabelModes.Default)
				{
					// Clustered bars get centered labels; for example, stacked bars get InsideBase
					// labels.
					labelModes = (this.model.CombineMode == ChartSeriesCombineMode.Cluster ? BarLabelModes.Center :
						BarLabelModes.InsideBase);
				}
				return labelModes;
			}
			set
			{
				this.SetValue(LabelModeProperty, value);
				this.OnNotifyPropertyChanged("LabelMode");
			}
		}

        /// <summary>
        /// Assigned only as a side effect of CreateModel and returned by the Model property.
        /// </summary>
        BarSeriesModel model;
        protected override ChartDataPointCollection CreateModel()
        {
            // The model is stored in the field, while the returned value is a separate point
            // collection owned by this series.
            this.model = new BarSeriesModel();
            return new ChartDataPointCollection(this);
        }

        public override ChartSeriesModel Model
        {
            get
            {
                return this.model;
            }
        }

		protected internal override void ValidatePoint(DataPoint item)
		{
            CategoricalDataPoint barDataPoint = item as CategoricalDataPoint;
            // Any DataPoint that is not a CategoricalDataPoint is rejected with an
            // ArgumentException.
            if (barDataPoint == null)
                throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
		}

		protected override DataPointElement CreatePointElement(DataPoint point)
		{
			return new BarPointElement(point);
        }

        protected internal override string GetDefaultTrackballTextForPoint(DataPoint point)
		{
			// Produces the series name, a space, and the point's value, for example "Sales 42";
			// the cast throws for a point that is not categorical.
			return string.Format("{0} {1}",
				this.Name,
				((CategoricalDataPoint)point).Value
				);
		}

		protected override void OnApplyPalette()
		{
			base.OnApplyPalette();

            // With a palette, its fill and stroke are written as local values on every child,
            // overriding styled colors.
            if (this.Palette != null)
            {
                foreach (DataPointElement point in this.Children)
                {
                    point.SetValue(BackColorProperty, this.Palette.Fill);
                    point.SetValue(BorderColorProperty, this.Palette.Stroke);
                }
            }
            else
            {
                // Without a palette, the local colors are reset so that the styled or inherited
                // colors take effect again.
                foreach (DataPointElement point in this.Children)
                {
                    point.ResetValue(BackColorProperty, ValueResetFlags.Local);
                    point.ResetValue(BorderColorProperty, ValueResetFlags.Local);
                }
            }
		}

	}
}
