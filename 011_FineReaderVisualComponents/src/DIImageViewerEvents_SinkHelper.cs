/*
 * Receives the image viewer's COM event calls and forwards each one, with its arguments unchanged,
 * to a matching public delegate field. An event whose field is null does nothing. Events that can
 * be vetoed carry a cancel flag, and the handler's choice goes back to the component through it.
 * The fields are read at call time, so the code that owns the sink can fill or change them at any
 * point.
 */
using FREngine;
using System.Runtime.InteropServices;
namespace FineReaderVisualComponents
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM reaches the sink only
	/// through the event interface it implements; FHidden keeps the type out of type library
	/// browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DIImageViewerEvents_SinkHelper : DIImageViewerEvents
	{
		/// <summary>
		/// The key events pass cancel as out. Whatever value the component passed is
		/// dropped, and the delegate must assign the flag.
		/// </summary>
		public void OnKeyDown(int keyCode, int count, int flags, ref bool cancel)
		{
			// If no handler is set, cancel is not touched and the component gets back the value it
			// passed in; the value is replaced only when a handler runs.
			if (m_OnKeyDownDelegate != null)
			{
				m_OnKeyDownDelegate(keyCode, count, flags, out cancel);
			}
		}
		public void OnKeyUp(int keyCode, int count, int flags, ref bool cancel)
		{
			if (m_OnKeyUpDelegate != null)
			{
				m_OnKeyUpDelegate(keyCode, count, flags, out cancel);
			}
		}
		public void OnChar(int character, int count, int flags, ref bool cancel)
		{
			if (m_OnCharDelegate != null)
			{
				m_OnCharDelegate(character, count, flags, out cancel);
			}
		}
		/// <summary>
		/// Mouse notifications have no cancel, so a handler cannot stop their default
		/// processing.
		/// </summary>
		public void OnMouseButtonDown(MouseButtonEnum button, int flags, int x, int y)
		{
			if (m_OnMouseButtonDownDelegate != null)
			{
				m_OnMouseButtonDownDelegate(button, flags, x, y);
			}
		}
		public void OnMouseButtonUp(MouseButtonEnum button, int flags, int x, int y)
		{
			if (m_OnMouseButtonUpDelegate != null)
			{
				m_OnMouseButtonUpDelegate(button, flags, x, y);
			}
		}
		public void OnMouseDoubleClick(int flags, int x, int y)
		{
			if (m_OnMouseDoubleClickDelegate != null)
			{
				m_OnMouseDoubleClickDelegate(flags, x, y);
			}
		}
		public void OnMouseMove(int flags, int x, int y)
		{
			if (m_OnMouseMoveDelegate != null)
			{
				m_OnMouseMoveDelegate(flags, x, y);
			}
		}
		/// <summary>
		/// The wheel values are forwarded unchanged.
		/// </summary>
		public void OnMouseWheel(int flags, int zDelta, int x, int y)
		{
			if (m_OnMouseWheelDelegate != null)
			{
				m_OnMouseWheelDelegate(flags, zDelta, x, y);
			}
		}
		/// <summary>
		/// Scroll codes, position and count are passed on unchanged, and cancel follows the same
		/// out rule as the key events, so the handler's assignment is all the component gets back.
		/// </summary>
		public void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, ref bool cancel)
		{
			if (m_OnScrollDelegate != null)
			{
				m_OnScrollDelegate(horzScrollBarCode, vertScrollBarCode, position, count, out cancel);
			}
		}
		/// <summary>
		/// scaleValue is passed as given, with no range check here; with no handler the incoming
		/// flag is returned as it came.
		/// </summary>
		public void OnScale(int scaleValue, ref bool cancel)
		{
			if (m_OnScaleDelegate != null)
			{
				m_OnScaleDelegate(scaleValue, out cancel);
			}
		}
		/// <summary>
		/// This is only a notification with no cancel flag, so the handler cannot block the change
		/// it reports.
		/// </summary>
		public void OnVisibleDocumentAreaChange(FRRectangle rect)
		{
			if (m_OnVisibleDocumentAreaChangeDelegate != null)
			{
				m_OnVisibleDocumentAreaChangeDelegate(rect);
			}
		}
		/// <summary>
		/// Unlike most handlers, the read and analyze handlers take cancel by ref. The
		/// component's incoming value is therefore visible to them, and it is kept if they do not
		/// change it.
		/// </summary>
		public void OnReadPage(ref bool cancel)
		{
			if (m_OnReadPageDelegate != null)
			{
				m_OnReadPageDelegate(ref cancel);
			}
		}
		public void OnReadBlocks(IntsCollection ids, ref bool cancel)
		{
			if (m_OnReadBlocksDelegate != null)
			{
				m_OnReadBlocksDelegate(ids, ref cancel);
			}
		}
		public void OnAnalyzePage(ref bool cancel)
		{
			if (m_OnAnalyzePageDelegate != null)
			{
				m_OnAnalyzePageDelegate(ref cancel);
			}
		}
		public void OnAnalyzeRegion(Region region, ref bool cancel)
		{
			if (m_OnAnalyzeRegionDelegate != null)
			{
				m_OnAnalyzeRegionDelegate(region, ref cancel);
			}
		}
		public void OnAnalyzeTable(int blockIndex, ref bool cancel)
		{
			if (m_OnAnalyzeTableDelegate != null)
			{
				m_OnAnalyzeTableDelegate(blockIndex, ref cancel);
			}
		}
		/// <summary>
		/// Reports one block's selection state as the bool selected; there is nothing to veto.
		/// </summary>
		public void OnBlockSelectionChanged(int blockIndex, bool selected)
		{
			if (m_OnBlockSelectionChangedDelegate != null)
			{
				m_OnBlockSelectionChangedDelegate(blockIndex, selected);
			}
		}
		public void OnTableCellsSelected(int blockIndex, FRRectangle rect)
		{
			if (m_OnTableCellsSelectedDelegate != null)
			{
				m_OnTableCellsSelectedDelegate(blockIndex, rect);
			}
		}
		/// <summary>
		/// The tool events from here through OnToolEraseRect all forward cancel through an out
		/// parameter, so each handler fully decides the returned flag.
		/// </summary>
		public void OnToolAddBlock(BlockTypeEnum type, FRRectangle rect, ref bool cancel)
		{
			if (m_OnToolAddBlockDelegate != null)
			{
				m_OnToolAddBlockDelegate(type, rect, out cancel);
			}
		}
		/// <summary>
		/// ids and region arrive together in one call, and a single cancel value answers for the
		/// whole set of ids.
		/// </summary>
		public void OnToolChangeBlockRegion(IntsCollection ids, Region region, ref bool cancel)
		{
			if (m_OnToolChangeBlockRegionDelegate != null)
			{
				m_OnToolChangeBlockRegionDelegate(ids, region, out cancel);
			}
		}
		public void OnDeleteBlocks(IntsCollection ids, ref bool cancel)
		{
			if (m_OnDeleteBlocksDelegate != null)
			{
				m_OnDeleteBlocksDelegate(ids, out cancel);
			}
		}
		/// <summary>
		/// All four table arguments pass through unchanged, with position in the component's own
		/// units; the sink neither validates nor converts them.
		/// </summary>
		public void OnToolChangeTable(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator, ref bool cancel)
		{
			if (m_OnToolChangeTableDelegate != null)
			{
				m_OnToolChangeTableDelegate(blockIndex, position, isVerticalSeparator, deleteSeparator, out cancel);
			}
		}
		/// <summary>
		/// pageIndex comes after the rectangle here, the reverse of OnCorrectPerspective, where the
		/// page index comes first; the delegate takes the same order as this method.
		/// </summary>
		public void OnToolEraseRect(FRRectangle rect, int pageIndex, ref bool cancel)
		{
			if (m_OnToolEraseRectDelegate != null)
			{
				m_OnToolEraseRectDelegate(rect, pageIndex, out cancel);
			}
		}
		/// <summary>
		/// OnActivePageChanged only reports, while OnActivePageChanging below can veto the switch
		/// through its out cancel.
		/// </summary>
		public void OnActivePageChanged(FRPage activePage)
		{
			if (m_OnActivePageChangedDelegate != null)
			{
				m_OnActivePageChangedDelegate(activePage);
			}
		}
		public void OnActivePageChanging(FRPage newActivePage, ref bool cancel)
		{
			if (m_OnActivePageChangingDelegate != null)
			{
				m_OnActivePageChangingDelegate(newActivePage, out cancel);
			}
		}
		/// <summary>
		/// percentCompleted is forwarded without a range check, and the out cancel lets a handler
		/// answer on each progress call.
		/// </summary>
		public void OnProgress(int percentCompleted, ref bool cancel)
		{
			if (m_OnProgressDelegate != null)
			{
				m_OnProgressDelegate(percentCompleted, out cancel);
			}
		}
		/// <summary>
		/// blockIndex and the coordinates are forwarded together with no cancel, unlike
		/// OnMouseDoubleClick, which carries no block index.
		/// </summary>
		public void OnAfterDblClick(int blockIndex, int x, int y)
		{
			if (m_OnAfterDblClickDelegate != null)
			{
				m_OnAfterDblClickDelegate(blockIndex, x, y);
			}
		}
		public void OnSelectTool(BoxEditorToolEnum tool)
		{
			if (m_OnSelectToolDelegate != null)
			{
				m_OnSelectToolDelegate(tool);
			}
		}
		/// <summary>
		/// indicesColl and menuItem are forwarded together, so one handler serves every edit
		/// command and can tell them apart by menuItem.
		/// </summary>
		public void OnEditImages(IntsCollection indicesColl, MenuItemEnum menuItem, ref bool cancel)
		{
			if (m_OnEditImagesDelegate != null)
			{
				m_OnEditImagesDelegate(indicesColl, menuItem, out cancel);
			}
		}
		/// <summary>
		/// Only one resolution value, dpiX, is passed; this interface has no separate vertical
		/// value.
		/// </summary>
		public void OnCorrectResolution(IntsCollection indicesColl, int dpiX, ref bool cancel)
		{
			if (m_OnCorrectResolutionDelegate != null)
			{
				m_OnCorrectResolutionDelegate(indicesColl, dpiX, out cancel);
			}
		}
		public void OnCropImages(IntsCollection indicesColl, FRRectangle cropRectangle, ref bool cancel)
		{
			if (m_OnCropImagesDelegate != null)
			{
				m_OnCropImagesDelegate(indicesColl, cropRectangle, out cancel);
			}
		}
		/// <summary>
		/// splitRegions is passed through with indicesColl, and the sink does not compare their
		/// counts or contents.
		/// </summary>
		public void OnSplitImages(IntsCollection indicesColl, RegionsCollection splitRegions, ref bool cancel)
		{
			if (m_OnSplitImagesDelegate != null)
			{
				m_OnSplitImagesDelegate(indicesColl, splitRegions, out cancel);
			}
		}
		/// <summary>
		/// The four corners go in clockwise order from top-left, and the delegate takes them in
		/// that same order, so swapping two arguments would swap corners without any error.
		/// </summary>
		public void OnCorrectPerspective(int pageIndex, Point topLeft, Point topRight, Point bottomRight, Point bottomLeft, ref bool cancel)
		{
			if (m_OnCorrectPerspectiveDelegate != null)
			{
				m_OnCorrectPerspectiveDelegate(pageIndex, topLeft, topRight, bottomRight, bottomLeft, out cancel);
			}
		}
		public void OnLocked(bool locked)
		{
			if (m_OnLockedDelegate != null)
			{
				m_OnLockedDelegate(locked);
			}
		}
		/// <summary>
		/// This event and the three after it carry no arguments at all and only signal that
		/// something happened.
		/// </summary>
		public void OnOptionsChanged()
		{
			if (m_OnOptionsChangedDelegate != null)
			{
				m_OnOptionsChangedDelegate();
			}
		}
		public void OnPagesSelectionChanged()
		{
			if (m_OnPagesSelectionChangedDelegate != null)
			{
				m_OnPagesSelectionChangedDelegate();
			}
		}
		/// <summary>
		/// Started and finished arrive as two separate calls, and the sink keeps no state between
		/// them, so any pairing is left to the handlers.
		/// </summary>
		public void OnLongOperationStarted()
		{
			if (m_OnLongOperationStartedDelegate != null)
			{
				m_OnLongOperationStartedDelegate();
			}
		}
		public void OnLongOperationFinished()
		{
			if (m_OnLongOperationFinishedDelegate != null)
			{
				m_OnLongOperationFinishedDelegate();
			}
		}
		public void OnBlockAdded(int blockId)
		{
			if (m_OnBlockAddedDelegate != null)
			{
				m_OnBlockAddedDelegate(blockId);
			}
		}
		/// <summary>
		/// Unlike OnBlockAdded, which only reports a new block id, a block type change can be
		/// refused through the out cancel.
		/// </summary>
		public void OnChangeBlockType(int blockId, BlockTypeEnum blockType, ref bool cancel)
		{
			if (m_OnChangeBlockTypeDelegate != null)
			{
				m_OnChangeBlockTypeDelegate(blockId, blockType, out cancel);
			}
		}
		/// <summary>
		/// Every field is set to its default, so a new sink forwards nothing until delegates are
		/// assigned; because the constructor is internal, only code in this assembly can create a
		/// sink.
		/// </summary>
		internal DIImageViewerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnKeyDownDelegate = null;
			m_OnKeyUpDelegate = null;
			m_OnCharDelegate = null;
			m_OnMouseButtonDownDelegate = null;
			m_OnMouseButtonUpDelegate = null;
			m_OnMouseDoubleClickDelegate = null;
			m_OnMouseMoveDelegate = null;
			m_OnMouseWheelDelegate = null;
			m_OnScrollDelegate = null;
			m_OnScaleDelegate = null;
			m_OnVisibleDocumentAreaChangeDelegate = null;
			m_OnReadPageDelegate = null;
			m_OnReadBlocksDelegate = null;
			m_OnAnalyzePageDelegate = null;
			m_OnAnalyzeRegionDelegate = null;
			m_OnAnalyzeTableDelegate = null;
			m_OnBlockSelectionChangedDelegate = null;
			m_OnTableCellsSelectedDelegate = null;
			m_OnToolAddBlockDelegate = null;
			m_OnToolChangeBlockRegionDelegate = null;
			m_OnDeleteBlocksDelegate = null;
			m_OnToolChangeTableDelegate = null;
			m_OnToolEraseRectDelegate = null;
			m_OnActivePageChangedDelegate = null;
			m_OnActivePageChangingDelegate = null;
			m_OnProgressDelegate = null;
			m_OnAfterDblClickDelegate = null;
			m_OnSelectToolDelegate = null;
			m_OnEditImagesDelegate = null;
			m_OnCorrectResolutionDelegate = null;
			m_OnCropImagesDelegate = null;
			m_OnSplitImagesDelegate = null;
			m_OnCorrectPerspectiveDelegate = null;
			m_OnLockedDelegate = null;
			m_OnOptionsChangedDelegate = null;
			m_OnPagesSelectionChangedDelegate = null;
			m_OnLongOperationStartedDelegate = null;
			m_OnLongOperationFinishedDelegate = null;
			m_OnBlockAddedDelegate = null;
			m_OnChangeBlockTypeDelegate = null;
		}
		/// <summary>
		/// One public delegate per event method; a null field makes that event a no-op, and a field
		/// assigned later takes effect on the next call without registering the sink again.
		/// </summary>
		public DIImageViewerEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
		public DIImageViewerEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
		public DIImageViewerEvents_OnCharEventHandler m_OnCharDelegate;
		public DIImageViewerEvents_OnMouseButtonDownEventHandler m_OnMouseButtonDownDelegate;
		public DIImageViewerEvents_OnMouseButtonUpEventHandler m_OnMouseButtonUpDelegate;
		public DIImageViewerEvents_OnMouseDoubleClickEventHandler m_OnMouseDoubleClickDelegate;
		public DIImageViewerEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
		public DIImageViewerEvents_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
		public DIImageViewerEvents_OnScrollEventHandler m_OnScrollDelegate;
		public DIImageViewerEvents_OnScaleEventHandler m_OnScaleDelegate;
		public DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler m_OnVisibleDocumentAreaChangeDelegate;
		public DIImageViewerEvents_OnReadPageEventHandler m_OnReadPageDelegate;
		public DIImageViewerEvents_OnReadBlocksEventHandler m_OnReadBlocksDelegate;
		public DIImageViewerEvents_OnAnalyzePageEventHandler m_OnAnalyzePageDelegate;
		public DIImageViewerEvents_OnAnalyzeRegionEventHandler m_OnAnalyzeRegionDelegate;
		public DIImageViewerEvents_OnAnalyzeTableEventHandler m_OnAnalyzeTableDelegate;
		public DIImageViewerEvents_OnBlockSelectionChangedEventHandler m_OnBlockSelectionChangedDelegate;
		public DIImageViewerEvents_OnTableCellsSelectedEventHandler m_OnTableCellsSelectedDelegate;
		public DIImageViewerEvents_OnToolAddBlockEventHandler m_OnToolAddBlockDelegate;
		public DIImageViewerEvents_OnToolChangeBlockRegionEventHandler m_OnToolChangeBlockRegionDelegate;
		public DIImageViewerEvents_OnDeleteBlocksEventHandler m_OnDeleteBlocksDelegate;
		public DIImageViewerEvents_OnToolChangeTableEventHandler m_OnToolChangeTableDelegate;
		public DIImageViewerEvents_OnToolEraseRectEventHandler m_OnToolEraseRectDelegate;
		public DIImageViewerEvents_OnActivePageChangedEventHandler m_OnActivePageChangedDelegate;
		public DIImageViewerEvents_OnActivePageChangingEventHandler m_OnActivePageChangingDelegate;
		public DIImageViewerEvents_OnProgressEventHandler m_OnProgressDelegate;
		public DIImageViewerEvents_OnAfterDblClickEventHandler m_OnAfterDblClickDelegate;
		public DIImageViewerEvents_OnSelectToolEventHandler m_OnSelectToolDelegate;
		public DIImageViewerEvents_OnEditImagesEventHandler m_OnEditImagesDelegate;
		public DIImageViewerEvents_OnCorrectResolutionEventHandler m_OnCorrectResolutionDelegate;
		public DIImageViewerEvents_OnCropImagesEventHandler m_OnCropImagesDelegate;
		public DIImageViewerEvents_OnSplitImagesEventHandler m_OnSplitImagesDelegate;
		public DIImageViewerEvents_OnCorrectPerspectiveEventHandler m_OnCorrectPerspectiveDelegate;
		public DIImageViewerEvents_OnLockedEventHandler m_OnLockedDelegate;
		public DIImageViewerEvents_OnOptionsChangedEventHandler m_OnOptionsChangedDelegate;
		public DIImageViewerEvents_OnPagesSelectionChangedEventHandler m_OnPagesSelectionChangedDelegate;
		public DIImageViewerEvents_OnLongOperationStartedEventHandler m_OnLongOperationStartedDelegate;
		public DIImageViewerEvents_OnLongOperationFinishedEventHandler m_OnLongOperationFinishedDelegate;
		public DIImageViewerEvents_OnBlockAddedEventHandler m_OnBlockAddedDelegate;
		public DIImageViewerEvents_OnChangeBlockTypeEventHandler m_OnChangeBlockTypeDelegate;
		/// <summary>
		/// Holds the connection cookie; the command event provider in this document stores the
		/// cookie returned by Advise on its sink and later passes it to Unadvise.
		/// </summary>
		public int m_dwCookie;
	}
}
