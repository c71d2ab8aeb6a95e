/*
 * Holds the flags and the x and y position of a double click; unlike the button-down and button-up
 * events, it carries no button value.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnMouseDoubleClickEvent
    {
        public int flags;
        public int x;
        public int y;

        public DITextEditorEvents_OnMouseDoubleClickEvent(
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
