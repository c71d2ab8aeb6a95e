/*
 * Carries a scale value and a cancel flag; the flag starts false because the constructor does not
 * assign it.
 */
namespace AxFineReaderVisualComponents
{
    public class DITextEditorEvents_OnScaleEvent
    {
        public int scaleValue;
        public bool cancel;

        public DITextEditorEvents_OnScaleEvent(int scaleValue)
        {
            this.scaleValue = scaleValue;
        }
    }
}
