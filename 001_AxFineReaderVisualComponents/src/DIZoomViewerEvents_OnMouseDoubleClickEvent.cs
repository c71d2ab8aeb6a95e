/*
 * Stores flags and an x, y pair in public fields, filled from the constructor arguments in that
 * same order.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnMouseDoubleClickEvent
    {
        public DIZoomViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
        {
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
        public int flags;
        public int x;
        public int y;
    };
}
