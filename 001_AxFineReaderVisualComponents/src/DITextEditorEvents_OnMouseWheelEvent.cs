/*
 * Holds the flags, a wheel delta and an x and y position; the constructor takes zDelta second,
 * before the coordinates, so callers must pass the arguments in that order.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnMouseWheelEvent
    {
        public int flags;
        public int zDelta;
        public int x;
        public int y;

        public DITextEditorEvents_OnMouseWheelEvent(
            int flags,
            int zDelta,
            int x,
            int y)
        {
            this.flags = flags;
            this.zDelta = zDelta;
            this.x = x;
            this.y = y;
        }
    }
}
