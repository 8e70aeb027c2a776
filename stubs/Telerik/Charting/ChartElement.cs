// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A chart node with children and an optional presenter of its own.</summary>
    public abstract class ChartElement : ChartNode
    {
        internal readonly List<ChartNode> children = new List<ChartNode>();
        internal object presenter;

        public override object Presenter
        {
            get { return this.presenter ?? base.Presenter; }
        }

        public IList<ChartNode> Children
        {
            get { return this.children; }
        }

        internal virtual ModifyChildrenResult CanAddChild(ChartNode child)
        {
            return ModifyChildrenResult.Accept;
        }

        internal virtual ModifyChildrenResult CanRemoveChild(ChartNode child)
        {
            return ModifyChildrenResult.Accept;
        }

        internal void AddChild(ChartNode child)
        {
            this.InsertChild(this.children.Count, child);
        }

        internal void InsertChild(int index, ChartNode child)
        {
            if (child.parent == this || this.CanAddChild(child) != ModifyChildrenResult.Accept)
            {
                return;
            }
            this.children.Insert(index, child);
            this.ReindexChildren(index);
            child.OnAttached(this);
            this.OnChildInserted(index, child);
        }

        internal void RemoveChild(ChartNode child)
        {
            int index = this.children.IndexOf(child);
            if (index < 0 || this.CanRemoveChild(child) != ModifyChildrenResult.Accept)
            {
                return;
            }
            this.children.RemoveAt(index);
            this.ReindexChildren(index);
            child.OnDetached();
            child.index = -1;
            this.OnChildRemoved(index, child);
        }

        internal void ClearChildren()
        {
            for (int i = this.children.Count - 1; i >= 0; i--)
            {
                this.RemoveChild(this.children[i]);
            }
        }

        private void ReindexChildren(int from)
        {
            for (int i = from; i < this.children.Count; i++)
            {
                this.children[i].index = i;
            }
        }

        internal virtual void OnChildInserted(int index, ChartNode child)
        {
        }

        internal virtual void OnChildRemoved(int index, ChartNode child)
        {
        }

        internal override void OnAttached(ChartElement parent)
        {
            base.OnAttached(parent);
            foreach (ChartNode child in this.children)
            {
                child.OnAttached(this);
            }
        }

        internal override void OnDetached()
        {
            base.OnDetached();
            foreach (ChartNode child in this.children)
            {
                child.chartArea = null;
            }
        }

        internal override void ProcessMessage(ChartMessage message)
        {
            if (!message.Handled && this.parent != null)
            {
                this.parent.ProcessMessage(message);
            }
        }
    }
}
