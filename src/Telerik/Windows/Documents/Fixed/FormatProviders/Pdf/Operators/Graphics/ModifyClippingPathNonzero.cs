namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using Telerik.Windows.Documents.Fixed.Model;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;

    /// <summary>
    /// Represents the PDF W operator.
    /// </summary>
    internal class ModifyClippingPathNonzero : ModifyClippingPathBase
    {
        /// <summary>
        /// Gets the name of the operator.
        /// </summary>
        public override string Name
        {
            get
            {
                return "W";
            }
        }

        /// <summary>
        /// Modifies the clipping.
        /// </summary>
        /// <param name="clipping">The clipping.</param>
        protected override void ModifyClipping(Clipping clipping)
        {
            // Under the nonzero winding rule, a point stays inside the clip unless the path's
            // windings around it cancel to zero.
            clipping.FillRule = FillRule.Nonzero;
        }
    }
}
