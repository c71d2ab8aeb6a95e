/*
 * Declares the dispatch event interface that a COM event source calls for key, mouse, scroll,
 * block, table, page and image-editing events, with one managed delegate type per event carrying
 * the same parameters. The source invokes each event by its DispId through IDispatch, so the
 * DispId numbers and parameter types are what tie a call to a method. Many events give the handler
 * a Cancel flag. Where it is out, the handler must assign it; where it is ref, it arrives holding
 * a value the handler may keep. The delegates are hidden from COM and serve as the handler types
 * managed code attaches for the same events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using FREngine;

namespace FineReaderVisualComponents
{
	/// <summary>
	/// A dispatch-only interface: every member is reached through IDispatch::Invoke by its DispId
	/// rather than by vtable slot, so reordering methods is harmless, but changing a DispId or a
	/// parameter type breaks the match with the calling source. A sink is matched to the source by
	/// the Guid, which must stay as it is.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("E64B11AB-19A3-48DE-9FA7-F80327A9BC18")]
	public interface DIImageViewerEvents
	{
		/// <summary>
		/// InternalCall leaves these members without managed bodies; they exist only as interop
		/// declarations. Cancel is out, so under C# rules any implementation must assign it on
		/// every return path, even when it does not want to cancel.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(1)]
		void OnKeyDown([In] int KeyCode, [In] int Count, [In] int Flags, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(2)]
		void OnKeyUp([In] int KeyCode, [In] int Count, [In] int Flags, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(3)]
		void OnChar([In] int Character, [In] int Count, [In] int Flags, out bool Cancel);

		/// <summary>
		/// Unlike the keyboard events above, the mouse button events carry no Cancel parameter, so
		/// a handler can observe the click but has no way to veto it through the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(4)]
		void OnMouseButtonDown([In] MouseButtonEnum MouseButton, [In] int Flags, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(5)]
		void OnMouseButtonUp([In] MouseButtonEnum MouseButton, [In] int Flags, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(6)]
		void OnMouseDoubleClick([In] int Flags, [In] int X, [In] int Y);

		/// <summary>
		/// Move, double-click and wheel events likewise return nothing to the source; whatever the
		/// handler does has no effect through its parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(7)]
		void OnMouseMove([In] int Flags, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(8)]
		void OnMouseWheel([In] int Flags, [In] int ZDelta, [In] int X, [In] int Y);

		/// <summary>
		/// One call carries both a horizontal and a vertical scroll bar code, plus Position and
		/// Count, and a single Cancel vetoes the whole scroll.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(9)]
		void OnScroll([In] int HorzScrollBarCode, [In] int VertScrollBarCode, [In] int Position, [In] int Count, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(10)]
		void OnScale([In] int ScaleValue, out bool Cancel);

		/// <summary>
		/// The rectangle is marshalled as a COM interface reference (UnmanagedType.Interface), not
		/// as a value struct, so the handler reads its fields through that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(12)]
		void OnVisibleDocumentAreaChange([MarshalAs(UnmanagedType.Interface)] FRRectangle Value);

		/// <summary>
		/// Here Cancel is ref with In and Out. It enters holding the source's current value, and
		/// whatever the handler leaves in it goes back. A handler that never touches it passes the
		/// incoming value through instead of forcing false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(13)]
		void OnReadPage([In][Out] ref bool Cancel);

		/// <summary>
		/// BlocksIndices is an interface reference to the source's collection, not a managed array,
		/// so it is read through its COM members. A single Cancel applies to the whole set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(14)]
		void OnReadBlocks([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksIndices, [In][Out] ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(15)]
		void OnAnalyzePage([In][Out] ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(16)]
		void OnAnalyzeRegion([MarshalAs(UnmanagedType.Interface), In] Region Region, [In][Out] ref bool Cancel);

		/// <summary>
		/// The table analysis event names its block by one int index, unlike the block-reading
		/// event, which takes a collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
		[DispId(17)]
		void OnAnalyzeTable([In] int blockIndex, [In][Out] ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void OnBlockSelectionChanged([In] int blockIndex, [In] bool Selected);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void OnTableCellsSelected([In] int blockIndex, [MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect);

		/// <summary>
		/// OnToolAddBlock passes the block type and its rectangle together. Because Cancel is out,
		/// the handler must assign it, and setting it true refuses the addition as a whole.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void OnToolAddBlock([In] BlockTypeEnum type, [MarshalAs(UnmanagedType.Interface), In] FRRectangle BlockRect, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void OnToolChangeBlockRegion([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksToChange, [MarshalAs(UnmanagedType.Interface), In] Region NewRegion, out bool Cancel);

		/// <summary>
		/// One Cancel covers every index in BlocksToDelete, so the handler cannot refuse just part
		/// of the set through this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void OnDeleteBlocks([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksToDelete, out bool Cancel);

		/// <summary>
		/// The table edit is described entirely by scalars: the block index, a Position, and two
		/// flags for separator orientation and deletion, with Cancel as the only output.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void OnToolChangeTable([In] int blockIndex, [In] int Position, [In] bool IsVerticalSeparator, [In] bool DeleteSeparator, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void OnToolEraseRect([MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect, [In] int PageIndex, out bool Cancel);

		/// <summary>
		/// OnActivePageChanging has a Cancel while OnActivePageChanged does not. Only the Changing
		/// call can stop a page switch; the Changed call is a notification alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void OnActivePageChanged([MarshalAs(UnmanagedType.Interface), In] FRPage Page);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void OnActivePageChanging([MarshalAs(UnmanagedType.Interface), In] FRPage Page, out bool Cancel);

		/// <summary>
		/// Progress arrives as a plain int Percentage, and because Cancel is out, every progress
		/// handler must decide on each call whether to stop.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		void OnProgress([In] int Percentage, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void OnAfterDblClick([In] int blockIndex, [In] int X, [In] int Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void OnSelectTool([In] BoxEditorToolEnum SelectedTool);

		/// <summary>
		/// The image edit events take the affected pages as an IntsCollection of page indices, with
		/// one Cancel for the whole batch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		void OnEditImages([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [In] MenuItemEnum MenuItem, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		void OnCorrectResolution([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [In] int NewResolution, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		void OnCropImages([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect, out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		void OnSplitImages([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), In] RegionsCollection Regions, out bool Cancel);

		/// <summary>
		/// The four corner Points arrive as separate interface references, in clockwise order
		/// starting at the top left, all for the single page given by PageIndex.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		void OnCorrectPerspective([In] int PageIndex, [MarshalAs(UnmanagedType.Interface), In] Point TopLeft, [MarshalAs(UnmanagedType.Interface), In] Point TopRight, [MarshalAs(UnmanagedType.Interface), In] Point BottomRight, [MarshalAs(UnmanagedType.Interface), In] Point BottomLeft,
			out bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		void OnLocked([In] bool Value);

		/// <summary>
		/// These notifications carry no arguments at all, so a handler learns only that the event
		/// happened.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void OnOptionsChanged();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void OnPagesSelectionChanged();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		void OnLongOperationStarted();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		void OnLongOperationFinished();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		void OnBlockAdded([In] int blockIndex);

		/// <summary>
		/// The block here is identified by Index together with the requested BlockTypeEnum, and
		/// Cancel refuses the type change.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		void OnChangeBlockType([In] int Index, [In] BlockTypeEnum NewType, out bool Cancel);
	}

	/// <summary>
	/// Each delegate below repeats one interface method's parameter list so managed code can attach
	/// handlers for that event. ComVisible(false) keeps these delegates out of what COM sees. On a
	/// multicast delegate with out Cancel, every handler must assign it, and the caller sees only
	/// the value from the last handler run.
	/// </summary>
	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnKeyDownEventHandler([In] int KeyCode, [In] int Count, [In] int Flags, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnKeyUpEventHandler([In] int KeyCode, [In] int Count, [In] int Flags, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnCharEventHandler([In] int Character, [In] int Count, [In] int Flags, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnMouseButtonDownEventHandler([In] MouseButtonEnum MouseButton, [In] int Flags, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnMouseButtonUpEventHandler([In] MouseButtonEnum MouseButton, [In] int Flags, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnMouseDoubleClickEventHandler([In] int Flags, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnMouseMoveEventHandler([In] int Flags, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnMouseWheelEventHandler([In] int Flags, [In] int ZDelta, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnScrollEventHandler([In] int HorzScrollBarCode, [In] int VertScrollBarCode, [In] int Position, [In] int Count, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnScaleEventHandler([In] int ScaleValue, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler([MarshalAs(UnmanagedType.Interface)] FRRectangle Value);

	/// <summary>
	/// With ref Cancel on a multicast delegate, handlers run in turn and each sees the value the
	/// previous one left. A true set by one handler survives unless a later handler resets it.
	/// </summary>
	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnReadPageEventHandler([In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnReadBlocksEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksIndices, [In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnAnalyzePageEventHandler([In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnAnalyzeRegionEventHandler([MarshalAs(UnmanagedType.Interface), In] Region Region, [In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnAnalyzeTableEventHandler([In] int blockIndex, [In][Out] ref bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnBlockSelectionChangedEventHandler([In] int blockIndex, [In] bool Selected);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnTableCellsSelectedEventHandler([In] int blockIndex, [MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnToolAddBlockEventHandler([In] BlockTypeEnum type, [MarshalAs(UnmanagedType.Interface), In] FRRectangle BlockRect, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnToolChangeBlockRegionEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksToChange, [MarshalAs(UnmanagedType.Interface), In] Region NewRegion, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnDeleteBlocksEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection BlocksToDelete, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnToolChangeTableEventHandler([In] int blockIndex, [In] int Position, [In] bool IsVerticalSeparator, [In] bool DeleteSeparator, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnToolEraseRectEventHandler([MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect, [In] int PageIndex, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnActivePageChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] FRPage Page);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnActivePageChangingEventHandler([MarshalAs(UnmanagedType.Interface), In] FRPage Page, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnProgressEventHandler([In] int Percentage, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnAfterDblClickEventHandler([In] int blockIndex, [In] int X, [In] int Y);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnSelectToolEventHandler([In] BoxEditorToolEnum SelectedTool);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnEditImagesEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [In] MenuItemEnum MenuItem, out bool Cancel);

	/// <summary>
	/// The delegates for crop, split, perspective and resolution appear in a different order from
	/// their interface methods. Only each delegate's signature has to match its method.
	/// </summary>
	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnCropImagesEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), In] FRRectangle Rect, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnSplitImagesEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [MarshalAs(UnmanagedType.Interface), In] RegionsCollection Regions, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnCorrectPerspectiveEventHandler([In] int PageIndex, [MarshalAs(UnmanagedType.Interface), In] Point TopLeft, [MarshalAs(UnmanagedType.Interface), In] Point TopRight, [MarshalAs(UnmanagedType.Interface), In] Point BottomRight, [MarshalAs(UnmanagedType.Interface), In] Point BottomLeft, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnCorrectResolutionEventHandler([MarshalAs(UnmanagedType.Interface), In] IntsCollection PageIndices, [In] int NewResolution, out bool Cancel);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnLockedEventHandler([In] bool Value);

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnOptionsChangedEventHandler();

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnPagesSelectionChangedEventHandler();

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnLongOperationStartedEventHandler();

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnLongOperationFinishedEventHandler();

	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnBlockAddedEventHandler([In] int blockIndex);

	/// <summary>
	/// The signature mirrors OnChangeBlockType exactly, including out Cancel, so a handler written
	/// for this delegate matches the interface call one-to-one.
	/// </summary>
	[ComVisible(false)]
	public delegate void DIImageViewerEvents_OnChangeBlockTypeEventHandler([In] int Index, [In] BlockTypeEnum NewType, out bool Cancel);
}
