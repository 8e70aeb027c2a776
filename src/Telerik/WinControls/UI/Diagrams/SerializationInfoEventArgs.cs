/*
 * Event arguments that carry one SerializationInfo, stored by the constructor and readable or
 * replaceable through a read-write property.
 */
using System;

using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class SerializationInfoEventArgs : EventArgs
    {
        private SerializationInfo serializationInfo;
        public SerializationInfoEventArgs(SerializationInfo serializationInfo)
        {
            this.serializationInfo = serializationInfo;
        }

        public SerializationInfo SerializationInfo
        {
            get { return this.serializationInfo; }
            // A handler can swap in another object, which reaches the raiser only if it reads this
            // property after the event returns.
            set { this.serializationInfo = value; }
        }

    }

}
