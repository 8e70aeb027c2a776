// Part of the stand-in for the UI library's PDF document model: a place given by a matrix.
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal class MatrixPosition : IPosition
    {
        public MatrixPosition(Matrix matrix)
        {
            this.Matrix = matrix;
        }

        public Matrix Matrix { get; private set; }
    }
}
