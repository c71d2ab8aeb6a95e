/*
 * Pairs an integer block index with an FREngine.IFRRectangle, and the constructor stores both in
 * public fields.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnTableCellsSelectedEvent
    {
        public DIZoomViewerEvents_OnTableCellsSelectedEvent(int blockIndex, FREngine.IFRRectangle rect)
        {
            this.blockIndex = blockIndex;
            this.rect = rect;
        }
        public int blockIndex;
        public FREngine.IFRRectangle rect;
    };
}
