/*
 * Carries an integer character with a count and flags, all set by the constructor, plus a separate
 * cancel flag.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnCharEvent
    {
        public DIZoomViewerEvents_OnCharEvent(int character, int count, int flags)
        {
            this.character = character;
            this.count = count;
            this.flags = flags;
        }
        public int character;
        public int count;
        public int flags;
        /// <summary>
        /// Starts false, since only an assignment after construction changes it.
        /// </summary>
        public bool cancel;
    };
}
