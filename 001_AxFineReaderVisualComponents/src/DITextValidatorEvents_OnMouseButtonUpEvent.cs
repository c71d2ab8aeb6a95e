/*
 * Holds the mouse button, a flags value and an x, y position, each set by the constructor from the
 * argument of the same name.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnMouseButtonUpEvent
	{
		public FineReaderVisualComponents.MouseButtonEnum mouseButton;
		public int flags;
		public int x;
		public int y;
		public DITextValidatorEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
		{
			this.mouseButton = mouseButton;
			this.flags = flags;
			this.x = x;
			this.y = y;
		}
	}
}
