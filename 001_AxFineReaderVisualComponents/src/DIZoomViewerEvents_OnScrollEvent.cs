/*
 * Carries horizontal and vertical scroll-bar codes, a position and a count, all four taken
 * unchanged from the constructor.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnScrollEvent
    {
        public DIZoomViewerEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
        {
            this.horzScrollBarCode = horzScrollBarCode;
            this.vertScrollBarCode = vertScrollBarCode;
            this.position = position;
            this.count = count;
        }
        public int horzScrollBarCode;
        public int vertScrollBarCode;
        public int position;
        public int count;
        /// <summary>
        /// This is the only field the constructor leaves alone, so it reads false until something
        /// assigns it.
        /// </summary>
        public bool cancel;
    };
}
