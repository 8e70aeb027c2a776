/*
 * Draws a pie area by building draw parts from the area's series and painting them in list order.
 * Initialize clears and refills the shared drawParts list: a donut or pie part where the series
 * type matches, then a label part, for each series. Draw may first ask the view for a layout, then
 * rebuilds the parts, calls the base Draw and draws each part. HitTest reads the point paths
 * recorded by the PieSeriesDrawPart entries in that same list to find the point under a
 * coordinate.
 */
using System.Collections.Generic;
using Telerik.Charting;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.UI
{  
    public class PieRenderer : ChartRenderer
    {
        private PieArea area;
        private int renderPass;
        /// <summary>
        /// Holds shape parts and label parts for all series, in the order Initialize adds them;
        /// Draw paints them in this order.
        /// </summary>
        List<IDrawPart> drawParts = new List<IDrawPart>();

        public PieRenderer(PieArea area) :
            base(area)
        {
            this.area = area;
            this.Initialize();
        }

        public PieArea Area
        {
            get
            {
                return area;
            }
        }

        protected List<IDrawPart> DrawParts
        {
            get
            {
                return drawParts;
            }
        }

        /// <summary>
        /// Returns the first data point whose recorded path contains (x, y), or null if no part has
        /// recorded a path containing it or the list is empty.
        /// </summary>
        public override DataPoint HitTest(int x, int y)
        {
            DataPoint res = null;
            
            if (this.drawParts.Count > 0)
            {
                Dictionary<PieDataPoint, GraphicsPath> pointPaths = new Dictionary<PieDataPoint, GraphicsPath>();

                foreach (IDrawPart drawPart in this.DrawParts)
                {
                    PieSeriesDrawPart pieSeriesDrawPart = drawPart as PieSeriesDrawPart;

                    if (pieSeriesDrawPart != null)
                    {
                        foreach (var point in pieSeriesDrawPart.PointPaths)
                        {
                            // If two parts record a path for the same point, the first one kept
                            // wins and later ones are skipped.
                            if (!pointPaths.ContainsKey(point.Key))
                            {
                                pointPaths.Add(point.Key, point.Value);
                            }
                        }
                    }
                }

                foreach (PieDataPoint point in pointPaths.Keys)
                {
                    GraphicsPath path = new GraphicsPath();

                    pointPaths.TryGetValue(point, out path);

                    // Points are tested in dictionary order and the loop stops at the first match,
                    // so overlapping paths resolve to the earlier entry.
                    if (path != null && path.IsVisible(x, y))
                    {
                        res = point;
                        break;
                    }
                }
            }
            return res;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.drawParts.Clear();
            for (int i = 0; i < Area.Series.Count; i++)
            {
                if (Area.Series[i] is DonutSeries)
                {
                    drawParts.Add(new DonutSeriesDrawPart((DonutSeries)Area.Series[i], this));
                }
                else if (Area.Series[i] is PieSeries)
                {
                    drawParts.Add(new PieSeriesDrawPart((PieSeries)Area.Series[i], this));
                }

                // Every series gets a label part, and this cast assumes every series in the area
                // is a PieSeries; any other type throws here.
                drawParts.Add(new PieLabelElementDrawPart((PieSeries)Area.Series[i], this));
            }
        }

        public override void Draw(object context)
        {
            // Layout is requested only while renderPass is below 3, only for a visible series
            // whose model arrangement is invalid, and only when the control has no Site, as at run
            // time rather than in a designer.
            if (this.renderPass < 3)
            {
                for (int i = 0; i < Area.Series.Count; i++)
                {
                    if (Area.Series[i].IsVisible && !Area.Series[i].Model.IsArrangeValid && Area.View.Owner.Control.Site == null)
                    {
                        Area.View.Layout(false);
                        this.renderPass++;
                        // One layout covers the whole area, so checking the remaining series is
                        // not needed.
                        break;
                    }
                }
            }

            // Parts are rebuilt on every draw so they match the current series after any layout
            // above.
            this.Initialize();
            base.Draw(context);

            for (int i = 0; i < drawParts.Count; i++)
            {
                this.drawParts[i].Draw();
            }

            // Resetting here means each Draw call starts counting layout requests from zero.
            this.renderPass = 0;
        }
    }
}
