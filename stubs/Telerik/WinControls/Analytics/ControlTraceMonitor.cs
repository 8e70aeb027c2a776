// Part of the stand-in for the UI library: the usage tracker of the controls; the program sends no usage data, so nothing is recorded or sent.
namespace Telerik.WinControls.Analytics
{
    public static class ControlTraceMonitor
    {
        public static void TrackAtomicFeature(object control, string feature)
        {
        }

        public static void TrackAtomicFeature(object control, string feature, string value)
        {
        }
    }
}
