/*
 * Holds an FREngine.IFRRectangle and a page index from the constructor, plus a cancel flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnToolEraseRectEvent
    {
        public DIZoomViewerEvents_OnToolEraseRectEvent(FREngine.IFRRectangle rect, int pageIndex)
        {
            this.rect = rect;
            this.pageIndex = pageIndex;
        }
        public FREngine.IFRRectangle rect;
        public int pageIndex;
        /// <summary>
        /// Starts false, because the constructor never sets it.
        /// </summary>
        public bool cancel;
    };
}
