/*
 * Wraps one FREngine.FRPage reference, copied from the constructor argument into a public field.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnActivePageChangedEvent
    {
        public DIZoomViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
        {
            this.page = page;
        }
        public FREngine.FRPage page;
    };
}
