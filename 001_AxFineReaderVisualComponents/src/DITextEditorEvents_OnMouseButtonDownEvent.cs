/*
 * Records which mouse button went down, along with the flags and the x and y position; the
 * constructor assigns each argument to the public field of the same name.
 */
using FineReaderVisualComponents;

namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnMouseButtonDownEvent
    {
        public MouseButtonEnum mouseButton;
        public int flags;
        public int x;
        public int y;

        public DITextEditorEvents_OnMouseButtonDownEvent(
            MouseButtonEnum mouseButton,
            int flags,
            int x,
            int y)
        {
            this.mouseButton = mouseButton;
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }
}
