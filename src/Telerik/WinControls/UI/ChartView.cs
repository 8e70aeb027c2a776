/*
 * Argument types for chart view events: each carries the data one event hands to its handlers. The
 * types deriving from CancelEventArgs let a handler stop the pending action by setting Cancel. The
 * settable properties (context menu, data point, point element, trackball text, renderer) let a
 * handler replace what the caller will use next. The caller then reads the value back from the
 * same instance after raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.Charting;
using Telerik.WinControls.Primitives;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Security.Permissions;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Raised before a context menu opens. A handler can cancel the opening or assign a different
    /// menu, and the caller reads the property back. Null is stored as given.
    /// </summary>
    public class ChartViewContextMenuOpeningEventArgs : CancelEventArgs
    {
        private RadContextMenu contextMenu;

        public ChartViewContextMenuOpeningEventArgs(RadContextMenu contextMenu)
        {
            this.contextMenu = contextMenu;
        }

        public RadContextMenu ContextMenu
        {
            get
            {
                return this.contextMenu;
            }
            set
            {
                this.contextMenu = value;
            }
        }
    }

    /// <summary>
    /// Read-only snapshot of a finished selection change: the previous and new point, each with its
    /// series, and the mode the change was made in.
    /// </summary>
    public class ChartViewSelectedPointChangedEventArgs : EventArgs
    {
        private ChartSeries oldSelectedSeries;
        private DataPoint oldSelectedPoint;
        private ChartSeries newSelectedSeries;
        private DataPoint newSelectedPoint;
        private ChartSelectionMode selectionMode;

        /// <summary>
        /// The constructor takes the two points first and then the two series, which is not the
        /// order of the fields. Callers must pass old and new values in exactly this order.
        /// </summary>
        public ChartViewSelectedPointChangedEventArgs(DataPoint oldSelectedPoint, DataPoint newSelectedPoint, ChartSeries oldSelectedSeries, ChartSeries newSelectedSeries, ChartSelectionMode selectionMode)
        {
            this.oldSelectedPoint = oldSelectedPoint;
            this.oldSelectedSeries = oldSelectedSeries;
            this.newSelectedPoint = newSelectedPoint;
            this.newSelectedSeries = newSelectedSeries;
            this.selectionMode = selectionMode;
        }

        public ChartSeries OldSelectedSeries
        {
            get
            {
                return this.oldSelectedSeries;
            }
        }

        public ChartSeries NewSelectedSeries
        {
            get
            {
                return this.newSelectedSeries;
            }
        }

        public DataPoint OldSelectedPoint
        {
            get
            {
                return this.oldSelectedPoint;
            }
        }

        public DataPoint NewSelectedPoint
        {
            get
            {
                return this.newSelectedPoint;
            }
        }

        public ChartSelectionMode SelectionMode
        {
            get
            {
                return this.selectionMode;
            }
        }
    }

    /// <summary>
    /// Raised before a selection change is applied; setting Cancel lets a handler keep the current
    /// selection.
    /// </summary>
    public class ChartViewSelectedPointChangingEventArgs : CancelEventArgs
    {
        private ChartSeries oldSelectedSeries;
        private DataPoint oldSelectedPoint;
        private ChartSeries newSelectedSeries;
        private DataPoint newSelectedPoint;
        private ChartSelectionMode selectionMode;

        /// <summary>
        /// Forwards to the full constructor with cancel set to false, so the event starts out not
        /// cancelled.
        /// </summary>
        public ChartViewSelectedPointChangingEventArgs(DataPoint oldSelectedPoint, DataPoint newSelectedPoint, ChartSeries oldSelectedSeries, ChartSeries newSelectedSeries, ChartSelectionMode selectionMode)
            : this(oldSelectedPoint, newSelectedPoint, oldSelectedSeries, newSelectedSeries, selectionMode, false)
        {
            
        }

        /// <summary>
        /// The cancel argument goes to the CancelEventArgs base and becomes the initial value of
        /// Cancel.
        /// </summary>
        public ChartViewSelectedPointChangingEventArgs(DataPoint oldSelectedPoint, DataPoint newSelectedPoint, ChartSeries oldSelectedSeries, ChartSeries newSelectedSeries, ChartSelectionMode selectionMode, bool cancel)
            : base(cancel)
        {
            this.oldSelectedPoint = oldSelectedPoint;
            this.oldSelectedSeries = oldSelectedSeries;
            this.newSelectedPoint = newSelectedPoint;
            this.newSelectedSeries = newSelectedSeries;
            this.selectionMode = selectionMode;
        }

        public ChartSeries OldSelectedSeries
        {
            get
            {
                return this.oldSelectedSeries;
            }
        }

        public ChartSeries NewSelectedSeries
        {
            get
            {
                return this.newSelectedSeries;
            }
        }

        public DataPoint OldSelectedPoint
        {
            get
            {
                return this.oldSelectedPoint;
            }
        }

        public DataPoint NewSelectedPoint
        {
            get
            {
                return this.newSelectedPoint;
            }
        }

        public ChartSelectionMode SelectionMode
        {
            get
            {
                return this.selectionMode;
            }
        }
    }

    /// <summary>
    /// Keeps the list reference it is given, so a handler sees the caller's list itself.
    /// </summary>
    public class ChartDataPointsEventArgs : EventArgs
    {
        private IList<DataPoint> selectedDataPoints;

        public ChartDataPointsEventArgs(IList<DataPoint> selectedDataPoints)
        {
            this.selectedDataPoints = selectedDataPoints;
        }

        public IList<DataPoint> SelectedDataPoints
        {
            get { return this.selectedDataPoints; }
        }
    }

    /// <summary>
    /// A handler can assign a different DataPoint, and the caller reads the property back after the
    /// event.
    /// </summary>
    public class ChartViewCreatePointEventArgs : EventArgs
    {
        private ChartSeries series;
        private DataPoint dataPoint;

        public ChartViewCreatePointEventArgs(ChartSeries series, DataPoint dataPoint)
        {
            this.series = series;
            this.dataPoint = dataPoint;
        }

        public ChartSeries Series
        {
            get
            {
                return this.series;
            }
        }

        public DataPoint DataPoint
        {
            get
            {
                return this.dataPoint;
            }
            set
            {
                this.dataPoint = value;
            }
        }
    }

    public class ChartViewCreatePointElementEventArgs : ChartViewCreatePointEventArgs
    {
        private DataPointElement dataPointElement;

        /// <summary>
        /// The initial element comes from dataPoint.Element, so a null dataPoint throws
        /// NullReferenceException here. The element may itself be null until a handler assigns one.
        /// </summary>
        public ChartViewCreatePointElementEventArgs(ChartSeries series, DataPoint dataPoint)
            : base(series, dataPoint)
        {
            this.dataPointElement = dataPoint.Element;
        }

        public DataPointElement DataPointElement
        {
            get 
            {
                return this.dataPointElement;
            }
            set
            {
                this.dataPointElement = value;
            }
        }
    }

    /// <summary>
    /// Text starts as the text the caller built for the point; a handler can overwrite it to change
    /// what the trackball shows.
    /// </summary>
    public class TrackballPointTextNeededEventArgs : EventArgs
    {
        private string text;
        private DataPoint point;

        public TrackballPointTextNeededEventArgs(string text, DataPoint point)
        {
            this.text = text;
            this.point = point;
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set      
            {
                this.text = value;
            }
        }

        public DataPoint Point
        {
            get
            {
                return this.point;
            }
        }
    }

    /// <summary>
    /// Renderer stays null until a handler assigns one, so the caller can tell whether a custom
    /// renderer was supplied.
    /// </summary>
    public class ChartViewCreateRendererEventArgs : EventArgs
    {
        private ChartArea area;
        private IChartRenderer renderer;

        public ChartViewCreateRendererEventArgs(ChartArea area)
        {
            this.area = area;
        }

        public ChartArea Area
        {
            get
            {
                return this.area;
            }
        }

        public IChartRenderer Renderer
        {
            get
            {
                return this.renderer;
            }
            set
            {
                this.renderer = value;
            }
        }
    }
}
