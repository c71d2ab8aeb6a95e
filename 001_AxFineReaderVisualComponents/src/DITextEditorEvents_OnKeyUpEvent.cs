/*
 * Holds the key code, count and flags of a key-up notification in public fields; cancel is left
 * out of the constructor and begins false.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnKeyUpEvent
    {
        public int keyCode;
        public int count;
        public int flags;
        public bool cancel;

        public DITextEditorEvents_OnKeyUpEvent(int keyCode, int count, int flags)
        {
            this.keyCode = keyCode;
            this.count = count;
            this.flags = flags;
        }
    }
}
