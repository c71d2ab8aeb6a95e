/*
 * Wraps an image viewer ActiveX control as a Windows Forms control built on AxHost. AxHost creates
 * the control from the class id, AttachInterfaces casts it to IImageViewer and stores it in ocx,
 * and CreateSink then advises an event multicaster on the control's DIImageViewerEvents connection
 * point and keeps the cookie so DetachSink can disconnect it later. Locked is the one property
 * forwarded to the control, and it throws InvalidActiveXStateException whenever ocx is still null.
 * Each .NET event has an internal RaiseOn method that invokes it with the sender and argument it
 * is given, or does nothing when nobody has subscribed. All three lifecycle overrides catch and
 * drop every exception, so a failed attach only shows up later as that exception from Locked.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
    /// <summary>
    /// Hosts the image viewer ActiveX control, in the way AxDocumentViewer hosts the document viewer. The
    /// control's class id is not in the repo; this one was generated for the wrapper, so on a machine
    /// with the control registered it must be replaced by the registered one.
    /// </summary>
    [DefaultEvent("OnKeyDown")]
    [AxHost.ClsidAttribute("{a6a024b6-4c6c-4168-92d5-8e1db0a9a79a}")]
    [DesignTimeVisible(true)]
    public class AxImageViewer : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces assigns it. It stays null if the cast there throws. Locked
        /// and CreateSink both read it, so both depend on AttachInterfaces having succeeded first.
        /// </summary>
        FineReaderVisualComponents.IImageViewer ocx = null;
        /// <summary>
        /// Built with a reference to this host and handed to the connection point as the sink
        /// object. It is kept in a field so this host holds a reference to the sink for as long as
        /// the connection is meant to last.
        /// </summary>
        private AxImageViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Records the advise made in CreateSink, and DetachSink disconnects through it. If
        /// CreateSink failed before assigning it, it is still null, and the Disconnect call in
        /// DetachSink throws a NullReferenceException that its catch absorbs.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost uses this class id string to create the control, and it matches the
        /// ClsidAttribute on the class. Nothing else is set up here, so ocx stays null until AxHost
        /// calls AttachInterfaces.
        /// </summary>
        public AxImageViewer() : base("a6a024b6-4c6c-4168-92d5-8e1db0a9a79a") 
        {
        }
        
        /// <summary>
        /// Hidden keeps the forms designer from serializing this value, so generated initialisation
        /// code never reads or writes it through the guarded accessors below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Locked
        {
            get
            {
                // ocx is null before the control has been created, or after the cast in
                // AttachInterfaces failed. In that case the read is reported as a PropertyGet on
                // Locked instead of surfacing as a NullReferenceException.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Locked;
            }
            set
            {
                // The write path uses the same guard, reported as a PropertySet. Past the guard,
                // the value goes straight to the control with no check in this class.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Locked = value;
            }
        }

        /// <summary>
        /// Named by the DefaultEvent attribute on the class, so this is the event the designer
        /// picks when it adds a handler for the control by default.
        /// </summary>
        public event DIImageViewerEvents_OnKeyDownEventHandler OnKeyDown;

        public event DIImageViewerEvents_OnKeyUpEventHandler OnKeyUp;

        public event DIImageViewerEvents_OnCharEventHandler OnChar;

        public event DIImageViewerEvents_OnMouseButtonDownEventHandler OnMouseButtonDown;

        public event DIImageViewerEvents_OnMouseButtonUpEventHandler OnMouseButtonUp;

        public event DIImageViewerEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick;

        public event DIImageViewerEvents_OnMouseMoveEventHandler OnMouseMove;

        public event DIImageViewerEvents_OnMouseWheelEventHandler OnMouseWheel;

        public event DIImageViewerEvents_OnScrollEventHandler OnScroll;

        public event DIImageViewerEvents_OnScaleEventHandler OnScale;

        public event DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler OnVisibleDocumentAreaChange;

        public event DIImageViewerEvents_OnReadPageEventHandler OnReadPage;

        public event DIImageViewerEvents_OnReadBlocksEventHandler OnReadBlocks;

        public event DIImageViewerEvents_OnAnalyzePageEventHandler OnAnalyzePage;

        public event DIImageViewerEvents_OnAnalyzeRegionEventHandler OnAnalyzeRegion;

        public event DIImageViewerEvents_OnAnalyzeTableEventHandler OnAnalyzeTable;

        public event DIImageViewerEvents_OnBlockSelectionChangedEventHandler OnBlockSelectionChanged;

        public event DIImageViewerEvents_OnTableCellsSelectedEventHandler OnTableCellsSelected;

        public event DIImageViewerEvents_OnToolAddBlockEventHandler OnToolAddBlock;

        public event DIImageViewerEvents_OnToolChangeBlockRegionEventHandler OnToolChangeBlockRegion;

        public event DIImageViewerEvents_OnDeleteBlocksEventHandler OnDeleteBlocks;

        public event DIImageViewerEvents_OnToolChangeTableEventHandler OnToolChangeTable;

        public event DIImageViewerEvents_OnToolEraseRectEventHandler OnToolEraseRect;

        public event DIImageViewerEvents_OnActivePageChangedEventHandler OnActivePageChanged;

        public event DIImageViewerEvents_OnActivePageChangingEventHandler OnActivePageChanging;

        public event DIImageViewerEvents_OnProgressEventHandler OnProgress;

        public event DIImageViewerEvents_OnAfterDblClickEventHandler OnAfterDblClick;

        public event DIImageViewerEvents_OnSelectToolEventHandler OnSelectTool;

        public event DIImageViewerEvents_OnEditImagesEventHandler OnEditImages;

        public event DIImageViewerEvents_OnCorrectResolutionEventHandler OnCorrectResolution;

        public event DIImageViewerEvents_OnCropImagesEventHandler OnCropImages;

        public event DIImageViewerEvents_OnSplitImagesEventHandler OnSplitImages;

        public event DIImageViewerEvents_OnCorrectPerspectiveEventHandler OnCorrectPerspective;

        public event DIImageViewerEvents_OnLockedEventHandler OnLocked;

        /// <summary>
        /// This event and the three after it use the plain EventHandler delegate, so their handlers
        /// receive only a sender and an EventArgs instance with no event-specific fields.
        /// </summary>
        public event EventHandler OnOptionsChanged;

        public event EventHandler OnPagesSelectionChanged;

        public event EventHandler OnLongOperationStarted;

        public event EventHandler OnLongOperationFinished;

        public event DIImageViewerEvents_OnBlockAddedEventHandler OnBlockAdded;

        public event DIImageViewerEvents_OnChangeBlockTypeEventHandler OnChangeBlockType;

        /// <summary>
        /// AxHost calls this after AttachInterfaces, so ocx should already be set. The
        /// ConnectionPointCookie constructor looks up the DIImageViewerEvents connection point on
        /// ocx and advises the multicaster on it. If ocx is null or the control has no such
        /// connection point, the constructor throws, the catch discards the exception, and cookie
        /// is left unassigned.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // Created before the cookie because the cookie constructor needs the sink object
                // to advise. It receives this host as its only argument.
                eventMulticaster = new AxImageViewerEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FineReaderVisualComponents.DIImageViewerEvents));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this when it releases the control's event connection, and it undoes the
        /// advise from CreateSink. Every exception is caught, including the null reference when no
        /// cookie was ever created, so the rest of the teardown carries on.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// GetOcx returns the created control object, and the cast routes every later call through
        /// IImageViewer. A control object that does not support that interface makes the cast throw
        /// InvalidCastException, which the catch drops, leaving ocx null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (FineReaderVisualComponents.IImageViewer)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Invokes every OnKeyDown handler in subscription order, each with the same sender and
        /// argument object. The sender is passed on as given, not replaced by this host. If one
        /// handler throws, the exception leaves this method and the handlers after it are not
        /// called.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, DIImageViewerEvents_OnKeyDownEvent e)
        {
            if (OnKeyDown != null)
                OnKeyDown(sender, e);
        }
        
        /// <summary>
        /// Returns without doing anything when no handler is attached. Every RaiseOn method in this
        /// class uses the same null check before invoking its event.
        /// </summary>
        internal void RaiseOnOnKeyUp(object sender, DIImageViewerEvents_OnKeyUpEvent e)
        {
            if (OnKeyUp != null)
                OnKeyUp(sender, e);
        }
        
        internal void RaiseOnOnChar(object sender, DIImageViewerEvents_OnCharEvent e)
        {
            if (OnChar != null)
                OnChar(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonDown(object sender, DIImageViewerEvents_OnMouseButtonDownEvent e)
        {
            if (OnMouseButtonDown != null)
                OnMouseButtonDown(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonUp(object sender, DIImageViewerEvents_OnMouseButtonUpEvent e)
        {
            if (OnMouseButtonUp != null)
                OnMouseButtonUp(sender, e);
        }
        
        internal void RaiseOnOnMouseDoubleClick(object sender, DIImageViewerEvents_OnMouseDoubleClickEvent e)
        {
            if (OnMouseDoubleClick != null)
                OnMouseDoubleClick(sender, e);
        }
        
        internal void RaiseOnOnMouseMove(object sender, DIImageViewerEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null)
                OnMouseMove(sender, e);
        }
        
        internal void RaiseOnOnMouseWheel(object sender, DIImageViewerEvents_OnMouseWheelEvent e)
        {
            if (OnMouseWheel != null)
                OnMouseWheel(sender, e);
        }
        
        internal void RaiseOnOnScroll(object sender, DIImageViewerEvents_OnScrollEvent e)
        {
            if (OnScroll != null)
                OnScroll(sender, e);
        }
        
        internal void RaiseOnOnScale(object sender, DIImageViewerEvents_OnScaleEvent e)
        {
            if (OnScale != null)
                OnScale(sender, e);
        }
        
        /// <summary>
        /// The visible-area argument is forwarded untouched. Any coordinates it holds are not
        /// checked or clipped against the control's size here.
        /// </summary>
        internal void RaiseOnOnVisibleDocumentAreaChange(object sender, DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent e)
        {
            if (OnVisibleDocumentAreaChange != null)
                OnVisibleDocumentAreaChange(sender, e);
        }
        
        internal void RaiseOnOnReadPage(object sender, DIImageViewerEvents_OnReadPageEvent e)
        {
            if (OnReadPage != null)
                OnReadPage(sender, e);
        }
        
        internal void RaiseOnOnReadBlocks(object sender, DIImageViewerEvents_OnReadBlocksEvent e)
        {
            if (OnReadBlocks != null)
                OnReadBlocks(sender, e);
        }
        
        internal void RaiseOnOnAnalyzePage(object sender, DIImageViewerEvents_OnAnalyzePageEvent e)
        {
            if (OnAnalyzePage != null)
                OnAnalyzePage(sender, e);
        }
        
        internal void RaiseOnOnAnalyzeRegion(object sender, DIImageViewerEvents_OnAnalyzeRegionEvent e)
        {
            if (OnAnalyzeRegion != null)
                OnAnalyzeRegion(sender, e);
        }
        
        internal void RaiseOnOnAnalyzeTable(object sender, DIImageViewerEvents_OnAnalyzeTableEvent e)
        {
            if (OnAnalyzeTable != null)
                OnAnalyzeTable(sender, e);
        }
        
        internal void RaiseOnOnBlockSelectionChanged(object sender, DIImageViewerEvents_OnBlockSelectionChangedEvent e)
        {
            if (OnBlockSelectionChanged != null)
                OnBlockSelectionChanged(sender, e);
        }
        
        internal void RaiseOnOnTableCellsSelected(object sender, DIImageViewerEvents_OnTableCellsSelectedEvent e)
        {
            if (OnTableCellsSelected != null)
                OnTableCellsSelected(sender, e);
        }
        
        internal void RaiseOnOnToolAddBlock(object sender, DIImageViewerEvents_OnToolAddBlockEvent e)
        {
            if (OnToolAddBlock != null)
                OnToolAddBlock(sender, e);
        }
        
        internal void RaiseOnOnToolChangeBlockRegion(object sender, DIImageViewerEvents_OnToolChangeBlockRegionEvent e)
        {
            if (OnToolChangeBlockRegion != null)
                OnToolChangeBlockRegion(sender, e);
        }
        
        internal void RaiseOnOnDeleteBlocks(object sender, DIImageViewerEvents_OnDeleteBlocksEvent e)
        {
            if (OnDeleteBlocks != null)
                OnDeleteBlocks(sender, e);
        }
        
        internal void RaiseOnOnToolChangeTable(object sender, DIImageViewerEvents_OnToolChangeTableEvent e)
        {
            if (OnToolChangeTable != null)
                OnToolChangeTable(sender, e);
        }
        
        internal void RaiseOnOnToolEraseRect(object sender, DIImageViewerEvents_OnToolEraseRectEvent e)
        {
            if (OnToolEraseRect != null)
                OnToolEraseRect(sender, e);
        }
        
        internal void RaiseOnOnActivePageChanged(object sender, DIImageViewerEvents_OnActivePageChangedEvent e)
        {
            if (OnActivePageChanged != null)
                OnActivePageChanged(sender, e);
        }
        
        /// <summary>
        /// Raised while a page switch is still pending. The argument reaches handlers unchanged,
        /// and once this returns the caller can inspect what they did with it.
        /// </summary>
        internal void RaiseOnOnActivePageChanging(object sender, DIImageViewerEvents_OnActivePageChangingEvent e)
        {
            if (OnActivePageChanging != null)
                OnActivePageChanging(sender, e);
        }
        
        /// <summary>
        /// Progress updates go through the same unchecked forwarding, so a handler sees whatever
        /// percentage the argument was built with.
        /// </summary>
        internal void RaiseOnOnProgress(object sender, DIImageViewerEvents_OnProgressEvent e)
        {
            if (OnProgress != null)
                OnProgress(sender, e);
        }
        
        internal void RaiseOnOnAfterDblClick(object sender, DIImageViewerEvents_OnAfterDblClickEvent e)
        {
            if (OnAfterDblClick != null)
                OnAfterDblClick(sender, e);
        }
        
        internal void RaiseOnOnSelectTool(object sender, DIImageViewerEvents_OnSelectToolEvent e)
        {
            if (OnSelectTool != null)
                OnSelectTool(sender, e);
        }
        
        internal void RaiseOnOnEditImages(object sender, DIImageViewerEvents_OnEditImagesEvent e)
        {
            if (OnEditImages != null)
                OnEditImages(sender, e);
        }
        
        internal void RaiseOnOnCorrectResolution(object sender, DIImageViewerEvents_OnCorrectResolutionEvent e)
        {
            if (OnCorrectResolution != null)
                OnCorrectResolution(sender, e);
        }
        
        internal void RaiseOnOnCropImages(object sender, DIImageViewerEvents_OnCropImagesEvent e)
        {
            if (OnCropImages != null)
                OnCropImages(sender, e);
        }
        
        internal void RaiseOnOnSplitImages(object sender, DIImageViewerEvents_OnSplitImagesEvent e)
        {
            if (OnSplitImages != null)
                OnSplitImages(sender, e);
        }
        
        internal void RaiseOnOnCorrectPerspective(object sender, DIImageViewerEvents_OnCorrectPerspectiveEvent e)
        {
            if (OnCorrectPerspective != null)
                OnCorrectPerspective(sender, e);
        }
        
        internal void RaiseOnOnLocked(object sender, DIImageViewerEvents_OnLockedEvent e)
        {
            if (OnLocked != null)
                OnLocked(sender, e);
        }
        
        /// <summary>
        /// OnOptionsChanged and the other EventHandler events pass their EventArgs through as
        /// given. Subscribers should not expect a subclass carrying data.
        /// </summary>
        internal void RaiseOnOnOptionsChanged(object sender, EventArgs e)
        {
            if (OnOptionsChanged != null)
                OnOptionsChanged(sender, e);
        }
        
        internal void RaiseOnOnPagesSelectionChanged(object sender, EventArgs e)
        {
            if (OnPagesSelectionChanged != null)
                OnPagesSelectionChanged(sender, e);
        }
        
        internal void RaiseOnOnLongOperationStarted(object sender, EventArgs e)
        {
            if (OnLongOperationStarted != null)
                OnLongOperationStarted(sender, e);
        }
        
        internal void RaiseOnOnLongOperationFinished(object sender, EventArgs e)
        {
            if (OnLongOperationFinished != null)
                OnLongOperationFinished(sender, e);
        }
        
        internal void RaiseOnOnBlockAdded(object sender, DIImageViewerEvents_OnBlockAddedEvent e)
        {
            if (OnBlockAdded != null)
                OnBlockAdded(sender, e);
        }
        
        internal void RaiseOnOnChangeBlockType(object sender, DIImageViewerEvents_OnChangeBlockTypeEvent e)
        {
            // The last raise method mirrors the others. Adding a new event to this host means
            // adding both the event field and a RaiseOn method of this shape.
            if (OnChangeBlockType != null)
                OnChangeBlockType(sender, e);
        }
    }
}
