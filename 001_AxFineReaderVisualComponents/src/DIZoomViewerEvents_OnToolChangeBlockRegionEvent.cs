/*
 * Pairs an FREngine.IIntsCollection of block indices with a new FREngine.IRegion, both from the
 * constructor, and adds a cancel flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnToolChangeBlockRegionEvent
    {
        public DIZoomViewerEvents_OnToolChangeBlockRegionEvent(FREngine.IIntsCollection blocksToChange, FREngine.IRegion newRegion)
        {
            this.blocksToChange = blocksToChange;
            this.newRegion = newRegion;
        }
        public FREngine.IIntsCollection blocksToChange;
        public FREngine.IRegion newRegion;
        /// <summary>
        /// Starts false, since the constructor does not assign it.
        /// </summary>
        public bool cancel;
    };
}
