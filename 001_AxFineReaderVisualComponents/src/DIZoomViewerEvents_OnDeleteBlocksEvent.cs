/*
 * Holds an FREngine.IIntsCollection of block indices, given to the constructor, and a cancel flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnDeleteBlocksEvent
    {
        public DIZoomViewerEvents_OnDeleteBlocksEvent(FREngine.IIntsCollection blocksToDelete)
        {
            this.blocksToDelete = blocksToDelete;
        }
        public FREngine.IIntsCollection blocksToDelete;
        /// <summary>
        /// Defaults to false because the constructor does not set it.
        /// </summary>
        public bool cancel;
    };
}
