using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Telerik.Charting;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// This class respresents a HLC <see cref="ChartSeries"/> model in which 
	/// each data point represents a HIGH, LOW, CLOSE values triple.
	/// </summary>
    public class HlcSeries : CartesianSeries
    {
		/// <summary>
		/// underlying <see cref="HlcSeriesModel"/>
		/// </summary>
		private HlcSeriesModel model;
		#region Fields

		private string highValueMember;
		private string lowValueMember;
		private string closeValueMember;
		#endregion

        #region Constructors
        /// <summary>
        /// Serves as a default constructor for SerializationHelper.
        /// </summary>
        public HlcSeries()
        {
           
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HlcSeries"/> class.
        /// </summary>
        /// <param name="pointSize">The point Size.</param>
        public HlcSeries(SizeF pointSize)
        {
            this.PointSize = pointSize;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="HlcSeries"/> class.
		/// </summary>
		/// <param name="highValueMember">The high Value Member.</param>
		/// <param name="lowValueMember">The low Value Member.</param>
		/// <param name="closeValueMember">The close Value Member.</param>
		public HlcSeries(string highValueMember, string lowValueMember, string closeValueMember)
		{
			// Only the names are stored here. Binding happens later in BindMembers.
			this.highValueMember = highValueMember;
			this.lowValueMember = lowValueMember;
			this.closeValueMember = closeValueMember;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the field from the bound data source which 
		/// holds the hight values for the HlcDataPoints in this series.
		/// </summary>
		/// <value>The high value member.</value>
		[DefaultValue(null)]
		[Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public string HighValueMember
		{
			get
			{
				return this.highValueMember;
			}
			set
			{
				if (this.highValueMember != value)
				{
					this.highValueMember = value;
					// Rebinds only when the name actually changes, so assigning the same name
					// again does nothing.
					this.DataPoints.BindingSource.Bind(this.highValueMember, 2);
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the field from the bound data source which 
		/// holds the low values for the HlcDataPoints in this series.
		/// </summary>
		/// <value>The low value member.</value>
		[DefaultValue(null)]
		[Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public string LowValueMember
		{
			get
			{
				return this.lowValueMember;
			}
			set
			{
				if (this.lowValueMember != value)
				{
					this.lowValueMember = value;
					this.DataPoints.BindingSource.Bind(this.lowValueMember, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the field from the bound data source which 
		/// holds the close values for the HlcDataPoints in this series.
		/// </summary>
		/// <value>The close value member.</value>
		[DefaultValue(null)]
		[Editor("Telerik.WinControls.UI.Design.ChartViewMemberFieldEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		public string CloseValueMember
		{
			get
			{
				return this.closeValueMember;
			}
			set
			{
				if (this.closeValueMember != value)
				{
					this.closeValueMember = value;
					this.DataPoints.BindingSource.Bind(this.closeValueMember, 4);
				}
			}
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Called when a change is made to a data source, the member mapping, 
		/// or the aggregate description
		/// </summary>
		protected internal override void BindMembers()
		{
			base.BindMembers();
			// Slots 2, 3 and 4 carry high, low and close. They must match the slots used in the
			// property setters, or a member rebinds to the wrong value.
			this.DataPoints.BindingSource.Bind(this.highValueMember, 2);
			this.DataPoints.BindingSource.Bind(this.lowValueMember, 3);
			this.DataPoints.BindingSource.Bind(this.closeValueMember, 4);
		}

		/// <summary>
		/// Overrides <see cref="ChartSeries.CreateModel()"/>
		/// </summary>
		/// <returns>placeholder for data points collection</returns>
		protected override ChartDataPointCollection CreateModel()
		{
			
			// Model returns this field, so it stays null until CreateModel has run.
			this.model = new HlcSeriesModel();
			return new ChartDataPointCollection(this);
		}

		/// <summary>
		/// Creates the default data point of the series
		/// </summary>
		/// <returns>a new data point of this series' type</returns>
		protected override DataPoint CreateDefaultDataPoint()
		{
			return new HlcDataPoint();
		}

		/// <summary>
		/// Creates a visual element instance which will visualize the data point
		/// </summary>
		/// <param name="point">the data point which will be visualized</param>
		/// <returns>visual element instance which will visualize the data point</returns>
		protected override DataPointElement CreatePointElement(DataPoint point)
		{
			return new HlcPointElement(point);
		}

		/// <summary>
		/// Validates the data point
		/// </summary>
		/// <param name="item">The item.</param>
		protected internal override void ValidatePoint(DataPoint item)
		{
			// Any HlcDataPoint, including derived types, is accepted. Every other point type is
			// rejected.
			if (! (item is HlcDataPoint))
			{
				throw new ArgumentException("The DataPoint is not valid for this ChartSeries.");
			}
		}

		/// <summary>
		/// Gets the default trackball tooltip text for given data point
		/// </summary>
		/// <param name="point">the <see cref="DataPoint"/> instance that will be repesented with the tooltip</param>
		/// <returns>The text to be shown in the tooltip</returns>
		protected internal override string GetDefaultTrackballTextForPoint(DataPoint point)
		{
			HlcDataPoint result = point as HlcDataPoint;
			string category = result.Category != null ? result.Category.ToString() : string.Empty;
			// Only DateTime categories are shortened to a culture-dependent short date. Every
			// other category uses its own ToString.
			if (result.Category is DateTime)
			{
				DateTime date = (DateTime)result.Category;
				category = date.ToShortDateString();
			}

			// The category goes on the first line, and the series name prefixes each label with no
			// separator. For a series named "Bid" with High 12, Low 8 and Close 10, the text is
			// "<date>\nBidHigh: 12\nBidLow: 8\nBidClose: 10".
			return string.Format("{4}\n{0}High: {1}\n{0}Low: {2}\n{0}Close: {3}",
			   this.Name,
			   result.High,
			   result.Low,
			   result.Close,
			   category);
		}

		/// <summary>
		/// Creates a new DataPoint and adds it to the <see cref="ChartSeries.DataPoints"/> collection.
		/// </summary>
		/// <param name="value">values array for the data point parameters.</param>
		/// <returns>A new instance of <see cref="DataPoint"/> type.</returns>
		internal override DataPoint CreateDataPoint(params double[] value)
		{
			// The values must hold at least three entries, in the order high, low, close; fewer
			// throw IndexOutOfRangeException. For example, (12, 8, 10) gives High 12, Low 8 and
			// Close 10.
			HlcDataPoint point = new HlcDataPoint();
			point.High = value[0];
			point.Low = value[1];
			point.Close = value[2];
			return point;
		}

		/// <summary>
		/// Gets the corresponding <see cref="HlcSeriesModel"/> instance
		/// </summary>
		public override Telerik.Charting.ChartSeriesModel Model
		{
			get
			{
				return this.model;
			}
		}

		/// <summary>
		/// Makes sure the series has a horizontal axis. An axis already set is added to the chart's
		/// axes if missing, and becomes the area's first axis when the area has none.
		/// </summary>
		internal override void RegisterHorizontalAxis(ChartView chartView)
		{
			 if (this.HorizontalAxis != null)
				{
					if (!chartView.Axes.Contains(this.HorizontalAxis))
					{
						chartView.Axes.Add(this.HorizontalAxis);
					}

					if (this.area.firstAxis == null)
					{
						this.area.firstAxis = this.HorizontalAxis;
					}
				}
				else
				{
					// With no axis of its own, the series only creates a date category axis when
					// the area has no first axis yet. Otherwise the base class chooses the axis.
					if (this.area.firstAxis == null)
					{
						this.HorizontalAxis = new DateTimeCategoricalAxis();
						// The new axis becomes the area's first axis, so later series sharing this
						// area go through the base branch instead.
						this.area.firstAxis = HorizontalAxis;
					}
					else
					{
						base.RegisterHorizontalAxis(chartView);
					}
				}
		}

		#endregion
    }
}
