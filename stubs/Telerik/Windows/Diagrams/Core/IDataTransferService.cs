// Part of the stand-in for the UI library's diagram: the service that turns dropped or pasted data (files, images, items) into shapes.
using System.IO;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDataTransferService
    {
        IShape CreateImage(Stream source);

        IShape CreateShapeFromImage(System.Drawing.Image image);

        void HandleDrop(System.Windows.Forms.IDataObject data, System.Action<DataTransferResult> onFileDrop, System.Action<DataTransferResult> onElementDrop);
    }
}
