/*
 * Holds the rectangle of a selected symbol as an interface reference, which the constructor stores
 * without any null check.
 */
using FREngine;

namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnSymbolSelectedEvent
    {
        public IFRRectangle symbolRect;

        public DITextEditorEvents_OnSymbolSelectedEvent(IFRRectangle symbolRect)
        {
            this.symbolRect = symbolRect;
        }
    }
}
