/*
 * Bridges .NET event subscriptions for the viewer events to a COM connection point on the source
 * object. Each add_ method advises a new IDocumentViewerEvents_SinkHelper that holds one handler,
 * and keeps the cookie that COM returns. Each remove_ method finds the first helper holding an
 * equal delegate for its event, drops it from the list and unadvises its cookie. Init looks up the
 * connection point on the first add. It is released when the last helper of any event is removed,
 * or on Dispose, and the next add then looks it up again. After construction, all shared state is
 * touched only under the monitor on this provider.
 */
using System;
using System.Runtime.InteropServices;

namespace FineReaderVisualComponents
{
    internal sealed partial class IDocumentViewerEvents_EventProvider : IDocumentViewerEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak handle to the source, cast to IConnectionPointContainer in the constructor and
        /// created with trackResurrection false. Init reads its Target each time it runs, so this
        /// provider alone does not keep the source object alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds every advised helper across all events, in subscription order. It is null until
        /// the first Init, and null again after the last remove or after Dispose, so a null list
        /// means no helper is advised. A non-null list can still be empty, for example when Init
        /// succeeded but the following Advise threw.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init and shared by every event. Null here is also the signal
        /// that Init must run before the next Advise, and the remove methods and Dispose set it
        /// back to null together with the list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for one event interface and starts an empty helper list.
        /// Callers reach it only while holding the monitor and only when m_ConnectionPoint is null.
        /// The list is non-empty only while the connection point is set, so it is never replaced
        /// while helpers in it are still advised.
        /// </summary>
        private void Init()
        {
            // The container is read through the weak reference's Target at call time, so the
            // lookup can only succeed while the source object is still alive.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            // Interface identifier passed to FindConnectionPoint, built from a byte array;
            // changing any byte makes the lookup ask the container for a different interface.
            System.Guid guid = new System.Guid(new byte[] { 141, 103, 94, 90, 160, 62, 169, 68, 187, 12, 71, 150, 181, 142, 202, 30 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
            // Assigned before the list is created. If FindConnectionPoint throws, neither field
            // changes and the next add tries the whole lookup again.
            m_ConnectionPoint = connectionPoint;
            // A fresh list is created here because the remove methods and Dispose set the previous
            // list to null when they released the connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one key-down handler by giving it its own sink helper and its own Advise
        /// call. N subscriptions across any events therefore produce N cookies on the same
        /// connection point. Adding the same handler twice advises it twice, and it takes two
        /// removes to detach it.
        /// </summary>
        public void add_OnKeyDown(IDocumentViewerEvents_OnKeyDownEventHandler handler)
        {
            try
            {
                // Locks the provider object itself, the same monitor that Dispose takes with lock
                // (this). Subscribing, unsubscribing and disposing therefore never interleave, and
                // the Init check and the Advise below see one consistent state.
                System.Threading.Monitor.Enter(this);
                // This is the first subscription, or the first since the list emptied or Dispose
                // ran, so the connection point is looked up again before advising.
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                // Advise hands the helper to the COM source, which returns a cookie that names
                // this one connection. If Advise throws, the helper is never added to the list,
                // and the finally still releases the monitor.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                // remove_OnKeyDown and Dispose pass this cookie to Unadvise, so it must be stored
                // on the same helper that was advised.
                sinkHelper.m_dwCookie = dwCookie;
                // Only the key-down field is written here, and remove_OnKeyDown looks for the
                // handler in this same field.
                sinkHelper.m_OnKeyDownDelegate = handler;
                // Added last, so every entry in the list is a helper whose Advise succeeded and
                // whose cookie is set.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes by scanning the shared helper list for the first helper whose key-down
        /// delegate equals the handler. If the handler was never added, or no add has run yet,
        /// nothing changes and no exception is raised.
        /// </summary>
        public void remove_OnKeyDown(IDocumentViewerEvents_OnKeyDownEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // A null list means nothing is advised: no add ever ran, the last helper was
                // removed, or Dispose ran. In that case the method returns without touching the
                // connection point.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read once before the loop. It stays valid for the part of the loop
                    // that runs, because the loop breaks right after the only RemoveAt.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The null check comes first because Equals is called on the stored
                        // delegate, not on the argument. Delegate equality compares target and
                        // method, so a new delegate built from the same object and method still
                        // matches.
                        if (sinkHelper.m_OnKeyDownDelegate != null && sinkHelper.m_OnKeyDownDelegate.Equals(handler))
                        {
                            // The helper leaves the list before Unadvise is called. If Unadvise
                            // throws, the helper stays out of the list and the exception passes
                            // through the finally.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before removal and includes helpers of every
                            // event, so the connection is released only when this was the last
                            // helper overall. With one key-down and one scroll helper, count is 2
                            // and the connection stays. Removing the scroll helper next sees count
                            // 1 and releases it.
                            if (count <= 1)
                            {
                                // Drops this wrapper's reference to the connection point. The
                                // field is set to null immediately afterwards, so no later call
                                // can use the released object.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Setting the list to null together with the connection point
                                // keeps the two fields consistent. The next add sees a null
                                // connection point, and Init builds both again.
                                m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so a handler that was subscribed twice
                            // loses one subscription per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same subscription path as add_OnKeyDown but stores the handler in the key-up
        /// field. The helper joins the one shared list, so key-up subscriptions also count toward
        /// keeping the connection point alive.
        /// </summary>
        public void add_OnKeyUp(IDocumentViewerEvents_OnKeyUpEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // The key-up field is the only one remove_OnKeyUp inspects when it later looks for
                // this handler.
                sinkHelper.m_OnKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first key-up helper whose delegate equals the handler. The connection point
        /// is released only if that helper was the last one of any event.
        /// </summary>
        public void remove_OnKeyUp(IDocumentViewerEvents_OnKeyUpEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Calling Equals on the stored delegate means a null handler argument
                        // never matches: a null stored field is skipped, and a stored delegate
                        // never equals null.
                        if (sinkHelper.m_OnKeyUpDelegate != null && sinkHelper.m_OnKeyUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a character handler. If Init or Advise throws, the exception reaches the
        /// caller with the monitor released and no helper added to the list.
        /// </summary>
        public void add_OnChar(IDocumentViewerEvents_OnCharEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnCharDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After this call removes the last helper of any event, both fields are null. A following
        /// add_OnChar then repeats FindConnectionPoint through the weak reference.
        /// </summary>
        public void remove_OnChar(IDocumentViewerEvents_OnCharEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnCharDelegate != null && sinkHelper.m_OnCharDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each call costs one Advise round trip to the COM source, even when other handlers are
        /// already attached to the same connection point.
        /// </summary>
        public void add_OnMouseButtonDown(IDocumentViewerEvents_OnMouseButtonDownEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                // Assigned after the cookie, so by the time the helper reaches the list it carries
                // both its cookie and its mouse-button-down handler.
                sinkHelper.m_OnMouseButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Helpers are searched in subscription order. If the same handler was added twice, the
        /// older subscription is the one unadvised by this call.
        /// </summary>
        public void remove_OnMouseButtonDown(IDocumentViewerEvents_OnMouseButtonDownEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnMouseButtonDownDelegate != null && sinkHelper.m_OnMouseButtonDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The monitor is held across Advise. A concurrent remove or Dispose therefore cannot set
        /// m_ConnectionPoint to null between the Init check and the Advise call.
        /// </summary>
        public void add_OnMouseButtonUp(IDocumentViewerEvents_OnMouseButtonUpEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnMouseButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The search cost grows with the number of helpers across all events, because helpers
        /// registered for other events are visited and skipped.
        /// </summary>
        public void remove_OnMouseButtonUp(IDocumentViewerEvents_OnMouseButtonUpEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnMouseButtonUpDelegate != null && sinkHelper.m_OnMouseButtonUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cookie is stored before the handler, and both are set before the helper becomes
        /// reachable through the list by the remove methods and Dispose.
        /// </summary>
        public void add_OnMouseDoubleClick(IDocumentViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnMouseDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise receives the cookie that add_OnMouseDoubleClick stored on this helper. That
        /// ends this one connection while the other helpers stay advised.
        /// </summary>
        public void remove_OnMouseDoubleClick(IDocumentViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnMouseDoubleClickDelegate != null && sinkHelper.m_OnMouseDoubleClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscriptions are not merged: ten mouse-move handlers mean ten helpers, ten cookies and
        /// ten list entries.
        /// </summary>
        public void add_OnMouseMove(IDocumentViewerEvents_OnMouseMoveEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnMouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With the list [move A, move B], removing B finds it at index 1 with count 2, unadvises
        /// it and keeps the connection. Removing A then finds it at index 0 with count 1 and
        /// releases the connection point.
        /// </summary>
        public void remove_OnMouseMove(IDocumentViewerEvents_OnMouseMoveEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnMouseMoveDelegate != null && sinkHelper.m_OnMouseMoveDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Before any add has run, both fields are null and the constructor has only stored the
        /// weak reference. Whichever add comes first, including this one, is where the connection
        /// point is first obtained.
        /// </summary>
        public void add_OnMouseWheel(IDocumentViewerEvents_OnMouseWheelEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnMouseWheelDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The monitor is released in the finally in every case: a match, no match, or an exception
        /// from Unadvise or ReleaseComObject.
        /// </summary>
        public void remove_OnMouseWheel(IDocumentViewerEvents_OnMouseWheelEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnMouseWheelDelegate != null && sinkHelper.m_OnMouseWheelDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adding a handler after Dispose is allowed. m_ConnectionPoint is null again, so Init
        /// runs, and the subscription works as long as the source object is still alive.
        /// </summary>
        public void add_OnScroll(IDocumentViewerEvents_OnScrollEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnScrollDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Called after Dispose, this finds a null list and returns, because Dispose already
        /// unadvised every cookie.
        /// </summary>
        public void remove_OnScroll(IDocumentViewerEvents_OnScrollEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnScrollDelegate != null && sinkHelper.m_OnScrollDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a helper that carries the pages-selection-changed handler. The helper is the
        /// object passed to Advise as the sink, and the handler is only stored on it.
        /// </summary>
        public void add_OnPagesSelectionChanged(IDocumentViewerEvents_OnPagesSelectionChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnPagesSelectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If Unadvise throws after the helper was removed, the release step is skipped. The
        /// connection point then stays set even if the list is empty, and the next add reuses it
        /// without calling Init.
        /// </summary>
        public void remove_OnPagesSelectionChanged(IDocumentViewerEvents_OnPagesSelectionChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnPagesSelectionChangedDelegate != null && sinkHelper.m_OnPagesSelectionChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A null handler is not rejected: a helper is still advised and listed with a null
        /// delegate. No remove call can match it, because each remove skips null fields, so only
        /// Dispose unadvises it.
        /// </summary>
        public void add_OnActivePageChanged(IDocumentViewerEvents_OnActivePageChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnActivePageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler must equal the one passed to add_OnActivePageChanged. An equal delegate is
        /// enough; it does not have to be the same instance.
        /// </summary>
        public void remove_OnActivePageChanged(IDocumentViewerEvents_OnActivePageChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnActivePageChangedDelegate != null && sinkHelper.m_OnActivePageChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes the changing notification, which is separate from the changed notification
        /// above. Each gets its own helper, even when one object handles both.
        /// </summary>
        public void add_OnActivePageChanging(IDocumentViewerEvents_OnActivePageChangingEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnActivePageChangingDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matching looks only at the active-page-changing field, so it finds only helpers that
        /// add_OnActivePageChanging filled in.
        /// </summary>
        public void remove_OnActivePageChanging(IDocumentViewerEvents_OnActivePageChangingEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnActivePageChangingDelegate != null && sinkHelper.m_OnActivePageChangingDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The COM call runs while the monitor on this provider is held. Any other thread that
        /// tries to subscribe, unsubscribe or dispose waits until Advise returns.
        /// </summary>
        public void add_OnAnalyzePages(IDocumentViewerEvents_OnAnalyzePagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnAnalyzePagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one helper per call. The list shifts down by one after RemoveAt, which
        /// is why the stale count is never used again.
        /// </summary>
        public void remove_OnAnalyzePages(IDocumentViewerEvents_OnAnalyzePagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnAnalyzePagesDelegate != null && sinkHelper.m_OnAnalyzePagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // If the last helper was just released, m_aEventSinkHelpers is now
                            // null, so the loop must exit here rather than read the list again.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first add after the list goes empty pays for FindConnectionPoint. Later adds
        /// reuse m_ConnectionPoint directly until it is released.
        /// </summary>
        public void add_OnReadPages(IDocumentViewerEvents_OnReadPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnReadPagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast back to IDocumentViewerEvents_SinkHelper is needed because ArrayList stores
        /// object. Only the add_ methods insert entries, and each inserts that type.
        /// </summary>
        public void remove_OnReadPages(IDocumentViewerEvents_OnReadPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnReadPagesDelegate != null && sinkHelper.m_OnReadPagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The delete-pages delegate is assigned after Advise has succeeded, so the helper is
        /// already advised before it holds its handler.
        /// </summary>
        public void add_OnDeletePages(IDocumentViewerEvents_OnDeletePagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnDeletePagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ReleaseComObject is reached only when the helper just removed was the only one left,
        /// never while helpers of any event still depend on the connection point.
        /// </summary>
        public void remove_OnDeletePages(IDocumentViewerEvents_OnDeletePagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnDeletePagesDelegate != null && sinkHelper.m_OnDeletePagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns only after the helper is both advised and listed. To unsubscribe later, the
        /// caller passes an equal delegate to remove_OnEditImages.
        /// </summary>
        public void add_OnEditImages(IDocumentViewerEvents_OnEditImagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnEditImagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Nothing is thrown when no helper matches; the loop simply ends after count iterations
        /// and leaves both fields as they were.
        /// </summary>
        public void remove_OnEditImages(IDocumentViewerEvents_OnEditImagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnEditImagesDelegate != null && sinkHelper.m_OnEditImagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// This is the only place that writes the export-pages field of a helper.
        /// remove_OnExportPages is the only place that reads it.
        /// </summary>
        public void add_OnExportPages(IDocumentViewerEvents_OnExportPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnExportPagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The removed helper is unadvised with the cookie it received from its own Advise call, so
        /// the connections of other helpers are untouched.
        /// </summary>
        public void remove_OnExportPages(IDocumentViewerEvents_OnExportPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnExportPagesDelegate != null && sinkHelper.m_OnExportPagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes the renumber notification. The renumbering-pages event below is separate,
        /// with its own field and its own helpers.
        /// </summary>
        public void add_OnRenumberPages(IDocumentViewerEvents_OnRenumberPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnRenumberPagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With three helpers for any events, removing this one sees count 3. It leaves two advised
        /// and keeps both fields set.
        /// </summary>
        public void remove_OnRenumberPages(IDocumentViewerEvents_OnRenumberPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnRenumberPagesDelegate != null && sinkHelper.m_OnRenumberPagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes the renumbering-pages handler on a fresh helper. If the connection point was
        /// released earlier, Init runs first and supplies a new list for this helper.
        /// </summary>
        public void add_OnRenumberingPages(IDocumentViewerEvents_OnRenumberingPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnRenumberingPagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches only the renumbering-pages field. A handler added through add_OnRenumberPages
        /// is not found here, even if it is the same method.
        /// </summary>
        public void remove_OnRenumberingPages(IDocumentViewerEvents_OnRenumberingPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnRenumberingPagesDelegate != null && sinkHelper.m_OnRenumberingPagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// One helper and one cookie per call. The cookie stays valid until remove_OnSendToPages or
        /// Dispose passes it to Unadvise.
        /// </summary>
        public void add_OnSendToPages(IDocumentViewerEvents_OnSendToPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnSendToPagesDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If two equal send-to handlers are listed, the first is detached and the second remains
        /// advised until another call removes it.
        /// </summary>
        public void remove_OnSendToPages(IDocumentViewerEvents_OnSendToPagesEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnSendToPagesDelegate != null && sinkHelper.m_OnSendToPagesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a progress handler under the same rules. Progress helpers share the list with
        /// every other event, so they keep the connection point alive.
        /// </summary>
        public void add_OnProgress(IDocumentViewerEvents_OnProgressEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first progress helper equal to the handler and detaches it. When the list had
        /// only that helper, both fields are cleared.
        /// </summary>
        public void remove_OnProgress(IDocumentViewerEvents_OnProgressEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Helpers added for other events have this field unset by their add_
                        // method, and the null check lets the loop pass over them without calling
                        // Equals on null.
                        if (sinkHelper.m_OnProgressDelegate != null && sinkHelper.m_OnProgressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a document-changed handler. As with every add_, an exception from Init or
        /// Advise leaves the list without a new entry.
        /// </summary>
        public void add_OnDocumentChanged(IDocumentViewerEvents_OnDocumentChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnDocumentChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing a document-changed handler never affects helpers of other events, apart from
        /// releasing the shared connection point when it was the last helper.
        /// </summary>
        public void remove_OnDocumentChanged(IDocumentViewerEvents_OnDocumentChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Equality is the only test: a delegate whose target and method match the
                        // stored one is treated as the same subscription.
                        if (sinkHelper.m_OnDocumentChangedDelegate != null && sinkHelper.m_OnDocumentChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a lock-notification handler on its own helper, so it can be unadvised
        /// independently of every other subscription.
        /// </summary>
        public void add_OnLocked(IDocumentViewerEvents_OnLockedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnLockedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first matching lock-notification helper. A null list or no match leaves
        /// everything as it was.
        /// </summary>
        public void remove_OnLocked(IDocumentViewerEvents_OnLockedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnLockedDelegate != null && sinkHelper.m_OnLockedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count here counts helpers before this removal, so 1 means the list
                            // is now empty and the connection point can be released.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an options-changed handler. Init runs only if no connection point is held at
        /// the moment of the call.
        /// </summary>
        public void add_OnOptionsChanged(IDocumentViewerEvents_OnOptionsChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnOptionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first options-changed helper equal to the handler, then unadvises it on
        /// the shared connection point.
        /// </summary>
        public void remove_OnOptionsChanged(IDocumentViewerEvents_OnOptionsChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnOptionsChangedDelegate != null && sinkHelper.m_OnOptionsChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Released only after the Unadvise above has succeeded, so the
                                // last cookie is ended before the connection point is let go.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes the long-operation-started handler. It is an independent subscription from
        /// the finished notification below, even if the same object handles both.
        /// </summary>
        public void add_OnLongOperationStarted(IDocumentViewerEvents_OnLongOperationStartedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnLongOperationStartedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first long-operation-started helper whose delegate equals the handler,
        /// releasing the connection point if that helper was the last one.
        /// </summary>
        public void remove_OnLongOperationStarted(IDocumentViewerEvents_OnLongOperationStartedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnLongOperationStartedDelegate != null && sinkHelper.m_OnLongOperationStartedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // After this release the provider holds no COM reference until the
                                // next add calls Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes the long-operation-finished handler, using the same advise, store-cookie,
        /// store-handler and list order as every add_ method.
        /// </summary>
        public void add_OnLongOperationFinished(IDocumentViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                IDocumentViewerEvents_SinkHelper sinkHelper = new IDocumentViewerEvents_SinkHelper();
                int dwCookie;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnLongOperationFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Last of the remove methods. Like the others, it does nothing when the list is null or no
        /// helper for this event holds an equal delegate.
        /// </summary>
        public void remove_OnLongOperationFinished(IDocumentViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IDocumentViewerEvents_SinkHelper sinkHelper = (IDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnLongOperationFinishedDelegate != null && sinkHelper.m_OnLongOperationFinishedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // The release happens under the monitor, so an add waiting on the
                                // lock will see the null field and call Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does no COM work; the connection point is looked up on the first add, not here.
        /// </summary>
        public IDocumentViewerEvents_EventProvider(object source)
        {
            // The cast throws InvalidCastException if source is not a connection point container,
            // so a wrong source is rejected here rather than at the first add. A null source
            // passes the cast and fails later, in Init.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source, false);
        }

        /// <summary>
        /// Unadvises every helper still advised and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            // Takes the same monitor as the add_ and remove_ methods, so no subscription change
            // can run while helpers are being unadvised.
            lock (this)
            {
                // Null means nothing is advised, either because no add ran or because the last
                // remove or an earlier Dispose already released everything. A second Dispose
                // therefore only reaches SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    // Walks the list without removing entries and unadvises each cookie, since the
                    // whole list is dropped afterwards. If an Unadvise throws, the remaining
                    // cookies stay advised, both fields keep their values and SuppressFinalize is
                    // not reached.
                    foreach (IDocumentViewerEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Released only after every cookie has been unadvised, because Unadvise needs
                    // the live connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null, the provider is back in its state before any
                    // subscription, and a later add calls Init again.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is released and tells the runtime not to run a finalizer for
            // this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
