/*
 * Pairs an integer block index with a cancel flag, and the constructor fills both public fields.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnAnalyzeTableEvent
    {
        public DIZoomViewerEvents_OnAnalyzeTableEvent(int blockIndex, bool cancel)
        {
            this.blockIndex = blockIndex;
            this.cancel = cancel;
        }
        public int blockIndex;
        public bool cancel;
    };
}
