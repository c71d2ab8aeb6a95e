/*
 * Holds a character code, a count and flags given at construction, plus a cancel flag.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnCharEvent
	{
		public int character;
		public int count;
		public int flags;
		/// <summary>
		/// The constructor leaves it unset, so it starts false.
		/// </summary>
		public bool cancel;
		public DITextValidatorEvents_OnCharEvent(int character, int count, int flags)
		{
			this.character = character;
			this.count = count;
			this.flags = flags;
		}
	}
}
