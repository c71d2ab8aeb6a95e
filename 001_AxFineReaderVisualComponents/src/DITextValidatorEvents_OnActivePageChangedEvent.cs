/*
 * Carries the FREngine page passed to its constructor in a public field that any holder may
 * reassign.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnActivePageChangedEvent
	{
		public FREngine.FRPage page;
		public DITextValidatorEvents_OnActivePageChangedEvent(FREngine.FRPage page)
		{
			this.page = page;
		}
	}
}
