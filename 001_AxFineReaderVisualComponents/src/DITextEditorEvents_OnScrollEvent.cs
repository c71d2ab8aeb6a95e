/*
 * Carries horizontal and vertical scroll-bar codes, a position and a count, each stored as passed;
 * the constructor's parameter order matches the field order.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnScrollEvent
    {
        public int horzScrollBarCode;
        public int vertScrollBarCode;
        public int position;
        public int count;
        /// <summary>
        /// The constructor never assigns this, so it starts false.
        /// </summary>
        public bool cancel;

        public DITextEditorEvents_OnScrollEvent(
            int horzScrollBarCode,
            int vertScrollBarCode,
            int position,
            int count)
        {
            this.horzScrollBarCode = horzScrollBarCode;
            this.vertScrollBarCode = vertScrollBarCode;
            this.position = position;
            this.count = count;
        }
    }
}
