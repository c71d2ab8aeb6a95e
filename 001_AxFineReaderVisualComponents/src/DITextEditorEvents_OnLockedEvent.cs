/*
 * Wraps one boolean for a locked notification, stored unchanged by the constructor.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnLockedEvent
    {
        public bool value;

        public DITextEditorEvents_OnLockedEvent(bool value)
        {
            this.value = value;
        }
    }
}
