/*
 * Wraps a BoxEditorToolEnum value from FineReaderVisualComponents, copied from the constructor
 * into a public field.
 */
using FineReaderVisualComponents;

namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnSelectToolEvent
    {
        public DIZoomViewerEvents_OnSelectToolEvent(BoxEditorToolEnum selectedTool)
        {
            this.selectedTool = selectedTool;
        }
        public BoxEditorToolEnum selectedTool;
    };
}
