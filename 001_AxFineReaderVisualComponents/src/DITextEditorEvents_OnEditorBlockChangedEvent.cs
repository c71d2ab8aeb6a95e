/*
 * Pairs a block index with a cell index; the constructor stores both exactly as passed and does no
 * range check, so any int, negative ones included, is kept.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnEditorBlockChangedEvent
    {
        public int blockIndex;
        public int cellIndex;

        public DITextEditorEvents_OnEditorBlockChangedEvent(int blockIndex,
            int cellIndex)
        {
            this.blockIndex = blockIndex;
            this.cellIndex = cellIndex;
        }
    }
}
