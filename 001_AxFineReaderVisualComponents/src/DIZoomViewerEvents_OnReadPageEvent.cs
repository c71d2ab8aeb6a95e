/*
 * Holds one cancel flag, with its starting value taken from the constructor.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnReadPageEvent
    {
        public DIZoomViewerEvents_OnReadPageEvent(bool cancel)
        {
            this.cancel = cancel;
        }
        public bool cancel;
    };
}
