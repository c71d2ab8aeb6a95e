/*
 * Connects .NET event subscriptions for a viewer's event interface to a COM connection point, with
 * one sink object for each subscribed handler. Each add_ method takes the instance monitor and, on
 * first use, finds the connection point through Init. It then advises a new
 * DIZoomViewerEvents_SinkHelper, stores the returned cookie and the handler on it, and appends it
 * to a list shared by all events. Each remove_ method finds the first helper whose field for the
 * same event equals the handler and unadvises its cookie; when that helper was the only one, it
 * releases the connection point and drops both the point and the list. Dispose unadvises whatever
 * is still listed and releases the point the same way, so after any teardown the next add starts
 * again from Init.
 */
namespace FineReaderVisualComponents
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;
    
    
    internal sealed partial class DIZoomViewerEvents_EventProvider : DIZoomViewerEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Holds the COM container passed to the constructor without keeping it alive; Init reads
        /// its Target each time the connection point has to be looked up again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds one DIZoomViewerEvents_SinkHelper per successful add, in subscription order and
        /// regardless of event; each helper carries one handler in its event's field and the cookie
        /// Advise returned. It is null before the first add and again after the last helper is
        /// removed or Dispose runs, which is what the remove_ methods test before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no connection is active; the add_ methods test it to decide whether to call
        /// Init. It is set in the same Init call that creates the list, and every teardown clears
        /// it beside the list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add_ methods, while the monitor is held and m_ConnectionPoint is
        /// null. It asks the container for the connection point of the events interface named by
        /// eventsIid and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface ID is built from 16 raw bytes and passed by ref, because
            // IConnectionPointContainer.FindConnectionPoint takes the GUID by reference.
            System.Guid eventsIid = new System.Guid(new byte[] { 61, 45, 90, 229, 121, 169, 189, 74, 155, 163, 236, 50, 156, 249, 26, 230 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsIid, out pCP);
            // FindConnectionPoint runs before either field changes. If it throws, or the weak
            // reference's Target is already null so the call on it fails, the provider stays
            // unconnected and the next add tries again.
            this.m_ConnectionPoint = pCP;
            // The list is created here rather than in the constructor, so a provider that never
            // gets a handler never allocates it, and remove_ calls on it return at the null test.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes handler by giving it its own COM sink: the connection point is found on first
        /// use, a new helper is advised on it, and the helper is listed so remove_OnKeyDown and
        /// Dispose can find its cookie later. Adding the same handler twice advises two helpers,
        /// which then need two removes.
        /// </summary>
        public void add_OnKeyDown(DIZoomViewerEvents_OnKeyDownEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        // Monitor.Enter with the ref flag sets wasEntered only once the lock is really
		        // taken, so the finally block exits the monitor exactly when this call owns it,
		        // even if an exception interrupts Enter itself.
		        Monitor.Enter(this, ref wasEntered);

		        // Connects lazily: the first add of any event, or the first add after a teardown,
		        // runs Init; later adds of any event reuse the same connection point.
		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        // Each handler gets a new helper, even when the event repeats, so every handler
		        // has its own Advise connection and cookie.
		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        // Advise comes before the helper is listed, so if it throws nothing is added and
		        // the list stays as it was; the connection point found by Init is kept for the
		        // next add.
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        // The cookie is the only key Unadvise accepts, so it is stored on the helper that
		        // remove_OnKeyDown will later pick out by handler.
		        sinkHelper.m_dwCookie = cookie;
		        // Only the key-down field is assigned here, and remove_OnKeyDown compares only
		        // that field when matching.
		        sinkHelper.m_OnKeyDownDelegate = handler;
		        // Appended at the end, so the list keeps subscription order across all events.
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        // Exits only if Enter succeeded; calling Exit on a monitor this thread does not
		        // hold would throw SynchronizationLockException.
		        if (wasEntered)
			        Monitor.Exit(this);
	        }
        }
        
        /// <summary>
        /// Undoes one add_OnKeyDown: it finds the first listed helper whose key-down delegate
        /// equals handler, unadvises its cookie and removes it. A handler that was never added does
        /// nothing, and so does a call made before any add or after teardown.
        /// </summary>
        public void remove_OnKeyDown(DIZoomViewerEvents_OnKeyDownEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        // The list is null before the first add and after the last removal or Dispose; in
		        // both cases there is nothing to unadvise.
		        if (this.m_aEventSinkHelpers != null)
		        {
			        // Count is read once. The loop breaks right after RemoveAt, so this old bound
			        // is never used on the shortened list.
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        // Delegate.Equals compares target, method and, for multicast delegates,
				        // the invocation list, so a new delegate built from the same method on the
				        // same object matches. The null test skips helpers that carry another
				        // event's handler.
				        if (sinkHelper.m_OnKeyDownDelegate != null && sinkHelper.m_OnKeyDownDelegate.Equals(handler))
				        {
					        // Example: list [A key-down, B key-up], removing A's handler: i = 0
					        // matches, A leaves the list, B shifts to index 0, and the loop stops.
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        // The helper's own cookie ends exactly the connection its add created;
					        // other helpers stay advised, including ones holding the same handler.
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        // nCount is the size before RemoveAt, so nCount <= 1 means the helper
					        // just removed was the last one. With [A] alone, nCount = 1 and the
					        // point is released; with [A, B], nCount = 2 and it is kept for B.
					        if (nCount <= 1)
					        {
						        // Releases the runtime callable wrapper's reference to the
						        // connection point obtained in Init. The field is then nulled so
						        // the next add calls Init again instead of using the released
						        // wrapper.
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        // Nulling the list as well keeps it paired with m_ConnectionPoint,
						        // so later remove_ calls return at the null test and the next add
						        // gets a fresh list from Init.
						        this.m_aEventSinkHelpers = null;
					        }

					        // Stops after the first match, so one remove undoes one add even when
					        // the same handler was added more than once.
					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Follows the same subscription path as add_OnKeyDown but stores handler in the key-up
        /// field; the helper shares the connection point and the list with every other event's
        /// helpers.
        /// </summary>
        public void add_OnKeyUp(DIZoomViewerEvents_OnKeyUpEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnKeyUpDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Scans helpers of every event in one list but matches only on the key-up field. Example:
        /// [A key-down h, B key-up h] with the same delegate h; removing key-up h skips A, because
        /// A's key-up field is null, and removes B.
        /// </summary>
        public void remove_OnKeyUp(DIZoomViewerEvents_OnKeyUpEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnKeyUpDelegate != null && sinkHelper.m_OnKeyUpDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        // The count covers helpers of all events, not just key-up ones, so
					        // removing the last key-up handler keeps the point alive while any
					        // other event still has a helper.
					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Subscribes a character handler with its own helper and cookie. If another thread holds
        /// the lock, the call blocks, since Monitor.Enter waits without a timeout.
        /// </summary>
        public void add_OnChar(DIZoomViewerEvents_OnCharEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        // Each Advise call opens a separate connection, so with k handlers on this event
		        // the connection point holds k advised sinks, one per handler.
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnCharDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Removes only the first matching character handler. If handler h was added twice, giving
        /// [A h, B h], the first call removes A and leaves B advised; a second call is needed for
        /// B.
        /// </summary>
        public void remove_OnChar(DIZoomViewerEvents_OnCharEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnCharDelegate != null && sinkHelper.m_OnCharDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a button-down subscription. All locking is on this instance, so adds and removes
        /// for any event are serialised against each other and against Dispose.
        /// </summary>
        public void add_OnMouseButtonDown(DIZoomViewerEvents_OnMouseButtonDownEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnMouseButtonDownDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Returns without effect when handler is null or was never added; with a null handler,
        /// Equals(null) is false for every stored delegate, so no helper matches.
        /// </summary>
        public void remove_OnMouseButtonDown(DIZoomViewerEvents_OnMouseButtonDownEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnMouseButtonDownDelegate != null && sinkHelper.m_OnMouseButtonDownDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// A null handler is still advised and listed here, but with a null button-up field it can
        /// never match in remove_OnMouseButtonUp, so only Dispose ends its connection.
        /// </summary>
        public void add_OnMouseButtonUp(DIZoomViewerEvents_OnMouseButtonUpEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnMouseButtonUpDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Trace with three button-up helpers [A, B, C], removing C's handler: nCount = 3, i
        /// reaches 2, C is removed and unadvised, and since 3 &gt; 1 the connection point stays for
        /// A and B.
        /// </summary>
        public void remove_OnMouseButtonUp(DIZoomViewerEvents_OnMouseButtonUpEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnMouseButtonUpDelegate != null && sinkHelper.m_OnMouseButtonUpDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Subscribes a double-click handler. When this is the first subscription of any kind, Init
        /// runs under the same lock, so two threads adding at once cannot both look up the
        /// connection point.
        /// </summary>
        public void add_OnMouseDoubleClick(DIZoomViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        // If Advise throws here after Init ran in this call, the connection point stays
		        // set with an empty list; a later add reuses it, and remove_ calls simply find no
		        // helper.
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnMouseDoubleClickDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Example: removing the only double-click handler while another event's helper remains, as
        /// in [A double-click, B scroll]: nCount = 2, A is removed, and the point is kept because 2
        /// &gt; 1.
        /// </summary>
        public void remove_OnMouseDoubleClick(DIZoomViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnMouseDoubleClickDelegate != null && sinkHelper.m_OnMouseDoubleClickDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Registers a mouse-move handler. The delegate is stored on the helper, so the provider's
        /// list keeps the handler's target reachable until the matching remove or Dispose.
        /// </summary>
        public void add_OnMouseMove(DIZoomViewerEvents_OnMouseMoveEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnMouseMoveDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Matches by delegate equality rather than by reference, so removing with a fresh delegate
        /// for the same instance method on the same object finds the helper created for the
        /// original one.
        /// </summary>
        public void remove_OnMouseMove(DIZoomViewerEvents_OnMouseMoveEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnMouseMoveDelegate != null && sinkHelper.m_OnMouseMoveDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a wheel handler. The helper is listed only after Advise returns its cookie, so
        /// every listed helper has a cookie that can later be passed to Unadvise.
        /// </summary>
        public void add_OnMouseWheel(DIZoomViewerEvents_OnMouseWheelEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnMouseWheelDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        public void remove_OnMouseWheel(DIZoomViewerEvents_OnMouseWheelEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnMouseWheelDelegate != null && sinkHelper.m_OnMouseWheelDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        // RemoveAt has already run, so if Unadvise throws, the helper is off
					        // the list and the finally block still releases the monitor.
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a scroll handler. Example: after adds for key-down and scroll on a fresh provider,
        /// Init has run once and the list holds two helpers with two different cookies.
        /// </summary>
        public void add_OnScroll(DIZoomViewerEvents_OnScrollEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnScrollDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// On a disposed provider both fields are null, so this returns at the list test without
        /// touching COM.
        /// </summary>
        public void remove_OnScroll(DIZoomViewerEvents_OnScrollEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnScrollDelegate != null && sinkHelper.m_OnScrollDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Subscribes a scale handler. An add after Dispose is accepted and reconnects through
        /// Init, as long as the weakly held container is still alive.
        /// </summary>
        public void add_OnScale(DIZoomViewerEvents_OnScaleEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnScaleDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Example with only two scale handlers h1 and h2, [A h1, B h2]: removing h2 gives nCount =
        /// 2, so the point stays; then removing h1 gives nCount = 1, so the point is released and
        /// both fields become null.
        /// </summary>
        public void remove_OnScale(DIZoomViewerEvents_OnScaleEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnScaleDelegate != null && sinkHelper.m_OnScaleDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a handler for the visible-document-area event by advising a helper of its own; the
        /// delegate type decides which helper field it goes into.
        /// </summary>
        public void add_OnVisibleDocumentAreaChange(DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        // Advise receives the helper itself as the sink object, and under the COM
		        // connection-point contract the point keeps a reference to it until Unadvise is
		        // called with this cookie.
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnVisibleDocumentAreaChangeDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Only the first equal delegate is unadvised. The loop bound nCount is never refreshed,
        /// because the method leaves the loop right after its one removal.
        /// </summary>
        public void remove_OnVisibleDocumentAreaChange(DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnVisibleDocumentAreaChangeDelegate != null && sinkHelper.m_OnVisibleDocumentAreaChangeDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Subscribes a read-page handler. The int cookie from Advise is the only link between this
        /// helper and its connection, and it is stored before the helper appears in the list.
        /// </summary>
        public void add_OnReadPage(DIZoomViewerEvents_OnReadPageEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnReadPageDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Searches from index 0 upward, so when there are duplicates the oldest read-page
        /// subscription is ended first.
        /// </summary>
        public void remove_OnReadPage(DIZoomViewerEvents_OnReadPageEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnReadPageDelegate != null && sinkHelper.m_OnReadPageDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a read-blocks handler. The ArrayList grows by one per add with no duplicate check,
        /// so its Count is the number of live subscriptions across all events.
        /// </summary>
        public void add_OnReadBlocks(DIZoomViewerEvents_OnReadBlocksEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnReadBlocksDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Trace: [A read-page, B read-blocks h], removing h. At i = 0 the test fails because A's
        /// read-blocks field is null; at i = 1 B matches and is removed and unadvised; nCount = 2
        /// keeps the point.
        /// </summary>
        public void remove_OnReadBlocks(DIZoomViewerEvents_OnReadBlocksEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnReadBlocksDelegate != null && sinkHelper.m_OnReadBlocksDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds an analyze-page handler. The lock is held across the COM Advise call, so other adds
        /// and removes on this provider wait until it returns.
        /// </summary>
        public void add_OnAnalyzePage(DIZoomViewerEvents_OnAnalyzePageEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnAnalyzePageDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Ends one analyze-page subscription if some helper carries an equal delegate; otherwise
        /// the list and the connection point are left as they were.
        /// </summary>
        public void remove_OnAnalyzePage(DIZoomViewerEvents_OnAnalyzePageEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        // The ArrayList stores object, so each element is cast back to
				        // DIZoomViewerEvents_SinkHelper; only helpers are ever added to it, so the
				        // cast holds for every index.
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnAnalyzePageDelegate != null && sinkHelper.m_OnAnalyzePageDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Subscribes an analyze-region handler. Its helper goes into the same list as all other
        /// events' helpers, so one Dispose ends it along with everything else.
        /// </summary>
        public void add_OnAnalyzeRegion(DIZoomViewerEvents_OnAnalyzeRegionEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnAnalyzeRegionDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Whichever remove_ method empties the list performs the teardown, so removing the last
        /// helper releases the connection point here as well, whatever event that helper belonged
        /// to.
        /// </summary>
        public void remove_OnAnalyzeRegion(DIZoomViewerEvents_OnAnalyzeRegionEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnAnalyzeRegionDelegate != null && sinkHelper.m_OnAnalyzeRegionDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds an analyze-table handler. The connection point is shared by all events, since Init
        /// looks up one interface ID for every one of them.
        /// </summary>
        public void add_OnAnalyzeTable(DIZoomViewerEvents_OnAnalyzeTableEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnAnalyzeTableDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// A handler added for another event cannot be removed here, even when it is the same
        /// delegate, because only the table field of each helper is compared.
        /// </summary>
        public void remove_OnAnalyzeTable(DIZoomViewerEvents_OnAnalyzeTableEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnAnalyzeTableDelegate != null && sinkHelper.m_OnAnalyzeTableDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a block-selection handler. The try starts before Monitor.Enter so the finally
        /// always runs, and wasEntered tells it whether there is a lock to release.
        /// </summary>
        public void add_OnBlockSelectionChanged(DIZoomViewerEvents_OnBlockSelectionChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnBlockSelectionChangedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// With an empty but non-null list, nCount = 0 and the loop does not run, so the connection
        /// point is kept; it is released only when an actual last helper is removed.
        /// </summary>
        public void remove_OnBlockSelectionChanged(DIZoomViewerEvents_OnBlockSelectionChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnBlockSelectionChangedDelegate != null && sinkHelper.m_OnBlockSelectionChangedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a table-cells handler. Each subscriber's handler for the same event gets its own
        /// helper, so removing one subscriber's handler never affects another's.
        /// </summary>
        public void add_OnTableCellsSelected(DIZoomViewerEvents_OnTableCellsSelectedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnTableCellsSelectedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Takes the same lock as the add methods, so a remove cannot run between an add's Advise
        /// and its Add to the list.
        /// </summary>
        public void remove_OnTableCellsSelected(DIZoomViewerEvents_OnTableCellsSelectedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnTableCellsSelectedDelegate != null && sinkHelper.m_OnTableCellsSelectedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a tool-add-block handler. Two helpers advised for the same delegate receive
        /// separate cookies, and each remove ends exactly one of them.
        /// </summary>
        public void add_OnToolAddBlock(DIZoomViewerEvents_OnToolAddBlockEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnToolAddBlockDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Example with a duplicate, [A h, B other, C h], all tool-add-block. The first remove of h
        /// takes A (nCount 3). The second takes C, now at index 1 after the shift (nCount 2),
        /// leaving [B] with the point still held.
        /// </summary>
        public void remove_OnToolAddBlock(DIZoomViewerEvents_OnToolAddBlockEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnToolAddBlockDelegate != null && sinkHelper.m_OnToolAddBlockDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a tool-change-block-region handler. Init runs only while m_ConnectionPoint is null,
        /// so repeated adds do not look up the point again while it is connected.
        /// </summary>
        public void add_OnToolChangeBlockRegion(DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnToolChangeBlockRegionDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Leaves the loop at the first match even if more helpers carry the same delegate; each of
        /// those needs its own remove call or Dispose.
        /// </summary>
        public void remove_OnToolChangeBlockRegion(DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnToolChangeBlockRegionDelegate != null && sinkHelper.m_OnToolChangeBlockRegionDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a delete-blocks handler. The list is cleared only together with the connection
        /// point, so Init is the only place a new list is created.
        /// </summary>
        public void add_OnDeleteBlocks(DIZoomViewerEvents_OnDeleteBlocksEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnDeleteBlocksDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// After the release branch has run, a second remove of the same handler finds a null list
        /// and returns, so Unadvise is not called on a released point.
        /// </summary>
        public void remove_OnDeleteBlocks(DIZoomViewerEvents_OnDeleteBlocksEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnDeleteBlocksDelegate != null && sinkHelper.m_OnDeleteBlocksDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a tool-change-table handler. The handler reference is stored as given and later
        /// compared with Equals, so combining or wrapping it before adding changes what
        /// remove_OnToolChangeTable must be passed.
        /// </summary>
        public void add_OnToolChangeTable(DIZoomViewerEvents_OnToolChangeTableEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnToolChangeTableDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Multicast delegates are equal only when they have the same invocation list in the same
        /// order, so removing a combined handler needs an equal combination, not one of its parts.
        /// </summary>
        public void remove_OnToolChangeTable(DIZoomViewerEvents_OnToolChangeTableEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnToolChangeTableDelegate != null && sinkHelper.m_OnToolChangeTableDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a tool-erase-rect handler. Monitor locks are reentrant, so an add made from code on
        /// the same thread that already holds this lock does not deadlock.
        /// </summary>
        public void add_OnToolEraseRect(DIZoomViewerEvents_OnToolEraseRectEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnToolEraseRectDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Makes at most one pass over the list: when the handler is absent it does nCount
        /// comparisons and returns with nothing changed.
        /// </summary>
        public void remove_OnToolEraseRect(DIZoomViewerEvents_OnToolEraseRectEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnToolEraseRectDelegate != null && sinkHelper.m_OnToolEraseRectDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a progress handler. The new helper stays reachable from the list and, through
        /// Advise, from the connection point until remove_OnProgress or Dispose ends both.
        /// </summary>
        public void add_OnProgress(DIZoomViewerEvents_OnProgressEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnProgressDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// If the list holds helpers but none has this progress delegate, no Unadvise or release
        /// happens, so the other subscriptions and the connection point are left as they were.
        /// </summary>
        public void remove_OnProgress(DIZoomViewerEvents_OnProgressEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnProgressDelegate != null && sinkHelper.m_OnProgressDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds an after-double-click handler. On a first add the container must still be alive,
        /// since Init reaches it through the weak reference.
        /// </summary>
        public void add_OnAfterDblClick(DIZoomViewerEvents_OnAfterDblClickEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnAfterDblClickDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Example: [A after-double-click h] alone, removing h. nCount = 1, A is unadvised and
        /// removed, the connection point is released and both fields become null; a following
        /// add_OnAfterDblClick runs Init again and gets a new helper list.
        /// </summary>
        public void remove_OnAfterDblClick(DIZoomViewerEvents_OnAfterDblClickEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnAfterDblClickDelegate != null && sinkHelper.m_OnAfterDblClickDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a select-tool handler. The cookie is assigned to the helper right after Advise,
        /// because the out parameter has its value only once the call returns.
        /// </summary>
        public void add_OnSelectTool(DIZoomViewerEvents_OnSelectToolEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnSelectToolDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Returns without effect when the provider has no helpers at all, which is also the state
        /// of a newly constructed provider.
        /// </summary>
        public void remove_OnSelectTool(DIZoomViewerEvents_OnSelectToolEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnSelectToolDelegate != null && sinkHelper.m_OnSelectToolDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds an active-page handler. The ArrayList is not synchronised, so every access to it,
        /// here and in the remove and Dispose paths, happens under this same lock.
        /// </summary>
        public void add_OnActivePageChanged(DIZoomViewerEvents_OnActivePageChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnActivePageChangedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Trace with helpers of three events, [A key-down, B active-page h, C scroll]: i = 1
        /// matches, B is removed, C moves to index 1, and nCount = 3 keeps the point.
        /// </summary>
        public void remove_OnActivePageChanged(DIZoomViewerEvents_OnActivePageChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnActivePageChangedDelegate != null && sinkHelper.m_OnActivePageChangedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a handler for the OnLocked event through a helper and cookie of its own; this event
        /// takes the same path as all the others.
        /// </summary>
        public void add_OnLocked(DIZoomViewerEvents_OnLockedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnLockedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// The null check on the OnLocked field comes first, so Equals is never called on the empty
        /// field of a helper that belongs to another event.
        /// </summary>
        public void remove_OnLocked(DIZoomViewerEvents_OnLockedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnLockedDelegate != null && sinkHelper.m_OnLockedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        // Unadvise receives the cookie saved by the add that created this
					        // helper.
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds an options-changed handler. If Monitor.Enter is interrupted before the lock is
        /// taken, wasEntered stays false and the finally skips Exit.
        /// </summary>
        public void add_OnOptionsChanged(DIZoomViewerEvents_OnOptionsChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnOptionsChangedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Removes one options-changed subscription. The loop index i goes straight to RemoveAt; no
        /// earlier element was removed in this call, so it still points at the matched helper.
        /// </summary>
        public void remove_OnOptionsChanged(DIZoomViewerEvents_OnOptionsChangedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnOptionsChangedDelegate != null && sinkHelper.m_OnOptionsChangedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a long-operation-started handler. The matching finished event has a separate helper
        /// and cookie, so subscribing to one does not subscribe to the other.
        /// </summary>
        public void add_OnLongOperationStarted(DIZoomViewerEvents_OnLongOperationStartedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnLongOperationStartedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Example: [A started h, B finished h] with one delegate h. This method removes A only,
        /// because B's started field is null; B stays advised until remove_OnLongOperationFinished.
        /// </summary>
        public void remove_OnLongOperationStarted(DIZoomViewerEvents_OnLongOperationStartedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnLongOperationStartedDelegate != null && sinkHelper.m_OnLongOperationStartedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a long-operation-finished handler. Like the other adds it returns nothing, so a
        /// caller learns of a failed Advise only through the exception.
        /// </summary>
        public void add_OnLongOperationFinished(DIZoomViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnLongOperationFinishedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// When this removal empties the list, the connection point wrapper is released, but the
        /// provider's other methods remain usable and their next add reconnects.
        /// </summary>
        public void remove_OnLongOperationFinished(DIZoomViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnLongOperationFinishedDelegate != null && sinkHelper.m_OnLongOperationFinishedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a block-added handler. Sink objects and handlers are paired one to one, so the
        /// cookie stored here identifies exactly this handler's connection.
        /// </summary>
        public void add_OnBlockAdded(DIZoomViewerEvents_OnBlockAddedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnBlockAddedDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Finding the handler takes time linear in the number of helpers of all events, since one
        /// list serves every event.
        /// </summary>
        public void remove_OnBlockAdded(DIZoomViewerEvents_OnBlockAddedEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnBlockAddedDelegate != null && sinkHelper.m_OnBlockAddedDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Adds a change-block-type handler. Its helper sits in list order among the helpers of
        /// every other event.
        /// </summary>
        public void add_OnChangeBlockType(DIZoomViewerEvents_OnChangeBlockTypeEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_ConnectionPoint == null)
			        this.Init();

		        DIZoomViewerEvents_SinkHelper sinkHelper = new DIZoomViewerEvents_SinkHelper();
		        int cookie;
		        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
		        sinkHelper.m_dwCookie = cookie;
		        sinkHelper.m_OnChangeBlockTypeDelegate = handler;
		        this.m_aEventSinkHelpers.Add(sinkHelper);
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Follows the same teardown rule as every remove: the connection point is released only
        /// when the removed helper was the sole entry, that is, when nCount was 1 before RemoveAt.
        /// </summary>
        public void remove_OnChangeBlockType(DIZoomViewerEvents_OnChangeBlockTypeEventHandler handler)
        {
	        bool wasEntered = false;
	        try
	        {
		        Monitor.Enter(this, ref wasEntered);

		        if (this.m_aEventSinkHelpers != null)
		        {
			        int nCount = this.m_aEventSinkHelpers.Count;
			        for (int i = 0; i < nCount; i++)
			        {
				        DIZoomViewerEvents_SinkHelper sinkHelper =
                            (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
				        if (sinkHelper.m_OnChangeBlockTypeDelegate != null && sinkHelper.m_OnChangeBlockTypeDelegate.Equals(handler))
				        {
					        this.m_aEventSinkHelpers.RemoveAt(i);
					        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

					        if (nCount <= 1)
					        {
						        Marshal.ReleaseComObject(this.m_ConnectionPoint);

						        this.m_ConnectionPoint = null;
						        this.m_aEventSinkHelpers = null;
					        }

					        break;
				        }
			        }
		        }
	        }
	        finally
	        {
		        if (wasEntered)
			        Monitor.Exit(this);
	        }

        }
        
        /// <summary>
        /// Stores the container weakly so the provider does not keep it alive, and makes no
        /// connection-point call until the first add. The cast requires the container to support
        /// IConnectionPointContainer and throws InvalidCastException here if it does not.
        /// </summary>
        public DIZoomViewerEvents_EventProvider(object container)
        {
                // With trackResurrection set to false, the reference is cleared as soon as the
                // container becomes unreachable, before any finalization.
                this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises every listed sink and releases the connection point, then keeps the garbage
        /// collector from calling the finalizer afterwards.
        /// </summary>
        public void Dispose()
        {
            bool wasEntered = false;
            try
            {
                Monitor.Enter(this, ref wasEntered);

                // Nothing is done when no connection point is held, so a second Dispose, or a
                // Dispose after the last handler was removed, makes no COM calls.
                if (this.m_ConnectionPoint != null)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Unlike the remove_ methods, this loop never shortens the list; it only
                        // unadvises, and the whole list is dropped afterwards.
                        int nCount = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            DIZoomViewerEvents_SinkHelper sinkHelper =
                                (DIZoomViewerEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Ends each helper's cookie in list order; the helpers themselves go
                            // when the list is nulled below.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                    }

                    // Released only after every cookie has been used, because Unadvise needs the
                    // live connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);

                    // Leaves the same pair of nulls as a last removal, so remove_ calls return at
                    // once and an add would reconnect through Init.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (wasEntered)
                    Monitor.Exit(this);
            }
            // Must follow the teardown: suppressing first and then failing inside the teardown
            // would leave nothing to run it later.
            GC.SuppressFinalize(this);
        }
    }
}
