/*
 * Packs a block index and an x, y pair into public fields that the constructor sets and callers
 * can overwrite later.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnAfterDblClickEvent
    {
        public DIZoomViewerEvents_OnAfterDblClickEvent(int blockIndex, int x, int y)
        {
            this.blockIndex = blockIndex;
            this.x = x;
            this.y = y;
        }
        public int blockIndex;
        public int x;
        public int y;
    };
}
