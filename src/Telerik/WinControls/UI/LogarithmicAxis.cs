/*
 * Exposes a logarithmic chart axis whose base and exponent step are stored on the
 * LogarithmicAxisModel returned by CreateModel. ExponentStep maps onto the model's MajorStep, so
 * the same stored value backs both names.
 */
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class LogarithmicAxis : NumericalAxis
    {
        internal override AxisModel CreateModel()
        {
            return new LogarithmicAxisModel();
        }

        public double LogarithmBase
        {
            get 
            {
                // If Model is not a LogarithmicAxisModel, the as-cast yields null and this access
                // throws NullReferenceException.
                return (this.Model as LogarithmicAxisModel).LogarithmBase;
            }
            set 
            {
                (this.Model as LogarithmicAxisModel).LogarithmBase = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount by which the tick labels will be progressively incremented.
        /// </summary>
        public double ExponentStep
        {
            get
            {
                return (this.Model as LogarithmicAxisModel).MajorStep;
            }
            set
            {
                // Mirrors LinearAxis.MajorStep: a negative value is blocked only when View is set
                // and the owning control is in design mode.
                if (value < 0 || value < 0)
                {
                    if (this.View != null && ((RadControl)this.View.Owner.Control).IsDesignMode)
                    {
                        MessageBox.Show("ExponentStep must be greater or equal to 0", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                (this.Model as LogarithmicAxisModel).MajorStep = value;
            }
        }
    }
}
