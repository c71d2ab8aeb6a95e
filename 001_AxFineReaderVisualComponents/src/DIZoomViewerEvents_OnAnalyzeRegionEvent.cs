/*
 * Pairs an FREngine.IRegion with a cancel flag, both public and both set from the constructor
 * arguments.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnAnalyzeRegionEvent
    {
        public DIZoomViewerEvents_OnAnalyzeRegionEvent(FREngine.IRegion region, bool cancel)
        {
            this.region = region;
            this.cancel = cancel;
        }
        public FREngine.IRegion region;
        public bool cancel;
    };
}
