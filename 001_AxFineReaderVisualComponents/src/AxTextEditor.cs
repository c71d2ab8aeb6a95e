/*
 * Hosts the text editor ActiveX control through AxHost using the same lifecycle as the image
 * viewer host. AttachInterfaces stores the control as ITextEditor in ocx, CreateSink advises an
 * AxTextEditorEventMulticaster on the DITextEditorEvents connection point and keeps the cookie,
 * and DetachSink disconnects through that cookie. Locked reads and writes the control's property
 * and throws InvalidActiveXStateException while ocx is null. Each event is raised through an
 * internal RaiseOn method that skips the call when there are no subscribers and otherwise passes
 * the sender and argument on unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
    /// <summary>
    /// Hosts the text editor ActiveX control, in the way AxDocumentViewer hosts the document viewer. The
    /// control's class id is not in the repo; this one was generated for the wrapper, so on a machine
    /// with the control registered it must be replaced by the registered one.
    /// </summary>
    [DefaultEvent("OnKeyDown")]
    [AxHost.ClsidAttribute("{f0ebb824-c756-49b4-8be6-cdccb1f4326b}")]
    [DesignTimeVisible(true)]
    public class AxTextEditor : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds, and it stays null if GetOcx returns an object that
        /// does not support ITextEditor.
        /// </summary>
        FineReaderVisualComponents.ITextEditor ocx = null;
        private AxTextEditorEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only by CreateSink. It is still null if creating the cookie threw, and in that case
        /// the catch in DetachSink absorbs the resulting null reference.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// The class id string here is the one AxHost creates the control from, and it is the same
        /// value as the ClsidAttribute above.
        /// </summary>
        public AxTextEditor() : base("f0ebb824-c756-49b4-8be6-cdccb1f4326b") 
        {
        }
        
        /// <summary>
        /// Hidden stops the designer from serializing Locked, so generated code does not touch it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Locked
        {
            get
            {
                // Reading Locked before the control exists reports an invalid ActiveX state for a
                // PropertyGet rather than dereferencing a null interface.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Locked;
            }
            set
            {
                // Writing Locked uses the same guard, reported as a PropertySet. The new value is
                // forwarded without any check in this class.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Locked = value;
            }
        }

        public event DITextEditorEvents_OnKeyDownEventHandler OnKeyDown;

        public event DITextEditorEvents_OnKeyUpEventHandler OnKeyUp;

        public event DITextEditorEvents_OnCharEventHandler OnChar;

        public event DITextEditorEvents_OnMouseButtonDownEventHandler OnMouseButtonDown;

        public event DITextEditorEvents_OnMouseButtonUpEventHandler OnMouseButtonUp;

        public event DITextEditorEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick;

        public event DITextEditorEvents_OnMouseMoveEventHandler OnMouseMove;

        public event DITextEditorEvents_OnMouseWheelEventHandler OnMouseWheel;

        public event DITextEditorEvents_OnScrollEventHandler OnScroll;

        public event DITextEditorEvents_OnScaleEventHandler OnScale;

        public event DITextEditorEvents_OnEditorBlockChangedEventHandler OnEditorBlockChanged;

        public event DITextEditorEvents_OnSymbolSelectedEventHandler OnSymbolSelected;

        public event DITextEditorEvents_OnActivePageChangedEventHandler OnActivePageChanged;

        public event DITextEditorEvents_OnActivePageChangingEventHandler OnActivePageChanging;

        /// <summary>
        /// This event and the two long-operation events use plain EventHandler, so their handlers
        /// get no event-specific data.
        /// </summary>
        public event EventHandler OnOptionsChanged;

        public event DITextEditorEvents_OnLockedEventHandler OnLocked;

        public event EventHandler OnLongOperationStarted;

        public event EventHandler OnLongOperationFinished;

        /// <summary>
        /// Needs ocx, so it relies on AxHost calling AttachInterfaces before it. If the control
        /// lacks the DITextEditorEvents connection point, or ocx is null, the cookie constructor
        /// throws and the catch leaves the sink unconnected.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxTextEditorEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FineReaderVisualComponents.DITextEditorEvents));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Disconnects the advise made in CreateSink. All exceptions are caught, so releasing the
        /// control proceeds even when no connection was made.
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
        /// Casts the created control to ITextEditor. An InvalidCastException is caught and leaves
        /// ocx null, which later shows up as InvalidActiveXStateException from Locked.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (FineReaderVisualComponents.ITextEditor)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Runs every subscribed handler in order with the same sender and argument. An exception
        /// from a handler stops the remaining handlers and propagates to the caller.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, DITextEditorEvents_OnKeyDownEvent e)
        {
            if (OnKeyDown != null)
                OnKeyDown(sender, e);
        }
        
        internal void RaiseOnOnKeyUp(object sender, DITextEditorEvents_OnKeyUpEvent e)
        {
            if (OnKeyUp != null)
                OnKeyUp(sender, e);
        }
        
        internal void RaiseOnOnChar(object sender, DITextEditorEvents_OnCharEvent e)
        {
            if (OnChar != null)
                OnChar(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonDown(object sender, DITextEditorEvents_OnMouseButtonDownEvent e)
        {
            if (OnMouseButtonDown != null)
                OnMouseButtonDown(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonUp(object sender, DITextEditorEvents_OnMouseButtonUpEvent e)
        {
            if (OnMouseButtonUp != null)
                OnMouseButtonUp(sender, e);
        }
        
        internal void RaiseOnOnMouseDoubleClick(object sender, DITextEditorEvents_OnMouseDoubleClickEvent e)
        {
            if (OnMouseDoubleClick != null)
                OnMouseDoubleClick(sender, e);
        }
        
        internal void RaiseOnOnMouseMove(object sender, DITextEditorEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null)
                OnMouseMove(sender, e);
        }
        
        internal void RaiseOnOnMouseWheel(object sender, DITextEditorEvents_OnMouseWheelEvent e)
        {
            if (OnMouseWheel != null)
                OnMouseWheel(sender, e);
        }
        
        internal void RaiseOnOnScroll(object sender, DITextEditorEvents_OnScrollEvent e)
        {
            if (OnScroll != null)
                OnScroll(sender, e);
        }
        
        internal void RaiseOnOnScale(object sender, DITextEditorEvents_OnScaleEvent e)
        {
            if (OnScale != null)
                OnScale(sender, e);
        }
        
        internal void RaiseOnOnEditorBlockChanged(object sender, DITextEditorEvents_OnEditorBlockChangedEvent e)
        {
            if (OnEditorBlockChanged != null)
                OnEditorBlockChanged(sender, e);
        }
        
        internal void RaiseOnOnSymbolSelected(object sender, DITextEditorEvents_OnSymbolSelectedEvent e)
        {
            if (OnSymbolSelected != null)
                OnSymbolSelected(sender, e);
        }
        
        internal void RaiseOnOnActivePageChanged(object sender, DITextEditorEvents_OnActivePageChangedEvent e)
        {
            if (OnActivePageChanged != null)
                OnActivePageChanged(sender, e);
        }
        
        internal void RaiseOnOnActivePageChanging(object sender, DITextEditorEvents_OnActivePageChangingEvent e)
        {
            if (OnActivePageChanging != null)
                OnActivePageChanging(sender, e);
        }
        
        /// <summary>
        /// Does nothing when no handler is subscribed, the same null check used by every raise
        /// method in this class.
        /// </summary>
        internal void RaiseOnOnOptionsChanged(object sender, EventArgs e)
        {
            if (OnOptionsChanged != null)
                OnOptionsChanged(sender, e);
        }
        
        internal void RaiseOnOnLocked(object sender, DITextEditorEvents_OnLockedEvent e)
        {
            if (OnLocked != null)
                OnLocked(sender, e);
        }
        
        internal void RaiseOnOnLongOperationStarted(object sender, EventArgs e)
        {
            if (OnLongOperationStarted != null)
                OnLongOperationStarted(sender, e);
        }
        
        /// <summary>
        /// Last of the raise methods, and each one follows this shape of a null check followed by a
        /// direct invoke.
        /// </summary>
        internal void RaiseOnOnLongOperationFinished(object sender, EventArgs e)
        {
            if (OnLongOperationFinished != null)
                OnLongOperationFinished(sender, e);
        }
    }
}
