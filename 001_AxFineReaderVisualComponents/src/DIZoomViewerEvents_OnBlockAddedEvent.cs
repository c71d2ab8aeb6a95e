/*
 * Stores one integer block index in a public field set by the constructor.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnBlockAddedEvent
    {
        public DIZoomViewerEvents_OnBlockAddedEvent(int blockIndex)
        {
            this.blockIndex = blockIndex;
        }
        public int blockIndex;
    };
}
