/*
 * Holds the flags and the x and y position of a mouse move; the constructor sets them once, and
 * they stay public fields after that.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnMouseMoveEvent
    {
        public int flags;
        public int x;
        public int y;

        public DITextEditorEvents_OnMouseMoveEvent(
            int flags,
            int x,
            int y)
        {
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }
}
