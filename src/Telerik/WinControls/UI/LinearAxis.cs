/*
 * Exposes a numeric chart axis whose MajorStep and TickOrigin settings live on the LinearAxisModel
 * returned by CreateModel. Both properties cast Model to that type and read or write it directly,
 * so the axis keeps no copy of either value.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class LinearAxis : NumericalAxis
    {
        public LinearAxis() 
        {
        }

        internal override AxisModel CreateModel()
        {
            return new LinearAxisModel();
        }

        /// <summary>
        /// Gets or sets the amount by which the tick labels will be progressively incremented.
        /// </summary>
        [DefaultValue(0.0)]
        public double MajorStep
        {
            get
            {
                return ((LinearAxisModel)this.Model).MajorStep;
            }
            set
            {
                // A negative step is rejected only in design mode with a view present.
                if (value < 0 || value < 0)
                {
                    // In that case a message box is shown and the value is dropped. Otherwise,
                    // including when View is null, a negative value reaches the model unchanged.
                    if (this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                    {
                        MessageBox.Show("MajorStep must be greater or equal to 0", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                ((LinearAxisModel)this.Model).MajorStep = value; 
            }
        }

        /// <summary>
        /// Nullable, so the value passed through, including null, is whatever the model accepts.
        /// </summary>
        public decimal? TickOrigin
        {
            get
            {
                return ((LinearAxisModel)this.Model).TickOrigin;
            }
            set
            {
                ((LinearAxisModel)this.Model).TickOrigin = value;
            }
        }
    }
}
