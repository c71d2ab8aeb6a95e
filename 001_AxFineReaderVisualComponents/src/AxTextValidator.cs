/*
 * Hosts the text validator ActiveX control with AxHost and exposes the control's FRDocument
 * property instead of Locked. AttachInterfaces stores the control as ITextValidator in ocx,
 * CreateSink advises an AxTextValidatorEventMulticaster on the DITextValidatorEvents connection
 * point, and DetachSink disconnects the saved cookie. The FRDocument accessors throw
 * InvalidActiveXStateException while ocx is null. Each event has an internal RaiseOn method that
 * forwards the sender and argument unchanged, or does nothing when there are no subscribers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
    /// <summary>
    /// Hosts the text validator ActiveX control, in the way AxDocumentViewer hosts the document viewer. The
    /// control's class id is not in the repo; this one was generated for the wrapper, so on a machine
    /// with the control registered it must be replaced by the registered one.
    /// </summary>
    [DefaultEvent("OnKeyDown")]
    [AxHost.ClsidAttribute("{747726ad-8723-40ac-b8e2-b868af510ee8}")]
    [DesignTimeVisible(true)]
    public class AxTextValidator : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces casts the created control to ITextValidator. A failed cast
        /// is caught and leaves it null.
        /// </summary>
        FineReaderVisualComponents.ITextValidator ocx = null;
        private AxTextValidatorEventMulticaster eventMulticaster;
        /// <summary>
        /// Holds the connection made in CreateSink for DetachSink to disconnect, and it is null if
        /// that connection was never made.
        /// </summary>
        private ConnectionPointCookie cookie;
        
        /// <summary>
        /// Passes the same class id as the ClsidAttribute to AxHost, which creates the control from
        /// it. ocx is not set here.
        /// </summary>
        public AxTextValidator() : base("747726ad-8723-40ac-b8e2-b868af510ee8") 
        {
        }
        
        /// <summary>
        /// Browsable(false) hides FRDocument from the property grid, and Hidden keeps the designer
        /// from serializing it, so the document is only ever assigned from code at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual FREngine.FRDocument FRDocument
        {
            get
            {
                // Before the control is created, or after a failed attach, reading the document
                // reports an invalid ActiveX state for a PropertyGet.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FRDocument", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FRDocument;
            }
            set
            {
                // Assigning a document before ocx is set fails the same way, as a PropertySet.
                // Otherwise the reference, including null, goes straight to the control.
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FRDocument", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FRDocument = value;
            }
        }

        public event DITextValidatorEvents_OnKeyDownEventHandler OnKeyDown;

        public event DITextValidatorEvents_OnKeyUpEventHandler OnKeyUp;

        public event DITextValidatorEvents_OnCharEventHandler OnChar;

        public event DITextValidatorEvents_OnMouseButtonDownEventHandler OnMouseButtonDown;

        public event DITextValidatorEvents_OnMouseButtonUpEventHandler OnMouseButtonUp;

        public event DITextValidatorEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick;

        public event DITextValidatorEvents_OnMouseMoveEventHandler OnMouseMove;

        public event DITextValidatorEvents_OnMouseWheelEventHandler OnMouseWheel;

        public event DITextValidatorEvents_OnScrollEventHandler OnScroll;

        public event DITextValidatorEvents_OnSymbolSelectedEventHandler OnSymbolSelected;

        public event DITextValidatorEvents_OnSelectionChangedEventHandler OnSelectionChanged;

        /// <summary>
        /// OnSpellingCompleted and OnOptionsChanged use plain EventHandler, so their handlers
        /// receive only EventArgs.
        /// </summary>
        public event EventHandler OnSpellingCompleted;

        public event DITextValidatorEvents_OnValidationEventEventHandler OnValidationEvent;

        public event DITextValidatorEvents_OnActivePageChangedEventHandler OnActivePageChanged;

        public event DITextValidatorEvents_OnDocumentChangedEventHandler OnDocumentChanged;

        public event EventHandler OnOptionsChanged;

        public event DITextValidatorEvents_OnLockedEventHandler OnLocked;

        /// <summary>
        /// Depends on ocx already being set by AttachInterfaces. The cookie constructor advises the
        /// multicaster on the DITextValidatorEvents connection point, and any failure there is
        /// caught and leaves cookie unset.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxTextValidatorEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FineReaderVisualComponents.DITextValidatorEvents));
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Disconnects the sink. Exceptions are caught, so teardown continues even when CreateSink
        /// never produced a cookie.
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
        /// GetOcx returns the created control object. If it does not support ITextValidator the
        /// cast throws, and the catch leaves ocx null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (FineReaderVisualComponents.ITextValidator)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Calls every subscribed handler in order with the same sender and argument. A throwing
        /// handler stops the rest and propagates out.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, DITextValidatorEvents_OnKeyDownEvent e)
        {
            if (OnKeyDown != null)
                OnKeyDown(sender, e);
        }
        
        internal void RaiseOnOnKeyUp(object sender, DITextValidatorEvents_OnKeyUpEvent e)
        {
            if (OnKeyUp != null)
                OnKeyUp(sender, e);
        }
        
        internal void RaiseOnOnChar(object sender, DITextValidatorEvents_OnCharEvent e)
        {
            if (OnChar != null)
                OnChar(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonDown(object sender, DITextValidatorEvents_OnMouseButtonDownEvent e)
        {
            if (OnMouseButtonDown != null)
                OnMouseButtonDown(sender, e);
        }
        
        internal void RaiseOnOnMouseButtonUp(object sender, DITextValidatorEvents_OnMouseButtonUpEvent e)
        {
            if (OnMouseButtonUp != null)
                OnMouseButtonUp(sender, e);
        }
        
        internal void RaiseOnOnMouseDoubleClick(object sender, DITextValidatorEvents_OnMouseDoubleClickEvent e)
        {
            if (OnMouseDoubleClick != null)
                OnMouseDoubleClick(sender, e);
        }
        
        internal void RaiseOnOnMouseMove(object sender, DITextValidatorEvents_OnMouseMoveEvent e)
        {
            if (OnMouseMove != null)
                OnMouseMove(sender, e);
        }
        
        internal void RaiseOnOnMouseWheel(object sender, DITextValidatorEvents_OnMouseWheelEvent e)
        {
            if (OnMouseWheel != null)
                OnMouseWheel(sender, e);
        }
        
        internal void RaiseOnOnScroll(object sender, DITextValidatorEvents_OnScrollEvent e)
        {
            if (OnScroll != null)
                OnScroll(sender, e);
        }
        
        internal void RaiseOnOnSymbolSelected(object sender, DITextValidatorEvents_OnSymbolSelectedEvent e)
        {
            if (OnSymbolSelected != null)
                OnSymbolSelected(sender, e);
        }
        
        internal void RaiseOnOnSelectionChanged(object sender, DITextValidatorEvents_OnSelectionChangedEvent e)
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(sender, e);
        }
        
        /// <summary>
        /// No-op when nothing is subscribed. Each raise method in this class uses the same null
        /// check.
        /// </summary>
        internal void RaiseOnOnSpellingCompleted(object sender, EventArgs e)
        {
            if (OnSpellingCompleted != null)
                OnSpellingCompleted(sender, e);
        }
        
        internal void RaiseOnOnValidationEvent(object sender, DITextValidatorEvents_OnValidationEventEvent e)
        {
            if (OnValidationEvent != null)
                OnValidationEvent(sender, e);
        }
        
        internal void RaiseOnOnActivePageChanged(object sender, DITextValidatorEvents_OnActivePageChangedEvent e)
        {
            if (OnActivePageChanged != null)
                OnActivePageChanged(sender, e);
        }
        
        internal void RaiseOnOnDocumentChanged(object sender, DITextValidatorEvents_OnDocumentChangedEvent e)
        {
            if (OnDocumentChanged != null)
                OnDocumentChanged(sender, e);
        }
        
        internal void RaiseOnOnOptionsChanged(object sender, EventArgs e)
        {
            if (OnOptionsChanged != null)
                OnOptionsChanged(sender, e);
        }
        
        /// <summary>
        /// Final raise method, with the same null check and direct invoke as every other method
        /// here.
        /// </summary>
        internal void RaiseOnOnLocked(object sender, DITextValidatorEvents_OnLockedEvent e)
        {
            if (OnLocked != null)
                OnLocked(sender, e);
        }
    }
}
