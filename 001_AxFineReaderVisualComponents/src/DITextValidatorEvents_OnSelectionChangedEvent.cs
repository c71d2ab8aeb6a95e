/*
 * Pairs an EditorPosition with a length, both stored from constructor arguments in public fields
 * that callers may read or overwrite.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnSelectionChangedEvent
	{
		public FineReaderVisualComponents.EditorPosition position;
		public int length;
		public DITextValidatorEvents_OnSelectionChangedEvent(FineReaderVisualComponents.EditorPosition position, int length)
		{
			this.position = position;
			this.length = length;
		}
	}
}
