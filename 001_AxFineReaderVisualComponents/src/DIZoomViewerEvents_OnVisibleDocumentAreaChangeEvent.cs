/*
 * Wraps one FREngine.IFRRectangle, which the constructor stores in a public field named value.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent
    {
        public DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent(FREngine.IFRRectangle value)
        {
            this.value = value;
        }
        public FREngine.IFRRectangle value;
    };
}
