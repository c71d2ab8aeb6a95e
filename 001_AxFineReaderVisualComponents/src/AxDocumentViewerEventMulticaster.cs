namespace AxFineReaderVisualComponents {
    
    
    /// <summary>
    ///Supporting class for the AxDocumentViewer class. This class routes events
    ///from the ActiveX control to the AxDocumentViewer.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxDocumentViewerEventMulticaster : FineReaderVisualComponents.DIDocumentViewerEvents {
        
        /// <summary>
        /// The sender of every raised event is this wrapper, not the multicaster, so handlers see
        /// the control they subscribed to. It is assigned once in the constructor and is never
        /// null-checked. A null parent makes every callback below throw.
        /// </summary>
        private AxDocumentViewer parent;
        
        /// <summary>
        ///Initializes a new instance of the AxDocumentViewerEventMulticaster class.
        ///</summary>
        public AxDocumentViewerEventMulticaster(AxDocumentViewer parent) {
            // The parent must be non-null. No other state is kept, so one instance can serve every
            // callback for the lifetime of the connection.
            this.parent = parent;
        }
        
        /// <summary>
        ///Called by the control when a key was pressed while the control had the focus.
        ///</summary>
        public virtual void OnKeyDown(int keyCode, int count, int flags, out bool cancel) {
            // A fresh args object per call keeps one key press's cancel decision from carrying
            // into the next.
            DIDocumentViewerEvents_OnKeyDownEvent e = new DIDocumentViewerEvents_OnKeyDownEvent(keyCode, count, flags);
            this.parent.RaiseOnOnKeyDown(this.parent, e);
            // An out parameter must be assigned on every normal return, so this read has to stay
            // after the raise. Reading it earlier would ignore what handlers set. If a handler
            // throws, the assignment is skipped and the exception leaves this method back toward
            // the caller instead of a cancel value.
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when a key was released while the control had the focus.
        ///</summary>
        public virtual void OnKeyUp(int keyCode, int count, int flags, out bool cancel) {
            DIDocumentViewerEvents_OnKeyUpEvent e = new DIDocumentViewerEvents_OnKeyUpEvent(keyCode, count, flags);
            this.parent.RaiseOnOnKeyUp(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when a visible character was pressed and released while
        ///the control had the focus.
        ///</summary>
        public virtual void OnChar(int character, int count, int flags, out bool cancel) {
            DIDocumentViewerEvents_OnCharEvent e = new DIDocumentViewerEvents_OnCharEvent(character, count, flags);
            this.parent.RaiseOnOnChar(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when a mouse button was pressed while the control had the
        ///focus.
        ///</summary>
        public virtual void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
            DIDocumentViewerEvents_OnMouseButtonDownEvent e = new DIDocumentViewerEvents_OnMouseButtonDownEvent(mouseButton, flags, x, y);
            // Mouse callbacks have no cancel parameter, so the control gets nothing back from the
            // host beyond handlers running.
            this.parent.RaiseOnOnMouseButtonDown(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a mouse button was released while the control had the
        ///focus.
        ///</summary>
        public virtual void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
            DIDocumentViewerEvents_OnMouseButtonUpEvent e = new DIDocumentViewerEvents_OnMouseButtonUpEvent(mouseButton, flags, x, y);
            this.parent.RaiseOnOnMouseButtonUp(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a mouse button was quickly pressed and released while
        ///the control had the focus.
        ///</summary>
        public virtual void OnMouseDoubleClick(int flags, int x, int y) {
            DIDocumentViewerEvents_OnMouseDoubleClickEvent e = new DIDocumentViewerEvents_OnMouseDoubleClickEvent(flags, x, y);
            this.parent.RaiseOnOnMouseDoubleClick(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when the cursor has moved while the control had the focus.
        ///</summary>
        public virtual void OnMouseMove(int flags, int x, int y) {
            DIDocumentViewerEvents_OnMouseMoveEvent e = new DIDocumentViewerEvents_OnMouseMoveEvent(flags, x, y);
            this.parent.RaiseOnOnMouseMove(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a mouse wheel has rotated while the control had the
        ///focus.
        ///</summary>
        public virtual void OnMouseWheel(int flags, int zDelta, int x, int y) {
            DIDocumentViewerEvents_OnMouseWheelEvent e = new DIDocumentViewerEvents_OnMouseWheelEvent(flags, zDelta, x, y);
            this.parent.RaiseOnOnMouseWheel(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when either scrollbar has received a scroll command from the
        ///user or by th app.
        ///</summary>
        public virtual void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel) {
            // Both scrollbar codes arrive together in one call; handlers receive the pair
            // unchanged and decide which one applies.
            DIDocumentViewerEvents_OnScrollEvent e = new DIDocumentViewerEvents_OnScrollEvent(horzScrollBarCode, vertScrollBarCode, position, count);
            this.parent.RaiseOnOnScroll(this.parent, e);
            // Setting cancel here lets the host veto a scroll before it takes effect.
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when a page was selected or deselected.
        ///</summary>
        public virtual void OnPagesSelectionChanged() {
            // With no data to carry, plain EventArgs is raised. Handlers have no cancel flag to
            // set.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnPagesSelectionChanged(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a new page became active.
        ///</summary>
        public virtual void OnActivePageChanged(FREngine.FRPage page) {
            DIDocumentViewerEvents_OnActivePageChangedEvent e = new DIDocumentViewerEvents_OnActivePageChangedEvent(page);
            this.parent.RaiseOnOnActivePageChanged(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a new page is about to become active.
        ///</summary>
        public virtual void OnActivePageChanging(FREngine.FRPage page, out bool cancel) {
            // The page passed here is about to become active, not the current one. A handler that
            // cancels means OnActivePageChanged should not be expected for it.
            DIDocumentViewerEvents_OnActivePageChangingEvent e = new DIDocumentViewerEvents_OnActivePageChangingEvent(page);
            this.parent.RaiseOnOnActivePageChanging(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when page analysis is about to start.
        ///</summary>
        public virtual void OnAnalyzePages(out bool cancel) {
            DIDocumentViewerEvents_OnAnalyzePagesEvent e = new DIDocumentViewerEvents_OnAnalyzePagesEvent();
            this.parent.RaiseOnOnAnalyzePages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when reading pages is about to start.
        ///</summary>
        public virtual void OnReadPages(out bool cancel) {
            DIDocumentViewerEvents_OnReadPagesEvent e = new DIDocumentViewerEvents_OnReadPagesEvent();
            this.parent.RaiseOnOnReadPages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when user has chosen to delete pages.
        ///</summary>
        public virtual void OnDeletePages(out bool cancel) {
            DIDocumentViewerEvents_OnDeletePagesEvent e = new DIDocumentViewerEvents_OnDeletePagesEvent();
            this.parent.RaiseOnOnDeletePages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when user has chosen to edit page images.
        ///</summary>
        public virtual void OnEditImages(FineReaderVisualComponents.MenuItemEnum menuItem, out bool cancel) {
            DIDocumentViewerEvents_OnEditImagesEvent e = new DIDocumentViewerEvents_OnEditImagesEvent(menuItem);
            this.parent.RaiseOnOnEditImages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when user has chosen to save pages to a file.
        ///</summary>
        public virtual void OnExportPages(string fileName, FREngine.FileExportFormatEnum format, FREngine.IIntsCollection pageIndices, object exportParams, out bool cancel) {
            // File name, format, page indices and export parameters go to handlers as received. No
            // check is made here for an empty name or an empty index collection.
            DIDocumentViewerEvents_OnExportPagesEvent e = new DIDocumentViewerEvents_OnExportPagesEvent(fileName, format, pageIndices, exportParams);
            this.parent.RaiseOnOnExportPages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when renumbering pages is about to start.
        ///</summary>
        public virtual void OnRenumberPages(out bool cancel) {
            DIDocumentViewerEvents_OnRenumberPagesEvent e = new DIDocumentViewerEvents_OnRenumberPagesEvent();
            this.parent.RaiseOnOnRenumberPages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when page renumbering is about to start. This method is
        ///called after OnRenumberPages.
        ///</summary>
        public virtual void OnRenumberingPages(FREngine.IIntsCollection newOrder, out bool cancel) {
            // newOrder describes the proposed order. Handlers inspect it before deciding whether
            // to cancel.
            DIDocumentViewerEvents_OnRenumberingPagesEvent e = new DIDocumentViewerEvents_OnRenumberingPagesEvent(newOrder);
            this.parent.RaiseOnOnRenumberingPages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when user has chosen to send pages to an application of a
        ///specified type.
        ///</summary>
        public virtual void OnSendToPages(FineReaderVisualComponents.SendToDestinationEnum destination, object exportParams, out bool cancel) {
            DIDocumentViewerEvents_OnSendToPagesEvent e = new DIDocumentViewerEvents_OnSendToPagesEvent(destination, exportParams);
            this.parent.RaiseOnOnSendToPages(this.parent, e);
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when progress indicator is visible and there is a chance to
        ///cancel a long operation.
        ///</summary>
        public virtual void OnProgress(int percentage, out bool cancel) {
            // The percentage is forwarded as given, with no clamping to 0–100.
            DIDocumentViewerEvents_OnProgressEvent e = new DIDocumentViewerEvents_OnProgressEvent(percentage);
            this.parent.RaiseOnOnProgress(this.parent, e);
            // This is the host's only chance to stop a long operation while it is under way.
            // Returning cancel as true asks the control to abort it.
            cancel = e.cancel;
        }
        
        /// <summary>
        ///Called by the control when the document changes.
        ///</summary>
        public virtual void OnDocumentChanged(FREngine.FRDocument document) {
            DIDocumentViewerEvents_OnDocumentChangedEvent e = new DIDocumentViewerEvents_OnDocumentChangedEvent(document);
            this.parent.RaiseOnOnDocumentChanged(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when the user interface is locked or becomes unlocked.
        ///</summary>
        public virtual void OnLocked(bool value) {
            // The same event signals both locking and unlocking. Handlers must read value to tell
            // which.
            DIDocumentViewerEvents_OnLockedEvent e = new DIDocumentViewerEvents_OnLockedEvent(value);
            this.parent.RaiseOnOnLocked(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when options have changed.
        ///</summary>
        public virtual void OnOptionsChanged() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnOptionsChanged(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when a long operation has started using the wait indicator.
        ///</summary>
        public virtual void OnLongOperationStarted() {
            // Started and finished arrive as separate calls. A handler that tracks the wait state
            // should pair them itself.
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnLongOperationStarted(this.parent, e);
        }
        
        /// <summary>
        ///Called by the control when long operation has finished and the wait indicator is
        ///removed.
        ///</summary>
        public virtual void OnLongOperationFinished() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnLongOperationFinished(this.parent, e);
        }
    }
}
