/*
 * Chooses a label-placement strategy for chart series and hands it the series and plot area to
 * compute label locations. A dictionary records which series types each strategy type supports.
 * When the current strategy does not support the first series' type, a default is picked from the
 * area type and the first series. Assigning a strategy of an unregistered type registers it, and
 * it inherits the series list of a registered strategy it derives from. Attaching or detaching the
 * controller asks the area's owner to refresh the area.
 */
using System.Drawing;
using Telerik.Charting;
using System;
using System.Collections.Generic;
#pragma warning disable CSE0003
namespace Telerik.WinControls.UI
{
    public class SmartLabelsController : ChartViewController
    {
        /// <summary>
        /// Keys are strategy types and values are the series types each accepts. A series matches a
        /// listed type or any subclass of it.
        /// </summary>
        private Dictionary<Type, List<Type>> strategySeries = new Dictionary<Type, List<Type>>();

        private SmartLabelsStrategyBase strategy;

        public SmartLabelsController()
            : base()
        {
            this.strategySeries.Add(typeof(FourPositionsLabelsStrategy), new List<Type>() { typeof(LineSeriesBase), typeof(ScatterSeries), typeof(PolarSeries) });
            this.strategySeries.Add(typeof(EightPositionsLabelsStrategy), new List<Type>() { typeof(LineSeriesBase), typeof(ScatterSeries), typeof(PolarSeries) });
            this.strategySeries.Add(typeof(PieTwoLabelColumnsStrategy), new List<Type>() { typeof(PieSeries) });
            this.strategySeries.Add(typeof(VerticalAdjusmentLabelsStrategy), new List<Type>() { typeof(BarSeries), typeof(LineSeriesBase) });
        }
        public virtual void CalculateLabelsPositions(ChartSeriesCollection series, Rectangle plotArea)
        {
            // Does nothing when there are no series or the first series has no view. The first
            // series' type alone decides the strategy used for all series.
            if(series.Count == 0 || series[0].View == null)
            {
                return;
            }
            Type seriesType = series[0].GetType();

            bool shouldSetDefaultStrategy = true;
            if(this.Strategy != null)
            {
                // Reading Strategy may create a default strategy here. Types assigned through the
                // setter have already been registered, so this lookup finds them.
                foreach(var item in this.strategySeries[this.Strategy.GetType()])
                {
                    if(seriesType == item || seriesType.IsSubclassOf(item))
                    {
                        shouldSetDefaultStrategy = false;
                        break;
                    }
                }
            }

            if(shouldSetDefaultStrategy)
            {
                // Replaces the current strategy, including one the user assigned, when it does not
                // fit. The default can be null, and then no locations are calculated.
                this.Strategy = this.GetDefaultStrategy(series[0].View.Area);
            }

            if(this.Strategy != null)
            {
                this.Strategy.CalculateLocations(series, plotArea);
            }
        }

        public SmartLabelsStrategyBase Strategy
        {
            get
            {
                // Creates the default strategy on the first read, once the controller has an area.
                if(this.strategy == null && this.Area != null)
                {
                    this.strategy = this.GetDefaultStrategy(this.Area);
                }

                return this.strategy;
            }
            set
            {
                // Assigning null clears the strategy without changing the registry.
                if(value != null)
                {
                    Type valueType = value.GetType();
                    if(!this.strategySeries.ContainsKey(valueType))
                    {
                        this.UpdateDefaultStrategies(valueType);
                    }
                }
                this.strategy = value;
            }
        }

        public virtual void RegisterCustomStrategyWithSeries(Type type, List<Type> series = null)
        {
            // A null list becomes an empty one, so the strategy matches no series and
            // CalculateLabelsPositions will replace it with a default. An existing entry is
            // overwritten.
            series = series ?? new List<Type>();
            if(this.strategySeries.ContainsKey(type))
            {
                this.strategySeries[type] = series;
                return;
            }
            this.strategySeries.Add(type, series);
        }
        protected virtual void UpdateDefaultStrategies(Type newStrategy)
        {
            List<Type> seriesList = new List<Type>();
            // Takes the list of the first registered strategy that the new type derives from,
            // sharing the same list instance. With no such base, the new type supports no series.
            foreach(var item in this.strategySeries)
            {
                if(newStrategy.IsSubclassOf(item.Key))
                {
                    seriesList = item.Value;
                    break;
                }
            }

            this.strategySeries.Add(newStrategy, seriesList);
        }
        /// <summary>
        /// Pie and polar areas are chosen by area type; other areas by the first series: bar and
        /// line series get vertical adjustment, and scatter series get eight positions. Returns
        /// null when there is no view or no series type matches.
        /// </summary>
        protected virtual SmartLabelsStrategyBase GetDefaultStrategy(ChartArea area)
        {
            if(area.View == null)
            {
                return null;
            }
            if(area.View.AreaType == ChartAreaType.Pie)
            {
                return new PieTwoLabelColumnsStrategy();
            }
            if(area.View.AreaType == ChartAreaType.Polar)
            {
                return new EightPositionsLabelsStrategy();
            }
            if(area.View.Series.Count > 0)
            {
                if(area.View.Series[0] as BarSeries != null)
                {
                    return new VerticalAdjusmentLabelsStrategy();
                }
                if(area.View.Series[0] as ScatterSeries != null)
                {
                    return new EightPositionsLabelsStrategy();
                }
                if(area.View.Series[0] as LineSeriesBase != null)
                {
                    return new VerticalAdjusmentLabelsStrategy();
                }
            }

            return null;
        }

        protected internal override void ControllerAdded(ChartView view)
        {
            base.ControllerAdded(view);
            // Asks the area's owner to refresh the area on attach; ControllerRemoved does the same
            // on detach.
            this.Area.Owner.PerformRefresh(this.Area, false);
        }

        protected internal override void ControllerRemoved()
        {
            base.ControllerRemoved();
            this.Area.Owner.PerformRefresh(this.Area, false);
        }
    }
}
