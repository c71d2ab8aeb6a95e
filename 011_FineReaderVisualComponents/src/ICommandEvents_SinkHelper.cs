/*
 * Forwards the COM OnCommand call to one optional delegate, which must assign checkDefaultHandler;
 * with no delegate the caller's value comes back unchanged.
 */
using System.Security.Permissions;
using System.Runtime.InteropServices;
namespace FineReaderVisualComponents
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ICommandEvents_SinkHelper : ICommandEvents
	{
		public void OnCommand(MenuItemEnum command, ref bool checkDefaultHandler)
		{
			if (m_OnCommandDelegate != null)
			{
				m_OnCommandDelegate(command, out checkDefaultHandler);
			}
		}
		internal ICommandEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnCommandDelegate = null;
		}
		public ICommandEvents_OnCommandEventHandler m_OnCommandDelegate;
		public int m_dwCookie;
	}
}
