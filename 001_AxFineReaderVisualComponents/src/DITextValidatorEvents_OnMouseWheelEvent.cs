/*
 * Holds flags, zDelta and an x, y position, each stored from the constructor argument of the same
 * name in a public field.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnMouseWheelEvent
	{
		public int flags;
		public int zDelta;
		public int x;
		public int y;
		public DITextValidatorEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
		{
			this.flags = flags;
			this.zDelta = zDelta;
			this.x = x;
			this.y = y;
		}
	}
}
