/*
 * Records a block index and a selected flag, both copied from the constructor into public fields
 * that can be overwritten.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnBlockSelectionChangedEvent
    {
        public DIZoomViewerEvents_OnBlockSelectionChangedEvent(int blockIndex, bool selected)
        {
            this.blockIndex = blockIndex;
            this.selected = selected;
        }
        public int blockIndex;
        public bool selected;
    };
}
