// Part of the stand-in for the UI library's PDF document model: the nested transforms while a page is drawn.
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Data;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Data
{
    internal class TransformationStack
    {
        private readonly Stack<Matrix> stack = new Stack<Matrix>();
        private readonly Matrix root;

        public TransformationStack()
            : this(Matrix.Identity)
        {
        }

        public TransformationStack(Matrix root)
        {
            this.root = root;
        }

        public Matrix CurrentTransform
        {
            get { return this.stack.Count == 0 ? this.root : this.stack.Peek(); }
        }

        // An element's transform applies inside the ones around it.
        public void PushTransform(Matrix transform)
        {
            this.stack.Push(transform * this.CurrentTransform);
        }

        public void PopTransform()
        {
            this.stack.Pop();
        }

        public void Clear()
        {
            this.stack.Clear();
        }
    }
}
