/*
 * Bundles a character code, a count and flags as public fields, all set by the constructor as
 * given; cancel is not a constructor argument, so it starts false.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnCharEvent
    {
        public int character;
        public int count;
        public int flags;
        public bool cancel;

        public DITextEditorEvents_OnCharEvent(int character, int count, int flags)
        {
            this.character = character;
            this.count = count;
            this.flags = flags;
        }
    }
}
