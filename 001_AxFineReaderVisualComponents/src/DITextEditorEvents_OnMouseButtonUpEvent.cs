/*
 * Records which mouse button was released, along with the flags and the x and y position; the
 * constructor assigns each argument to the public field of the same name.
 */
using FineReaderVisualComponents;

namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnMouseButtonUpEvent
    {
        public MouseButtonEnum mouseButton;
        public int flags;
        public int x;
        public int y;

        public DITextEditorEvents_OnMouseButtonUpEvent(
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
