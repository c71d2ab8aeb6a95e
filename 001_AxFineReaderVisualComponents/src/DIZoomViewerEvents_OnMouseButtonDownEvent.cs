/*
 * Carries a MouseButtonEnum value from FineReaderVisualComponents, together with integer flags and
 * an x, y pair. The constructor copies all four arguments unchanged into public fields.
 */
using FineReaderVisualComponents;

namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnMouseButtonDownEvent
    {
        public DIZoomViewerEvents_OnMouseButtonDownEvent(MouseButtonEnum mouseButton, int flags, int x, int y)
        {
            this.mouseButton = mouseButton;
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
        public MouseButtonEnum mouseButton;
        public int flags;
        public int x;
        public int y;
    };
}
