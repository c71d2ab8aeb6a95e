/*
 * Stores flags and an x, y pair, each copied unchanged from the constructor into a public field.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnMouseMoveEvent
    {
        public DIZoomViewerEvents_OnMouseMoveEvent(int flags, int x, int y)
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
