// Part of the stand-in for the UI library's diagram: an animation of a value over time that tells when it is complete.
using System;

namespace Telerik.WinControls
{
    public class Tween
    {
        public event EventHandler OnComplete;

        public void Complete()
        {
            if (this.OnComplete != null)
            {
                this.OnComplete(this, EventArgs.Empty);
            }
        }
    }
}
