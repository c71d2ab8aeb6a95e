/*
 * Turns callbacks from the image viewer's event interface into ordinary .NET events on an
 * AxImageViewer wrapper control. The classes at the top are plain argument holders, one per
 * callback that has a payload, with public fields that copy the callback's parameters.
 * AxImageViewerEventMulticaster implements the callback interface. Each method builds one of these
 * holders, passes it to the parent's matching RaiseOn... method with the parent as sender, and for
 * vetoable callbacks reads the holder's cancel field back into the callback's out or ref parameter
 * after that call returns. Callbacks with no payload use a fresh EventArgs instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace AxFineReaderVisualComponents
{
    /// <summary>
    /// Arguments for the key-down callback. The constructor does not set cancel, so it starts as
    /// false. OnKeyDown returns whatever value is left in cancel once the raise call finishes.
    /// </summary>
    public class DIImageViewerEvents_OnKeyDownEvent
    {
        /// <summary>
        /// keyCode, count and flags are stored exactly as the callback delivered them; nothing here
        /// decodes or checks them.
        /// </summary>
        public int keyCode;
        public int count;
        public int flags;
        public bool cancel;
        public DIImageViewerEvents_OnKeyDownEvent(int keyCode, int count, int flags)
        {
            this.keyCode = keyCode;
            this.count = count;
            this.flags = flags;
        }
    }
    /// <summary>
    /// Arguments for the character callback, laid out like the key-down holder. The character code
    /// is kept as a raw int, not converted to a char.
    /// </summary>
    public class DIImageViewerEvents_OnCharEvent
    {
        public int character;
        public int count;
        public int flags;
        /// <summary>
        /// Starts false because the constructor leaves it unset. OnChar copies it into its out
        /// parameter after raising the event.
        /// </summary>
        public bool cancel;
        public DIImageViewerEvents_OnCharEvent(int character, int count, int flags)
        {
            this.character = character;
            this.count = count;
            this.flags = flags;
        }
    }
    /// <summary>
    /// Arguments for a mouse button press. There is no cancel field, and the callback returns
    /// nothing, so changes a handler makes to these fields never reach the control.
    /// </summary>
    public class DIImageViewerEvents_OnMouseButtonDownEvent
    {
        public FineReaderVisualComponents.MouseButtonEnum mouseButton;
        public int flags;
        public int x;
        public int y;
        public DIImageViewerEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
        {
            this.mouseButton = mouseButton;
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Double-click arguments carry no button value, unlike the button-down holder. They are
    /// notification-only, with no cancel.
    /// </summary>
    public class DIImageViewerEvents_OnMouseDoubleClickEvent
    {
        public int flags;
        public int x;
        public int y;
        public DIImageViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
        {
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Wheel arguments. zDelta is passed through with its sign and size unchanged, next to the same
    /// flags, x and y fields the other mouse holders use.
    /// </summary>
    public class DIImageViewerEvents_OnMouseWheelEvent
    {
        public int flags;
        public int zDelta;
        public int x;
        public int y;
        public DIImageViewerEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
        {
            this.flags = flags;
            this.zDelta = zDelta;
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Scroll arguments hold both a horizontal and a vertical scroll-bar code together with
    /// position and count, all exactly as received. They also hold a cancel flag that starts false
    /// and is returned by OnScroll.
    /// </summary>
    public class DIImageViewerEvents_OnScrollEvent
    {
        public int horzScrollBarCode;
        public int vertScrollBarCode;
        public int position;
        public int count;
        public bool cancel;
        public DIImageViewerEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
        {
            this.horzScrollBarCode = horzScrollBarCode;
            this.vertScrollBarCode = vertScrollBarCode;
            this.position = position;
            this.count = count;
        }
    }
    /// <summary>
    /// Zoom arguments hold the requested scale value unchanged. The cancel flag starts false, and
    /// OnScale copies it back into the callback's out parameter.
    /// </summary>
    public class DIImageViewerEvents_OnScaleEvent
    {
        public int scaleValue;
        public bool cancel;
        public DIImageViewerEvents_OnScaleEvent(int scaleValue)
        {
            this.scaleValue = scaleValue;
        }
    }
    /// <summary>
    /// The field is typed as the IFRRectangle interface, while the multicaster's callback receives
    /// an FRRectangle object and stores it here directly.
    /// </summary>
    public class DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent
    {
        public FREngine.IFRRectangle value;
        public DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent(FREngine.IFRRectangle value)
        {
            this.value = value;
        }
    }
    /// <summary>
    /// Unlike the out-style holders, this constructor takes the incoming cancel value. OnReadBlocks
    /// passes in its ref flag, so handlers first see the value the control sent, and the final
    /// value is written back to the same ref.
    /// </summary>
    public class DIImageViewerEvents_OnReadBlocksEvent
    {
        public FREngine.IIntsCollection blocksIndices;
        public bool cancel;
        public DIImageViewerEvents_OnReadBlocksEvent(FREngine.IIntsCollection blocksIndices, bool cancel)
        {
            this.blocksIndices = blocksIndices;
            this.cancel = cancel;
        }
    }
    /// <summary>
    /// Region-analysis arguments follow the ref pattern of the read-blocks holder. The initial
    /// cancel value comes from the callback, and the value after raising goes back through the ref
    /// parameter.
    /// </summary>
    public class DIImageViewerEvents_OnAnalyzeRegionEvent
    {
        public FREngine.IRegion region;
        public bool cancel;
        public DIImageViewerEvents_OnAnalyzeRegionEvent(FREngine.IRegion region, bool cancel)
        {
            this.region = region;
            this.cancel = cancel;
        }
    }
    /// <summary>
    /// Table-analysis arguments identify the table by block index only. The ref cancel value is
    /// handled the same way as for region analysis.
    /// </summary>
    public class DIImageViewerEvents_OnAnalyzeTableEvent
    {
        public int blockIndex;
        public bool cancel;
        public DIImageViewerEvents_OnAnalyzeTableEvent(int blockIndex, bool cancel)
        {
            this.blockIndex = blockIndex;
            this.cancel = cancel;
        }
    }
    /// <summary>
    /// Notification-only arguments with no cancel. selected tells whether the block at blockIndex
    /// was selected or deselected.
    /// </summary>
    public class DIImageViewerEvents_OnBlockSelectionChangedEvent
    {
        public int blockIndex;
        public bool selected;
        public DIImageViewerEvents_OnBlockSelectionChangedEvent(int blockIndex, bool selected)
        {
            this.blockIndex = blockIndex;
            this.selected = selected;
        }
    }
    /// <summary>
    /// The cell selection is given as a rectangle inside the table block at blockIndex. There is no
    /// cancel, so handlers can only observe it.
    /// </summary>
    public class DIImageViewerEvents_OnTableCellsSelectedEvent
    {
        public int blockIndex;
        public FREngine.IFRRectangle rect;
        public DIImageViewerEvents_OnTableCellsSelectedEvent(int blockIndex, FREngine.IFRRectangle rect)
        {
            this.blockIndex = blockIndex;
            this.rect = rect;
        }
    }
    /// <summary>
    /// Arguments for adding a block with the drawing tool. They hold the block type and its
    /// rectangle, and a cancel flag that starts false and is returned through OnToolAddBlock's out
    /// parameter.
    /// </summary>
    public class DIImageViewerEvents_OnToolAddBlockEvent
    {
        public FREngine.BlockTypeEnum type;
        public FREngine.IFRRectangle blockRect;
        public bool cancel;
        public DIImageViewerEvents_OnToolAddBlockEvent(FREngine.BlockTypeEnum type, FREngine.IFRRectangle blockRect)
        {
            this.type = type;
            this.blockRect = blockRect;
        }
    }
    /// <summary>
    /// A single change can cover several blocks, given as an index collection, together with the
    /// one region they are to take.
    /// </summary>
    public class DIImageViewerEvents_OnToolChangeBlockRegionEvent
    {
        public FREngine.IIntsCollection blocksToChange;
        public FREngine.IRegion newRegion;
        public bool cancel;
        public DIImageViewerEvents_OnToolChangeBlockRegionEvent(FREngine.IIntsCollection blocksToChange, FREngine.IRegion newRegion)
        {
            this.blocksToChange = blocksToChange;
            this.newRegion = newRegion;
        }
    }
    /// <summary>
    /// The blocks to delete are given as an index collection. cancel starts false, and
    /// OnDeleteBlocks hands back its final value.
    /// </summary>
    public class DIImageViewerEvents_OnDeleteBlocksEvent
    {
        public FREngine.IIntsCollection blocksToDelete;
        public bool cancel;
        public DIImageViewerEvents_OnDeleteBlocksEvent(FREngine.IIntsCollection blocksToDelete)
        {
            this.blocksToDelete = blocksToDelete;
        }
    }
    /// <summary>
    /// Describes one separator edit in a table block: where it is, whether it is vertical, and
    /// whether it is being deleted rather than placed. A handler can set cancel to veto it.
    /// </summary>
    public class DIImageViewerEvents_OnToolChangeTableEvent
    {
        public int blockIndex;
        public int position;
        public bool isVerticalSeparator;
        public bool deleteSeparator;
        public bool cancel;
        public DIImageViewerEvents_OnToolChangeTableEvent(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator)
        {
            this.blockIndex = blockIndex;
            this.position = position;
            this.isVerticalSeparator = isVerticalSeparator;
            this.deleteSeparator = deleteSeparator;
        }
    }
    /// <summary>
    /// Erase-rectangle arguments name the page by index as well as the rectangle. The two are
    /// stored in the order the callback gives them.
    /// </summary>
    public class DIImageViewerEvents_OnToolEraseRectEvent
    {
        public FREngine.IFRRectangle rect;
        public int pageIndex;
        public bool cancel;
        public DIImageViewerEvents_OnToolEraseRectEvent(FREngine.IFRRectangle rect, int pageIndex)
        {
            this.rect = rect;
            this.pageIndex = pageIndex;
        }
    }
    /// <summary>
    /// Unlike most holders, the page field uses the concrete FRPage type, matching the callback
    /// parameter as it is declared. It is notification-only, with no cancel.
    /// </summary>
    public class DIImageViewerEvents_OnActivePageChangedEvent
    {
        public FREngine.FRPage page;
        public DIImageViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
        {
            this.page = page;
        }
    }
    /// <summary>
    /// Progress arguments. The percentage is stored as received and is not clamped. cancel starts
    /// false, and OnProgress returns it to the control on each report.
    /// </summary>
    public class DIImageViewerEvents_OnProgressEvent
    {
        public int percentage;
        public bool cancel;
        public DIImageViewerEvents_OnProgressEvent(int percentage)
        {
            this.percentage = percentage;
        }
    }
    /// <summary>
    /// Arguments for a double click that the multicaster raises after the control's own handling.
    /// They hold the block index and the click position, with no cancel.
    /// </summary>
    public class DIImageViewerEvents_OnAfterDblClickEvent
    {
        public int blockIndex;
        public int x;
        public int y;
        public DIImageViewerEvents_OnAfterDblClickEvent(int blockIndex, int x, int y)
        {
            this.blockIndex = blockIndex;
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Holds the tool the user picked in the viewer, as the component library's tool enumeration.
    /// It is notification-only.
    /// </summary>
    public class DIImageViewerEvents_OnSelectToolEvent
    {
        public FineReaderVisualComponents.BoxEditorToolEnum selectedTool;
        public DIImageViewerEvents_OnSelectToolEvent(FineReaderVisualComponents.BoxEditorToolEnum selectedTool)
        {
            this.selectedTool = selectedTool;
        }
    }
    /// <summary>
    /// Image-edit arguments pair the affected page indices with the menu item that started the
    /// edit. They carry a cancel flag that starts false.
    /// </summary>
    public class DIImageViewerEvents_OnEditImagesEvent
    {
        public FREngine.IIntsCollection pageIndices;
        public FineReaderVisualComponents.MenuItemEnum menuItem;
        public bool cancel;
        public DIImageViewerEvents_OnEditImagesEvent(FREngine.IIntsCollection pageIndices, FineReaderVisualComponents.MenuItemEnum menuItem)
        {
            this.pageIndices = pageIndices;
            this.menuItem = menuItem;
        }
    }
    /// <summary>
    /// Holds the page indices and the new resolution value exactly as requested. There is no range
    /// check here. A handler can veto through cancel.
    /// </summary>
    public class DIImageViewerEvents_OnCorrectResolutionEvent
    {
        public FREngine.IIntsCollection pageIndices;
        public int newResolution;
        public bool cancel;
        public DIImageViewerEvents_OnCorrectResolutionEvent(FREngine.IIntsCollection pageIndices, int newResolution)
        {
            this.pageIndices = pageIndices;
            this.newResolution = newResolution;
        }
    }
    /// <summary>
    /// Crop arguments hold the target pages and one crop rectangle shared by all of them.
    /// </summary>
    public class DIImageViewerEvents_OnCropImagesEvent
    {
        public FREngine.IIntsCollection pageIndices;
        public FREngine.IFRRectangle rect;
        public bool cancel;
        public DIImageViewerEvents_OnCropImagesEvent(FREngine.IIntsCollection pageIndices, FREngine.IFRRectangle rect)
        {
            this.pageIndices = pageIndices;
            this.rect = rect;
        }
    }
    /// <summary>
    /// Split arguments hold the target pages and a collection of regions. Nothing here checks that
    /// the two collections line up.
    /// </summary>
    public class DIImageViewerEvents_OnSplitImagesEvent
    {
        public FREngine.IIntsCollection pageIndices;
        public FREngine.IRegionsCollection regions;
        public bool cancel;
        public DIImageViewerEvents_OnSplitImagesEvent(FREngine.IIntsCollection pageIndices, FREngine.IRegionsCollection regions)
        {
            this.pageIndices = pageIndices;
            this.regions = regions;
        }
    }
    /// <summary>
    /// The four corners are kept in the order top-left, top-right, bottom-right, bottom-left, the
    /// same order as the constructor and the callback. Swapping arguments at either call would
    /// assign points to the wrong corners.
    /// </summary>
    public class DIImageViewerEvents_OnCorrectPerspectiveEvent
    {
        public int pageIndex;
        public FREngine.IPoint topLeft;
        public FREngine.IPoint topRight;
        public FREngine.IPoint bottomRight;
        public FREngine.IPoint bottomLeft;
        public bool cancel;
        public DIImageViewerEvents_OnCorrectPerspectiveEvent(int pageIndex, FREngine.IPoint topLeft, FREngine.IPoint topRight, FREngine.IPoint bottomRight, FREngine.IPoint bottomLeft)
        {
            this.pageIndex = pageIndex;
            this.topLeft = topLeft;
            this.topRight = topRight;
            this.bottomRight = bottomRight;
            this.bottomLeft = bottomLeft;
        }
    }
    /// <summary>
    /// Block-type change arguments. index names the block and newType is the requested type. cancel
    /// starts false and is returned by OnChangeBlockType.
    /// </summary>
    public class DIImageViewerEvents_OnChangeBlockTypeEvent
    {
        public int index;
        public FREngine.BlockTypeEnum newType;
        public bool cancel;
        public DIImageViewerEvents_OnChangeBlockTypeEvent(int index, FREngine.BlockTypeEnum newType)
        {
            this.index = index;
            this.newType = newType;
        }
    }
    /// <summary>
    /// With ClassInterfaceType.None, COM generates no class interface for this type. COM clients
    /// reach it only through the event interface it implements.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxImageViewerEventMulticaster : FineReaderVisualComponents.DIImageViewerEvents
    {
        /// <summary>
        /// This is the control every callback is forwarded to, and it is also passed as sender, so
        /// handlers see the control rather than this sink. It is set only in the constructor. A
        /// null parent would throw on the first callback.
        /// </summary>
        private AxImageViewer parent;
        public AxImageViewerEventMulticaster(AxImageViewer parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// This shows the out-cancel pattern used by the vetoable callbacks. The fresh holder's
        /// cancel starts false, the event is raised on the parent, and the value left in e.cancel
        /// after that call becomes the result. With no handler that sets it, the result is false.
        /// </summary>
        public virtual void OnKeyDown(int keyCode, int count, int flags, out bool cancel)
        {
            DIImageViewerEvents_OnKeyDownEvent e = new DIImageViewerEvents_OnKeyDownEvent(keyCode, count, flags);
            this.parent.RaiseOnOnKeyDown(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Key-up follows the same pattern as key-down, using its own argument holder and raise
        /// method.
        /// </summary>
        public virtual void OnKeyUp(int keyCode, int count, int flags, out bool cancel)
        {
            DIImageViewerEvents_OnKeyUpEvent e = new DIImageViewerEvents_OnKeyUpEvent(keyCode, count, flags);
            this.parent.RaiseOnOnKeyUp(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnChar(int character, int count, int flags, out bool cancel)
        {
            DIImageViewerEvents_OnCharEvent e = new DIImageViewerEvents_OnCharEvent(character, count, flags);
            this.parent.RaiseOnOnChar(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Mouse callbacks have no return value. The holder is raised and then dropped, so handler
        /// edits to x, y or flags have no effect.
        /// </summary>
        public virtual void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
        {
            DIImageViewerEvents_OnMouseButtonDownEvent e = new DIImageViewerEvents_OnMouseButtonDownEvent(mouseButton, flags, x, y);
            this.parent.RaiseOnOnMouseButtonDown(this.parent, e);
        }
        public virtual void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
        {
            DIImageViewerEvents_OnMouseButtonUpEvent e = new DIImageViewerEvents_OnMouseButtonUpEvent(mouseButton, flags, x, y);
            this.parent.RaiseOnOnMouseButtonUp(this.parent, e);
        }
        public virtual void OnMouseDoubleClick(int flags, int x, int y)
        {
            DIImageViewerEvents_OnMouseDoubleClickEvent e = new DIImageViewerEvents_OnMouseDoubleClickEvent(flags, x, y);
            this.parent.RaiseOnOnMouseDoubleClick(this.parent, e);
        }
        /// <summary>
        /// Mouse move is wrapped and forwarded like the other mouse callbacks, with no cancel.
        /// </summary>
        public virtual void OnMouseMove(int flags, int x, int y)
        {
            DIImageViewerEvents_OnMouseMoveEvent e = new DIImageViewerEvents_OnMouseMoveEvent(flags, x, y);
            this.parent.RaiseOnOnMouseMove(this.parent, e);
        }
        public virtual void OnMouseWheel(int flags, int zDelta, int x, int y)
        {
            DIImageViewerEvents_OnMouseWheelEvent e = new DIImageViewerEvents_OnMouseWheelEvent(flags, zDelta, x, y);
            this.parent.RaiseOnOnMouseWheel(this.parent, e);
        }
        /// <summary>
        /// All four scroll values are forwarded, and the cancel value after raising becomes the out
        /// result.
        /// </summary>
        public virtual void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel)
        {
            DIImageViewerEvents_OnScrollEvent e = new DIImageViewerEvents_OnScrollEvent(horzScrollBarCode, vertScrollBarCode, position, count);
            this.parent.RaiseOnOnScroll(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnScale(int scaleValue, out bool cancel)
        {
            DIImageViewerEvents_OnScaleEvent e = new DIImageViewerEvents_OnScaleEvent(scaleValue);
            this.parent.RaiseOnOnScale(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// The FRRectangle received here is stored in a field typed as IFRRectangle.
        /// </summary>
        public virtual void OnVisibleDocumentAreaChange(FREngine.FRRectangle value)
        {
            DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent e = new DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent(value);
            this.parent.RaiseOnOnVisibleDocumentAreaChange(this.parent, e);
        }
        /// <summary>
        /// This shows the ref-cancel pattern. The incoming flag seeds the holder, so a handler that
        /// does nothing leaves the control's own value in place. The value after raising is written
        /// back to the same ref, so a handler can clear the flag as well as set it.
        /// </summary>
        public virtual void OnReadPage(ref bool cancel)
        {
            DIImageViewerEvents_OnReadPageEvent e = new DIImageViewerEvents_OnReadPageEvent(cancel);
            this.parent.RaiseOnOnReadPage(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Same ref pattern as OnReadPage, with the block index collection passed through to
        /// handlers.
        /// </summary>
        public virtual void OnReadBlocks(FREngine.IntsCollection blocksIndices, ref bool cancel)
        {
            DIImageViewerEvents_OnReadBlocksEvent e = new DIImageViewerEvents_OnReadBlocksEvent(blocksIndices, cancel);
            this.parent.RaiseOnOnReadBlocks(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Page analysis uses the ref pattern with no other arguments.
        /// </summary>
        public virtual void OnAnalyzePage(ref bool cancel)
        {
            DIImageViewerEvents_OnAnalyzePageEvent e = new DIImageViewerEvents_OnAnalyzePageEvent(cancel);
            this.parent.RaiseOnOnAnalyzePage(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnAnalyzeRegion(FREngine.Region region, ref bool cancel)
        {
            DIImageViewerEvents_OnAnalyzeRegionEvent e = new DIImageViewerEvents_OnAnalyzeRegionEvent(region, cancel);
            this.parent.RaiseOnOnAnalyzeRegion(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Table analysis uses the ref pattern and forwards only the block index.
        /// </summary>
        public virtual void OnAnalyzeTable(int blockIndex, ref bool cancel)
        {
            DIImageViewerEvents_OnAnalyzeTableEvent e = new DIImageViewerEvents_OnAnalyzeTableEvent(blockIndex, cancel);
            this.parent.RaiseOnOnAnalyzeTable(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Selection changes are forwarded as notifications; nothing is returned.
        /// </summary>
        public virtual void OnBlockSelectionChanged(int blockIndex, bool selected)
        {
            DIImageViewerEvents_OnBlockSelectionChangedEvent e = new DIImageViewerEvents_OnBlockSelectionChangedEvent(blockIndex, selected);
            this.parent.RaiseOnOnBlockSelectionChanged(this.parent, e);
        }
        public virtual void OnTableCellsSelected(int blockIndex, FREngine.FRRectangle rect)
        {
            DIImageViewerEvents_OnTableCellsSelectedEvent e = new DIImageViewerEvents_OnTableCellsSelectedEvent(blockIndex, rect);
            this.parent.RaiseOnOnTableCellsSelected(this.parent, e);
        }
        /// <summary>
        /// The out pattern again. The holder's cancel starts false, and whatever handlers leave in
        /// it after the raise call is returned.
        /// </summary>
        public virtual void OnToolAddBlock(FREngine.BlockTypeEnum type, FREngine.FRRectangle blockRect, out bool cancel)
        {
            DIImageViewerEvents_OnToolAddBlockEvent e = new DIImageViewerEvents_OnToolAddBlockEvent(type, blockRect);
            this.parent.RaiseOnOnToolAddBlock(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnToolChangeBlockRegion(FREngine.IntsCollection blocksToChange, FREngine.Region newRegion, out bool cancel)
        {
            DIImageViewerEvents_OnToolChangeBlockRegionEvent e = new DIImageViewerEvents_OnToolChangeBlockRegionEvent(blocksToChange, newRegion);
            this.parent.RaiseOnOnToolChangeBlockRegion(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Deletion can be vetoed. The index collection is forwarded, and the final cancel value is
        /// returned.
        /// </summary>
        public virtual void OnDeleteBlocks(FREngine.IntsCollection blocksToDelete, out bool cancel)
        {
            DIImageViewerEvents_OnDeleteBlocksEvent e = new DIImageViewerEvents_OnDeleteBlocksEvent(blocksToDelete);
            this.parent.RaiseOnOnDeleteBlocks(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Separator edits pass all four values and return the cancel value left after raising.
        /// </summary>
        public virtual void OnToolChangeTable(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator, out bool cancel)
        {
            DIImageViewerEvents_OnToolChangeTableEvent e = new DIImageViewerEvents_OnToolChangeTableEvent(blockIndex, position, isVerticalSeparator, deleteSeparator);
            this.parent.RaiseOnOnToolChangeTable(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnToolEraseRect(FREngine.FRRectangle rect, int pageIndex, out bool cancel)
        {
            DIImageViewerEvents_OnToolEraseRectEvent e = new DIImageViewerEvents_OnToolEraseRectEvent(rect, pageIndex);
            this.parent.RaiseOnOnToolEraseRect(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Two page-change callbacks exist: this notification-only one, and OnActivePageChanging
        /// below, which returns a cancel value.
        /// </summary>
        public virtual void OnActivePageChanged(FREngine.FRPage page)
        {
            DIImageViewerEvents_OnActivePageChangedEvent e = new DIImageViewerEvents_OnActivePageChangedEvent(page);
            this.parent.RaiseOnOnActivePageChanged(this.parent, e);
        }
        public virtual void OnActivePageChanging(FREngine.FRPage page, out bool cancel)
        {
            DIImageViewerEvents_OnActivePageChangingEvent e = new DIImageViewerEvents_OnActivePageChangingEvent(page);
            this.parent.RaiseOnOnActivePageChanging(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Progress is vetoable. Each report builds a new holder, so a cancel set during one report
        /// does not carry over to the next.
        /// </summary>
        public virtual void OnProgress(int percentage, out bool cancel)
        {
            DIImageViewerEvents_OnProgressEvent e = new DIImageViewerEvents_OnProgressEvent(percentage);
            this.parent.RaiseOnOnProgress(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// Forwards the block index and position after a double click, with no result.
        /// </summary>
        public virtual void OnAfterDblClick(int blockIndex, int x, int y)
        {
            DIImageViewerEvents_OnAfterDblClickEvent e = new DIImageViewerEvents_OnAfterDblClickEvent(blockIndex, x, y);
            this.parent.RaiseOnOnAfterDblClick(this.parent, e);
        }
        public virtual void OnSelectTool(FineReaderVisualComponents.BoxEditorToolEnum selectedTool)
        {
            DIImageViewerEvents_OnSelectToolEvent e = new DIImageViewerEvents_OnSelectToolEvent(selectedTool);
            this.parent.RaiseOnOnSelectTool(this.parent, e);
        }
        /// <summary>
        /// Image edits forward the page indices and the menu item, and return the cancel value
        /// after raising.
        /// </summary>
        public virtual void OnEditImages(FREngine.IntsCollection pageIndices, FineReaderVisualComponents.MenuItemEnum menuItem, out bool cancel)
        {
            DIImageViewerEvents_OnEditImagesEvent e = new DIImageViewerEvents_OnEditImagesEvent(pageIndices, menuItem);
            this.parent.RaiseOnOnEditImages(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnCorrectResolution(FREngine.IntsCollection pageIndices, int newResolution, out bool cancel)
        {
            DIImageViewerEvents_OnCorrectResolutionEvent e = new DIImageViewerEvents_OnCorrectResolutionEvent(pageIndices, newResolution);
            this.parent.RaiseOnOnCorrectResolution(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnCropImages(FREngine.IntsCollection pageIndices, FREngine.FRRectangle rect, out bool cancel)
        {
            DIImageViewerEvents_OnCropImagesEvent e = new DIImageViewerEvents_OnCropImagesEvent(pageIndices, rect);
            this.parent.RaiseOnOnCropImages(this.parent, e);
            cancel = e.cancel;
        }
        public virtual void OnSplitImages(FREngine.IntsCollection pageIndices, FREngine.RegionsCollection regions, out bool cancel)
        {
            DIImageViewerEvents_OnSplitImagesEvent e = new DIImageViewerEvents_OnSplitImagesEvent(pageIndices, regions);
            this.parent.RaiseOnOnSplitImages(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// The four corners are passed to the holder in the same order they arrive, and the cancel
        /// value after raising is returned.
        /// </summary>
        public virtual void OnCorrectPerspective(int pageIndex, FREngine.Point topLeft, FREngine.Point topRight, FREngine.Point bottomRight, FREngine.Point bottomLeft, out bool cancel)
        {
            DIImageViewerEvents_OnCorrectPerspectiveEvent e = new DIImageViewerEvents_OnCorrectPerspectiveEvent(pageIndex, topLeft, topRight, bottomRight, bottomLeft);
            this.parent.RaiseOnOnCorrectPerspective(this.parent, e);
            cancel = e.cancel;
        }
        /// <summary>
        /// The lock state is forwarded as a notification with its bool value.
        /// </summary>
        public virtual void OnLocked(bool value)
        {
            DIImageViewerEvents_OnLockedEvent e = new DIImageViewerEvents_OnLockedEvent(value);
            this.parent.RaiseOnOnLocked(this.parent, e);
        }
        /// <summary>
        /// Callbacks with no parameters raise a fresh EventArgs each time; there is nothing to
        /// cancel or return.
        /// </summary>
        public virtual void OnOptionsChanged()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnOptionsChanged(this.parent, e);
        }
        public virtual void OnPagesSelectionChanged()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnPagesSelectionChanged(this.parent, e);
        }
        public virtual void OnLongOperationStarted()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnLongOperationStarted(this.parent, e);
        }
        public virtual void OnLongOperationFinished()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnOnLongOperationFinished(this.parent, e);
        }
        /// <summary>
        /// Block-added is a notification carrying only the new block's index.
        /// </summary>
        public virtual void OnBlockAdded(int blockIndex)
        {
            DIImageViewerEvents_OnBlockAddedEvent e = new DIImageViewerEvents_OnBlockAddedEvent(blockIndex);
            this.parent.RaiseOnOnBlockAdded(this.parent, e);
        }
        /// <summary>
        /// The last vetoable callback, using the out pattern. The block index and requested type go
        /// to handlers, and the cancel value left after raising is returned to the control.
        /// </summary>
        public virtual void OnChangeBlockType(int index, FREngine.BlockTypeEnum newType, out bool cancel)
        {
            DIImageViewerEvents_OnChangeBlockTypeEvent e = new DIImageViewerEvents_OnChangeBlockTypeEvent(index, newType);
            this.parent.RaiseOnOnChangeBlockType(this.parent, e);
            cancel = e.cancel;
        }
    }
}
