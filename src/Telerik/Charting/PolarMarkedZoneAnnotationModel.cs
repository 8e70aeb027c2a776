/*
 * Builds a ring-sector zone for a polar chart from four boundary values: two on the first axis and
 * two on the second. Setting a value, changing an axis or calling UpdateCore converts the stored
 * values into axis plot infos through TryCreatePlotInfo, and one flag per value records whether
 * that conversion succeeded. ArrangeCore then reads those plot infos. It turns the two first-axis
 * values into concentric circles and the two second-axis values into vectors from the centre to
 * the outer edge. The zone is treated as up to date only after all four conversions have
 * succeeded.
 */
using System;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
  /// <summary>
  /// Defines a generic marked zone annotation model that takes into account both X and Y axes 
  /// and highlights (by default) a rectangular area that they define when intersected.
  /// This class is similar to PlotBand, but it has been adapted to the Polar Chart presentation.
  /// </summary>
  internal class PolarMarkedZoneAnnotationModel : MultipleAxesAnnotationModel
  {
    /// <summary>
    /// Plot infos built from the four boundary values; the two polar ones come from firstAxis and
    /// the two radial ones from secondAxis.
    /// </summary>
    internal AxisPlotInfo polarFromPlot;
    internal AxisPlotInfo polarToPlot;
    internal AxisPlotInfo radialFromPlot;
    internal AxisPlotInfo radialToPlot;
    /// <summary>
    /// Raw boundary values copied from the property store by OnPropertyChanged, so the update
    /// methods can read them directly.
    /// </summary>
    internal object polarFrom;
    internal object polarTo;
    internal object radialFrom;
    internal object radialTo;
    /// <summary>
    /// Geometry produced by ArrangeCore and replaced on every arrange pass.
    /// </summary>
    internal RadCircle circle1;
    internal RadCircle circle2;
    internal RadPolarVector polarVector1;
    internal RadPolarVector polarVector2;

    /// <summary>
    /// Each flag holds the result of the last TryCreatePlotInfo call for its boundary value.
    /// </summary>
    private bool isPolarFromPlotValid;
    private bool isPolarToPlotValid;
    private bool isRadialFromPlotValid;
    private bool isRadialToPlotValid;
    internal double radius;

    internal static readonly int PolarFromPropertyKey =
        PropertyKeys.Register(typeof(GridLineAnnotationModel), "PolarFrom", ChartAreaInvalidateFlags.InvalidateAnnotations);

    internal static readonly int PolarToPropertyKey =
        PropertyKeys.Register(typeof(GridLineAnnotationModel), "PolarTo", ChartAreaInvalidateFlags.InvalidateAnnotations);

    internal static readonly int RadialFromPropertyKey =
        PropertyKeys.Register(typeof(GridLineAnnotationModel), "RadialFrom", ChartAreaInvalidateFlags.InvalidateAnnotations);

    internal static readonly int RadialToPropertyKey =
        PropertyKeys.Register(typeof(GridLineAnnotationModel), "RadialTo", ChartAreaInvalidateFlags.InvalidateAnnotations);


    /// <summary>
    /// True only when all four boundary values were converted to plot infos.
    /// </summary>
    public override bool IsUpdated
    {
      get
      {
        return this.isPolarFromPlotValid && this.isPolarToPlotValid && this.isRadialFromPlotValid && this.isRadialToPlotValid;
      }
    }

    public object PolarFrom
    {
      get
      {
        return this.GetValue(PolarMarkedZoneAnnotationModel.PolarFromPropertyKey);
      }
      set
      {
        this.SetValue(PolarMarkedZoneAnnotationModel.PolarFromPropertyKey, value);
      }
    }
    public object PolarTo
    {
      get
      {
        return this.GetValue(PolarMarkedZoneAnnotationModel.PolarToPropertyKey);
      }
      set
      {
        this.SetValue(PolarMarkedZoneAnnotationModel.PolarToPropertyKey, value);
      }
    }
    public object RadialFrom
    {
      get
      {
        return this.GetValue(PolarMarkedZoneAnnotationModel.RadialFromPropertyKey);
      }
      set
      {
        this.SetValue(PolarMarkedZoneAnnotationModel.RadialFromPropertyKey, value);
      }
    }
    public object RadialTo
    {
      get
      {
        return this.GetValue(PolarMarkedZoneAnnotationModel.RadialToPropertyKey);
      }
      set
      {
        this.SetValue(PolarMarkedZoneAnnotationModel.RadialToPropertyKey, value);
      }
    }

    /// <summary>
    /// Each key copies its new value and rebuilds only its own plot info, so the other three
    /// boundaries stay untouched. The base handler runs afterwards.
    /// </summary>
    internal override void OnPropertyChanged(RadPropertyEventArgs e)
    {
      if (e.Key == PolarMarkedZoneAnnotationModel.PolarFromPropertyKey)
      {
        this.polarFrom = e.NewValue;
        this.UpdateFirstPolarPlot();
      }
      if (e.Key == PolarMarkedZoneAnnotationModel.PolarToPropertyKey)
      {
        this.polarTo = e.NewValue;
        this.UpdateSecondPolarPlot();
      }
      if (e.Key == PolarMarkedZoneAnnotationModel.RadialFromPropertyKey)
      {
        this.radialFrom = e.NewValue;
        this.UpdateFirstRadialPlot();
      }
      if (e.Key == PolarMarkedZoneAnnotationModel.RadialToPropertyKey)
      {
        this.radialTo = e.NewValue;
        this.UpdateSecondRadialPlot();
      }

      base.OnPropertyChanged(e);
    }

    /// <summary>
    /// Only the flags are cleared; the old plot infos stay in place but are not considered current
    /// until UpdateCore runs again.
    /// </summary>
    internal override void ResetState()
    {
      this.isPolarFromPlotValid = false;
      this.isPolarToPlotValid = false;
      this.isRadialFromPlotValid = false;
      this.isRadialToPlotValid = false;
    }

    protected override void UpdateCore()
    {
      this.UpdateFirstPolarPlot();
      this.UpdateSecondPolarPlot();
      this.UpdateFirstRadialPlot();
      this.UpdateSecondRadialPlot();
    }

    /// <summary>
    /// The first axis drives both polar bounds, which become the circles.
    /// </summary>
    protected override void OnFirstAxisChanged()
    {
      this.UpdateFirstPolarPlot();
      this.UpdateSecondPolarPlot();
    }

    /// <summary>
    /// The second axis drives both radial bounds, which become the vectors.
    /// </summary>
    protected override void OnSecondAxisChanged()
    {
      this.UpdateFirstRadialPlot();
      this.UpdateSecondRadialPlot();
    }

    private void UpdateFirstPolarPlot()
    {
      this.isPolarFromPlotValid = ChartAnnotationModel.TryCreatePlotInfo(this.firstAxis, this.polarFrom, out this.polarFromPlot);
    }

    private void UpdateSecondPolarPlot()
    {
      this.isPolarToPlotValid = ChartAnnotationModel.TryCreatePlotInfo(this.firstAxis, this.polarTo, out this.polarToPlot);
    }

    private void UpdateFirstRadialPlot()
    {
      this.isRadialFromPlotValid = ChartAnnotationModel.TryCreatePlotInfo(this.secondAxis, this.radialFrom, out this.radialFromPlot);
    }

    private void UpdateSecondRadialPlot()
    {
      this.isRadialToPlotValid = ChartAnnotationModel.TryCreatePlotInfo(this.secondAxis, this.radialTo, out this.radialToPlot);
    }

    /// <summary>
    /// The radius is half the rectangle's width, and the circles are scaled from it by each value's
    /// normalized position on its axis. For example, with a width of 200 the radius is 100, so a
    /// normalized value of 0.25 gives a circle of radius 25.
    /// </summary>
    protected override RadRect ArrangeCore(RadRect rect)
    {
      var radius = rect.Width / 2.0d;
      var center = rect.Center;

      var intersectionPolarAxis = this.presenter as PolarAxisPlotBandAnnotation;
      var polarFromPlotValue = (this.polarFromPlot as NumericalAxisPlotInfo).NormalizedValue;
      // When the presenter is a PolarAxisPlotBandAnnotation with ClipToPlotArea set, the
      // normalized value is capped at 1. For example, 1.3 becomes 1, which gives a circle of
      // radius 100 instead of 130.
      var value = intersectionPolarAxis != null && intersectionPolarAxis.ClipToPlotArea ? Math.Min(1d, polarFromPlotValue) : polarFromPlotValue;
      this.circle1 = new RadCircle(center, value * radius);
      var polarToPlotValue = (this.polarToPlot as NumericalAxisPlotInfo).NormalizedValue;
      value = intersectionPolarAxis != null && intersectionPolarAxis.ClipToPlotArea ? Math.Min(1d, polarToPlotValue) : polarToPlotValue;
      this.circle2 = new RadCircle(center, value * radius);

      AxisPlotInfo radialFromPlotInfo = this.radialFromPlot;

      // The angle stays 0 when the plot info is neither numerical nor categorical, for example
      // when it is null.
      double angle = 0;

      if (radialFromPlotInfo is NumericalAxisPlotInfo)
      {
        angle = (radialFromPlotInfo as NumericalAxisPlotInfo).ConvertToAngle();
      }
      else if (radialFromPlotInfo is CategoricalAxisPlotInfo)
      {
        // A categorical value needs the polar chart area to map its category slot to an angle.
        angle = (radialFromPlotInfo as CategoricalAxisPlotInfo).ConvertToAngle(this.chartArea as PolarChartAreaModel);
      }

      // The point lies on the outer circle, so each vector spans from the centre to the edge of
      // the plot.
      var point = RadMath.GetArcPoint(angle, center, radius);

      this.polarVector1 = new RadPolarVector { Point = point, Angle = angle, Center = center };

      AxisPlotInfo radialToPlotInfo = this.radialToPlot;

      angle = 0;

      if (radialToPlotInfo is NumericalAxisPlotInfo)
      {
        angle = (radialToPlotInfo as NumericalAxisPlotInfo).ConvertToAngle();
      }
      else if (radialToPlotInfo is CategoricalAxisPlotInfo)
      {
        angle = (radialToPlotInfo as CategoricalAxisPlotInfo).ConvertToAngle(this.chartArea as PolarChartAreaModel);
      }

      point = RadMath.GetArcPoint(angle, center, radius);

      this.polarVector2 = new RadPolarVector { Point = point, Angle = angle, Center = center };

      // The rectangle is returned unchanged; the computed layout is held in the circle and vector
      // fields.
      return rect;
    }
  }
}
