/*
 * Carries a block index and an integer position, plus two booleans for the separator's orientation
 * and for its deletion. The constructor sets all four.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnToolChangeTableEvent
    {
        public DIZoomViewerEvents_OnToolChangeTableEvent(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator)
        {
            this.blockIndex = blockIndex;
            this.position = position;
            this.isVerticalSeparator = isVerticalSeparator;
            this.deleteSeparator = deleteSeparator;
        }
        public int blockIndex;
        public int position;
        public bool isVerticalSeparator;
        public bool deleteSeparator;
        /// <summary>
        /// The constructor leaves this flag at false, and only a later assignment changes it.
        /// </summary>
        public bool cancel;
    };
}
