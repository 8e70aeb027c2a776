using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
	/// <summary>
	/// Drives dragging of a connection's ends, intermediate points and bezier handles. Started and
	/// completed events can be cancelled by handlers.
	/// </summary>
	public class ManipulationPointService : GraphServiceBase, IManipulationPointService
	{
		#region Constructors and Destructors

		public ManipulationPointService( IGraphInternal graph )
			: base( graph )
		{
		}

		#endregion

		#region Public Events

		/// <summary>
		///     Occurs when the process of manipulation is completed.
		/// </summary>
		public event EventHandler<ManipulationEventArgs> ManipulationCompleted;

		/// <summary>
		///     Occurs when the process of manipulation is started.
		/// </summary>
		public event EventHandler<ManipulationEventArgs> ManipulationStarted;

		/// <summary>
		///     Occurs when the manipulation point is moved.
		/// </summary>
		public event EventHandler Manipulating;

		#endregion

		#region Public Properties

		/// <summary>
		///     Gets or sets the point for manipulation.
		/// </summary>
		public IConnectionEditPoint ManipulationPoint { get; set; }

		/// <summary>
		///     Gets or sets the index of the point.
		/// </summary>
		public int PointIndex { get; set; }

		/// <summary>
		///     Gets or sets the initial points.
		/// </summary>
		/// <value>The initial points.</value>
		public IList<Point> InitialPoints { get; set; }

		/// <summary>
		///     Gets or sets the connection.
		/// </summary>
		public IConnection Connection { get; set; }

		/// <summary>
		///     Gets whether the manipulation is in progress.
		/// </summary>
		public bool IsManipulating { get; private set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		///     Initialize the manipulation process.
		/// </summary>
		/// <param name="manipulationPoint">The point selected for manipulation.</param>
		public virtual void InitializeManipulation( IConnectionEditPoint manipulationPoint )
		{
			ManipulationPoint = manipulationPoint;
			Connection = manipulationPoint.Connection;
			// This is -1 when the edit point's position is not one of ConnectionPoints, for
			// example an end point.
			PointIndex = ManipulationPoint.Connection.ConnectionPoints.IndexOf( manipulationPoint.Position );
			// Stored relative to the connection's Position, matching the points passed to
			// UpdateDeferredGeometry.
			InitialPoints = manipulationPoint.Connection.ConnectionPoints.Select( p => p.Substract( Connection.Position ) ).ToList();
		}

		/// <summary>
		///     Starts the connection's manipulation.
		/// </summary>
		/// <param name="currentPoint">The current mouse position.</param>
		public virtual bool StartManipulate( Point currentPoint )
		{
			// False when there is no manipulation point or when a handler cancels. The edit
			// point's own flag is set only on success.
			IsManipulating = RaisePreviewEvent( false, currentPoint );
			if ( IsManipulating )
				ManipulationPoint.IsManipulating = true;
			return IsManipulating;
		}

		/// <summary>
		///     Completes the connection's manipulation.
		/// </summary>
		/// <param name="currentPoint">The current mouse position.</param>
		public virtual bool CompleteManipulation( Point currentPoint )
		{
			// Cleared before raising, so completion handlers already see no manipulation in
			// progress.
			IsManipulating = false;
			return RaiseCompletedEvent( true, currentPoint );
		}

		/// <summary>
		///     Manipulates the point.
		/// </summary>
		/// <param name="newPoint">The new point.</param>
		public virtual void Manipulate( Point newPoint )
		{
			var conn = ManipulationPoint.Connection;
			// Computed before Position is assigned; afterwards the delta would be zero. Position
			// (10,10) to (13,14) gives (3,4).
			var delta = new Vector( newPoint.X - ManipulationPoint.Position.X, newPoint.Y - ManipulationPoint.Position.Y );
			ManipulationPoint.Position = newPoint;
			// This aliases InitialPoints, so the edits below persist and accumulate across calls
			// while each delta is per step.
			var initalPoints = InitialPoints;
			// Read after the new position is set, so a dragged end is already included. First
			// throws if no point of that type exists.
			var tempSource = conn.ManipulationPoints.First( x => x.Type == ManipulationPointType.Last ).Position.Substract( conn.Position );
			var tempTarget = conn.ManipulationPoints.First( x => x.Type == ManipulationPointType.First ).Position.Substract( conn.Position );
			switch ( ManipulationPoint.Type )
			{
				case ManipulationPointType.Intermediate:
					if ( PointIndex > -1 )
					{
						initalPoints[PointIndex] = ManipulationPoint.Position.Substract( conn.Position );
						conn.UpdateDeferredGeometry( tempTarget, tempSource, initalPoints.ToArray() );
					}
					break;
				case ManipulationPointType.First:
					// On a bezier, the adjacent control point moves by the same delta as the end.
					if ( Connection.ConnectionType == ConnectionType.Bezier ) 
						initalPoints[0] = initalPoints[0] + delta;
					conn.UpdateDeferredGeometry( tempTarget, tempSource, initalPoints.ToArray() );
					break;
				case ManipulationPointType.Last:
					if ( Connection.ConnectionType == ConnectionType.Bezier ) 
						initalPoints[1] = initalPoints[1] + delta;
					conn.UpdateDeferredGeometry( tempTarget, tempSource, initalPoints.ToArray() );
					break;
				// No geometry update here, but Manipulating is still raised.
				case ManipulationPointType.LineEndLandingHandle:
					break;
				case ManipulationPointType.SegmentHandle:
					break;
				case ManipulationPointType.BezierStartHandle:
					initalPoints[0] = initalPoints[0] + delta;
					conn.UpdateDeferredGeometry( tempTarget, tempSource, initalPoints.ToArray() );
					break;
				case ManipulationPointType.BezierEndHandle:
					initalPoints[1] = initalPoints[1] + delta;
					conn.UpdateDeferredGeometry( tempTarget, tempSource, initalPoints.ToArray() );
					break;
			}
			OnManipulating();
		}

		/// <summary>
		///     Clears the manipulation.
		/// </summary>
		public void CleanManipulation()
		{
			IsManipulating = false;
			// With no manipulation point, only the flag is reset and Connection and InitialPoints
			// are kept.
			if ( ManipulationPoint == null )
				return;
			ManipulationPoint.IsManipulating = false;
			ManipulationPoint = null;

			InitialPoints = null;
			Connection = null;
		}

		/// <summary>
		///     Raises the ManipulationCompleted event.
		/// </summary>
		/// <param name="args">The <see cref="Telerik.Windows.Diagrams.Core.ManipulationEventArgs" /> instance containing the event data.
		/// </param>
		public bool OnManipulationCompleted( ManipulationEventArgs args )
		{
			// With no subscribers this returns true; otherwise it returns false if a handler set
			// Cancel.
			if ( ManipulationCompleted != null )
			{
				ManipulationCompleted( this, args );
				return !args.Cancel;
			}
			return true;
		}

		/// <summary>
		///     Raises the ManipulationStarted event.
		/// </summary>
		/// <param name="editPoint">The manipulated edit point.</param>
		/// <param name="connector">The connector over which the point was manipulated.</param>
		/// <param name="currentPosition">The new position of the manipulation point.</param>
		public bool OnManipulationStarted( IConnectionEditPoint editPoint, IConnector connector, Point currentPosition )
		{
			if ( ManipulationStarted != null )
			{
				// A connector on a shape gives Free, otherwise Blocked. Without an edit point the
				// shape case gives ConnectionStart instead.
				var status = connector?.Shape != null
					? ManipulationStatus.Free
					: ManipulationStatus.Blocked;
				if ( editPoint == null )
					status = connector?.Shape != null
						? ManipulationStatus.ConnectionStart
						: ManipulationStatus.Blocked;

				var eventArgs = new ManipulationEventArgs( editPoint, connector, currentPosition, status );
				ManipulationStarted( this, eventArgs );
				return !eventArgs.Cancel;
			}
			return true;
		}

		#endregion

		#region Methods

		/// <summary>
		///     Raises the preview event.
		/// </summary>
		/// <param name="isAttach"><c>True</c> if the point is attached to the shape.</param>
		/// <param name="currentPosition">The current mouse position.</param>
		private bool RaisePreviewEvent( bool isAttach, Point currentPosition )
		{
			IConnector connector = null;
			if ( ManipulationPoint == null )
				return false;
			// For point types other than First and Last the connector stays null, so the status is
			// Blocked.
			if ( ManipulationPoint.Type == ManipulationPointType.First )
			{
				connector = !isAttach ? Connection.SourceConnectorResult : ShapeUtilities.GetNearestConnector( Connection.Source, Connection.StartPoint );
			}
			else if ( ManipulationPoint.Type == ManipulationPointType.Last )
			{
				connector = !isAttach ? Connection.TargetConnectorResult : ShapeUtilities.GetNearestConnector( Connection.Target, Connection.StartPoint );
			}

			return OnManipulationStarted( ManipulationPoint, connector, currentPosition );
		}

		/// <summary>
		///     Raises the completed event.
		/// </summary>
		/// <param name="isAttach"><c>True</c> if the point is attached to the shape.</param>
		/// <param name="currentPosition">The current mouse position.</param>
		private bool RaiseCompletedEvent( bool isAttach, Point currentPosition )
		{
			IConnector connector = null;
			// ManipulationPoint is dereferenced without a check, so this requires a manipulation
			// point.
			if ( ManipulationPoint.Type == ManipulationPointType.First )
			{
				connector = !isAttach ? Connection.SourceConnectorResult : Graph.ActiveConnector;
			}
			else if ( ManipulationPoint.Type == ManipulationPointType.Last )
			{
				connector = !isAttach ? Connection.TargetConnectorResult : Graph.ActiveConnector;
			}

			return OnManipulationCompleted( ManipulationPoint, connector, currentPosition );
		}

		private bool OnManipulationCompleted( IConnectionEditPoint editPoint, IConnector connector, Point currentPosition )
		{
			// ConnectionStart when the connector has a shape, otherwise ConnectionEnd.
			var status = connector?.Shape != null ? ManipulationStatus.ConnectionStart : ManipulationStatus.ConnectionEnd;
			var eventArgs = new ManipulationEventArgs( editPoint, connector, currentPosition, status );
			return OnManipulationCompleted( eventArgs );
		}

		/// <summary>
		///     Raises the Manipulating event.
		/// </summary>
		private void OnManipulating()
		{
			if ( Manipulating != null )
				Manipulating( this, EventArgs.Empty );
		}
		#endregion
	}
}
