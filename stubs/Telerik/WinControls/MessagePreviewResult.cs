// Part of the stand-in for the UI library: what a message listener did with a message.
namespace Telerik.WinControls
{
    public enum MessagePreviewResult
    {
        NotProcessed,
        Processed,
        ProcessedNoDispatch
    }
}
