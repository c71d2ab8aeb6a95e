/*
 * Carries the FREngine document passed to its constructor in a public field that any holder may
 * read or replace.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnDocumentChangedEvent
	{
		public FREngine.FRDocument document;
		public DITextValidatorEvents_OnDocumentChangedEvent(FREngine.FRDocument document)
		{
			this.document = document;
		}
	}
}
