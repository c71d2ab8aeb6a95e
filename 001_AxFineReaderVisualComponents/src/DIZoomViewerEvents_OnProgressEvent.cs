/*
 * Holds an integer percentage from the constructor and a cancel flag that starts false.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnProgressEvent
    {
        public DIZoomViewerEvents_OnProgressEvent(int percentage)
        {
            this.percentage = percentage;
        }
        public int percentage;
        public bool cancel;
    };
}
