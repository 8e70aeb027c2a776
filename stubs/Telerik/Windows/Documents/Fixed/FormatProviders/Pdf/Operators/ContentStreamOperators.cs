// Part of the stand-in for the UI library's PDF document model: the operators by name.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators
{
    internal static class ContentStreamOperators
    {
        public static readonly EndPath EndPathOperator = new EndPath();
        public static readonly ModifyClippingPathEvenOdd ModifyClippingPathEvenOddOperator = new ModifyClippingPathEvenOdd();
        public static readonly ModifyClippingPathNonzero ModifyClippingPathNonzeroOperator = new ModifyClippingPathNonzero();
        public static readonly MoveTo MoveToOperator = new MoveTo();
        public static readonly LineTo LineToOperator = new LineTo();
        public static readonly CurveTo CurveToOperator = new CurveTo();
        public static readonly ClosePath ClosePathOperator = new ClosePath();
        public static readonly AppendRectangle AppendRectangleOperator = new AppendRectangle();

        private static readonly Dictionary<string, ContentStreamOperator> Operators = new Dictionary<string, ContentStreamOperator>();

        static ContentStreamOperators()
        {
            // This stub registers only these operators by name. The library's reader also handles
            // others, such as "Tf" and "q", which here fall to NotSupportedOperator.
            foreach (ContentStreamOperator op in new ContentStreamOperator[]
            {
                EndPathOperator, ModifyClippingPathEvenOddOperator, ModifyClippingPathNonzeroOperator, MoveToOperator, LineToOperator,
                CurveToOperator, ClosePathOperator, AppendRectangleOperator, new CloseFillAndStrokePath(), new CloseFillAndStrokePathEvenOdd(),
                new FillAndStrokePath(), new FillAndStrokePathEvenOdd(), new BeginMarkedContent(), new EndMarkedContent(),
                new SetGraphicsStateDictionary(), new SetLineDashPattern(), new SetMiterLimit(), new MoveToNextLine(),
                new MoveToNextLineAndShowText(), new SetSpacingMoveToNextLineAndShowText(), new ShowTextArray(), new TextLeading(),
                new TextMatrix(), new TranslateText(), new TranslateTextAndSetLeading(), new ShowText(), new CharSpace(), new WordSpace()
            })
            {
                Operators[op.Name] = op;
            }
        }

        // A name without an operator here is skipped with its operands.
        public static ContentStreamOperator GetOperator(string name)
        {
            ContentStreamOperator op;
            return Operators.TryGetValue(name, out op) ? op : new NotSupportedOperator(name);
        }
    }
}
