namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics {
    internal class CloseFillAndStrokePath : FillAndStrokePath {
        public override string Name {
            get {
                return "b";
            }
        }
        
        public override void Execute(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter interpreter, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext context) {
            ClosePath.Execute(interpreter);
            base.Execute(interpreter, context);
        }
    }
    internal class CloseFillAndStrokePathEvenOdd : FillAndStrokePathEvenOdd {
        public override string Name {
            get {
                return "b*";
            }
        }
        
        public override void Execute(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter interpreter, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext context) {
            ClosePath.Execute(interpreter);
            base.Execute(interpreter, context);
        }
    }
    internal abstract class ModifyClippingPathBase : ContentStreamOperator {
        protected abstract void ModifyClipping(Telerik.Windows.Documents.Fixed.Model.Clipping clipping);
        public override void Execute(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter interpreter, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext context) {
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamInterpreter>(interpreter, "interpreter");
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext>(context, "context");
            Telerik.Windows.Documents.Fixed.Model.Clipping clipping = new Telerik.Windows.Documents.Fixed.Model.Clipping();
            clipping.Clip = interpreter.CalculateGeometry();
            clipping.Transform = PaintPathBase.CalculatePathPosition(interpreter, context).Matrix;
            this.ModifyClipping(clipping);
            interpreter.GraphicState.IntersectClipping(clipping);
        }
        public void Write(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.PdfWriter writer, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfContentExportContext context) {
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.PdfWriter>(writer, "writer");
            Telerik.Windows.Documents.Utilities.Guard.ThrowExceptionIfNull<Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfContentExportContext>(context, "context");
            this.WriteInternal(writer, context.Owner);
        }
    }
    internal class ModifyClippingPathEvenOdd : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics.ModifyClippingPathBase {
        public override string Name {
            get {
                return "W*";
            }
        }
        
        protected override void ModifyClipping(Telerik.Windows.Documents.Fixed.Model.Clipping clipping) {
            clipping.FillRule = Telerik.Windows.Documents.Fixed.Model.Graphics.FillRule.EvenOdd;
        }
    }
}
