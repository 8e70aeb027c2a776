// Part of the stand-in for the UI library's PDF document model: the drawn look of an annotation.
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Annotations
{
    internal class AnnotationAppearancesOld
    {
        public AnnotationAppearancesOld(Container normal)
        {
            this.Normal = normal;
        }

        public Container Normal { get; private set; }

        public Container GetNormalAppearance()
        {
            return this.Normal;
        }

        public Container GetMouseDownAppearance()
        {
            return this.Normal;
        }
    }
}
