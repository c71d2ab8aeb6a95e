/*
 * Holds horizontal and vertical scroll bar codes, a position and a count from the constructor,
 * plus a cancel flag.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using AxHost = System.Windows.Forms.AxHost;
namespace AxFineReaderVisualComponents
{
	public class DITextValidatorEvents_OnScrollEvent
	{
		public int horzScrollBarCode;
		public int vertScrollBarCode;
		public int position;
		public int count;
		/// <summary>
		/// The constructor does not set it, so it starts false.
		/// </summary>
		public bool cancel;
		public DITextValidatorEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
		{
			this.horzScrollBarCode = horzScrollBarCode;
			this.vertScrollBarCode = vertScrollBarCode;
			this.position = position;
			this.count = count;
		}
	}
}
