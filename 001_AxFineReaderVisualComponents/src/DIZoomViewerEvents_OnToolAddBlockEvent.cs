/*
 * Holds an FREngine.BlockTypeEnum and an FREngine.IFRRectangle from the constructor, plus a cancel
 * flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnToolAddBlockEvent
    {
        public DIZoomViewerEvents_OnToolAddBlockEvent(FREngine.BlockTypeEnum type, FREngine.IFRRectangle blockRect)
        {
            this.type = type;
            this.blockRect = blockRect;
        }
        public FREngine.BlockTypeEnum type;
        public FREngine.IFRRectangle blockRect;
        /// <summary>
        /// The constructor does not set this flag, so it starts false.
        /// </summary>
        public bool cancel;
    };
}
