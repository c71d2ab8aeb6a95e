/*
 * Carries one FREngine rectangle interface reference, given to the constructor and held in a
 * public field.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnSymbolSelectedEvent
	{
		public FREngine.IFRRectangle symbolRect;
		public DITextValidatorEvents_OnSymbolSelectedEvent(FREngine.IFRRectangle symbolRect)
		{
			this.symbolRect = symbolRect;
		}
	}
}
