/*
 * Receives zoom viewer event callbacks through the DIZoomViewerEvents interface and forwards each
 * one to the owning AxZoomViewer as a .NET event. Every callback follows the same path: it packs
 * its arguments into an event-args object, then calls the matching RaiseOn method on the parent,
 * passing the parent as the sender. Callbacks with a cancel parameter then copy the args' cancel
 * field back to the caller, so a handler can veto the action. The parent reference set in the
 * constructor is the only state, and every callback reads it.
 */
namespace AxFineReaderVisualComponents {
    using System.Runtime.InteropServices;

    // Managed ZoomViewerEvents event helpers
    [ClassInterface(ClassInterfaceType.None)]
    public class AxZoomViewerEventMulticaster : FineReaderVisualComponents.DIZoomViewerEvents {
        
        /// <summary>
        /// Target of every forwarded event and also the sender seen by handlers. It is set once in
        /// the constructor and never reassigned, so a null parent makes every callback throw a
        /// NullReferenceException.
        /// </summary>
        private AxZoomViewer parent;
        
        /// <summary>
        /// The control passes itself here, so events raised by this sink appear to come from that
        /// control.
        /// </summary>
        public AxZoomViewerEventMulticaster(AxZoomViewer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Cancel is an out parameter here, so the handler's decision is read from e.cancel after
        /// RaiseOnOnKeyDown returns. The caller's value is not passed in, so handlers start from
        /// whatever the args constructor sets. OnKeyUp, OnChar, OnScroll and OnScale follow the
        /// same pattern.
        /// </summary>
        public virtual void OnKeyDown(int keyCode, int count, int flags, out bool cancel) {
            DIZoomViewerEvents_OnKeyDownEvent e = new DIZoomViewerEvents_OnKeyDownEvent(keyCode, count, flags);
            parent.RaiseOnOnKeyDown(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnKeyUp(int keyCode, int count, int flags, out bool cancel) {
            DIZoomViewerEvents_OnKeyUpEvent e = new DIZoomViewerEvents_OnKeyUpEvent(keyCode, count, flags);
            parent.RaiseOnOnKeyUp(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnChar(int character, int count, int flags, out bool cancel) {
            DIZoomViewerEvents_OnCharEvent e = new DIZoomViewerEvents_OnCharEvent(character, count, flags);
            parent.RaiseOnOnChar(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// Mouse notifications have no cancel parameter, so nothing flows back to the caller. The
        /// button, flags and x, y coordinates are handed to handlers unchanged.
        /// </summary>
        public virtual void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
            DIZoomViewerEvents_OnMouseButtonDownEvent e = new DIZoomViewerEvents_OnMouseButtonDownEvent(mouseButton, flags, x, y);
            parent.RaiseOnOnMouseButtonDown(parent, e);
        }
        
        public virtual void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
            DIZoomViewerEvents_OnMouseButtonUpEvent e = new DIZoomViewerEvents_OnMouseButtonUpEvent(mouseButton, flags, x, y);
            parent.RaiseOnOnMouseButtonUp(parent, e);
        }
        
        public virtual void OnMouseDoubleClick(int flags, int x, int y) {
            DIZoomViewerEvents_OnMouseDoubleClickEvent e = new DIZoomViewerEvents_OnMouseDoubleClickEvent(flags, x, y);
            parent.RaiseOnOnMouseDoubleClick(parent, e);
        }
        
        public virtual void OnMouseMove(int flags, int x, int y) {
            DIZoomViewerEvents_OnMouseMoveEvent e = new DIZoomViewerEvents_OnMouseMoveEvent(flags, x, y);
            parent.RaiseOnOnMouseMove(parent, e);
        }
        
        /// <summary>
        /// zDelta is passed through without scaling, so handlers must interpret the raw wheel delta
        /// themselves.
        /// </summary>
        public virtual void OnMouseWheel(int flags, int zDelta, int x, int y) {
            DIZoomViewerEvents_OnMouseWheelEvent e = new DIZoomViewerEvents_OnMouseWheelEvent(flags, zDelta, x, y);
            parent.RaiseOnOnMouseWheel(parent, e);
        }
        
        /// <summary>
        /// Both scroll bar codes travel in one args object, so a single handler sees the horizontal
        /// and vertical state together. The cancel flag set by handlers is returned as an out
        /// value.
        /// </summary>
        public virtual void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel) {
            DIZoomViewerEvents_OnScrollEvent e = new DIZoomViewerEvents_OnScrollEvent(horzScrollBarCode, vertScrollBarCode, position, count);
            parent.RaiseOnOnScroll(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnScale(int scaleValue, out bool cancel) {
            DIZoomViewerEvents_OnScaleEvent e = new DIZoomViewerEvents_OnScaleEvent(scaleValue);
            parent.RaiseOnOnScale(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// The rectangle is passed by reference to the args, not copied, so handlers see the same
        /// IFRRectangle object the caller supplied.
        /// </summary>
        public virtual void OnVisibleDocumentAreaChange(FREngine.IFRRectangle value) {
            DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent e = new DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent(value);
            parent.RaiseOnOnVisibleDocumentAreaChange(parent, e);
        }
        
        /// <summary>
        /// Unlike the out-cancel callbacks, this one passes the incoming cancel value into the
        /// args. Handlers can therefore see a cancellation already requested earlier and keep it or
        /// clear it, and the final e.cancel overwrites the caller's flag. For example, if cancel
        /// arrives true and no handler changes e.cancel, it returns true. OnReadBlocks,
        /// OnAnalyzePage, OnAnalyzeRegion and OnAnalyzeTable use the same ref pattern.
        /// </summary>
        public virtual void OnReadPage(ref bool cancel) {
            DIZoomViewerEvents_OnReadPageEvent e = new DIZoomViewerEvents_OnReadPageEvent(cancel);
            parent.RaiseOnOnReadPage(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// The blocksIndices collection is handed to handlers as the same object, without copying,
        /// together with the caller's current cancel value.
        /// </summary>
        public virtual void OnReadBlocks(FREngine.IIntsCollection blocksIndices, ref bool cancel) {
            DIZoomViewerEvents_OnReadBlocksEvent e = new DIZoomViewerEvents_OnReadBlocksEvent(blocksIndices, cancel);
            parent.RaiseOnOnReadBlocks(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnAnalyzePage(ref bool cancel) {
            DIZoomViewerEvents_OnAnalyzePageEvent e = new DIZoomViewerEvents_OnAnalyzePageEvent(cancel);
            parent.RaiseOnOnAnalyzePage(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnAnalyzeRegion(FREngine.IRegion region, ref bool cancel) {
            DIZoomViewerEvents_OnAnalyzeRegionEvent e = new DIZoomViewerEvents_OnAnalyzeRegionEvent(region, cancel);
            parent.RaiseOnOnAnalyzeRegion(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnAnalyzeTable(int blockIndex, ref bool cancel) {
            DIZoomViewerEvents_OnAnalyzeTableEvent e = new DIZoomViewerEvents_OnAnalyzeTableEvent(blockIndex, cancel);
            parent.RaiseOnOnAnalyzeTable(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// This is a pure notification: there is no cancel flag, so the selection change cannot be
        /// vetoed from here.
        /// </summary>
        public virtual void OnBlockSelectionChanged(int blockIndex, bool selected) {
            DIZoomViewerEvents_OnBlockSelectionChangedEvent e = new DIZoomViewerEvents_OnBlockSelectionChangedEvent(blockIndex, selected);
            parent.RaiseOnOnBlockSelectionChanged(parent, e);
        }
        
        public virtual void OnTableCellsSelected(int blockIndex, FREngine.IFRRectangle rect) {
            DIZoomViewerEvents_OnTableCellsSelectedEvent e = new DIZoomViewerEvents_OnTableCellsSelectedEvent(blockIndex, rect);
            parent.RaiseOnOnTableCellsSelected(parent, e);
        }
        
        /// <summary>
        /// A handler can refuse a block added with the tool by setting e.cancel, which becomes the
        /// out cancel value. The block type and rectangle are forwarded unchanged.
        /// </summary>
        public virtual void OnToolAddBlock(FREngine.BlockTypeEnum type, FREngine.IFRRectangle blockRect, out bool cancel) {
            DIZoomViewerEvents_OnToolAddBlockEvent e = new DIZoomViewerEvents_OnToolAddBlockEvent(type, blockRect);
            parent.RaiseOnOnToolAddBlock(parent, e);
            cancel = e.cancel;
        }

        /// <summary>
        /// Both the block index collection and the new region reach handlers as the caller's own
        /// objects, so changes a handler makes to them are visible to the caller.
        /// </summary>
        public virtual void OnToolChangeBlockRegion(FREngine.IIntsCollection blocksToChange, FREngine.IRegion newRegion, out bool cancel) {
            DIZoomViewerEvents_OnToolChangeBlockRegionEvent e = new DIZoomViewerEvents_OnToolChangeBlockRegionEvent(blocksToChange, newRegion);
            parent.RaiseOnOnToolChangeBlockRegion(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// The cancel value a handler sets on e is returned to the caller, letting a handler veto
        /// the deletion.
        /// </summary>
        public virtual void OnDeleteBlocks(FREngine.IIntsCollection blocksToDelete, out bool cancel) {
            DIZoomViewerEvents_OnDeleteBlocksEvent e = new DIZoomViewerEvents_OnDeleteBlocksEvent(blocksToDelete);
            parent.RaiseOnOnDeleteBlocks(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnToolChangeTable(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator, out bool cancel) {
            DIZoomViewerEvents_OnToolChangeTableEvent e = new DIZoomViewerEvents_OnToolChangeTableEvent(blockIndex, position, isVerticalSeparator, deleteSeparator);
            parent.RaiseOnOnToolChangeTable(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnToolEraseRect(FREngine.IFRRectangle rect, int pageIndex, out bool cancel) {
            DIZoomViewerEvents_OnToolEraseRectEvent e = new DIZoomViewerEvents_OnToolEraseRectEvent(rect, pageIndex);
            parent.RaiseOnOnToolEraseRect(parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        /// Progress reports are cancellable, so a handler can stop a long operation by setting
        /// e.cancel during any report.
        /// </summary>
        public virtual void OnProgress(int percentage, out bool cancel) {
            DIZoomViewerEvents_OnProgressEvent e = new DIZoomViewerEvents_OnProgressEvent(percentage);
            parent.RaiseOnOnProgress(parent, e);
            cancel = e.cancel;
        }
        
        public virtual void OnAfterDblClick(int blockIndex, int x, int y) {
            DIZoomViewerEvents_OnAfterDblClickEvent e = new DIZoomViewerEvents_OnAfterDblClickEvent(blockIndex, x, y);
            parent.RaiseOnOnAfterDblClick(parent, e);
        }
        
        public virtual void OnSelectTool(FineReaderVisualComponents.BoxEditorToolEnum selectedTool) {
            DIZoomViewerEvents_OnSelectToolEvent e = new DIZoomViewerEvents_OnSelectToolEvent(selectedTool);
            parent.RaiseOnOnSelectTool(parent, e);
        }
        
        /// <summary>
        /// The FRPage object is forwarded to handlers as-is. There is no cancel flag, so the page
        /// change is only reported, not vetoed.
        /// </summary>
        public virtual void OnActivePageChanged(FREngine.FRPage page) {
            DIZoomViewerEvents_OnActivePageChangedEvent e = new DIZoomViewerEvents_OnActivePageChangedEvent(page);
            parent.RaiseOnOnActivePageChanged(parent, e);
        }
        
        public virtual void OnLocked(bool value) {
            DIZoomViewerEvents_OnLockedEvent e = new DIZoomViewerEvents_OnLockedEvent(value);
            parent.RaiseOnOnLocked(parent, e);
        }

        /// <summary>
        /// These notifications carry no data, so a plain System.EventArgs is built for each call.
        /// OnLongOperationStarted and OnLongOperationFinished do the same.
        /// </summary>
        public virtual void OnOptionsChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnOptionsChanged(parent, e);
        }
        
        public virtual void OnLongOperationStarted() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLongOperationStarted(parent, e);
        }
        
        public virtual void OnLongOperationFinished() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLongOperationFinished(parent, e);
        }
        
        public virtual void OnBlockAdded(int blockIndex) {
            DIZoomViewerEvents_OnBlockAddedEvent e = new DIZoomViewerEvents_OnBlockAddedEvent(blockIndex);
            parent.RaiseOnOnBlockAdded(parent, e);
        }
        
        /// <summary>
        /// The block index and its new type are forwarded together, and the out cancel value is
        /// taken from e.cancel once the handlers have run.
        /// </summary>
        public virtual void OnChangeBlockType(int index, FREngine.BlockTypeEnum newType, out bool cancel) {
            DIZoomViewerEvents_OnChangeBlockTypeEvent e = new DIZoomViewerEvents_OnChangeBlockTypeEvent(index, newType);
            parent.RaiseOnOnChangeBlockType(parent, e);
            cancel = e.cancel;
        }
    }
}
