using System;
using System.ComponentModel;
using Telerik.Charting;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the axis used by the <see cref="PolarArea"/>.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PolarAxis : LineAxis
    {
        public PolarAxis()
        {
        }

        internal override AxisModel CreateModel()
        {
            return new PolarAxisModel();
        }

        /// <summary>
        /// Gets or sets the maximum value represented by the axis.
        /// </summary>
        [DefaultValue(Double.PositiveInfinity)]
        public double Maximum
        {

            get
            {
                return ((PolarAxisModel)this.Model).Maximum;
            }
            set
            {
                ((PolarAxisModel)this.Model).Maximum = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value represented by the axis.
        /// </summary>
        [DefaultValue(Double.NegativeInfinity)]
        public double Minimum
        {
            get
            {
                return ((PolarAxisModel)this.Model).Minimum;
            }
            set
            {
                ((PolarAxisModel)this.Model).Minimum = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount by which the tick labels will be progressively incremented.
        /// </summary>
        [DefaultValue(0.0)]
        public double MajorStep
        {
            get
            {
                return ((PolarAxisModel)this.Model).MajorStep;
            }
            set
            {
                // In the designer a negative step shows a warning and leaves the current step;
                // outside it the value reaches PolarAxisModel unchecked.
                if (value < 0 || value < 0)
                {
                    if (this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                    {
                        MessageBox.Show("MajorStep must be greater or equal to 0", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                ((PolarAxisModel)this.Model).MajorStep = value;
            }
        }
    }
}
