// Part of the stand-in for the UI library's PDF document model: matrix products in the order the operators write them.
using System.Windows.Media;

namespace Telerik.Windows.Documents.Utilities
{
    internal static class MatrixExtensions
    {
        // a.MultiplyBy(b) is a x b: a point is taken through a first, then through b.
        public static Matrix MultiplyBy(this Matrix matrix, Matrix other)
        {
            return Matrix.Multiply(matrix, other);
        }
    }
}
