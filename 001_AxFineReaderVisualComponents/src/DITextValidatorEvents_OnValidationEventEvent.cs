/*
 * Holds a reaction command and a SpellWord replacement in public fields; the parameterless
 * constructor sets neither, so both start at their type defaults.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnValidationEventEvent
	{
		public FineReaderVisualComponents.TextValidatorCommandEnum reaction;
		public FineReaderVisualComponents.SpellWord replacement;
		public DITextValidatorEvents_OnValidationEventEvent()
		{
		}
	}
}
