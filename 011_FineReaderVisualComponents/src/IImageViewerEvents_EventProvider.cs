/*
 * Connects managed handlers for the image viewer's COM event interface to one COM connection
 * point, using one sink object per handler. Each add_ method takes the instance lock and, if no
 * connection point is held yet, runs Init to find it through the weakly held container. It then
 * advises a fresh IImageViewerEvents_SinkHelper, stores the returned cookie and the handler on
 * that helper, and appends the helper to a shared list. Each remove_ method scans that list for
 * the first helper whose own event field equals the handler, removes it, and unadvises it by
 * cookie; when it was the last helper, the method also releases the connection point and drops the
 * list. Dispose does the same teardown for every remaining helper under the same lock, so between
 * calls the connection point and the list are either both set or both null.
 */
#pragma warning disable 1591

namespace FineReaderVisualComponents {
    using System.Runtime.InteropServices;

    /// <summary>
    /// IImageViewerEvents_EventProvider implements the IImageViewerEvents_Event interface. Clients can call Advise to bind event handlers to the server
    /// object associated with this instance. Clients can call Unadvise to unbind event handlers to the server object associated with 
    /// this instance. Delegate stubs are all bound to WeakReferences for the server object so that the client need not
    /// implement explicit finalizer and dispose semantics.
    /// </summary>
    internal sealed partial class IImageViewerEvents_EventProvider : IImageViewerEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds the container passed to the constructor only weakly, so this provider does not
        /// keep it alive; Init reads Target each time it has to find the connection point again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one IImageViewerEvents_SinkHelper per added handler, in the order the add_ calls
        /// happened across all events. Init creates it, and it is set back to null whenever the
        /// connection point is released, which is why every remove_ method tests it for null before
        /// scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and again after the last remove or after Dispose; every add_
        /// method treats null as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from the add_ methods, inside their lock, and only while m_ConnectionPoint
        /// is null; it assigns both the connection point and a new empty list, so calling it while
        /// helpers are listed would drop them from the list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
            // This interface ID is what FindConnectionPoint matches against; it selects which of
            // the container's connection points all sinks of this provider are attached to.
            System.Guid guid = (new System.Guid(@"31700485-D010-40E8-B04C-E2C2196DEA73")) /* IID_IImageViewerEvents */;
            // Convert the weak reference for the container object to the interface needed to
            // support the connection points.
            connectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target);
            // Find the connection point.
            connectionPointContainer.FindConnectionPoint(ref guid, out cp);
            // Assigned only after FindConnectionPoint returned; this interop interface reports a
            // failing result as an exception, so if it throws, m_ConnectionPoint stays null, no
            // list is created, and the next add_ call repeats the whole lookup.
            m_ConnectionPoint = cp;
            // A new empty list starts with each freshly found connection point, which keeps the
            // rule that the list exists exactly while the connection point is held.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnKeyDownEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnKeyDown(IImageViewerEvents_OnKeyDownEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            // Monitor.Enter sets this flag only once the monitor is actually held, so the finally
            // block calls Exit only when the lock was taken, even if Enter itself is interrupted
            // by an exception.
            bool lockTaken = false;
            try {
                // Locks on this, the same monitor that every other add_, remove_ and Dispose use,
                // so the lazy Init, the list and the connection point are never changed by two of
                // them at once.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The first add on a fresh or emptied provider comes here. For example, after one
                // handler is added and removed again, m_ConnectionPoint is null, so this call
                // looks the connection point up anew.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // Each handler gets its own sink object and its own Advise, even when other
                // handlers for this or another event are already advised; three added handlers
                // mean three helpers and three cookies on the connection point.
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // If Advise throws, the helper was never added to the list and the exception
                // leaves through the finally block, so the list stays exactly as it was before the
                // call.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                // The cookie is the only handle that remove_OnKeyDown and Dispose have for calling
                // Unadvise on this sink, so it must be kept on the helper.
                sinkHelper.m_dwCookie = iCookie;
                // Only the OnKeyDown field is filled by this call, and each remove_ method looks
                // only at its own field, so this helper can be matched only by remove_OnKeyDown.
                sinkHelper.m_OnKeyDownDelegate = handler;
                // Appending keeps the list in add order, which decides which of several equal
                // handlers a later remove finds first.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // Exit runs only when Enter succeeded; calling Monitor.Exit on a monitor this
                // thread does not hold would throw SynchronizationLockException.
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnKeyDownEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnKeyDown(IImageViewerEvents_OnKeyDownEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list is null before any add and after the last handler was removed or
                // Dispose ran; the call then returns without effect, including for a handler that
                // was never added.
                if (m_aEventSinkHelpers != null) {
                    // The count is taken before any removal, and the loop breaks right after its
                    // single RemoveAt, so indexes shifted by the removal are never read against
                    // this stale bound.
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers added for other events leave this field null, so they are
                        // skipped here without being compared.
                        if ((null != sinkHelper.m_OnKeyDownDelegate)) {
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same object matches the one that
                            // was added, while a null handler never matches.
                            if (sinkHelper.m_OnKeyDownDelegate.Equals(handler)) {
                                // Only the first matching helper is removed. If the same handler
                                // was added twice, the second helper stays advised until another
                                // remove_OnKeyDown call.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // Unadvise receives the cookie that this same helper got from
                                // Advise, so only its sink is detached and the other sinks on the
                                // connection point are unaffected.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // nCount is the size before RemoveAt, so 1 < nCount means helpers
                                // of some event are still listed and the connection point must
                                // stay. With nCount 3, the list now holds 2 and the method just
                                // breaks.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Reached only when the removed helper was the only one (nCount
                                // 1). The connection point is released and both fields go null, so
                                // the next add_ call runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnKeyUpEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnKeyUp(IImageViewerEvents_OnKeyUpEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // This is the same lazy start as in the other add_ methods: a KeyUp handler added
                // first on a fresh provider triggers Init, and later adds of any event reuse the
                // connection point found then.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise hands the new sink to the connection point and returns its cookie; until
                // this succeeds, nothing in the provider's state has changed except a possible
                // Init.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // Storing the handler in m_OnKeyUpDelegate is what lets remove_OnKeyUp find this
                // helper later; the other remove_ methods ignore it because their own fields stay
                // null.
                sinkHelper.m_OnKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnKeyUpEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnKeyUp(IImageViewerEvents_OnKeyUpEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means no connection point is held, so there is nothing to unadvise
                // and the handler is ignored.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // The loop walks helpers of every event, but only those carrying a KeyUp
                        // delegate get compared.
                        if ((null != sinkHelper.m_OnKeyUpDelegate)) {
                            if (sinkHelper.m_OnKeyUpDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: the list is [KeyDown h1, KeyUp h2] and h2 is removed.
                                // nCount is 2, h2 matches at index 1 and is removed and unadvised,
                                // and since 1 < 2 the method breaks with the connection point
                                // still serving h1.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnCharEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnChar(IImageViewerEvents_OnCharEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // Enter is used with the ref flag rather than a lock statement, so the flag, not
                // the code position, decides whether finally must call Exit.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The cookie arrives through the out parameter. The zero assigned just before only
                // gives the variable a value before the call and is replaced when Advise returns.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnCharDelegate = handler;
                // The helper is added only after Advise succeeded, so the list holds only helpers
                // that the connection point knows by cookie.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnCharEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnChar(IImageViewerEvents_OnCharEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    // This is a snapshot of the size before anything is removed; the later test
                    // against 1 relies on it being the old count, not the new one.
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnCharDelegate)) {
                            // A delegate built again from the same method and target compares
                            // equal, so callers need not keep the exact instance they passed to
                            // add_OnChar.
                            if (sinkHelper.m_OnCharDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Reached with nCount equal to 1: the OnChar helper just removed
                                // was the last helper of any event, so the provider gives up its
                                // connection point reference.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnMouseButtonDownEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnMouseButtonDown(IImageViewerEvents_OnMouseButtonDownEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The field is null here either because nothing was ever added or because a last
                // remove or Dispose released the connection point; both cases rebuild it through
                // Init.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // A fresh helper per call means two MouseButtonDown handlers are advised as two
                // separate sinks with two separate cookies.
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnMouseButtonDownDelegate = handler;
                // The list is the only record of advised sinks that the remove_ methods and
                // Dispose consult, so a helper must be in it before this class can unadvise it.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnMouseButtonDownEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnMouseButtonDown(IImageViewerEvents_OnMouseButtonDownEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // This null test guards both the scan and the RemoveAt below; the list is null
                // whenever the connection point has been released.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnMouseButtonDownDelegate)) {
                            if (sinkHelper.m_OnMouseButtonDownDelegate.Equals(handler)) {
                                // RemoveAt runs before Unadvise, so if Unadvise throws, the helper
                                // is already out of the list and the release branch below is
                                // skipped.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The break leaves the loop at once after the removal, so shifted
                                // indexes past nCtr are never read with the old nCount as the
                                // bound.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnMouseButtonUpEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnMouseButtonUp(IImageViewerEvents_OnMouseButtonUpEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Whether Init runs depends on the connection point, not the list; Init sets the
                // two together and the release code clears them together.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // There is one Advise per handler: adding MouseButtonUp handlers h1 and then h2
                // yields two cookies, and removing h1 later unadvises only the first.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // Only this event's field is set, so a helper type with fields for every event
                // still stays tied to exactly one handler of one event.
                sinkHelper.m_OnMouseButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnMouseButtonUpEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnMouseButtonUp(IImageViewerEvents_OnMouseButtonUpEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers registered for other events have this field null and fall
                        // through to the next index.
                        if ((null != sinkHelper.m_OnMouseButtonUpDelegate)) {
                            if (sinkHelper.m_OnMouseButtonUpDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // The cookie unadvised here belongs to the helper that was found,
                                // so other sinks on the same connection point keep their
                                // subscriptions.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Marshal.ReleaseComObject drops this wrapper's reference to the
                                // connection point, and the field is nulled right after so no
                                // later call goes through the released wrapper.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnMouseDoubleClickEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnMouseDoubleClick(IImageViewerEvents_OnMouseDoubleClickEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // Holding the lock makes the check-then-Init sequence below atomic, so two threads
                // adding handlers at once cannot both see the connection point as null and both
                // run Init.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler is stored after the cookie on the same helper, so one object carries
                // everything remove_OnMouseDoubleClick needs.
                sinkHelper.m_OnMouseDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // lockTaken stays false if Enter failed before acquiring the monitor, and Exit is
                // then skipped.
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnMouseDoubleClickEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnMouseDoubleClick(IImageViewerEvents_OnMouseDoubleClickEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Because helpers with a null OnMouseDoubleClick field are skipped, a
                        // helper added with a null handler is never matched here.
                        if ((null != sinkHelper.m_OnMouseDoubleClickDelegate)) {
                            if (sinkHelper.m_OnMouseDoubleClickDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Worked case: three helpers for different events, with the
                                // double-click one at index 0. nCount is 3, the helper is removed
                                // and unadvised, and the method breaks, leaving two helpers and
                                // the connection point in place.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // When nCount was 1, the list is now empty; releasing here and
                                // nulling both fields returns the provider to its never-used
                                // state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnMouseMoveEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnMouseMove(IImageViewerEvents_OnMouseMoveEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init casts the weak reference's target to IConnectionPointContainer, so the
                // object given to the constructor is consulted again each time this branch runs.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise is called once per handler on the same connection point, and the provider
                // keeps one cookie per call rather than routing several handlers through one sink.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnMouseMoveDelegate = handler;
                // After this, the list holds one more advised MouseMove helper, matching the one
                // extra cookie on the connection point.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnMouseMoveEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnMouseMove(IImageViewerEvents_OnMouseMoveEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The method returns without change when no handler of any event is registered.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnMouseMoveDelegate)) {
                            // The comparison uses the delegate's Equals, so a multicast handler
                            // matches only a helper holding an equal invocation list.
                            if (sinkHelper.m_OnMouseMoveDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Only a removal that empties the list goes on to release;
                                // removing one of several helpers, whether for MouseMove or other
                                // events, stops here.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnMouseWheelEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnMouseWheel(IImageViewerEvents_OnMouseWheelEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init runs at most once between releases, because it leaves m_ConnectionPoint
                // non-null whenever it returns normally.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Here the sink object and its cookie are paired; the connection point is given
                // sinkHelper as the sink, not the provider.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // A helper whose MouseWheel field holds this handler is what remove_OnMouseWheel
                // later searches for.
                sinkHelper.m_OnMouseWheelDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnMouseWheelEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnMouseWheel(IImageViewerEvents_OnMouseWheelEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Checking for null first covers the state after the last remove or after Dispose,
                // when there is nothing to scan.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnMouseWheelDelegate)) {
                            if (sinkHelper.m_OnMouseWheelDelegate.Equals(handler)) {
                                // Index nCtr is the first match in add order, so a second equal
                                // MouseWheel handler further along is left for a later call.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // With nCount 1, the list held only this helper and is now empty;
                                // releasing the connection point here leaves no cookie from this
                                // provider on it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnScrollEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnScroll(IImageViewerEvents_OnScrollEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // This is the same monitor that Dispose uses, so a Dispose on another thread
                // either finishes before this add starts, in which case Init runs afresh, or waits
                // until the new helper is listed and then unadvises it too.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // Only the OnScroll field is set, so this helper is found by remove_OnScroll and
                // skipped by every other remove_ method.
                sinkHelper.m_OnScrollDelegate = handler;
                // The helper is appended at the end: with two earlier helpers of any event, this
                // one sits at index 2.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnScrollEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnScroll(IImageViewerEvents_OnScrollEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Only helpers that carry a Scroll handler are compared.
                        if ((null != sinkHelper.m_OnScrollDelegate)) {
                            if (sinkHelper.m_OnScrollDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // An nCount of 1 goes on to release; any larger value breaks here,
                                // whichever events the remaining helpers belong to.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // After this the provider holds no reference of its own to the
                                // connection point until the next add.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnScaleEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnScale(IImageViewerEvents_OnScaleEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The constructor only stores the weak reference, so the container is first
                // queried for its connection point when a handler is first added.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // If Advise throws, the newly created helper is referenced nowhere afterwards and
                // the list stays unchanged.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnScaleDelegate = handler;
                // List order matters only among equal handlers: remove_OnScale takes the earliest
                // match.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnScaleEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnScale(IImageViewerEvents_OnScaleEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // With no list there is no scan, so a remove before any add returns silently.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnScaleDelegate)) {
                            if (sinkHelper.m_OnScaleDelegate.Equals(handler)) {
                                // Removing by index keeps the search to a single pass, because the
                                // loop never continues after this point.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // This is reached only when the Scale helper was the last one
                                // listed; both shared fields are cleared so add_ methods see a
                                // fresh state.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnVisibleDocumentAreaChange(IImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point triggers Init, while a non-null one means a list already
                // exists to append to.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The helper keeps the caller's delegate, so the handler stays reachable for as
                // long as the helper is in the list.
                sinkHelper.m_OnVisibleDocumentAreaChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnVisibleDocumentAreaChange(IImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnVisibleDocumentAreaChangeDelegate)) {
                            // Matching is by delegate equality, not reference identity, so an
                            // equal delegate passed here removes the helper even if it is a
                            // different instance.
                            if (sinkHelper.m_OnVisibleDocumentAreaChangeDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: the list is [VisibleDocumentAreaChange h] alone. nCount
                                // is 1, h is found at 0, removed and unadvised, and 1 < 1 is
                                // false, so the code falls through to release the connection
                                // point.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is dropped rather than cleared; Init creates a new one
                                // on the next add.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnReadPageEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnReadPage(IImageViewerEvents_OnReadPageEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // The lock is acquired before anything reads m_ConnectionPoint, so the null test
                // and the Init it guards are one step for every other caller using this monitor.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The cookie identifies this sink to the connection point; remove_OnReadPage and
                // Dispose pass it back to Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // Setting OnReadPage here, and only here, ties this helper to remove_OnReadPage.
                sinkHelper.m_OnReadPageDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnReadPageEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnReadPage(IImageViewerEvents_OnReadPageEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means no helper of any event exists, so the handler passed is simply
                // not found.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // The null test before Equals avoids calling Equals on a missing delegate
                        // in helpers that belong to other events.
                        if ((null != sinkHelper.m_OnReadPageDelegate)) {
                            if (sinkHelper.m_OnReadPageDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // Only the found helper is unadvised; others, including other
                                // ReadPage handlers, remain connected.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnReadBlocksEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnReadBlocks(IImageViewerEvents_OnReadBlocksEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init also creates the list that the Add below needs; whenever this branch is
                // taken, that list is null.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise receives the helper itself as the sink, so the helper must exist before
                // the call, while the handler is attached just after.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnReadBlocksDelegate = handler;
                // This completes the registration; from here on the helper counts toward nCount in
                // every remove_ method.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnReadBlocksEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnReadBlocks(IImageViewerEvents_OnReadBlocksEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnReadBlocksDelegate)) {
                            // Handlers added twice produce two helpers; this finds the earlier one
                            // and leaves the other in place.
                            if (sinkHelper.m_OnReadBlocksDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Breaking here when nCount is above 1 keeps the connection point
                                // for the remaining helpers.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // The release follows the last Unadvise, so the connection point
                                // is released only when no cookie from the listed helpers is still
                                // active on it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnAnalyzePageEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnAnalyzePage(IImageViewerEvents_OnAnalyzePageEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // This is a blocking Enter: the caller waits here while another add_, remove_ or
                // Dispose holds the monitor.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Each Advise call attaches one more sink: with four handlers across any events,
                // the connection point holds four cookies from this provider.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler goes into OnAnalyzePage, the field that remove_OnAnalyzePage tests.
                sinkHelper.m_OnAnalyzePageDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnAnalyzePageEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnAnalyzePage(IImageViewerEvents_OnAnalyzePageEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Removal is attempted only while a connection point is held, and a non-null list
                // signals exactly that.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnAnalyzePageDelegate)) {
                            // Equals is called on the stored delegate with the handler argument,
                            // so passing null here matches nothing.
                            if (sinkHelper.m_OnAnalyzePageDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // With the only helper gone, the provider releases its wrapper for
                                // the connection point, and the next add_ obtains it again through
                                // Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnAnalyzeRegionEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnAnalyzeRegion(IImageViewerEvents_OnAnalyzeRegionEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A provider set back to null by an earlier last removal comes back here and
                // repeats the lookup through the weak reference.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise precedes every field assignment on the helper, so a failed Advise leaves
                // no trace in the list.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnAnalyzeRegionDelegate = handler;
                // Appending under the lock keeps the list consistent with the cookies advised so
                // far.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnAnalyzeRegionEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnAnalyzeRegion(IImageViewerEvents_OnAnalyzeRegionEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Only AnalyzeRegion helpers are candidates. For example, the list
                        // [Progress, AnalyzeRegion, Progress] yields one comparison, at index 1.
                        if ((null != sinkHelper.m_OnAnalyzeRegionDelegate)) {
                            if (sinkHelper.m_OnAnalyzeRegionDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // Unadvise uses the stored cookie, so the connection point
                                // detaches precisely this helper.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing the list together with the connection point keeps the
                                // rule that one is null exactly when the other is.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnAnalyzeTableEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnAnalyzeTable(IImageViewerEvents_OnAnalyzeTableEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The first add of any event, including this one, pays for the Init lookup; later
                // adds go straight to creating the helper.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise overwrites iCookie, and its value from before the call is never used.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The helper holds only this AnalyzeTable delegate; subscribing the same handler
                // to another event takes a separate add_ call and a separate helper.
                sinkHelper.m_OnAnalyzeTableDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnAnalyzeTableEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnAnalyzeTable(IImageViewerEvents_OnAnalyzeTableEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    // The count is taken once before the loop: for example, 5 helpers mean nCtr
                    // runs over 0 to 4 unless a match breaks earlier.
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnAnalyzeTableDelegate)) {
                            // A different handler on the same AnalyzeTable event fails this test,
                            // and the scan moves on.
                            if (sinkHelper.m_OnAnalyzeTableDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Any other helper still listed keeps the connection point alive,
                                // even one for a different event.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnBlockSelectionChangedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnBlockSelectionChanged(IImageViewerEvents_OnBlockSelectionChangedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // Enter sits inside the try, together with lockTaken, so finally releases the lock
                // even if Init, Advise or Add throws.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The connection point stores the sink and returns a cookie for this connection,
                // which the helper needs for its own removal later.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnBlockSelectionChangedDelegate = handler;
                // Once listed, this helper can also be reached by Dispose, which unadvises every
                // listed helper regardless of event.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnBlockSelectionChangedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnBlockSelectionChanged(IImageViewerEvents_OnBlockSelectionChangedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnBlockSelectionChangedDelegate)) {
                            // The equality check applies to OnBlockSelectionChanged only; the
                            // helper's other fields play no part here.
                            if (sinkHelper.m_OnBlockSelectionChangedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With two listed helpers, for instance, nCount is 2, so removing
                                // one breaks here and leaves one helper and the connection point.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // The release happens inside the lock, so no add_ call can see the
                                // released wrapper before the field is nulled.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnTableCellsSelectedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnTableCellsSelected(IImageViewerEvents_OnTableCellsSelectedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init binds this provider to an actual connection point; before it runs,
                // m_ConnectionPoint is null and there is nothing to call Advise on.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise registers this helper as the sink; if it throws, the exception reaches
                // the caller after finally has released the lock.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnTableCellsSelectedDelegate = handler;
                // Order in the list follows the call order of all add_ methods combined, not a
                // separate order per event.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnTableCellsSelectedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnTableCellsSelected(IImageViewerEvents_OnTableCellsSelectedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Without a list nothing was advised, so there is nothing to undo.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnTableCellsSelectedDelegate)) {
                            // A match picks out the helper created by an add_OnTableCellsSelected
                            // call that stored an equal delegate.
                            if (sinkHelper.m_OnTableCellsSelectedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Reached only if nCount was 1; otherwise the break above ends the
                                // method with the connection point kept.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnToolAddBlockEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnToolAddBlock(IImageViewerEvents_OnToolAddBlockEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The lazy setup happens once per connection point, not once per event: a
                // ToolAddBlock add that follows a KeyDown add finds it already set.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise returns a new cookie for this sink even if an equal handler is already
                // advised.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler is stored in the ToolAddBlock field of the helper, the field that
                // remove_OnToolAddBlock reads.
                sinkHelper.m_OnToolAddBlockDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnToolAddBlockEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnToolAddBlock(IImageViewerEvents_OnToolAddBlockEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers without a ToolAddBlock delegate are passed over.
                        if ((null != sinkHelper.m_OnToolAddBlockDelegate)) {
                            if (sinkHelper.m_OnToolAddBlockDelegate.Equals(handler)) {
                                // Only one helper leaves per call, so a handler added n times
                                // needs n remove calls.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // The list is now empty, so the provider drops the connection
                                // point; the container itself is still held only weakly.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnToolChangeBlockRegionEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnToolChangeBlockRegion(IImageViewerEvents_OnToolChangeBlockRegionEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // The lock object is this instance, so any other code that locks on the provider
                // also blocks these methods.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The new sink is advised even if an equal handler already has one, so duplicates
                // are kept as separate subscriptions.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The delegate is stored in the ToolChangeBlockRegion field, which is exactly the
                // field that remove_OnToolChangeBlockRegion compares.
                sinkHelper.m_OnToolChangeBlockRegionDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnToolChangeBlockRegionEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnToolChangeBlockRegion(IImageViewerEvents_OnToolChangeBlockRegionEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnToolChangeBlockRegionDelegate)) {
                            // The first helper in add order whose stored delegate equals the
                            // argument is the one removed.
                            if (sinkHelper.m_OnToolChangeBlockRegionDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // An old count above 1 means other subscriptions remain, so only
                                // this helper's cookie was given up.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields are null again, so a later add_ goes through Init
                                // and gets a new list.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnDeleteBlocksEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnDeleteBlocks(IImageViewerEvents_OnDeleteBlocksEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // This tests the same field that the remove path nulls, so after a full teardown
                // this add starts over.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // On success the connection point keeps a reference to the helper as its sink
                // until Unadvise is called with this cookie.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnDeleteBlocksDelegate = handler;
                // The helper is recorded after it has been advised, pairing each list entry with
                // one live cookie.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnDeleteBlocksEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnDeleteBlocks(IImageViewerEvents_OnDeleteBlocksEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnDeleteBlocksDelegate)) {
                            // This compares against the stored DeleteBlocks delegate; unequal
                            // handlers leave the list untouched.
                            if (sinkHelper.m_OnDeleteBlocksDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // The cookie sent to Unadvise comes from the helper that was just
                                // removed, not from the handler argument.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Example with one helper: nCount is 1, the helper is removed and
                                // unadvised, the test 1 < 1 fails, and this release runs.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnToolChangeTableEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnToolChangeTable(IImageViewerEvents_OnToolChangeTableEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // The lock serializes every access to m_aEventSinkHelpers, because an ArrayList
                // does not synchronize its own operations.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The ToolChangeTable field is the only delegate field this call fills on the
                // helper.
                sinkHelper.m_OnToolChangeTableDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnToolChangeTableEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnToolChangeTable(IImageViewerEvents_OnToolChangeTableEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnToolChangeTableDelegate)) {
                            // An equal delegate identifies the helper. A handler registered for a
                            // different event with the same method is not matched, because it sits
                            // in another field.
                            if (sinkHelper.m_OnToolChangeTableDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // nCount counts helpers of every event, so a lone ToolChangeTable
                                // helper next to one KeyDown helper still gives 2 and breaks here.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list reference goes with the connection point; remove_
                                // methods then see null and do nothing until a new add.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnToolEraseRectEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnToolEraseRect(IImageViewerEvents_OnToolEraseRectEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The null test comes first because calling Init while helpers are listed would
                // replace the live list and lose track of them.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // If Advise throws, the helper is dropped and finally releases the lock, leaving
                // the list unchanged.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnToolEraseRectDelegate = handler;
                // The helper is registered in the shared list alongside helpers of every other
                // event.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnToolEraseRectEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnToolEraseRect(IImageViewerEvents_OnToolEraseRectEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnToolEraseRectDelegate)) {
                            // Equals is checked against OnToolEraseRect, and nothing is unadvised
                            // if no helper matches.
                            if (sinkHelper.m_OnToolEraseRectDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // This detaches the helper's sink from the connection point by its
                                // cookie.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // With the last helper gone, the connection point is released and
                                // both fields nulled, so the provider holds no connection point
                                // with nothing advised.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnActivePageChangedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnActivePageChanged(IImageViewerEvents_OnActivePageChangedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Whether this is the first subscription overall is judged solely by
                // m_ConnectionPoint being null.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise goes to the shared connection point found by Init, and the cookie it
                // returns is kept per helper.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The ActivePageChanged field of the helper receives the handler.
                sinkHelper.m_OnActivePageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnActivePageChangedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnActivePageChanged(IImageViewerEvents_OnActivePageChangedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers for ActivePageChanging or any other event have this field null
                        // and are not compared.
                        if ((null != sinkHelper.m_OnActivePageChangedDelegate)) {
                            if (sinkHelper.m_OnActivePageChangedDelegate.Equals(handler)) {
                                // After RemoveAt the helper is out of the list, but sinkHelper
                                // still refers to it for the Unadvise call below.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    // With nCount 2 or more, the method stops after this single
                                    // removal.
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnActivePageChangingEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnActivePageChanging(IImageViewerEvents_OnActivePageChangingEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init is skipped whenever any helper of any event is still advised, because the
                // connection point is then non-null.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The cookie goes into iCookie first and then onto the helper; nothing else keeps
                // it.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnActivePageChangingDelegate = handler;
                // The helper is appended last, so a later remove_OnActivePageChanging scans all
                // earlier helpers before reaching it.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnActivePageChangingEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnActivePageChanging(IImageViewerEvents_OnActivePageChangingEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnActivePageChangingDelegate)) {
                            // Equality rather than identity decides, so a delegate recreated from
                            // the same method and target removes this subscription.
                            if (sinkHelper.m_OnActivePageChangingDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Illustration: the list is [ActivePageChanging h,
                                // ActivePageChanged g]. Removing h at index 0 with nCount 2 breaks
                                // here, and g and the connection point remain.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // This runs only when nothing else is subscribed, mirroring the
                                // lazy Init on the add side.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnProgressEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnProgress(IImageViewerEvents_OnProgressEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // Enter takes ref lockTaken; if it throws before taking the monitor, the flag
                // stays false.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise registers the sink with the connection point that Init looked up from the
                // container.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The OnProgress field holds the handler; a second add with the same handler
                // creates a second helper with its own field.
                sinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnProgressEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnProgress(IImageViewerEvents_OnProgressEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // This filters to Progress helpers, so Equals is called only on a non-null
                        // delegate.
                        if ((null != sinkHelper.m_OnProgressDelegate)) {
                            if (sinkHelper.m_OnProgressDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // Unadvise uses this helper's cookie; if it throws, the helper has
                                // already left the list.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Here nCount was 1, so after this release the provider holds
                                // neither a connection point nor a list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnAfterDblClickEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnAfterDblClick(IImageViewerEvents_OnAfterDblClickEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init runs inside the lock held since Enter, so its assignment of both fields
                // cannot interleave with a concurrent remove.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Each added AfterDblClick handler gets its own Advise, so the same delegate added
                // twice is advised twice.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // Filling this field is what ties the helper to remove_OnAfterDblClick.
                sinkHelper.m_OnAfterDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnAfterDblClickEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnAfterDblClick(IImageViewerEvents_OnAfterDblClickEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnAfterDblClickDelegate)) {
                            // When the stored delegate equals the argument, this helper is the one
                            // to detach.
                            if (sinkHelper.m_OnAfterDblClickDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The size from before the removal is compared with 1; any other
                                // listed helper keeps the connection point.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is discarded along with the connection point, since no
                                // helper remains to be unadvised.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnSelectToolEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnSelectTool(IImageViewerEvents_OnSelectToolEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The connection point keeps the sink until Unadvise is called with this same
                // cookie.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler goes into the SelectTool field only.
                sinkHelper.m_OnSelectToolDelegate = handler;
                // The helper is listed so that remove_OnSelectTool and Dispose can reach it.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnSelectToolEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnSelectTool(IImageViewerEvents_OnSelectToolEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers for other events are skipped without calling Equals.
                        if ((null != sinkHelper.m_OnSelectToolDelegate)) {
                            if (sinkHelper.m_OnSelectToolDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // Unadvise is issued under the lock, so no add_ or Dispose on this
                                // provider can be working on the connection point at the same
                                // moment.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // When this was the last helper, the connection point is released
                                // and the fields cleared, so a later add rebuilds everything
                                // through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnEditImagesEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnEditImages(IImageViewerEvents_OnEditImagesEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A non-null connection point implies a non-null list, so the Add below needs no
                // null check of its own.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // OnEditImages receives the handler, and this call touches none of the helper's
                // other delegate fields.
                sinkHelper.m_OnEditImagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnEditImagesEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnEditImages(IImageViewerEvents_OnEditImagesEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnEditImagesDelegate)) {
                            // Delegate equality picks the helper that holds an equal EditImages
                            // handler.
                            if (sinkHelper.m_OnEditImagesDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: nCount is 4 and the match is at index 2; after RemoveAt
                                // three helpers remain and this break ends the call.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is cleared together with the connection point, keeping
                                // both fields null between subscriptions.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnCorrectResolutionEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnCorrectResolution(IImageViewerEvents_OnCorrectResolutionEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Each call gets a new cookie, which the helper keeps so that Unadvise targets
                // exactly this sink.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The CorrectResolution field holds the handler.
                sinkHelper.m_OnCorrectResolutionDelegate = handler;
                // The helper is added to the shared list in call order.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnCorrectResolutionEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnCorrectResolution(IImageViewerEvents_OnCorrectResolutionEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Only helpers with a CorrectResolution delegate are compared.
                        if ((null != sinkHelper.m_OnCorrectResolutionDelegate)) {
                            if (sinkHelper.m_OnCorrectResolutionDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The count from before the removal decides: above 1 means at
                                // least one subscription remains after this one.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // Otherwise the provider lets go of the connection point, now that
                                // no helper remains.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnCropImagesEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnCropImages(IImageViewerEvents_OnCropImagesEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null m_ConnectionPoint means no helper exists, so CropImages can be the first
                // subscription and trigger Init.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise attaches the fresh helper; if it throws, the list and the connection
                // point keep their previous state, apart from an Init just done.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // OnCropImages carries the handler, and this is the field that remove_OnCropImages
                // searches.
                sinkHelper.m_OnCropImagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnCropImagesEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnCropImages(IImageViewerEvents_OnCropImagesEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A non-null list means a connection point is held and helpers may be listed.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnCropImagesDelegate)) {
                            // When an equal delegate is found, this helper is removed even if
                            // other CropImages handlers follow it.
                            if (sinkHelper.m_OnCropImagesDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The remaining helpers of any event need the connection point, so
                                // the method ends here whenever nCount exceeded 1.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Once the list is dropped, the provider no longer references any
                                // helper objects.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnSplitImagesEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnSplitImages(IImageViewerEvents_OnSplitImagesEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // The monitor is this instance, the same one Dispose locks, so subscription and
                // teardown never overlap.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The cookie belongs to this connection point; after a release, the next Init
                // starts a new list and new Advise calls issue new cookies.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler is stored in the SplitImages field; through these methods, one
                // helper never holds handlers for two events.
                sinkHelper.m_OnSplitImagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnSplitImagesEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnSplitImages(IImageViewerEvents_OnSplitImagesEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers with no SplitImages delegate are skipped.
                        if ((null != sinkHelper.m_OnSplitImagesDelegate)) {
                            if (sinkHelper.m_OnSplitImagesDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // This detaches the matched helper's sink, and the remaining sinks
                                // keep their cookies.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // This is reached only for the final helper; the provider then has
                                // nothing advised and no connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnCorrectPerspectiveEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnCorrectPerspective(IImageViewerEvents_OnCorrectPerspectiveEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The test runs under the lock, so two concurrent first adds produce a single Init
                // and a single list.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The sink is registered with the connection point and a cookie returned; the list
                // entry follows only if this call returns.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // OnCorrectPerspective is the field this call fills.
                sinkHelper.m_OnCorrectPerspectiveDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnCorrectPerspectiveEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnCorrectPerspective(IImageViewerEvents_OnCorrectPerspectiveEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // A null field means the helper belongs to another event.
                        if ((null != sinkHelper.m_OnCorrectPerspectiveDelegate)) {
                            if (sinkHelper.m_OnCorrectPerspectiveDelegate.Equals(handler)) {
                                // nCtr is the index of the first equal CorrectPerspective helper,
                                // counting from the oldest subscription.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Worked case: with nCount 1 and a match, 1 < 1 is false, so
                                // execution continues to the release below instead of breaking.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnLockedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnLocked(IImageViewerEvents_OnLockedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // Entering the monitor first makes the null test and Init that follow a single
                // step as seen by remove_ methods and Dispose.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Each Locked handler gets a separate Advise and its own cookie.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnLockedDelegate = handler;
                // From now on, Dispose will unadvise this helper if it is still listed.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnLockedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnLocked(IImageViewerEvents_OnLockedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers without a Locked delegate fall through to the next index.
                        if ((null != sinkHelper.m_OnLockedDelegate)) {
                            if (sinkHelper.m_OnLockedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                // The cookie belongs to the removed helper, so any other Locked
                                // handler stays advised.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // The connection point is released only after the list has
                                // emptied, so no cookie from the listed helpers remains on it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnOptionsChangedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnOptionsChanged(IImageViewerEvents_OnOptionsChangedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // An add after a full teardown arrives here with null and gets a newly found
                // connection point and a fresh list.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise returns the cookie that later identifies this subscription in Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler is kept in the OptionsChanged field.
                sinkHelper.m_OnOptionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnOptionsChangedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnOptionsChanged(IImageViewerEvents_OnOptionsChangedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnOptionsChangedDelegate)) {
                            // Delegate equality decides, so passing the same method bound to a
                            // different target does not match.
                            if (sinkHelper.m_OnOptionsChangedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // An old size above 1 means the method breaks here and keeps the
                                // connection point for the rest.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is nulled together with the connection point.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnPagesSelectionChangedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnPagesSelectionChanged(IImageViewerEvents_OnPagesSelectionChangedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise goes to the one connection point shared by every event of this interface,
                // since Init looks up a single interface ID.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler is stored in the PagesSelectionChanged field.
                sinkHelper.m_OnPagesSelectionChangedDelegate = handler;
                // The list entry is added last, after the helper is fully set up.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnPagesSelectionChangedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnPagesSelectionChanged(IImageViewerEvents_OnPagesSelectionChangedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The method returns at once when no subscription exists.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnPagesSelectionChangedDelegate)) {
                            // The first equal PagesSelectionChanged delegate in add order is the
                            // one removed.
                            if (sinkHelper.m_OnPagesSelectionChangedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < nCount)) {
                                    break;
                                }
                                // With nCount 1, this helper was the last subscriber, so the
                                // connection point is released.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnLongOperationStartedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnLongOperationStarted(IImageViewerEvents_OnLongOperationStartedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init is needed only for the first subscription since the last release.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // The cookie from this Advise is the only handle for unsubscribing this
                // LongOperationStarted sink.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // This fills the LongOperationStarted field; a LongOperationFinished handler uses
                // a different field and a different helper.
                sinkHelper.m_OnLongOperationStartedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnLongOperationStartedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnLongOperationStarted(IImageViewerEvents_OnLongOperationStartedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Only LongOperationStarted helpers are compared against the handler.
                        if ((null != sinkHelper.m_OnLongOperationStartedDelegate)) {
                            if (sinkHelper.m_OnLongOperationStartedDelegate.Equals(handler)) {
                                // The helper is removed from the list before Unadvise, and the
                                // local sinkHelper still supplies the cookie.
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Any other listed helper keeps the connection point in use.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnLongOperationFinishedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnLongOperationFinished(IImageViewerEvents_OnLongOperationFinishedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                // This acquires the instance monitor, and the finally below gives it back only if
                // lockTaken became true.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // A new sink is advised for this LongOperationFinished handler.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                sinkHelper.m_OnLongOperationFinishedDelegate = handler;
                // The helper joins the shared list, which is also what keeps the helper and its
                // delegate reachable from the provider.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnLongOperationFinishedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnLongOperationFinished(IImageViewerEvents_OnLongOperationFinishedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        // Helpers of other events have a null field here and are skipped.
                        if ((null != sinkHelper.m_OnLongOperationFinishedDelegate)) {
                            if (sinkHelper.m_OnLongOperationFinishedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: the list is [LongOperationStarted a,
                                // LongOperationFinished b]. Removing b gives nCount 2 and a match
                                // at index 1, so b is removed and the method breaks here.
                                if ((1 < nCount)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The last subscription was removed, so the list is discarded
                                // along with the connection point.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnBlockAddedEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnBlockAdded(IImageViewerEvents_OnBlockAddedEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init runs only when no connection point is held.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Each BlockAdded subscription is a distinct sink on the connection point, with
                // its own cookie.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The handler goes into the BlockAdded field.
                sinkHelper.m_OnBlockAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnBlockAddedEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnBlockAdded(IImageViewerEvents_OnBlockAddedEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnBlockAddedDelegate)) {
                            // Equality with the stored BlockAdded delegate selects the helper.
                            if (sinkHelper.m_OnBlockAddedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The test uses the count from before RemoveAt, so for a lone
                                // helper it is 1, not 0.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // The sole subscription was removed, so the connection point is
                                // released and the fields are cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Bind each event handler method to the IImageViewerEvents_OnChangeBlockTypeEventHandler delegate defined associated with this event.
        /// </summary>
        public void add_OnChangeBlockType(IImageViewerEvents_OnChangeBlockTypeEventHandler handler) {
            IImageViewerEvents_SinkHelper sinkHelper;
            int iCookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // This is the same null test as in every add_ method: one Init serves all events
                // until the next release.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                sinkHelper = new IImageViewerEvents_SinkHelper();
                iCookie = 0;
                // Advise registers this helper, and the next line copies its cookie onto the
                // helper.
                m_ConnectionPoint.Advise(sinkHelper, out iCookie);
                sinkHelper.m_dwCookie = iCookie;
                // The ChangeBlockType field holds the handler.
                sinkHelper.m_OnChangeBlockTypeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Removes bindings for each event handler method bound to the IImageViewerEvents_OnChangeBlockTypeEventHandler delegate
        /// associated with this event.
        /// </summary>
        public void remove_OnChangeBlockType(IImageViewerEvents_OnChangeBlockTypeEventHandler handler) {
            int nCount;
            int nCtr;
            IImageViewerEvents_SinkHelper sinkHelper;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means there is nothing to remove.
                if (m_aEventSinkHelpers != null) {
                    nCount = m_aEventSinkHelpers.Count;
                    for (nCtr = 0; (nCtr < nCount); nCtr = (nCtr + 1)) {
                        sinkHelper = ((IImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[nCtr]));
                        if ((null != sinkHelper.m_OnChangeBlockTypeDelegate)) {
                            // The first helper with an equal ChangeBlockType delegate is chosen.
                            if (sinkHelper.m_OnChangeBlockTypeDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(nCtr);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // If other helpers are present, the method breaks without
                                // releasing.
                                if ((1 < nCount)) {
                                    break;
                                }
                                // When none remain, the connection point is released and both
                                // shared fields are nulled.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
       
        /// <summary>
        /// Constructor for the IImageViewerEvents_EventProvider object.
        /// </summary>
        public IImageViewerEvents_EventProvider(object objContainer) {
            // The cast happens before wrapping, so an object that does not implement
            // IConnectionPointContainer fails here with InvalidCastException, while null passes
            // the cast. With false, the weak reference does not track resurrection, so Target
            // turns null once the container is collected.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objContainer)), false);
        }
        
        /// <summary>
        /// Unadvises every helper still advised and releases the connection point, so the next add
        /// runs Init again.
        /// </summary>
        public void Dispose() {
            // This uses the same monitor as the add_ and remove_ methods, so no helper can be
            // added or removed while the teardown runs.
            lock (this)
            {
                // There is nothing to do when no connection point is held, so a second Dispose, or
                // one before any add, reaches only SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    // This unadvises every remaining helper by its cookie, whichever event it was
                    // added for and including duplicates.
                    foreach (IImageViewerEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // The release comes after all the Unadvise calls, so every cookie is returned
                    // through the still-usable wrapper.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null the provider is back in its initial state, and remove_
                    // calls return without effect.
                    m_aEventSinkHelpers = null;
                }
            }
            // This runs outside the lock and only tells the runtime not to run a finalizer for
            // this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
