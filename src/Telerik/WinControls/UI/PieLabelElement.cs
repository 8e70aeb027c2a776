/*
 * Positions a pie or donut slice's label by computing its layout slot from the series' layout
 * slot, radius factor and label offsets. The label is placed along the line from the pie's center
 * through the middle angle of its slice. GetLabelPositionOffset then shifts the label box so that
 * it sits on the matching side of that point, and sets the default LineSide from which half of the
 * pie holds the point.
 */
using System;
using Telerik.Charting;
using System.Drawing;

namespace Telerik.WinControls.UI
{
	public class PieLabelElement : LabelElement
	{
		public static readonly RadProperty RadialOffsetProperty = RadProperty.Register("RadialOffset", typeof(float),
			typeof(PieLabelElement), new RadPropertyMetadata(0f));

        public PieLabelElement(DataPointElement dataPointElement) : base(dataPointElement)
		{
        }

		public float RadialOffset
		{
			get { return (float)this.GetValue(RadialOffsetProperty); }
			set { this.SetValue(RadialOffsetProperty, value); }
		}

		/// <summary>
		/// Returns an empty rectangle when the owning element is not a PieSeries.
		/// </summary>
		public override RadRect GetLayoutSlot()
		{
			RadRect slot = new RadRect();
			PieSeries pie = this.DataPointElement.Parent as PieSeries;
			if (pie == null)
			{
				return slot;
			}

			RadRect seriesSlot = pie.Model.LayoutSlot;
			PieDataPoint point = this.DataPoint as PieDataPoint;

			// The radius is the shorter side of the series slot times RadiusFactor, and the center
			// point is the middle of that slot.
			float radius = Math.Min((float)seriesSlot.Width, (float)seriesSlot.Height)*pie.RadiusFactor;
			PointF p = new PointF((float)(seriesSlot.X + seriesSlot.Width/2), (float)(seriesSlot.Y + seriesSlot.Height/2));
			float pieLabelOffsetFromCenter = pie.LabelsOffsetFromCenter;

			SizeF labelSize = MeasureLabel(this.Text, this.Font);

			// Unless the radial mode below changes it, the base distance is half the radius.
			double radialOffset = radius/2;
			if (pie.LabelMode == PieLabelModes.Radial)
			{
				if (pie is DonutSeries)
				{
					float innerRadius = (radius/2) * ((DonutSeries)pie).InnerRadiusFactor;
					// Puts the label midway between the inner ring and half the radius. For
					// example, with radius 200 and InnerRadiusFactor 0.5, innerRadius is 50, so
					// the offset is 50 + 50 - 25 = 75, halfway between 50 and 100.
					radialOffset = innerRadius + ((radius/4) - (innerRadius/2));
				}
				else
				{
					radialOffset = radius / 4;
				}

				pieLabelOffsetFromCenter = pieLabelOffsetFromCenter * 2;
			}

			// The added RadialOffset, the point's own OffsetFromCenter plus one, and the series'
			// label offset all scale the distance. For example, with radius 200 outside radial
			// mode, RadialOffset 0, point offset 0 and LabelsOffsetFromCenter 0.5, the result is
			// 100 * 1 * 0.5 = 50.
			radialOffset = (radialOffset + this.RadialOffset) * (point.OffsetFromCenter + 1) * pieLabelOffsetFromCenter;

			// NaN angles count as 0 so that an unlaid point still yields a finite position.
			double sweepAngle = double.IsNaN(point.sweepAngle) ? 0 : point.sweepAngle;
			double startAngle = double.IsNaN(point.startAngle) ? 0 : point.startAngle;
			PointF offset = this.GetOffset(startAngle + sweepAngle / 2, radialOffset);
			SizeF labelPositionOffset = this.GetLabelPositionOffset(labelSize, startAngle + sweepAngle / 2);
			
			p.X += (offset.X - labelPositionOffset.Width);
			p.Y += (offset.Y - labelPositionOffset.Height);

			slot =  new RadRect(p.X, p.Y, labelSize.Width, labelSize.Height);

			return slot;
		}

        /// <summary>
        /// Takes the angle in degrees and multiplies by pi/180 to get radians. With GDI's downward
        /// y axis, 90 degrees points below the center.
        /// </summary>
        private PointF GetOffset(double angle, double radius)
        {
            double rad = angle * 0.017453292519943295;
            double x = System.Math.Cos(rad) * radius;
            double y = System.Math.Sin(rad) * radius;
            return new PointF((float)x, (float)y);
        }

		private SizeF GetLabelPositionOffset(SizeF labelSize, double angle)
		{
			// Labels whose angle lies between 0 and 180, the lower half on screen, default
			// LineSide to Top and all others to Bottom; this test runs on the angle before it is
			// reduced modulo 360.
			if (angle > 0 && angle < 180)
			{
				this.SetDefaultValueOverride(LabelElement.LineSideProperty, LineSide.Top);
			}
			else
			{
				this.SetDefaultValueOverride(LabelElement.LineSideProperty, LineSide.Bottom);
			}
			PieSeries pie = this.DataPointElement.Parent as PieSeries;

			// In radial mode the label is centered on its point.
			if (pie.LabelMode == PieLabelModes.Radial)
			{
				return new SizeF(labelSize.Width / 2, labelSize.Height / 2);
			}

			// Exact axis angles and quadrants pick which edge of the label touches the point. For
			// example, 180 gives (Width, Height/2), so the label's right edge center sits on the
			// point. Between 90 and 270, and above 270, a LabelsOffsetFromCenter below 0.75
			// centers the label horizontally instead. Angles strictly between 0 and 90, and
			// negative angles, reach the end and get no shift, so the label's top-left corner sits
			// on the point.
			angle = angle % 360;
			if (angle == 0)
			{
				return new SizeF(0, labelSize.Height/2);
			}
			if (angle == 90)
			{
				return new SizeF(labelSize.Width / 2, 0);
			}
			if (angle > 90 && angle < 180)
			{
				if (pie.LabelsOffsetFromCenter < 0.75f)
				{
					return new SizeF(labelSize.Width / 2, 0);
				}
				return new SizeF(labelSize.Width, 0);
			}
			if (angle == 180)
			{
				return new SizeF(labelSize.Width, labelSize.Height / 2);
			}
			if (angle > 180 && angle < 270)
			{
				if (pie.LabelsOffsetFromCenter < 0.75f)
				{
					return new SizeF(labelSize.Width / 2, labelSize.Height);
				}
				return new SizeF(labelSize.Width, labelSize.Height);
			}
			if (angle == 270)
			{
                return new SizeF(labelSize.Width/2, labelSize.Height);
			}
			if (angle > 270)
			{
				if (pie.LabelsOffsetFromCenter < 0.75f)
				{
					return new SizeF(labelSize.Width / 2, labelSize.Height);
				}
				return new SizeF(0, labelSize.Height);
			}
			return new SizeF();
		}
	}
}
