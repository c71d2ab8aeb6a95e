/*
 * Wraps a COM ActiveX document viewer as a Windows Forms control by deriving from AxHost. When
 * AxHost has created the underlying object, AttachInterfaces casts it to the viewer interface and
 * stores it in ocx. Every property and UpdateOptions then forward straight to ocx, and each throws
 * InvalidActiveXStateException while ocx is still null. Events go the other way: CreateSink builds
 * a multicaster bound to this wrapper and registers it on the object's DIDocumentViewerEvents
 * connection point, and DetachSink later drops that connection. The internal RaiseOn methods pass
 * any notification they receive to the matching .NET event.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
    /// <summary>
    /// DefaultEvent makes a designer double-click wire up OnKeyDown, and the CLSID attribute
    /// carries the same identifier string that the constructor passes to AxHost.
    /// </summary>
    [DefaultEvent("OnKeyDown")]
    [AxHost.ClsidAttribute("{aaf79503-d8cf-4920-9688-171eddee87c8}")]
    [DesignTimeVisible(true)]
    public class AxDocumentViewer : AxHost
    {
        /// <summary>
        /// Typed reference to the hosted object. It stays null until AttachInterfaces succeeds, and
        /// it is left null if GetOcx fails or the object lacks IDocumentViewer, because that
        /// exception is swallowed. Every member below tests this field first.
        /// </summary>
        FineReaderVisualComponents.IDocumentViewer ocx = null;
        /// <summary>
        /// Sink created in CreateSink with a back-reference to this wrapper; it is the object that
        /// the COM event source is connected to.
        /// </summary>
        private AxDocumentViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the connection made in CreateSink, used by DetachSink to disconnect. It stays
        /// null if CreateSink failed before assigning it.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost does not create the COM object in this constructor, so ocx is still null here and
        /// any property access would throw.
        /// </summary>
        public AxDocumentViewer() : base("aaf79503-d8cf-4920-9688-171eddee87c8") 
        {
        }
        /// <summary>
        /// Document shown by the viewer, passed through in both directions. It is hidden from the
        /// property grid and from designer serialization, so it can only be assigned in code after
        /// the control is attached.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual FREngine.FRDocument FRDocument
        {
            get
            {
                if (ocx == null)
                {
                    // The exception names the member and the kind of access, so the error shows
                    // which call came too early. The same guard repeats in each member, with
                    // PropertySet in setters.
                    throw new AxHost.InvalidActiveXStateException("FRDocument", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FRDocument;
            }
            
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FRDocument", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper adds no null check on the value, so whatever the caller assigns,
                // null included, goes to the COM object as is.
                ocx.FRDocument = value;
            }
        }
        

        
        /// <summary>
        /// Read-only handle reported by the COM object as a 64-bit value. It is not marked
        /// Browsable(false), so it shows in the property grid, but Hidden serialization keeps the
        /// designer from writing it into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual long WindowHandle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WindowHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.WindowHandle;
            }
        }
        

        
        /// <summary>
        /// Viewer mode taken from DocumentViewerModeEnum. It is browsable but never serialized, so
        /// a value chosen in the grid is not persisted and must be set in code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual FineReaderVisualComponents.DocumentViewerModeEnum Mode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mode;
            }
            
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Mode = value;
            }
        }
        
        /// <summary>
        /// Selected page indices, read and written as an engine integer collection with no
        /// conversion in this wrapper.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual FREngine.IIntsCollection SelectedPagesIndices
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedPagesIndices", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SelectedPagesIndices;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedPagesIndices", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SelectedPagesIndices = value;
            }
        }
        

        
        /// <summary>
        /// Active page as an engine page object, forwarded both ways with no check beyond the ocx
        /// guard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(6)]
        public virtual FREngine.FRPage ActivePage
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActivePage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ActivePage;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ActivePage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ActivePage = value;
            }
        }
        

        
        /// <summary>
        /// Processing parameters, exchanged as a whole object. Like the other engine-typed
        /// properties, it is hidden from both the grid and serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        [Browsable(false)]
        public virtual FREngine.DocumentProcessingParams ProcessingParams
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProcessingParams", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ProcessingParams;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProcessingParams", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ProcessingParams = value;
            }
        }
        

        
        /// <summary>
        /// Read-only command object of the viewer. There is no setter, so callers work on whatever
        /// the getter returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(8)]
        public virtual FineReaderVisualComponents.Commands Commands
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Commands", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Commands;
            }
        }
        

        
        /// <summary>
        /// Lock flag of the viewer, visible in the grid but not serialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual bool Locked
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Locked;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Locked = value;
            }
        }
        

        
        /// <summary>
        /// Settings path string handed to the COM object unchanged. The wrapper checks neither null
        /// nor empty values.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual System.String SettingsPath
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SettingsPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SettingsPath;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SettingsPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SettingsPath = value;
            }
        }
        

        
        /// <summary>
        /// Read-only toolbar object, hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual FineReaderVisualComponents.Toolbar Toolbar
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Toolbar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Toolbar;
            }
        }
        

        
        /// <summary>
        /// Title string, forwarded in both directions with only the ocx guard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual System.String Title
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Title;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Title = value;
            }
        }
        

        
        /// <summary>
        /// This flag and the two that follow are plain bool pass-throughs for the viewer's context
        /// menu and panes. All three are visible in the grid, but none is written by the designer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual bool ContextMenuEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ContextMenuEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ContextMenuEnabled;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ContextMenuEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ContextMenuEnabled = value;
            }
        }
        

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual bool LanguagePaneEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LanguagePaneEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LanguagePaneEnabled;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LanguagePaneEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LanguagePaneEnabled = value;
            }
        }
        

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual bool CaptionPaneEnabled
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CaptionPaneEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CaptionPaneEnabled;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CaptionPaneEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CaptionPaneEnabled = value;
            }
        }
        

        
        /// <summary>
        /// Read-only popup menu object. Its DispId of 21 identifies the member to COM dispatch, so
        /// it is independent of where the property sits in this class.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual FineReaderVisualComponents.PopupMenu PopupMenu
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PopupMenu", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PopupMenu;
            }
        }
        

        /// <summary>
        /// Events re-published from the COM event interface. Most use generated delegate types
        /// whose argument classes carry the event's parameters; the ones typed as EventHandler
        /// receive plain EventArgs.
        /// </summary>
        public event DIDocumentViewerEvents_OnKeyDownEventHandler OnKeyDown;

        public event DIDocumentViewerEvents_OnKeyUpEventHandler OnKeyUp;

        public event DIDocumentViewerEvents_OnCharEventHandler OnChar;

        public event DIDocumentViewerEvents_OnMouseButtonDownEventHandler OnMouseButtonDown;

        public event DIDocumentViewerEvents_OnMouseButtonUpEventHandler OnMouseButtonUp;

        public event DIDocumentViewerEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick;

        public event DIDocumentViewerEvents_OnMouseMoveEventHandler OnMouseMove;

        public event DIDocumentViewerEvents_OnMouseWheelEventHandler OnMouseWheel;

        public event DIDocumentViewerEvents_OnScrollEventHandler OnScroll;

        /// <summary>
        /// Typed as the standard EventHandler, so subscribers get only the sender and EventArgs;
        /// the same holds for OnOptionsChanged and the two long-operation events.
        /// </summary>
        public event EventHandler OnPagesSelectionChanged;

        public event DIDocumentViewerEvents_OnActivePageChangedEventHandler OnActivePageChanged;

        public event DIDocumentViewerEvents_OnActivePageChangingEventHandler OnActivePageChanging;

        public event DIDocumentViewerEvents_OnAnalyzePagesEventHandler OnAnalyzePages;

        public event DIDocumentViewerEvents_OnReadPagesEventHandler OnReadPages;

        public event DIDocumentViewerEvents_OnDeletePagesEventHandler OnDeletePages;

        public event DIDocumentViewerEvents_OnEditImagesEventHandler OnEditImages;

        public event DIDocumentViewerEvents_OnExportPagesEventHandler OnExportPages;

        public event DIDocumentViewerEvents_OnRenumberPagesEventHandler OnRenumberPages;

        public event DIDocumentViewerEvents_OnRenumberingPagesEventHandler OnRenumberingPages;

        public event DIDocumentViewerEvents_OnSendToPagesEventHandler OnSendToPages;

        public event DIDocumentViewerEvents_OnProgressEventHandler OnProgress;

        public event DIDocumentViewerEvents_OnDocumentChangedEventHandler OnDocumentChanged;

        public event DIDocumentViewerEvents_OnLockedEventHandler OnLocked;

        public event EventHandler OnOptionsChanged;

        public event EventHandler OnLongOperationStarted;

        public event EventHandler OnLongOperationFinished;

        /// <summary>
        /// Asks the COM object to apply its options. Before the control is attached, it throws
        /// InvalidActiveXStateException with MethodInvoke as the access kind.
        /// </summary>
        public virtual void UpdateOptions()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UpdateOptions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.UpdateOptions();
            
        }
        

        /// <summary>
        /// AxHost calls this to hook up events. It uses ocx as the event source, so it can only
        /// connect if AttachInterfaces has already stored the object.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster receives this wrapper as its constructor argument, which gives
                // it a reference back to the control whose events it serves.
                eventMulticaster = new AxDocumentViewerEventMulticaster(this);
                // Connects the multicaster to the object's connection point for
                // DIDocumentViewerEvents and keeps the cookie for DetachSink. Any failure here,
                // including a null ocx, is swallowed. The control still works for properties and
                // methods, but it raises no events.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FineReaderVisualComponents.DIDocumentViewerEvents));
            }
            catch (Exception)
            {
            }
        }
        

        /// <summary>
        /// Called by AxHost when the event sink is released; it undoes the connection made in
        /// CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this call throws and the empty catch ignores it,
                // so detaching without a connection has no effect.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        

        /// <summary>
        /// AxHost calls this once the COM object exists. It is the only place where ocx is
        /// assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast queries the COM object for IDocumentViewer. If the query fails, the
                // exception is dropped and ocx stays null, so later property access throws
                // InvalidActiveXStateException rather than a cast error.
                ocx = (FineReaderVisualComponents.IDocumentViewer)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        

        /// <summary>
        /// Each RaiseOn method passes the sender and arguments unchanged to the subscribers of one
        /// event, and does nothing when no handler is attached. Being internal, these methods can
        /// be called only from within this assembly.
        /// </summary>
        internal void RaiseOnOnKeyDown( object sender,  DIDocumentViewerEvents_OnKeyDownEvent e)
        {
            if (OnKeyDown != null)
                OnKeyDown(sender, e);
        }
        

        internal void RaiseOnOnKeyUp( object sender,  DIDocumentViewerEvents_OnKeyUpEvent e)
        {
            if (OnKeyUp != null)
                OnKeyUp(sender, e);
        }
        

        internal void RaiseOnOnChar( object sender,  DIDocumentViewerEvents_OnCharEvent e)
        {
            if (OnChar != null)
                OnChar(sender, e);
        }
        

        internal void RaiseOnOnMouseButtonDown( object sender,  DIDocumentViewerEvents_OnMouseButtonDownEvent e)
        {
            if (OnMouseButtonDown != null)
                OnMouseButtonDown(sender, e);
        }
        

        internal void RaiseOnOnMouseButtonUp( object sender,  DIDocumentViewerEvents_OnMouseButtonUpEvent e)
        {
            if (OnMouseButtonUp != null)
                OnMouseButtonUp(sender, e);
        }
        

        internal void RaiseOnOnMouseDoubleClick( object sender,  DIDocumentViewerEvents_OnMouseDoubleClickEvent e)
        {
            if (OnMouseDoubleClick != null)
                OnMouseDoubleClick(sender, e);
        }
        

        internal void RaiseOnOnMouseMove( object sender,  DIDocumentViewerEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null)
                OnMouseMove(sender, e);
        }
        

        internal void RaiseOnOnMouseWheel( object sender,  DIDocumentViewerEvents_OnMouseWheelEvent e)
        {
            if (OnMouseWheel != null)
                OnMouseWheel(sender, e);
        }
        

        internal void RaiseOnOnScroll( object sender,  DIDocumentViewerEvents_OnScrollEvent e)
        {
            if (OnScroll != null)
                OnScroll(sender, e);
        }

        /// <summary>
        /// Page-selection notifications carry plain EventArgs, which matches the EventHandler type
        /// of OnPagesSelectionChanged.
        /// </summary>
        internal void RaiseOnOnPagesSelectionChanged(object sender, EventArgs e)
        {
            if (OnPagesSelectionChanged != null)
                OnPagesSelectionChanged(sender, e);
        }
        

        internal void RaiseOnOnActivePageChanged( object sender,  DIDocumentViewerEvents_OnActivePageChangedEvent e)
        {
            if (OnActivePageChanged != null)
                OnActivePageChanged(sender, e);
        }
        

        internal void RaiseOnOnActivePageChanging( object sender,  DIDocumentViewerEvents_OnActivePageChangingEvent e)
        {
            if (OnActivePageChanging != null)
                OnActivePageChanging(sender, e);
        }

        internal void RaiseOnOnAnalyzePages(object sender, DIDocumentViewerEvents_OnAnalyzePagesEvent e)
        {
            if (OnAnalyzePages != null)
                OnAnalyzePages(sender, e);
        }

        internal void RaiseOnOnReadPages(object sender, DIDocumentViewerEvents_OnReadPagesEvent e)
        {
            if (OnReadPages != null)
                OnReadPages(sender, e);
        }

        internal void RaiseOnOnDeletePages(object sender, DIDocumentViewerEvents_OnDeletePagesEvent e)
        {
            if (OnDeletePages != null)
                OnDeletePages(sender, e);
        }

        internal void RaiseOnOnEditImages(object sender, DIDocumentViewerEvents_OnEditImagesEvent e)
        {
            if (OnEditImages != null)
                OnEditImages(sender, e);
        }

        internal void RaiseOnOnExportPages(object sender, DIDocumentViewerEvents_OnExportPagesEvent e)
        {
            if (OnExportPages != null)
                OnExportPages(sender, e);
        }

        internal void RaiseOnOnRenumberPages(object sender, DIDocumentViewerEvents_OnRenumberPagesEvent e)
        {
            if (OnRenumberPages != null)
                OnRenumberPages(sender, e);
        }

        internal void RaiseOnOnRenumberingPages(object sender, DIDocumentViewerEvents_OnRenumberingPagesEvent e)
        {
            if (OnRenumberingPages != null)
                OnRenumberingPages(sender, e);
        }

        internal void RaiseOnOnSendToPages(object sender, DIDocumentViewerEvents_OnSendToPagesEvent e)
        {
            if (OnSendToPages != null)
                OnSendToPages(sender, e);
        }

        internal void RaiseOnOnProgress(object sender, DIDocumentViewerEvents_OnProgressEvent e)
        {
            if (OnProgress != null)
                OnProgress(sender, e);
        }
        

        internal void RaiseOnOnDocumentChanged( object sender,  DIDocumentViewerEvents_OnDocumentChangedEvent e)
        {
            if (OnDocumentChanged != null)
                OnDocumentChanged(sender, e);
        }
        

        /// <summary>
        /// Forwards lock notifications. Nothing here updates the Locked property, which always
        /// reads its value from the COM object.
        /// </summary>
        internal void RaiseOnOnLocked( object sender,  DIDocumentViewerEvents_OnLockedEvent e)
        {
            if (OnLocked != null)
                OnLocked(sender, e);
        }
        

        internal void RaiseOnOnOptionsChanged( object sender,  EventArgs e)
        {
            if (OnOptionsChanged != null)
                OnOptionsChanged(sender, e);
        }
        

        internal void RaiseOnOnLongOperationStarted( object sender,  EventArgs e)
        {
            if (OnLongOperationStarted != null)
                OnLongOperationStarted(sender, e);
        }
        

        /// <summary>
        /// Like its Started counterpart, this forwards plain EventArgs. The wrapper keeps no record
        /// of whether a long operation is in progress, so a subscriber that needs that state must
        /// track it from both events.
        /// </summary>
        internal void RaiseOnOnLongOperationFinished( object sender,  EventArgs e)
        {
            if (OnLongOperationFinished != null)
                OnLongOperationFinished(sender, e);
        }
    }
}
