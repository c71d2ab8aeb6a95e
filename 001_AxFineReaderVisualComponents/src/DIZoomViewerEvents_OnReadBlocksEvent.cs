/*
 * Pairs an FREngine.IIntsCollection of block indices with a cancel flag. The constructor supplies
 * both, and both stay writable afterwards.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnReadBlocksEvent
    {
        public DIZoomViewerEvents_OnReadBlocksEvent(FREngine.IIntsCollection blocksIndices, bool cancel)
        {
            this.blocksIndices = blocksIndices;
            this.cancel = cancel;
        }
        public FREngine.IIntsCollection blocksIndices;
        public bool cancel;
    };
}
