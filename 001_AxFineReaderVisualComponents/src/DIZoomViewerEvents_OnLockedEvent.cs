/*
 * Wraps one boolean, copied from the constructor into a public field.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnLockedEvent
    {
        public DIZoomViewerEvents_OnLockedEvent(bool value)
        {
            this.value = value;
        }
        public bool value;
    };
}
