/*
 * Holds flags, a zDelta value and an x, y pair, each copied unchanged from the constructor into
 * its own public field.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnMouseWheelEvent
    {
        public DIZoomViewerEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
        {
            this.flags = flags;
            this.zDelta = zDelta;
            this.x = x;
            this.y = y;
        }
        public int flags;
        public int zDelta;
        public int x;
        public int y;
    };
}
