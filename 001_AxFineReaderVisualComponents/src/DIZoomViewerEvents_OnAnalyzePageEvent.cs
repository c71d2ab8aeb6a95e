/*
 * Holds a single cancel flag whose starting value comes from the constructor; it stays writable
 * afterwards.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnAnalyzePageEvent
    {
        public DIZoomViewerEvents_OnAnalyzePageEvent(bool cancel)
        {
            this.cancel = cancel;
        }
        public bool cancel;
    };
}
