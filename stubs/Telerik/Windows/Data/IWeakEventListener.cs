// Part of the stand-in for the UI library's diagram: a listener that receives events through a weak reference.
using System;

namespace Telerik.Windows.Data
{
    public interface IWeakEventListener
    {
        void ReceiveWeakEvent(object sender, params object[] args);
    }
}
