/*
 * Holds the page given with an active-page-changed notification in one public field that the
 * constructor sets.
 */
using FREngine;

namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnActivePageChangedEvent
    {
        public FRPage page;

        public DITextEditorEvents_OnActivePageChangedEvent(FRPage page)
        {
            this.page = page;
        }
    }
}
