/*
 * Carries a key code, count and flags from the constructor, with a cancel flag left for later
 * assignment.
 */
namespace AxFineReaderVisualComponents
{
    public class DIZoomViewerEvents_OnKeyUpEvent
    {
        public DIZoomViewerEvents_OnKeyUpEvent(int keyCode, int count, int flags)
        {
            this.keyCode = keyCode;
            this.count = count;
            this.flags = flags;
        }
        public int keyCode;
        public int count;
        public int flags;
        /// <summary>
        /// Starts false, because the constructor never assigns it.
        /// </summary>
        public bool cancel;
    };
}
