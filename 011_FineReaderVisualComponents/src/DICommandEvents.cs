/*
 * Declares three COM event interfaces, each with one method at dispatch ID 1, and for each a
 * delegate of the same signature that a handler can use; OnCommand returns a Cancel flag through
 * its out parameter.
 */
namespace FineReaderVisualComponents
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Dispatch-only interfaces are called through IDispatch by DispId, so each DispId must match
	/// the type library's dispatch ID.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("D5924C80-B890-4B73-93A6-EE61FD369D5E")]
	public interface DICommandEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnCommand([In] MenuItemEnum MenuItem, out bool Cancel);
	}

	/// <summary>
	/// Marked not COM-visible, so the delegate stays out of what COM clients see.
	/// </summary>
	[ComVisible(false)]
	public delegate void DICommandEvents_OnCommandEventHandler([In] MenuItemEnum MenuItem, out bool Cancel);

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("F17E7D99-F244-4B1C-8949-BE8A621429FB")]
	public interface DIComponentSynchronizerEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnSynchronizationOver(SynchronizationOperationEnum Operation);
	}

	[ComVisible(false)]
	public delegate void DIComponentSynchronizerEvents_OnSynchronizationOverEventHandler(SynchronizationOperationEnum Operation);

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("D1DA6B28-7007-4AE3-A305-4CB117576EEB")]
	public interface DIDocumentIndexerEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnClick([In][MarshalAs(UnmanagedType.BStr)] string Text);
	}

	[ComVisible(false)]
	public delegate void DIDocumentIndexerEvents_OnClickEventHandler([In][MarshalAs(UnmanagedType.BStr)] string Text);
}
