/*
 * Holds a flags value and an x, y position, each stored from the constructor argument of the same
 * name in a public field.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnMouseMoveEvent
	{
		public int flags;
		public int x;
		public int y;
		public DITextValidatorEvents_OnMouseMoveEvent(int flags, int x, int y)
		{
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
