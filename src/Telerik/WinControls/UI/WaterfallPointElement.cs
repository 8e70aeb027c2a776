/*
 * Draws one bar of a waterfall series and encodes the bar's kind in its visual state. Value,
 * IsSummary and IsTotal are bound to the matching data point keys in the static constructor.
 * IsRising and IsFalling are not bound; they are derived from the sign of the value, both in the
 * constructor and whenever the Value property changes. BuildVisualState appends at most one suffix
 * to the base state, checking in this order: total, summary, rising, falling. Themes can therefore
 * style each kind of bar separately.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Telerik.Charting;
using Telerik.WinControls.UI.StateManagers;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a element that holds visual information about a WaterfallDataPoint.
    /// </summary>
    public class WaterfallPointElement : CategoricalPointElement
    {
        #region Properties

        /// <summary>
        /// Gets the point is a summary of the following points.
        /// </summary>
        [Browsable(false)]
        public bool IsSummary
        {
            get
            {
                // Read from the RadProperty value bound to the data point's IsSummary key.
                return (bool)this.GetValue(IsSummaryProperty);
            }
        }

        /// <summary>
        /// Gets the point is a Total.
        /// </summary>
        [Browsable(false)]
        public bool IsTotal
        {
            get
            {
                return (bool)this.GetValue(IsTotalProperty);
            }
        }

        /// <summary>
        /// Gets the point has falling value.
        /// </summary>
        [Browsable(false)]
        public bool IsFalling
        {
            get
            {
                return (bool)this.GetValue(IsFallingProperty);
            }
        }

        /// <summary>
        /// Gets the point has rising value.
        /// </summary>
        [Browsable(false)]
        public bool IsRising
        {
            get
            {
                return (bool)this.GetValue(IsRisingProperty);
            }
        }

        #endregion

        #region RadProperties

        /// <summary>
        /// Gets or sets the value this WaterfallPointElement represents.
        /// </summary>
        public static RadProperty ValueProperty = RadProperty.Register("Value", typeof(object), typeof(WaterfallPointElement), new RadPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Gets if bar is falling.
        /// </summary>
        public static RadProperty IsFallingProperty = RadProperty.Register("IsFalling", typeof(bool), typeof(WaterfallPointElement), new RadPropertyMetadata(false));

        /// <summary>
        /// Gets if bar is rising.
        /// </summary>
        public static RadProperty IsRisingProperty = RadProperty.Register("IsRising", typeof(bool), typeof(WaterfallPointElement), new RadPropertyMetadata(false));

        /// <summary>
        /// Gets if bar is a summary.
        /// </summary>
        public static RadProperty IsSummaryProperty = RadProperty.Register("IsSummary", typeof(bool), typeof(WaterfallPointElement), new RadPropertyMetadata(false));
        
        /// <summary>
        /// Gets if bar is a total.
        /// </summary>
        public static RadProperty IsTotalProperty = RadProperty.Register("IsTotal", typeof(bool), typeof(WaterfallPointElement), new RadPropertyMetadata(false));

        #endregion RadProperties

        /// <summary>
        /// Binds three element properties to data point keys. IsRising and IsFalling stay unbound
        /// and are computed here from the value instead. The type is also registered with a state
        /// manager factory.
        /// </summary>
        static WaterfallPointElement()
        {
            WaterfallPointElement.Bind(Telerik.Charting.CategoricalDataPoint.ValuePropertyKey, ValueProperty);
            WaterfallPointElement.Bind(Telerik.Charting.WaterfallDataPoint.IsSummaryPropertyKey, IsSummaryProperty);
            WaterfallPointElement.Bind(Telerik.Charting.WaterfallDataPoint.IsTotalPropertyKey, IsTotalProperty);
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new WaterfallPointElementStateManagerFactory(), typeof(WaterfallPointElement));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterfallPointElement"/> class.
        /// </summary>
        public WaterfallPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
            if (dataPoint is WaterfallDataPoint)
            {
                WaterfallDataPoint waterFallPoint = (WaterfallDataPoint)dataPoint;
                // A null value leaves both IsRising and IsFalling at their default of false.
                if (waterFallPoint.Value != null)
                {
                    this.SetValue(WaterfallPointElement.IsRisingProperty, waterFallPoint.Value.Value > 0);
                    this.SetValue(WaterfallPointElement.IsFallingProperty, waterFallPoint.Value.Value < 0);
                }

                this.SetValue(WaterfallPointElement.IsSummaryProperty, waterFallPoint.IsSummary);
                this.SetValue(WaterfallPointElement.IsTotalProperty, waterFallPoint.IsTotal);
                // Runs after all four flags are set, so the first visual state already reflects
                // them.
                this.BuildVisualState();
            }
        }

        /// <summary>
        /// Always returns <value>WaterfallBar</value>.
        /// </summary>
        public override string ThemeRole
        {
            get
            {
                return "WaterfallBar";
            }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            // A change to Value recomputes the direction flags. A null value counts as 0, which
            // clears both flags, and the visual state is rebuilt before the base handler runs.
            if (e.Property == WaterfallPointElement.ValueProperty)
            {
                object rawValue = this.GetValue(WaterfallPointElement.ValueProperty);
                double value = rawValue != null ? (double)rawValue : 0d;
                this.SetValue(IsFallingProperty, value < 0);
                this.SetValue(IsRisingProperty, value > 0);
                this.BuildVisualState();
            }
            base.OnPropertyChanged(e);
        }

        protected override string GetDefaultVisualState(ChartSeries series, int index)
        {
            // For example, index 1 gives "WaterfallBar.Series1".
            return string.Format("WaterfallBar.Series{0}", index);
        }

        protected internal override void BuildVisualState()
        {
            base.BuildVisualState();
            string visualState = this.VisualState;
            // Only the first matching suffix is added. A total bar that also has a positive value
            // gets ".IsTotal" only, and a plain bar with value 0 gets no suffix at all.
            if (this.IsTotal)
            {
                visualState += ".IsTotal";
            }
            else if (this.IsSummary)
            {
                visualState += ".IsSummary";
            }
            else if (this.IsRising)
            {
                visualState += ".IsRising";
            }
            else if (this.IsFalling)
            {
                visualState += ".IsFalling";
            }
            // The suffix is appended to the state the base call produced just above.
            this.VisualState = visualState;
        }
    }
}
