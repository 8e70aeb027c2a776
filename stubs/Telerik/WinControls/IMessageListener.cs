// Part of the stand-in for the UI library: one who previews the application's messages through the message filter.
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public interface IMessageListener
    {
        InstalledHook DesiredHook { get; }

        MessagePreviewResult PreviewMessage(ref Message msg);

        void PreviewWndProc(Message msg);

        void PreviewSystemMessage(SystemMessage message, Message msg);
    }
}
