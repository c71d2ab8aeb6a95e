/*
 * Hosts a COM zoom-viewer control inside a Windows Forms AxHost so that .NET code can place it on
 * forms and drive it. Each property and method first checks that the control's interface, ocx, has
 * been obtained, and throws InvalidActiveXStateException if it has not. Otherwise it forwards the
 * call unchanged. AxHost drives the setup: AttachInterfaces stores ocx from GetOcx, CreateSink
 * registers an AxZoomViewerEventMulticaster built around this instance with the control's
 * DIZoomViewerEvents connection point, and DetachSink undoes that registration. Subscribers attach
 * through the public events, whose accessors update private delegate fields without locks, and the
 * internal RaiseOn methods invoke those fields.
 */
namespace AxFineReaderVisualComponents
{
    using System.Windows.Forms;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <summary>
    /// AxHost reads this class id to learn which COM class it hosts, and the constructor passes the
    /// same id to the base class; keep the two strings identical so both name the same class.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{88308a16-f6f9-4106-bf9d-b57c7cc4c079}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("OnKeyDown")]
    public class AxZoomViewer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Interface of the hosted control that every wrapper member forwards to. It is null until
        /// AttachInterfaces succeeds. If the cast there throws, the exception is discarded and this
        /// field keeps its prior value, so callers see InvalidActiveXStateException rather than a
        /// cast error.
        /// </summary>
        private FineReaderVisualComponents.IZoomViewer ocx;
        /// <summary>
        /// Sink object registered with the control's connection point in CreateSink; it receives
        /// this control in its constructor, and this field keeps a reference to it for the life of
        /// the connection.
        /// </summary>
        private AxZoomViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the connection made in CreateSink; DetachSink calls Disconnect on it. It
        /// stays null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate fields, one per event declared below. Each holds the current invocation
        /// list, or null when nobody is subscribed. The event accessors replace a field atomically,
        /// and the matching RaiseOn method reads it.
        /// </summary>
        private DIZoomViewerEvents_OnKeyDownEventHandler OnKeyDownEvent;
        private DIZoomViewerEvents_OnKeyUpEventHandler OnKeyUpEvent;
        private DIZoomViewerEvents_OnCharEventHandler OnCharEvent;
        private DIZoomViewerEvents_OnMouseButtonDownEventHandler OnMouseButtonDownEvent;
        private DIZoomViewerEvents_OnMouseButtonUpEventHandler OnMouseButtonUpEvent;
        private DIZoomViewerEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClickEvent;
        private DIZoomViewerEvents_OnMouseMoveEventHandler OnMouseMoveEvent;
        private DIZoomViewerEvents_OnMouseWheelEventHandler OnMouseWheelEvent;
        private DIZoomViewerEvents_OnScrollEventHandler OnScrollEvent;
        private DIZoomViewerEvents_OnScaleEventHandler OnScaleEvent;
        private DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler OnVisibleDocumentAreaChangeEvent;
        private DIZoomViewerEvents_OnReadPageEventHandler OnReadPageEvent;
        private DIZoomViewerEvents_OnReadBlocksEventHandler OnReadBlocksEvent;
        private DIZoomViewerEvents_OnAnalyzePageEventHandler OnAnalyzePageEvent;
        private DIZoomViewerEvents_OnAnalyzeRegionEventHandler OnAnalyzeRegionEvent;
        private DIZoomViewerEvents_OnAnalyzeTableEventHandler OnAnalyzeTableEvent;
        private DIZoomViewerEvents_OnBlockSelectionChangedEventHandler OnBlockSelectionChangedEvent;
        private DIZoomViewerEvents_OnTableCellsSelectedEventHandler OnTableCellsSelectedEvent;
        private DIZoomViewerEvents_OnToolAddBlockEventHandler OnToolAddBlockEvent;
        private DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler OnToolChangeBlockRegionEvent;
        private DIZoomViewerEvents_OnDeleteBlocksEventHandler OnDeleteBlocksEvent;
        private DIZoomViewerEvents_OnToolChangeTableEventHandler OnToolChangeTableEvent;
        private DIZoomViewerEvents_OnToolEraseRectEventHandler OnToolEraseRectEvent;
        private DIZoomViewerEvents_OnProgressEventHandler OnProgressEvent;
        private DIZoomViewerEvents_OnAfterDblClickEventHandler OnAfterDblClickEvent;
        private DIZoomViewerEvents_OnSelectToolEventHandler OnSelectToolEvent;
        private DIZoomViewerEvents_OnActivePageChangedEventHandler OnActivePageChangedEvent;
        private DIZoomViewerEvents_OnLockedEventHandler OnLockedEvent;
        /// <summary>
        /// These three events carry no custom argument type and use the plain EventHandler, so
        /// their RaiseOn methods take a System.EventArgs.
        /// </summary>
        private System.EventHandler OnOptionsChangedEvent;
        private System.EventHandler OnLongOperationStartedEvent;
        private System.EventHandler OnLongOperationFinishedEvent;
        private DIZoomViewerEvents_OnBlockAddedEventHandler OnBlockAddedEvent;
        private DIZoomViewerEvents_OnChangeBlockTypeEventHandler OnChangeBlockTypeEvent;
        /// <summary>
        /// Passes the COM class id as a string to AxHost, which uses it to create the control.
        /// Nothing else is set up here, so ocx, the sink and the cookie stay empty until AxHost
        /// calls AttachInterfaces and CreateSink.
        /// </summary>
        public AxZoomViewer() : 
                base("88308a16-f6f9-4106-bf9d-b57c7cc4c079")
        {
        }
        /// <summary>
        /// The dispatch id ties this property to the matching member of the control's automation
        /// interface. Hidden keeps the designer from writing it into form code, and
        /// Browsable(false) also keeps it out of the Properties window, so it is set only from code
        /// at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FREngine.FRPage FRPage
        {
            get
            {
                // Before AttachInterfaces has stored ocx there is no control to forward to, so the
                // read fails at once instead of dereferencing null.
                if ((this.ocx == null))
                {
                    // The exception names the member and marks the access as a property read,
                    // which tells it apart from the setter's failure.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FRPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FRPage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // Same member name but marked as a property write, so the exception shows
                    // which direction of access was attempted.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FRPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any validation of the page, and any exception for an unsuitable one, comes from
                // the control itself.
                this.ocx.FRPage = value;
            }
        }
        /// <summary>
        /// Hidden without Browsable(false): the property still shows in the Properties window, but
        /// the designer never writes it into the form's code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ViewScale
        {
            get
            {
                // Same guard as every member: without ocx the read cannot be forwarded.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ViewScale;
            }
            set
            {
                // Writing before the control is attached throws rather than storing the value;
                // this class keeps no cached copy to apply later.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ViewScale = value;
            }
        }
        /// <summary>
        /// Flag forwarded directly to the control; this class keeps no copy, so each read asks the
        /// control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool SymbolRectEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SymbolRectEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SymbolRectEnabled;
            }
            set
            {
                // The setter fails the same way as the getter when ocx is missing; the attempted
                // value is dropped.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SymbolRectEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SymbolRectEnabled = value;
            }
        }
        /// <summary>
        /// The rectangle is an interface from the engine's type library, so the property passes an
        /// object reference rather than coordinates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FREngine.IFRRectangle SymbolRect
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SymbolRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SymbolRect;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SymbolRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The rectangle object is handed over as given; this wrapper does not check it or
                // read its bounds.
                this.ocx.SymbolRect = value;
            }
        }
        /// <summary>
        /// Enum from the control's own type library. No check is made here that the value is a
        /// defined member, so whatever value is cast to the enum reaches the control as is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual FineReaderVisualComponents.BoxEditorToolEnum ActiveTool
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActiveTool;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveTool", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting the tool is a single forwarded write; no event is raised by this wrapper
                // on the change.
                this.ocx.ActiveTool = value;
            }
        }
        /// <summary>
        /// Parameter object from the engine, passed through by reference; Browsable(false) keeps it
        /// off the Properties window along with the other object-typed members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FREngine.DocumentProcessingParams ProcessingParams
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProcessingParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProcessingParams;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProcessingParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ProcessingParams = value;
            }
        }
        /// <summary>
        /// There is no setter in this wrapper, so assigning to this property does not compile; only
        /// reads are forwarded.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FREngine.IFRRectangle VisibleDocumentArea
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisibleDocumentArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleDocumentArea;
            }
        }
        /// <summary>
        /// Read-only value of type long taken straight from the control; this wrapper does not
        /// convert it to an IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual long WindowHandle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WindowHandle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WindowHandle;
            }
        }
        /// <summary>
        /// Read-only object from the control, returned as received each time it is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FineReaderVisualComponents.Commands Commands
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Commands", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Commands;
            }
        }
        /// <summary>
        /// Flag forwarded directly to the control, with getter and setter guarded like the rest.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ContextMenuEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContextMenuEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ContextMenuEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContextMenuEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ContextMenuEnabled = value;
            }
        }
        /// <summary>
        /// Same forwarding as ContextMenuEnabled: no stored copy, and the same exception before
        /// attachment.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool BottomPaneEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomPaneEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BottomPaneEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BottomPaneEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BottomPaneEnabled = value;
            }
        }
        /// <summary>
        /// The dispatch ids are not consecutive here; each attribute belongs to its own member, not
        /// to its position in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Locked
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Locked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Locked;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Locked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The new value goes straight to the control; this wrapper does not raise any
                // event itself when it is set.
                this.ocx.Locked = value;
            }
        }
        /// <summary>
        /// String passed through as is; no check on its content is made here, so its handling is up
        /// to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SettingsPath
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SettingsPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettingsPath;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SettingsPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only the string is forwarded; this wrapper does not open or read any file
                // itself.
                this.ocx.SettingsPath = value;
            }
        }
        /// <summary>
        /// Read-only object from the control, hidden from both the designer's code and the
        /// Properties window.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual FineReaderVisualComponents.PopupMenu PopupMenu
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PopupMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PopupMenu;
            }
        }
        /// <summary>
        /// Custom add and remove accessors keep subscribers in OnKeyDownEvent. Both use a
        /// compare-and-swap loop, so subscriptions made from several threads at once never
        /// overwrite each other.
        /// </summary>
        public event DIZoomViewerEvents_OnKeyDownEventHandler OnKeyDown
        {
            add
            {
                // expected is the snapshot the new list is built from, and it is also the
                // comparand that proves nothing changed before the exchange.
                DIZoomViewerEvents_OnKeyDownEventHandler expected;
                DIZoomViewerEvents_OnKeyDownEventHandler current = this.OnKeyDownEvent;
                do
                {
                    expected = current;
                    // Delegate.Combine returns value alone when expected is null, so the first
                    // subscriber needs no special case. Adding the same handler twice puts it in
                    // the list twice, and it is then invoked twice per event.
                    DIZoomViewerEvents_OnKeyDownEventHandler updated = ((DIZoomViewerEvents_OnKeyDownEventHandler)(System.Delegate.Combine(expected, value)));
                    // CompareExchange stores updated only if the field still equals expected,
                    // and it returns what the field actually held. If another thread changed the
                    // subscriber list in between, the two differ. The loop then rebuilds from the
                    // newer list, so neither thread's change is lost and no lock is needed.
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnKeyDownEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal mirrors the add loop. Delegate.Remove takes out the last occurrence of
            // value, so a handler added twice needs two removals. Removing a handler that is not
            // subscribed returns the list unchanged, and the loop ends after one exchange.
            remove
            {
                DIZoomViewerEvents_OnKeyDownEventHandler expected;
                DIZoomViewerEvents_OnKeyDownEventHandler current = this.OnKeyDownEvent;
                do
                {
                    expected = current;
                    // Removing the only handler yields null, which is how RaiseOnOnKeyDown later
                    // sees that nobody is listening.
                    DIZoomViewerEvents_OnKeyDownEventHandler updated = ((DIZoomViewerEvents_OnKeyDownEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnKeyDownEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Same lock-free pattern as OnKeyDown, on its own field, so subscribing here has no effect
        /// on any other event's list.
        /// </summary>
        public event DIZoomViewerEvents_OnKeyUpEventHandler OnKeyUp
        {
            add
            {
                DIZoomViewerEvents_OnKeyUpEventHandler expected;
                DIZoomViewerEvents_OnKeyUpEventHandler current = this.OnKeyUpEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnKeyUpEventHandler updated = ((DIZoomViewerEvents_OnKeyUpEventHandler)(System.Delegate.Combine(expected, value)));
                    // Worked race: thread 1 reads null and builds list A, while thread 2 stores
                    // list B first. Thread 1's exchange then returns B, which differs from its
                    // expected null, so it loops, builds B plus A and stores that on the next
                    // pass.
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnKeyUpEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing from a null list is harmless: Delegate.Remove returns null, the exchange
            // writes null over null, and the loop exits at once.
            remove
            {
                DIZoomViewerEvents_OnKeyUpEventHandler expected;
                DIZoomViewerEvents_OnKeyUpEventHandler current = this.OnKeyUpEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnKeyUpEventHandler updated = ((DIZoomViewerEvents_OnKeyUpEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnKeyUpEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Character notifications get their own field and accessors, built on the same retry loop
        /// as the key events.
        /// </summary>
        public event DIZoomViewerEvents_OnCharEventHandler OnChar
        {
            add
            {
                DIZoomViewerEvents_OnCharEventHandler expected;
                DIZoomViewerEvents_OnCharEventHandler current = this.OnCharEvent;
                do
                {
                    expected = current;
                    // Passing a null handler leaves the list as it was, because Delegate.Combine
                    // ignores a null operand; the exchange then writes back the same reference.
                    DIZoomViewerEvents_OnCharEventHandler updated = ((DIZoomViewerEvents_OnCharEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnCharEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing a null handler also returns the list unchanged, so both accessors accept
            // null without effect.
            remove
            {
                DIZoomViewerEvents_OnCharEventHandler expected;
                DIZoomViewerEvents_OnCharEventHandler current = this.OnCharEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnCharEventHandler updated = ((DIZoomViewerEvents_OnCharEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnCharEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Mouse button presses use the same accessor pattern; only the field and the handler type
        /// differ.
        /// </summary>
        public event DIZoomViewerEvents_OnMouseButtonDownEventHandler OnMouseButtonDown
        {
            add
            {
                DIZoomViewerEvents_OnMouseButtonDownEventHandler expected;
                DIZoomViewerEvents_OnMouseButtonDownEventHandler current = this.OnMouseButtonDownEvent;
                do
                {
                    expected = current;
                    // Delegates are immutable, so Combine builds a new list rather than editing
                    // expected; a thread that is invoking the old list meanwhile keeps the list it
                    // read.
                    DIZoomViewerEvents_OnMouseButtonDownEventHandler updated = ((DIZoomViewerEvents_OnMouseButtonDownEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseButtonDownEvent, updated, expected);
                }
                while ((current != expected));
            }
            // With handlers A and B subscribed, removing A stores a list holding only B; removing
            // B then stores null.
            remove
            {
                DIZoomViewerEvents_OnMouseButtonDownEventHandler expected;
                DIZoomViewerEvents_OnMouseButtonDownEventHandler current = this.OnMouseButtonDownEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseButtonDownEventHandler updated = ((DIZoomViewerEvents_OnMouseButtonDownEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseButtonDownEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Button releases are kept apart from presses in their own field, so a handler must
        /// subscribe to each event it wants.
        /// </summary>
        public event DIZoomViewerEvents_OnMouseButtonUpEventHandler OnMouseButtonUp
        {
            add
            {
                DIZoomViewerEvents_OnMouseButtonUpEventHandler expected;
                DIZoomViewerEvents_OnMouseButtonUpEventHandler current = this.OnMouseButtonUpEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseButtonUpEventHandler updated = ((DIZoomViewerEvents_OnMouseButtonUpEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseButtonUpEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Each retry starts from the value the exchange returned, not from a fresh read of the
            // field, so an update that landed between the read and the swap is still built upon.
            remove
            {
                DIZoomViewerEvents_OnMouseButtonUpEventHandler expected;
                DIZoomViewerEvents_OnMouseButtonUpEventHandler current = this.OnMouseButtonUpEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseButtonUpEventHandler updated = ((DIZoomViewerEvents_OnMouseButtonUpEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseButtonUpEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Double clicks have their own subscriber list and their own RaiseOn method below.
        /// </summary>
        public event DIZoomViewerEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick
        {
            add
            {
                DIZoomViewerEvents_OnMouseDoubleClickEventHandler expected;
                DIZoomViewerEvents_OnMouseDoubleClickEventHandler current = this.OnMouseDoubleClickEvent;
                do
                {
                    expected = current;
                    // Subscription order is kept: a handler combined later is placed after those
                    // already in the list and runs after them.
                    DIZoomViewerEvents_OnMouseDoubleClickEventHandler updated = ((DIZoomViewerEvents_OnMouseDoubleClickEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseDoubleClickEvent, updated, expected);
                }
                while ((current != expected));
            }
            // A handler stops receiving double clicks only when its last occurrence has been
            // removed.
            remove
            {
                DIZoomViewerEvents_OnMouseDoubleClickEventHandler expected;
                DIZoomViewerEvents_OnMouseDoubleClickEventHandler current = this.OnMouseDoubleClickEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseDoubleClickEventHandler updated = ((DIZoomViewerEvents_OnMouseDoubleClickEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseDoubleClickEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Movement subscribers are stored like the others; the loop here handles only the list and
        /// does not touch the control.
        /// </summary>
        public event DIZoomViewerEvents_OnMouseMoveEventHandler OnMouseMove
        {
            add
            {
                DIZoomViewerEvents_OnMouseMoveEventHandler expected;
                DIZoomViewerEvents_OnMouseMoveEventHandler current = this.OnMouseMoveEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseMoveEventHandler updated = ((DIZoomViewerEvents_OnMouseMoveEventHandler)(System.Delegate.Combine(expected, value)));
                    // The exchange is atomic on this one field only; no other event field is read
                    // or locked during it.
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseMoveEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Unsubscribing a handler that was never added ends in one pass and leaves the field
            // untouched.
            remove
            {
                DIZoomViewerEvents_OnMouseMoveEventHandler expected;
                DIZoomViewerEvents_OnMouseMoveEventHandler current = this.OnMouseMoveEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseMoveEventHandler updated = ((DIZoomViewerEvents_OnMouseMoveEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseMoveEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Wheel notifications use their own field; subscribing or removing here costs one new list
        /// and one exchange when no other thread interferes.
        /// </summary>
        public event DIZoomViewerEvents_OnMouseWheelEventHandler OnMouseWheel
        {
            add
            {
                DIZoomViewerEvents_OnMouseWheelEventHandler expected;
                DIZoomViewerEvents_OnMouseWheelEventHandler current = this.OnMouseWheelEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseWheelEventHandler updated = ((DIZoomViewerEvents_OnMouseWheelEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseWheelEvent, updated, expected);
                }
                while ((current != expected));
            }
            // If another thread unsubscribes at the same time, the loop retries until its removal
            // is applied to the latest list.
            remove
            {
                DIZoomViewerEvents_OnMouseWheelEventHandler expected;
                DIZoomViewerEvents_OnMouseWheelEventHandler current = this.OnMouseWheelEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnMouseWheelEventHandler updated = ((DIZoomViewerEvents_OnMouseWheelEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnMouseWheelEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Scroll subscribers are stored in OnScrollEvent and invoked by RaiseOnOnScroll.
        /// </summary>
        public event DIZoomViewerEvents_OnScrollEventHandler OnScroll
        {
            add
            {
                DIZoomViewerEvents_OnScrollEventHandler expected;
                DIZoomViewerEvents_OnScrollEventHandler current = this.OnScrollEvent;
                do
                {
                    expected = current;
                    // For the first subscriber expected is null, and the exchange succeeds only if
                    // the field is still null.
                    DIZoomViewerEvents_OnScrollEventHandler updated = ((DIZoomViewerEvents_OnScrollEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnScrollEvent, updated, expected);
                }
                while ((current != expected));
            }
            // When the same handler is subscribed three times, each removal drops one copy, so
            // three removals are needed before it stops being called.
            remove
            {
                DIZoomViewerEvents_OnScrollEventHandler expected;
                DIZoomViewerEvents_OnScrollEventHandler current = this.OnScrollEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnScrollEventHandler updated = ((DIZoomViewerEvents_OnScrollEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnScrollEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Scale notifications have their own list; note that setting ViewScale in this class does
        /// not itself call RaiseOnOnScale.
        /// </summary>
        public event DIZoomViewerEvents_OnScaleEventHandler OnScale
        {
            add
            {
                DIZoomViewerEvents_OnScaleEventHandler expected;
                DIZoomViewerEvents_OnScaleEventHandler current = this.OnScaleEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnScaleEventHandler updated = ((DIZoomViewerEvents_OnScaleEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnScaleEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing the last scale handler stores null, after which RaiseOnOnScale returns
            // without calling anything.
            remove
            {
                DIZoomViewerEvents_OnScaleEventHandler expected;
                DIZoomViewerEvents_OnScaleEventHandler current = this.OnScaleEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnScaleEventHandler updated = ((DIZoomViewerEvents_OnScaleEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnScaleEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Subscribers for changes of the visible area are kept in OnVisibleDocumentAreaChangeEvent
        /// with the same lock-free accessors.
        /// </summary>
        public event DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler OnVisibleDocumentAreaChange
        {
            add
            {
                DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler expected;
                DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler current = this.OnVisibleDocumentAreaChangeEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler updated = ((DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnVisibleDocumentAreaChangeEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal works on the snapshot taken at the start of each pass and retries if the
            // field changed before the swap.
            remove
            {
                DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler expected;
                DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler current = this.OnVisibleDocumentAreaChangeEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler updated = ((DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnVisibleDocumentAreaChangeEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Read-page notifications get their own field and lock-free accessors.
        /// </summary>
        public event DIZoomViewerEvents_OnReadPageEventHandler OnReadPage
        {
            add
            {
                DIZoomViewerEvents_OnReadPageEventHandler expected;
                DIZoomViewerEvents_OnReadPageEventHandler current = this.OnReadPageEvent;
                do
                {
                    expected = current;
                    // Combine and the exchange touch only this event's delegate; handlers for
                    // other events are unaffected.
                    DIZoomViewerEvents_OnReadPageEventHandler updated = ((DIZoomViewerEvents_OnReadPageEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnReadPageEvent, updated, expected);
                }
                while ((current != expected));
            }
            // A failed exchange leaves the field holding the other thread's list, which the next
            // pass removes from.
            remove
            {
                DIZoomViewerEvents_OnReadPageEventHandler expected;
                DIZoomViewerEvents_OnReadPageEventHandler current = this.OnReadPageEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnReadPageEventHandler updated = ((DIZoomViewerEvents_OnReadPageEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnReadPageEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Read-blocks notifications use a field and handler type separate from OnReadPage, so the
        /// two are subscribed independently.
        /// </summary>
        public event DIZoomViewerEvents_OnReadBlocksEventHandler OnReadBlocks
        {
            add
            {
                DIZoomViewerEvents_OnReadBlocksEventHandler expected;
                DIZoomViewerEvents_OnReadBlocksEventHandler current = this.OnReadBlocksEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnReadBlocksEventHandler updated = ((DIZoomViewerEvents_OnReadBlocksEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnReadBlocksEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing a handler that was subscribed to OnReadPage instead does nothing here,
            // because only this event's list is searched.
            remove
            {
                DIZoomViewerEvents_OnReadBlocksEventHandler expected;
                DIZoomViewerEvents_OnReadBlocksEventHandler current = this.OnReadBlocksEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnReadBlocksEventHandler updated = ((DIZoomViewerEvents_OnReadBlocksEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnReadBlocksEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Page analysis notifications are stored in OnAnalyzePageEvent and delivered by
        /// RaiseOnOnAnalyzePage.
        /// </summary>
        public event DIZoomViewerEvents_OnAnalyzePageEventHandler OnAnalyzePage
        {
            add
            {
                DIZoomViewerEvents_OnAnalyzePageEventHandler expected;
                DIZoomViewerEvents_OnAnalyzePageEventHandler current = this.OnAnalyzePageEvent;
                do
                {
                    expected = current;
                    // The new list always ends with value, so the newest subscriber runs last when
                    // the event is raised.
                    DIZoomViewerEvents_OnAnalyzePageEventHandler updated = ((DIZoomViewerEvents_OnAnalyzePageEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzePageEvent, updated, expected);
                }
                while ((current != expected));
            }
            // The same retry loop as add, with Delegate.Remove in place of Combine.
            remove
            {
                DIZoomViewerEvents_OnAnalyzePageEventHandler expected;
                DIZoomViewerEvents_OnAnalyzePageEventHandler current = this.OnAnalyzePageEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAnalyzePageEventHandler updated = ((DIZoomViewerEvents_OnAnalyzePageEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzePageEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Region analysis notifications get their own list, separate from page and table analysis.
        /// </summary>
        public event DIZoomViewerEvents_OnAnalyzeRegionEventHandler OnAnalyzeRegion
        {
            add
            {
                DIZoomViewerEvents_OnAnalyzeRegionEventHandler expected;
                DIZoomViewerEvents_OnAnalyzeRegionEventHandler current = this.OnAnalyzeRegionEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAnalyzeRegionEventHandler updated = ((DIZoomViewerEvents_OnAnalyzeRegionEventHandler)(System.Delegate.Combine(expected, value)));
                    // If the exchange lost a race, current now holds the winning list and the loop
                    // condition sends control back to rebuild from it.
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzeRegionEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing a handler that appears once leaves every other subscriber in its original
            // order.
            remove
            {
                DIZoomViewerEvents_OnAnalyzeRegionEventHandler expected;
                DIZoomViewerEvents_OnAnalyzeRegionEventHandler current = this.OnAnalyzeRegionEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAnalyzeRegionEventHandler updated = ((DIZoomViewerEvents_OnAnalyzeRegionEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzeRegionEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Table analysis notifications use the same accessor pattern on OnAnalyzeTableEvent.
        /// </summary>
        public event DIZoomViewerEvents_OnAnalyzeTableEventHandler OnAnalyzeTable
        {
            add
            {
                DIZoomViewerEvents_OnAnalyzeTableEventHandler expected;
                DIZoomViewerEvents_OnAnalyzeTableEventHandler current = this.OnAnalyzeTableEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAnalyzeTableEventHandler updated = ((DIZoomViewerEvents_OnAnalyzeTableEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzeTableEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal never throws for an unknown handler; Delegate.Remove simply returns the list
            // it was given.
            remove
            {
                DIZoomViewerEvents_OnAnalyzeTableEventHandler expected;
                DIZoomViewerEvents_OnAnalyzeTableEventHandler current = this.OnAnalyzeTableEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAnalyzeTableEventHandler updated = ((DIZoomViewerEvents_OnAnalyzeTableEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAnalyzeTableEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Block selection changes are delivered through OnBlockSelectionChangedEvent; calling
        /// SetSelectedBlocksIndices in this class does not raise it by itself.
        /// </summary>
        public event DIZoomViewerEvents_OnBlockSelectionChangedEventHandler OnBlockSelectionChanged
        {
            add
            {
                DIZoomViewerEvents_OnBlockSelectionChangedEventHandler expected;
                DIZoomViewerEvents_OnBlockSelectionChangedEventHandler current = this.OnBlockSelectionChangedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnBlockSelectionChangedEventHandler updated = ((DIZoomViewerEvents_OnBlockSelectionChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnBlockSelectionChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // After the last handler is removed the field is null again, the same state as before
            // any subscription.
            remove
            {
                DIZoomViewerEvents_OnBlockSelectionChangedEventHandler expected;
                DIZoomViewerEvents_OnBlockSelectionChangedEventHandler current = this.OnBlockSelectionChangedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnBlockSelectionChangedEventHandler updated = ((DIZoomViewerEvents_OnBlockSelectionChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnBlockSelectionChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Table cell selection notifications have their own subscriber list.
        /// </summary>
        public event DIZoomViewerEvents_OnTableCellsSelectedEventHandler OnTableCellsSelected
        {
            add
            {
                DIZoomViewerEvents_OnTableCellsSelectedEventHandler expected;
                DIZoomViewerEvents_OnTableCellsSelectedEventHandler current = this.OnTableCellsSelectedEvent;
                do
                {
                    expected = current;
                    // With A already subscribed, adding B builds the list A then B, and the
                    // exchange stores it only if the field still holds A alone.
                    DIZoomViewerEvents_OnTableCellsSelectedEventHandler updated = ((DIZoomViewerEvents_OnTableCellsSelectedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnTableCellsSelectedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing A from the list A then B stores B alone, and B keeps receiving cell
            // selection notifications.
            remove
            {
                DIZoomViewerEvents_OnTableCellsSelectedEventHandler expected;
                DIZoomViewerEvents_OnTableCellsSelectedEventHandler current = this.OnTableCellsSelectedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnTableCellsSelectedEventHandler updated = ((DIZoomViewerEvents_OnTableCellsSelectedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnTableCellsSelectedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Subscribers to the add-block tool notification are kept in OnToolAddBlockEvent.
        /// </summary>
        public event DIZoomViewerEvents_OnToolAddBlockEventHandler OnToolAddBlock
        {
            add
            {
                DIZoomViewerEvents_OnToolAddBlockEventHandler expected;
                DIZoomViewerEvents_OnToolAddBlockEventHandler current = this.OnToolAddBlockEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolAddBlockEventHandler updated = ((DIZoomViewerEvents_OnToolAddBlockEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolAddBlockEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Like every remove accessor here, this loop searches only this event's list for
            // value.
            remove
            {
                DIZoomViewerEvents_OnToolAddBlockEventHandler expected;
                DIZoomViewerEvents_OnToolAddBlockEventHandler current = this.OnToolAddBlockEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolAddBlockEventHandler updated = ((DIZoomViewerEvents_OnToolAddBlockEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolAddBlockEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Region changes made with the tool use their own list and accessors.
        /// </summary>
        public event DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler OnToolChangeBlockRegion
        {
            add
            {
                DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler expected;
                DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler current = this.OnToolChangeBlockRegionEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler updated = ((DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolChangeBlockRegionEvent, updated, expected);
                }
                while ((current != expected));
            }
            // A removal racing with an add on the same event retries until both changes are in the
            // stored list.
            remove
            {
                DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler expected;
                DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler current = this.OnToolChangeBlockRegionEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler updated = ((DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolChangeBlockRegionEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Block deletion notifications are kept in OnDeleteBlocksEvent and raised by
        /// RaiseOnOnDeleteBlocks.
        /// </summary>
        public event DIZoomViewerEvents_OnDeleteBlocksEventHandler OnDeleteBlocks
        {
            add
            {
                DIZoomViewerEvents_OnDeleteBlocksEventHandler expected;
                DIZoomViewerEvents_OnDeleteBlocksEventHandler current = this.OnDeleteBlocksEvent;
                do
                {
                    expected = current;
                    // Adding the same handler twice is not prevented, so a deletion would then
                    // reach it twice.
                    DIZoomViewerEvents_OnDeleteBlocksEventHandler updated = ((DIZoomViewerEvents_OnDeleteBlocksEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnDeleteBlocksEvent, updated, expected);
                }
                while ((current != expected));
            }
            // One removal undoes one addition; the loop makes no attempt to remove every copy.
            remove
            {
                DIZoomViewerEvents_OnDeleteBlocksEventHandler expected;
                DIZoomViewerEvents_OnDeleteBlocksEventHandler current = this.OnDeleteBlocksEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnDeleteBlocksEventHandler updated = ((DIZoomViewerEvents_OnDeleteBlocksEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnDeleteBlocksEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Table changes made with the tool have their own delegate field.
        /// </summary>
        public event DIZoomViewerEvents_OnToolChangeTableEventHandler OnToolChangeTable
        {
            add
            {
                DIZoomViewerEvents_OnToolChangeTableEventHandler expected;
                DIZoomViewerEvents_OnToolChangeTableEventHandler current = this.OnToolChangeTableEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolChangeTableEventHandler updated = ((DIZoomViewerEvents_OnToolChangeTableEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolChangeTableEvent, updated, expected);
                }
                while ((current != expected));
            }
            // The remove loop reads the field once up front and then relies on the exchange
            // results for every later pass.
            remove
            {
                DIZoomViewerEvents_OnToolChangeTableEventHandler expected;
                DIZoomViewerEvents_OnToolChangeTableEventHandler current = this.OnToolChangeTableEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolChangeTableEventHandler updated = ((DIZoomViewerEvents_OnToolChangeTableEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolChangeTableEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Erase-rectangle notifications use the same lock-free add and remove as the other tool
        /// events.
        /// </summary>
        public event DIZoomViewerEvents_OnToolEraseRectEventHandler OnToolEraseRect
        {
            add
            {
                DIZoomViewerEvents_OnToolEraseRectEventHandler expected;
                DIZoomViewerEvents_OnToolEraseRectEventHandler current = this.OnToolEraseRectEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolEraseRectEventHandler updated = ((DIZoomViewerEvents_OnToolEraseRectEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolEraseRectEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal from this list leaves the other tool events' subscribers untouched.
            remove
            {
                DIZoomViewerEvents_OnToolEraseRectEventHandler expected;
                DIZoomViewerEvents_OnToolEraseRectEventHandler current = this.OnToolEraseRectEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnToolEraseRectEventHandler updated = ((DIZoomViewerEvents_OnToolEraseRectEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnToolEraseRectEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Progress notifications are stored in OnProgressEvent; the accessors do not talk to the
        /// control.
        /// </summary>
        public event DIZoomViewerEvents_OnProgressEventHandler OnProgress
        {
            add
            {
                DIZoomViewerEvents_OnProgressEventHandler expected;
                DIZoomViewerEvents_OnProgressEventHandler current = this.OnProgressEvent;
                do
                {
                    expected = current;
                    // Each add allocates a new invocation list, so repeatedly subscribing and
                    // unsubscribing creates a new list every time.
                    DIZoomViewerEvents_OnProgressEventHandler updated = ((DIZoomViewerEvents_OnProgressEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnProgressEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing the only progress handler stores null, and RaiseOnOnProgress then returns
            // at once.
            remove
            {
                DIZoomViewerEvents_OnProgressEventHandler expected;
                DIZoomViewerEvents_OnProgressEventHandler current = this.OnProgressEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnProgressEventHandler updated = ((DIZoomViewerEvents_OnProgressEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnProgressEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Subscribers for the notification after a double click are kept apart from
        /// OnMouseDoubleClick; each has its own field.
        /// </summary>
        public event DIZoomViewerEvents_OnAfterDblClickEventHandler OnAfterDblClick
        {
            add
            {
                DIZoomViewerEvents_OnAfterDblClickEventHandler expected;
                DIZoomViewerEvents_OnAfterDblClickEventHandler current = this.OnAfterDblClickEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAfterDblClickEventHandler updated = ((DIZoomViewerEvents_OnAfterDblClickEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAfterDblClickEvent, updated, expected);
                }
                while ((current != expected));
            }
            // The loop exits once the returned list equals the snapshot it was built from.
            remove
            {
                DIZoomViewerEvents_OnAfterDblClickEventHandler expected;
                DIZoomViewerEvents_OnAfterDblClickEventHandler current = this.OnAfterDblClickEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnAfterDblClickEventHandler updated = ((DIZoomViewerEvents_OnAfterDblClickEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnAfterDblClickEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Tool selection notifications use their own list; assigning ActiveTool in this class does
        /// not itself call RaiseOnOnSelectTool.
        /// </summary>
        public event DIZoomViewerEvents_OnSelectToolEventHandler OnSelectTool
        {
            add
            {
                DIZoomViewerEvents_OnSelectToolEventHandler expected;
                DIZoomViewerEvents_OnSelectToolEventHandler current = this.OnSelectToolEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnSelectToolEventHandler updated = ((DIZoomViewerEvents_OnSelectToolEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnSelectToolEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Same remove loop as the others, on OnSelectToolEvent.
            remove
            {
                DIZoomViewerEvents_OnSelectToolEventHandler expected;
                DIZoomViewerEvents_OnSelectToolEventHandler current = this.OnSelectToolEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnSelectToolEventHandler updated = ((DIZoomViewerEvents_OnSelectToolEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnSelectToolEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Active page notifications are stored in OnActivePageChangedEvent with the usual
        /// lock-free accessors.
        /// </summary>
        public event DIZoomViewerEvents_OnActivePageChangedEventHandler OnActivePageChanged
        {
            add
            {
                DIZoomViewerEvents_OnActivePageChangedEventHandler expected;
                DIZoomViewerEvents_OnActivePageChangedEventHandler current = this.OnActivePageChangedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnActivePageChangedEventHandler updated = ((DIZoomViewerEvents_OnActivePageChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnActivePageChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // A handler subscribed twice keeps being called once per event after a single removal.
            remove
            {
                DIZoomViewerEvents_OnActivePageChangedEventHandler expected;
                DIZoomViewerEvents_OnActivePageChangedEventHandler current = this.OnActivePageChangedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnActivePageChangedEventHandler updated = ((DIZoomViewerEvents_OnActivePageChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnActivePageChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Subscribers for the lock notification have their own list; setting the Locked property
        /// in this class raises nothing by itself.
        /// </summary>
        public event DIZoomViewerEvents_OnLockedEventHandler OnLocked
        {
            add
            {
                DIZoomViewerEvents_OnLockedEventHandler expected;
                DIZoomViewerEvents_OnLockedEventHandler current = this.OnLockedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnLockedEventHandler updated = ((DIZoomViewerEvents_OnLockedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLockedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal leaves the field null once no lock handlers remain.
            remove
            {
                DIZoomViewerEvents_OnLockedEventHandler expected;
                DIZoomViewerEvents_OnLockedEventHandler current = this.OnLockedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnLockedEventHandler updated = ((DIZoomViewerEvents_OnLockedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLockedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Uses the plain EventHandler type, so any handler taking an object and an EventArgs can
        /// subscribe.
        /// </summary>
        public event System.EventHandler OnOptionsChanged
        {
            add
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnOptionsChangedEvent;
                do
                {
                    expected = current;
                    // The cast back to EventHandler is needed because Delegate.Combine returns the
                    // base Delegate type.
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnOptionsChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removal here matches handlers by target and method, as Delegate.Remove does for
            // every delegate type.
            remove
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnOptionsChangedEvent;
                do
                {
                    expected = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnOptionsChangedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Start-of-operation notifications also use the plain EventHandler signature.
        /// </summary>
        public event System.EventHandler OnLongOperationStarted
        {
            add
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnLongOperationStartedEvent;
                do
                {
                    expected = current;
                    // Combine with a null snapshot returns the new handler alone, so the first
                    // subscriber needs no separate path.
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLongOperationStartedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Unsubscribing from the start notification does not affect the matching finish
            // notification below.
            remove
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnLongOperationStartedEvent;
                do
                {
                    expected = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLongOperationStartedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Finish notifications have a separate list, so a subscriber interested in both must add
        /// to both events.
        /// </summary>
        public event System.EventHandler OnLongOperationFinished
        {
            add
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnLongOperationFinishedEvent;
                do
                {
                    expected = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLongOperationFinishedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Same loop as every other remove accessor: rebuild from the snapshot, swap, and
            // repeat while the returned list differs.
            remove
            {
                System.EventHandler expected;
                System.EventHandler current = this.OnLongOperationFinishedEvent;
                do
                {
                    expected = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnLongOperationFinishedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Block-added notifications are kept in OnBlockAddedEvent, separate from OnToolAddBlock.
        /// </summary>
        public event DIZoomViewerEvents_OnBlockAddedEventHandler OnBlockAdded
        {
            add
            {
                DIZoomViewerEvents_OnBlockAddedEventHandler expected;
                DIZoomViewerEvents_OnBlockAddedEventHandler current = this.OnBlockAddedEvent;
                do
                {
                    expected = current;
                    // With handlers A and B already present, adding C produces A, B, C, and C runs
                    // last.
                    DIZoomViewerEvents_OnBlockAddedEventHandler updated = ((DIZoomViewerEvents_OnBlockAddedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnBlockAddedEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing B from A, B, C leaves A, C in that order.
            remove
            {
                DIZoomViewerEvents_OnBlockAddedEventHandler expected;
                DIZoomViewerEvents_OnBlockAddedEventHandler current = this.OnBlockAddedEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnBlockAddedEventHandler updated = ((DIZoomViewerEvents_OnBlockAddedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnBlockAddedEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Block type changes have their own list and the same lock-free accessors, the last of the
        /// events in this class.
        /// </summary>
        public event DIZoomViewerEvents_OnChangeBlockTypeEventHandler OnChangeBlockType
        {
            add
            {
                DIZoomViewerEvents_OnChangeBlockTypeEventHandler expected;
                DIZoomViewerEvents_OnChangeBlockTypeEventHandler current = this.OnChangeBlockTypeEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnChangeBlockTypeEventHandler updated = ((DIZoomViewerEvents_OnChangeBlockTypeEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnChangeBlockTypeEvent, updated, expected);
                }
                while ((current != expected));
            }
            // Removing the final handler returns the field to null, matching its state before any
            // subscription.
            remove
            {
                DIZoomViewerEvents_OnChangeBlockTypeEventHandler expected;
                DIZoomViewerEvents_OnChangeBlockTypeEventHandler current = this.OnChangeBlockTypeEvent;
                do
                {
                    expected = current;
                    DIZoomViewerEvents_OnChangeBlockTypeEventHandler updated = ((DIZoomViewerEvents_OnChangeBlockTypeEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OnChangeBlockTypeEvent, updated, expected);
                }
                while ((current != expected));
            }
        }
        /// <summary>
        /// Forwards the rectangle to the control unchanged; this wrapper does not check it and
        /// returns nothing.
        /// </summary>
        public virtual void ShowDocumentArea(FREngine.IFRRectangle value)
        {
            if ((this.ocx == null))
            {
                // Methods report their failure as a method invocation, unlike the property getters
                // and setters.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDocumentArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowDocumentArea(value);
        }
        /// <summary>
        /// Passes the two coordinates straight to the control with no range check in this wrapper.
        /// </summary>
        public virtual void CenterOnDocumentPoint(int x, int y)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CenterOnDocumentPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CenterOnDocumentPoint(x, y);
        }
        /// <summary>
        /// Both results come back through out parameters. When ocx is null the method throws before
        /// either out parameter is set, so the caller gets no result.
        /// </summary>
        public virtual void ScreenToDocument(int screenX, int screenY, out int documentX, out int documentY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenToDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScreenToDocument(screenX, screenY, out documentX, out documentY);
        }
        /// <summary>
        /// Same shape as ScreenToDocument with the argument roles swapped; this wrapper does not
        /// adjust or cache the values either way.
        /// </summary>
        public virtual void DocumentToScreen(int documentX, int documentY, out int screenX, out int screenY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocumentToScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DocumentToScreen(documentX, documentY, out screenX, out screenY);
        }
        /// <summary>
        /// Returns the control's collection object directly; this wrapper neither builds nor
        /// filters it.
        /// </summary>
        public virtual FREngine.IIntsCollection GetSelectedBlocksIndices()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedBlocksIndices", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSelectedBlocksIndices();
        }
        /// <summary>
        /// The collection is handed to the control as given; any check of the indices happens in
        /// the control.
        /// </summary>
        public virtual void SetSelectedBlocksIndices(FREngine.IIntsCollection indices)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSelectedBlocksIndices", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSelectedBlocksIndices(indices);
        }
        /// <summary>
        /// blockIndex is passed through unchecked, so its valid range and the result for other
        /// values are decided by the control.
        /// </summary>
        public virtual FREngine.IFRRectangle GetSelectedCells(int blockIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedCells", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSelectedCells(blockIndex);
        }
        /// <summary>
        /// Forwards the block index and the rectangle together in one call, with no checks here.
        /// </summary>
        public virtual void SetSelectedCells(int blockIndex, FREngine.IFRRectangle selectedCells)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSelectedCells", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSelectedCells(blockIndex, selectedCells);
        }
        /// <summary>
        /// Takes no arguments and returns nothing; the call is forwarded only after the usual ocx
        /// check.
        /// </summary>
        public virtual void UpdateOptions()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateOptions", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UpdateOptions();
        }
        /// <summary>
        /// AxHost calls this override to start event delivery. The multicaster is built around this
        /// control and then registered with the connection point for DIZoomViewerEvents; it passes
        /// ocx to the cookie, so it depends on AttachInterfaces having stored ocx first.
        /// </summary>
        protected override void CreateSink()
        {
            // Any exception from either step is discarded, so no error reaches the caller; if the
            // connection was not made, the events of this class receive nothing from the control
            // through this sink.
            try
            {
                // Built first because the cookie needs the sink object to register.
                this.eventMulticaster = new AxZoomViewerEventMulticaster(this);
                // The cookie links the sink to ocx for the given events interface and is kept so
                // DetachSink can release that link.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FineReaderVisualComponents.DIZoomViewerEvents));
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// AxHost calls this override to stop event delivery; Disconnect releases the connection
        /// made in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            // If CreateSink never assigned cookie, the call throws on a null reference and the
            // catch discards it, so detaching never throws.
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// AxHost calls this override to let the wrapper fetch its interfaces; GetOcx returns the
        /// control's object, which is cast to the IZoomViewer interface that every member here
        /// uses.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If the cast fails, the exception is caught and ocx keeps its previous value, leaving
            // every property and method to throw InvalidActiveXStateException.
            try
            {
                this.ocx = ((FineReaderVisualComponents.IZoomViewer)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        /// <summary>
        /// Calls every key-down subscriber in subscription order with the sender and arguments it
        /// was given. With no subscribers the field is null and nothing happens. Internal, so only
        /// code in this assembly can call it.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, DIZoomViewerEvents_OnKeyDownEvent e)
        {
            if ((this.OnKeyDownEvent != null))
            {
                // Delegate invocation runs handlers one after another on the calling thread; if
                // one throws, later ones are skipped and the exception goes to whoever called this
                // method.
                this.OnKeyDownEvent(sender, e);
            }
        }
        /// <summary>
        /// Key-up counterpart of RaiseOnOnKeyDown: null list, no call; otherwise each handler in
        /// order.
        /// </summary>
        internal void RaiseOnOnKeyUp(object sender, DIZoomViewerEvents_OnKeyUpEvent e)
        {
            if ((this.OnKeyUpEvent != null))
            {
                this.OnKeyUpEvent(sender, e);
            }
        }
        /// <summary>
        /// The sender is passed on as received, so handlers cannot assume it is this control.
        /// </summary>
        internal void RaiseOnOnChar(object sender, DIZoomViewerEvents_OnCharEvent e)
        {
            if ((this.OnCharEvent != null))
            {
                this.OnCharEvent(sender, e);
            }
        }
        /// <summary>
        /// Delivers button presses to subscribers synchronously; the method returns only after
        /// every handler has run.
        /// </summary>
        internal void RaiseOnOnMouseButtonDown(object sender, DIZoomViewerEvents_OnMouseButtonDownEvent e)
        {
            if ((this.OnMouseButtonDownEvent != null))
            {
                this.OnMouseButtonDownEvent(sender, e);
            }
        }
        /// <summary>
        /// Does nothing when no one has subscribed to OnMouseButtonUp.
        /// </summary>
        internal void RaiseOnOnMouseButtonUp(object sender, DIZoomViewerEvents_OnMouseButtonUpEvent e)
        {
            if ((this.OnMouseButtonUpEvent != null))
            {
                this.OnMouseButtonUpEvent(sender, e);
            }
        }
        /// <summary>
        /// With handlers A then B subscribed, A runs first and then B, both with the same sender
        /// and argument object.
        /// </summary>
        internal void RaiseOnOnMouseDoubleClick(object sender, DIZoomViewerEvents_OnMouseDoubleClickEvent e)
        {
            if ((this.OnMouseDoubleClickEvent != null))
            {
                this.OnMouseDoubleClickEvent(sender, e);
            }
        }
        /// <summary>
        /// Runs all movement handlers inline, so a slow handler delays the return to whoever called
        /// this method.
        /// </summary>
        internal void RaiseOnOnMouseMove(object sender, DIZoomViewerEvents_OnMouseMoveEvent e)
        {
            if ((this.OnMouseMoveEvent != null))
            {
                this.OnMouseMoveEvent(sender, e);
            }
        }
        /// <summary>
        /// Wheel notifications reach only handlers present in the list at the moment of the read.
        /// </summary>
        internal void RaiseOnOnMouseWheel(object sender, DIZoomViewerEvents_OnMouseWheelEvent e)
        {
            if ((this.OnMouseWheelEvent != null))
            {
                this.OnMouseWheelEvent(sender, e);
            }
        }
        /// <summary>
        /// The same argument object goes to each scroll handler in turn.
        /// </summary>
        internal void RaiseOnOnScroll(object sender, DIZoomViewerEvents_OnScrollEvent e)
        {
            if ((this.OnScrollEvent != null))
            {
                this.OnScrollEvent(sender, e);
            }
        }
        /// <summary>
        /// Does nothing until a handler has been added to OnScale.
        /// </summary>
        internal void RaiseOnOnScale(object sender, DIZoomViewerEvents_OnScaleEvent e)
        {
            if ((this.OnScaleEvent != null))
            {
                this.OnScaleEvent(sender, e);
            }
        }
        /// <summary>
        /// Invokes the visible-area handlers in subscription order; an exception in one stops the
        /// rest.
        /// </summary>
        internal void RaiseOnOnVisibleDocumentAreaChange(object sender, DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent e)
        {
            if ((this.OnVisibleDocumentAreaChangeEvent != null))
            {
                this.OnVisibleDocumentAreaChangeEvent(sender, e);
            }
        }
        /// <summary>
        /// Forwards the read-page notification unchanged to its subscribers.
        /// </summary>
        internal void RaiseOnOnReadPage(object sender, DIZoomViewerEvents_OnReadPageEvent e)
        {
            if ((this.OnReadPageEvent != null))
            {
                this.OnReadPageEvent(sender, e);
            }
        }
        /// <summary>
        /// Separate from RaiseOnOnReadPage; each delivers only to its own event's list.
        /// </summary>
        internal void RaiseOnOnReadBlocks(object sender, DIZoomViewerEvents_OnReadBlocksEvent e)
        {
            if ((this.OnReadBlocksEvent != null))
            {
                this.OnReadBlocksEvent(sender, e);
            }
        }
        /// <summary>
        /// Calls page analysis handlers with the arguments exactly as received.
        /// </summary>
        internal void RaiseOnOnAnalyzePage(object sender, DIZoomViewerEvents_OnAnalyzePageEvent e)
        {
            if ((this.OnAnalyzePageEvent != null))
            {
                this.OnAnalyzePageEvent(sender, e);
            }
        }
        /// <summary>
        /// Does nothing when OnAnalyzeRegion has no subscribers.
        /// </summary>
        internal void RaiseOnOnAnalyzeRegion(object sender, DIZoomViewerEvents_OnAnalyzeRegionEvent e)
        {
            if ((this.OnAnalyzeRegionEvent != null))
            {
                this.OnAnalyzeRegionEvent(sender, e);
            }
        }
        /// <summary>
        /// Table analysis handlers run synchronously, in the order they were added.
        /// </summary>
        internal void RaiseOnOnAnalyzeTable(object sender, DIZoomViewerEvents_OnAnalyzeTableEvent e)
        {
            if ((this.OnAnalyzeTableEvent != null))
            {
                this.OnAnalyzeTableEvent(sender, e);
            }
        }
        /// <summary>
        /// Delivers selection changes to every current subscriber; a handler added twice runs
        /// twice.
        /// </summary>
        internal void RaiseOnOnBlockSelectionChanged(object sender, DIZoomViewerEvents_OnBlockSelectionChangedEvent e)
        {
            if ((this.OnBlockSelectionChangedEvent != null))
            {
                this.OnBlockSelectionChangedEvent(sender, e);
            }
        }
        /// <summary>
        /// Forwards cell selection notifications to the handlers on OnTableCellsSelected.
        /// </summary>
        internal void RaiseOnOnTableCellsSelected(object sender, DIZoomViewerEvents_OnTableCellsSelectedEvent e)
        {
            if ((this.OnTableCellsSelectedEvent != null))
            {
                this.OnTableCellsSelectedEvent(sender, e);
            }
        }
        /// <summary>
        /// Calls the add-block tool handlers in order, with no processing of the arguments here.
        /// </summary>
        internal void RaiseOnOnToolAddBlock(object sender, DIZoomViewerEvents_OnToolAddBlockEvent e)
        {
            if ((this.OnToolAddBlockEvent != null))
            {
                this.OnToolAddBlockEvent(sender, e);
            }
        }
        /// <summary>
        /// Does nothing if the tool's region-change list is null.
        /// </summary>
        internal void RaiseOnOnToolChangeBlockRegion(object sender, DIZoomViewerEvents_OnToolChangeBlockRegionEvent e)
        {
            if ((this.OnToolChangeBlockRegionEvent != null))
            {
                this.OnToolChangeBlockRegionEvent(sender, e);
            }
        }
        /// <summary>
        /// Deletion handlers receive the sender and arguments as given; this method adds nothing of
        /// its own.
        /// </summary>
        internal void RaiseOnOnDeleteBlocks(object sender, DIZoomViewerEvents_OnDeleteBlocksEvent e)
        {
            if ((this.OnDeleteBlocksEvent != null))
            {
                this.OnDeleteBlocksEvent(sender, e);
            }
        }
        /// <summary>
        /// Table change handlers run one after another; a throwing handler ends the call early.
        /// </summary>
        internal void RaiseOnOnToolChangeTable(object sender, DIZoomViewerEvents_OnToolChangeTableEvent e)
        {
            if ((this.OnToolChangeTableEvent != null))
            {
                this.OnToolChangeTableEvent(sender, e);
            }
        }
        /// <summary>
        /// Forwards erase-rectangle notifications only if someone has subscribed.
        /// </summary>
        internal void RaiseOnOnToolEraseRect(object sender, DIZoomViewerEvents_OnToolEraseRectEvent e)
        {
            if ((this.OnToolEraseRectEvent != null))
            {
                this.OnToolEraseRectEvent(sender, e);
            }
        }
        /// <summary>
        /// Progress handlers run inline, so their time adds to the caller's before control returns.
        /// </summary>
        internal void RaiseOnOnProgress(object sender, DIZoomViewerEvents_OnProgressEvent e)
        {
            if ((this.OnProgressEvent != null))
            {
                this.OnProgressEvent(sender, e);
            }
        }
        /// <summary>
        /// Delivers the after-double-click notification, separate from RaiseOnOnMouseDoubleClick.
        /// </summary>
        internal void RaiseOnOnAfterDblClick(object sender, DIZoomViewerEvents_OnAfterDblClickEvent e)
        {
            if ((this.OnAfterDblClickEvent != null))
            {
                this.OnAfterDblClickEvent(sender, e);
            }
        }
        /// <summary>
        /// Tool selection handlers are called in subscription order.
        /// </summary>
        internal void RaiseOnOnSelectTool(object sender, DIZoomViewerEvents_OnSelectToolEvent e)
        {
            if ((this.OnSelectToolEvent != null))
            {
                this.OnSelectToolEvent(sender, e);
            }
        }
        /// <summary>
        /// Does nothing when no page-change handler is present.
        /// </summary>
        internal void RaiseOnOnActivePageChanged(object sender, DIZoomViewerEvents_OnActivePageChangedEvent e)
        {
            if ((this.OnActivePageChangedEvent != null))
            {
                this.OnActivePageChangedEvent(sender, e);
            }
        }
        /// <summary>
        /// Lock notifications reach each subscriber with the same argument object.
        /// </summary>
        internal void RaiseOnOnLocked(object sender, DIZoomViewerEvents_OnLockedEvent e)
        {
            if ((this.OnLockedEvent != null))
            {
                this.OnLockedEvent(sender, e);
            }
        }
        /// <summary>
        /// Passes a plain EventArgs; with A and B subscribed, A then B receive the same instance.
        /// </summary>
        internal void RaiseOnOnOptionsChanged(object sender, System.EventArgs e)
        {
            if ((this.OnOptionsChangedEvent != null))
            {
                this.OnOptionsChangedEvent(sender, e);
            }
        }
        /// <summary>
        /// Start notification goes to its own list only; finish handlers are not called here.
        /// </summary>
        internal void RaiseOnOnLongOperationStarted(object sender, System.EventArgs e)
        {
            if ((this.OnLongOperationStartedEvent != null))
            {
                this.OnLongOperationStartedEvent(sender, e);
            }
        }
        /// <summary>
        /// Finish notification, delivered separately from the start one, with nothing done when no
        /// handler is subscribed.
        /// </summary>
        internal void RaiseOnOnLongOperationFinished(object sender, System.EventArgs e)
        {
            if ((this.OnLongOperationFinishedEvent != null))
            {
                this.OnLongOperationFinishedEvent(sender, e);
            }
        }
        /// <summary>
        /// Block-added handlers are invoked in order; this is separate from RaiseOnOnToolAddBlock.
        /// </summary>
        internal void RaiseOnOnBlockAdded(object sender, DIZoomViewerEvents_OnBlockAddedEvent e)
        {
            if ((this.OnBlockAddedEvent != null))
            {
                this.OnBlockAddedEvent(sender, e);
            }
        }
        /// <summary>
        /// Last raise method: delivers block type changes to the OnChangeBlockType handlers, or
        /// does nothing when there are none.
        /// </summary>
        internal void RaiseOnOnChangeBlockType(object sender, DIZoomViewerEvents_OnChangeBlockTypeEvent e)
        {
            if ((this.OnChangeBlockTypeEvent != null))
            {
                this.OnChangeBlockTypeEvent(sender, e);
            }
        }
    }
}
