/*
 * Wraps one boolean that is passed to the constructor and kept in a public, writable field.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnLockedEvent
	{
		public bool value;
		public DITextValidatorEvents_OnLockedEvent(bool value)
		{
			this.value = value;
		}
	}
}
