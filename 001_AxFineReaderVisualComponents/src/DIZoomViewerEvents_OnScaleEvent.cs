/*
 * Stores an integer scale value from the constructor and a cancel flag that defaults to false.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnScaleEvent
    {
        public DIZoomViewerEvents_OnScaleEvent(int scaleValue)
        {
            this.scaleValue = scaleValue;
        }
        public int scaleValue;
        public bool cancel;
    };
}
