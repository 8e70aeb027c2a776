// Part of the stand-in for the UI library's diagram: the service that hands mouse and keyboard input to the active tool.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IToolService
    {
        string PrimaryTool { get; set; }

        ToolBase ActiveTool { get; }

        bool IsMouseDown { get; }

        Point MouseDownPoint { get; }

        bool IsControlDown { get; }

        bool IsShiftDown { get; }

        bool IsAltDown { get; }

        void ActivateTool(string toolName);

        void ActivatePrimaryTool();

        ToolBase FindTool(string toolName);

        bool MouseDown(PointerArgs e);

        bool MouseMove(PointerArgs e);

        bool MouseUp(PointerArgs e);

        bool MouseDoubleClick(PointerArgs e);

        bool KeyDown(KeyArgs e);

        bool KeyUp(KeyArgs e);
    }
}
