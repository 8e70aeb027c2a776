// Part of the stand-in for the UI library's diagram: the data of an item being saved or read back.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class SerializationEventArgs<T> : EventArgs
    {
        public SerializationEventArgs(T entity, SerializationInfo serializationInfo)
        {
            this.Entity = entity;
            this.SerializationInfo = serializationInfo;
        }

        public T Entity { get; private set; }

        public SerializationInfo SerializationInfo { get; private set; }

        public bool Cancel { get; set; }
    }
}
