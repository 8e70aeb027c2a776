/*
 * Holds process-wide, mutable diagram defaults in static properties. The static constructor
 * assigns their starting values before any of them is first read. Any code can overwrite them
 * afterwards, which changes the value every later reader sees. Two of the obsolete members behave
 * differently from the rest: one forwards to RouterInflationValue, and the other keeps its own
 * value apart from ZoomScaleFactor.
 */
namespace Telerik.Windows.Diagrams.Core
{
using System;

public static class DiagramConstants
{
    static DiagramConstants()
    {
        RoutingGridSize = 40d;
        // The setters accept any value, so keeping MinimumZoom below MaximumZoom is up to whoever
        // changes them.
        MinimumZoom = 0.5d;
        MaximumZoom = 5.0d;
        ZoomFactor = 0.5;
        ZoomScaleFactor = 1.2;
        StartDragDelta = 4.0d;
        SelectionHitTestRadius = 10.0;
        ConnectorHitTestRadius = 5.0;
        ConnectorActivationRadius = 15.0d;
        MinimumAdornerSize = 15.0d;
        MinimumShapeSize = 15.0d;
        ConnectionCornerRadius = 10.0d;
        SegmentStep = 0;
        CrossingRadius = 5.0;
        BezierAutoOffset = 30.0d;
        RotationAngleSnap = 5.0d;
        RouterInflationValue = 20.0d;
        ContainerMargin = 10.0d;
    }

    /// <summary>
    /// Gets or sets the container's margin when automatically resizing.
    /// </summary>
    public static double ContainerMargin { get; set; }

    public static double RotationAngleSnap { get; set; }

    public static double CrossingRadius { get; set; }

    public static double ConnectionCornerRadius { get; set; }

    public static double BezierAutoOffset { get; set; }

    /// <summary>
    /// Has no storage of its own: reading or writing it reads or writes RouterInflationValue, so
    /// the two never differ.
    /// </summary>
    [Obsolete("This property will be removed. Use the RouterInflationValue instead.", false)]
    public static double InflatedRouterMinimumMargin
    {  
        get { return RouterInflationValue; }
        set { RouterInflationValue = value; }
    }

    /// <summary>
    /// Gets or sets the inflation value when calculating the bounds to be avoided by the router.
    /// </summary>
    public static double RouterInflationValue { get; set; }

    public static double RoutingGridSize { get; set; }

    public static double MinimumZoom { get; set; }

    public static double MaximumZoom { get; set; }

    /// <summary>
    /// Stored separately from ZoomScaleFactor, so setting one leaves the other unchanged (0.5 and
    /// 1.2 by default).
    /// </summary>
    [Obsolete("This property will be removed. Use the ZoomScaleFactor instead.", false)]
    public static double ZoomFactor { get; set; }

    public static double ZoomScaleFactor { get; set; }

    public static double StartDragDelta { get; set; }

    public static double SelectionHitTestRadius { get; set; }

    /// <summary>
    /// The static constructor never assigns this one, so it keeps the double default of 0 until
    /// some caller sets it.
    /// </summary>
    [Obsolete("Use ManipulationAdorner.RotationHitTestRadius instead.", false)]
    public static double RotationHitTestRadius { get; set; }

    public static double ConnectorHitTestRadius { get; set; }

    public static double ConnectorActivationRadius { get; set; }

    public static double MinimumAdornerSize { get; set; }

    public static double MinimumShapeSize { get; set; }

    public static int SegmentStep { get; set; }
}

}
