/*
 * Holds an index and an FREngine.BlockTypeEnum value taken from the constructor, plus a cancel
 * flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnChangeBlockTypeEvent
    {
        public DIZoomViewerEvents_OnChangeBlockTypeEvent(int index, FREngine.BlockTypeEnum newType)
        {
            this.index = index;
            this.newType = newType;
        }
        public int index;
        public FREngine.BlockTypeEnum newType;
        /// <summary>
        /// The constructor does not set this flag, so it starts false until a caller assigns it.
        /// </summary>
        public bool cancel;
    };
}
