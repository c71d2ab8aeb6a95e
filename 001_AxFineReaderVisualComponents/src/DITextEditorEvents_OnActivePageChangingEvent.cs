/*
 * Carries a page and a cancel flag, but the constructor stores only the page.
 */
using FREngine;

namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnActivePageChangingEvent
    {
        public FRPage page;
        /// <summary>
        /// The constructor never assigns this, so it starts false.
        /// </summary>
        public bool cancel;

        public DITextEditorEvents_OnActivePageChangingEvent(FRPage page)
        {
            this.page = page;
        }
    }
}
