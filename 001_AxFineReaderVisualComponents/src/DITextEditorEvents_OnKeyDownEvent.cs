/*
 * Holds the key code, count and flags of a key-down notification in public fields; cancel is left
 * out of the constructor and begins false.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnKeyDownEvent
    {
        public int keyCode;
        public int count;
        public int flags;
        public bool cancel;

        public DITextEditorEvents_OnKeyDownEvent(int keyCode, int count, int flags)
        {
            this.keyCode = keyCode;
            this.count = count;
            this.flags = flags;
        }
    }
}
