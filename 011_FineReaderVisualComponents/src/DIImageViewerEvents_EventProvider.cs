/*
 * Connects managed handlers to the event interface of a COM viewer object, found through that
 * object's connection-point container, with one COM connection per handler. Each add_ method takes
 * the lock on this provider, calls Init on first use to find the connection point, advises a new
 * DIImageViewerEvents_SinkHelper, and stores the returned cookie and the handler on that sink
 * before listing it. Each remove_ method finds the first listed sink whose slot for that event
 * equals the handler and unadvises its cookie. If that sink was the last one of any kind, it also
 * releases the connection point and drops the list. All event kinds share one connection point,
 * one sink list and one lock, and ReleaseAdvisedSinks, reached from Dispose, unadvises whatever is
 * still listed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
namespace FineReaderVisualComponents
{
    internal sealed partial class DIImageViewerEvents_EventProvider : DIImageViewerEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the container only weakly, so this provider does not keep the COM object alive.
        /// Init reads Target when the first handler is added, and again after the connection point
        /// has been released.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, for every event kind together. It is null before the first add
        /// and again after the last remove or a release, and it is set and cleared together with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The single connection point that every sink is advised on. Null means it has not been
        /// found yet or has been released, and each add_ method uses that null to decide whether to
        /// call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// No COM connection is made here; finding the connection point waits until the first
        /// handler is added.
        /// </summary>
        public DIImageViewerEvents_EventProvider(Object RCWAsConnectionPointContainer)
        {
            // The cast runs now, so an object that does not implement IConnectionPointContainer
            // throws InvalidCastException at construction rather than at the first add. The false
            // argument means the weak reference does not track resurrection.
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWAsConnectionPointContainer, false);
        }
        /// <summary>
        /// Each add_ method calls this under the lock while m_ConnectionPoint is null. It looks up
        /// the connection point and starts a new, empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint aConnectionPoint = null;
            // Target is read once into a strong local, so the container stays reachable for the
            // FindConnectionPoint call that follows.
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target);
            // The interface ID to look up, built from a fixed 16-byte array in the byte order that
            // the Guid(byte[]) constructor expects.
            Guid aGuid = new Guid(new Byte[] { 171, 17, 75, 230, 163, 25, 222, 72, 159, 167, 248, 3, 39, 169, 188, 24 });

            // The interface ID is passed by ref as the COM signature requires. A failing HRESULT
            // from the container comes back as an exception to the calling add_ method, before any
            // sink is created.
            connectionPointContainer.FindConnectionPoint(ref aGuid,
                                      out aConnectionPoint);
            // Stored only after the lookup has returned, so a failed lookup leaves
            // m_ConnectionPoint null and the next add tries Init again.
            m_ConnectionPoint = aConnectionPoint;
            // A fresh list starts with the new connection point, so cookies issued by an earlier,
            // released connection point are not carried over.
            m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnKeyDown(DIImageViewerEvents_OnKeyDownEventHandler EventHandler)
        {
            try
            {
                // Every add, every remove and ReleaseAdvisedSinks lock this same object. Because
                // of that, list changes, Advise and Unadvise calls, and the lazy Init do not
                // interleave across threads.
                Monitor.Enter(this);
                // Null before the first add of any event and again after a teardown. In either
                // case a new connection point is looked up before advising.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // One new sink per added handler. Adding the same KeyDown handler twice gives two
                // sinks, two Advise calls and two cookies.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Advise registers the sink with the COM object and returns the cookie for this
                // one connection. If it throws, the finally block still releases the lock and
                // nothing is added to the list.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Only the KeyDown slot of this sink is set by this method, and remove_OnKeyDown
                // later matches on that slot.
                aDIImageViewerEvents_SinkHelper.m_OnKeyDownDelegate = EventHandler;
                // The sink is listed last, after Advise has succeeded, so every listed sink holds
                // a cookie it was actually issued.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                // Runs both on success and when Init or Advise throws, so such an exception does
                // not leave the lock held.
                Monitor.Exit(this);
            }
        }
        public void remove_OnKeyDown(DIImageViewerEvents_OnKeyDownEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The list is null if nothing was added or after a teardown. In that case there is
                // nothing to match, and the call returns without any COM call.
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of every event kind and is taken before any removal. It decides
                    // below whether the removed sink was the last one.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // ArrayList stores plain objects, so each element is cast back to the sink
                        // type to reach its slots and cookie.
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The null test skips sinks whose KeyDown slot holds no handler, such as
                        // sinks added for other events. Delegate Equals compares target and
                        // method, so a second delegate built from the same method on the same
                        // object still matches.
                        if (aDIImageViewerEvents_SinkHelper.m_OnKeyDownDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnKeyDownDelegate.Equals(EventHandler))
                        {
                            // The sink leaves the list before Unadvise, and the loop breaks soon
                            // after. Only the first match is removed, so a handler added twice
                            // needs two removes.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this sink's COM connection, using the cookie that Advise
                            // returned for it.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // count was read before RemoveAt. With count 3, two sinks remain and
                            // the connection point stays; with count 1, the list is now empty and
                            // the code below tears down.
                            if (count > 1)
                                break;
                            // Releases the runtime wrapper's reference to the connection point
                            // once no listed sink uses it.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing both fields returns the provider to its starting state, so
                            // the next add of any event runs Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Releases the lock whether a match was found, no match was found, or Unadvise
                // threw.
                Monitor.Exit(this);
            }
        }
        public void add_OnKeyUp(DIImageViewerEvents_OnKeyUpEventHandler EventHandler)
        {
            try
            {
                // This is the same lock as every other accessor, so an add and a remove on
                // different threads take turns here.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The KeyUp handler goes on the sink after the cookie, and both come from the
                // single Advise call just made.
                aDIImageViewerEvents_SinkHelper.m_OnKeyUpDelegate = EventHandler;
                // After this the list holds the KeyUp sink together with any sinks for other
                // events; for example, one KeyDown sink plus this one gives a count of 2.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnKeyUp(DIImageViewerEvents_OnKeyUpEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // A remove_OnKeyUp before any add, or after Dispose, finds no list and changes
                // nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Matching is per slot. A sink advised through add_OnKeyDown has no KeyUp
                        // handler set by that method, so it is passed over here.
                        if (aDIImageViewerEvents_SinkHelper.m_OnKeyUpDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnKeyUpDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Continuing the example of one KeyDown and one KeyUp sink: count is
                            // 2, so removing KeyUp stops here and the KeyDown connection stays
                            // live.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnChar(DIImageViewerEvents_OnCharEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // After a full teardown by some remove, this test sends the next OnChar add
                // through Init, which looks up the connection point again.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Each handler gets its own COM connection, so the container sees one advised sink
                // per added handler rather than one per event kind.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The handler is stored as the exact delegate passed in; remove_OnChar compares
                // against it with Equals.
                aDIImageViewerEvents_SinkHelper.m_OnCharDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnChar(DIImageViewerEvents_OnCharEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // A remove before any add finds the list null and returns, leaving
                // m_ConnectionPoint, which is also null then, untouched.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnCharDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnCharDelegate.Equals(EventHandler))
                        {
                            // RemoveAt shifts the later sinks down one place. The loop does not
                            // read another index afterwards, because every path from here ends in
                            // break.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Reached only when count was 1, meaning this Char sink was the only
                            // sink of any kind.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnMouseButtonDown(DIImageViewerEvents_OnMouseButtonDownEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Init runs only inside the lock, so two threads adding at the same time do not
                // both look up the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The sink object itself is what Advise hands to the COM side. The list keeps a
                // reference to it until it is removed.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Only the MouseButtonDown slot is set; the other slots on this sink are left as
                // they are.
                aDIImageViewerEvents_SinkHelper.m_OnMouseButtonDownDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnMouseButtonDown(DIImageViewerEvents_OnMouseButtonDownEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of every event, so a count of 4 here may include sinks for
                    // KeyUp, Scroll and others.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Only the first sink whose MouseButtonDown slot equals the handler is
                        // handled in each call.
                        if (aDIImageViewerEvents_SinkHelper.m_OnMouseButtonDownDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnMouseButtonDownDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // When count is above 1, at least one other sink, of any event kind,
                            // is still using the connection point, so it stays.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Exit pairs with the Enter above on every path, including a throw from Unadvise
                // or ReleaseComObject.
                Monitor.Exit(this);
            }
        }
        public void add_OnMouseButtonUp(DIImageViewerEvents_OnMouseButtonUpEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The null m_ConnectionPoint, not the list, is what triggers Init, and the two
                // fields are set and cleared together.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                // Advise fills aCookie; the 0 it starts with is overwritten before it is stored.
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnMouseButtonUpDelegate = EventHandler;
                // Sinks are appended, so they sit in the list in the order their handlers were
                // added, across all events.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnMouseButtonUp(DIImageViewerEvents_OnMouseButtonUpEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Because sinks are in add order, the oldest matching MouseButtonUp sink
                        // is the one found first and removed.
                        if (aDIImageViewerEvents_SinkHelper.m_OnMouseButtonUpDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnMouseButtonUpDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Every cookie in the list came from the current connection point,
                            // because a teardown drops the old list together with the old
                            // connection point.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // The wrapper is released through Marshal.ReleaseComObject before the
                            // field is cleared, so the reference being released is still at hand.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnMouseDoubleClick(DIImageViewerEvents_OnMouseDoubleClickEventHandler EventHandler)
        {
            try
            {
                // Locking on the provider object means Dispose, through ReleaseAdvisedSinks, waits
                // for any add or remove that is in progress.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Worked case: three adds of the same MouseDoubleClick handler create three sinks,
                // each with its own cookie.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnMouseDoubleClickDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnMouseDoubleClick(DIImageViewerEvents_OnMouseDoubleClickEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Continuing with no other sinks listed: three removes are needed. The first two
                // see count 3 and then 2 and only unadvise; the third sees count 1 and tears down.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Both the null check and Equals look only at the MouseDoubleClick slot.
                        if (aDIImageViewerEvents_SinkHelper.m_OnMouseDoubleClickDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnMouseDoubleClickDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnMouseMove(DIImageViewerEvents_OnMouseMoveEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The first add of any event, MouseMove included, pays for the container lookup;
                // later adds reuse the stored connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Two adds of one MouseMove handler give two separate sinks with separate cookies,
                // not one shared connection.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Each handler is kept on its own sink rather than combined into a multicast
                // delegate, so removal works one sink at a time.
                aDIImageViewerEvents_SinkHelper.m_OnMouseMoveDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnMouseMove(DIImageViewerEvents_OnMouseMoveEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Under delegate equality, a different MouseMove delegate instance with
                        // the same target and method also matches the stored one.
                        if (aDIImageViewerEvents_SinkHelper.m_OnMouseMoveDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnMouseMoveDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Reading count before RemoveAt is what makes this test mean 'another
                            // sink remains' rather than 'the list is not empty'.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnMouseWheel(DIImageViewerEvents_OnMouseWheelEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Init also replaces the sink list. That is harmless here because the list is
                    // null whenever the connection point is.
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // If Advise fails, nothing is listed, so no later remove or release tries to
                // unadvise a cookie that was never issued.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The MouseWheel slot is the one the matching remove reads; this method sets no
                // other slot on the sink.
                aDIImageViewerEvents_SinkHelper.m_OnMouseWheelDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnMouseWheel(DIImageViewerEvents_OnMouseWheelEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // The loop bound stays at the count taken above. Every path that removes an
                    // element also breaks, so the shortened list is not indexed again.
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnMouseWheelDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnMouseWheelDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // When this was not the last sink, the method stops here and the
                            // remaining sinks keep the connection point.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnScroll(DIImageViewerEvents_OnScrollEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Scroll handlers take the same path as every other event: a new sink, Advise,
                // cookie, handler slot, then the list.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The sink receives its Scroll handler only after the cookie is recorded, and both
                // are set before the sink is listed.
                aDIImageViewerEvents_SinkHelper.m_OnScrollDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnScroll(DIImageViewerEvents_OnScrollEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Removing a Scroll handler that was never added walks the whole list without a
                // match and changes nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnScrollDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnScrollDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise on the shared connection point ends only this sink's
                            // connection; other sinks keep theirs.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Example: a single Scroll sink alone in the list gives count 1.
                            // Removing it releases the connection point, and a later add of any
                            // handler finds it again through Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnScale(DIImageViewerEvents_OnScaleEventHandler EventHandler)
        {
            try
            {
                // Waiting here serializes OnScale subscription with every other subscription and
                // with ReleaseAdvisedSinks.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The out cookie is the only handle kept for this connection. The sink must carry
                // it, or neither remove_OnScale nor ReleaseAdvisedSinks could unadvise the sink.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnScaleDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnScale(DIImageViewerEvents_OnScaleEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Null Scale slots are skipped first, so Equals is called only on sinks
                        // whose Scale slot holds a handler.
                        if (aDIImageViewerEvents_SinkHelper.m_OnScaleDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnScaleDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing m_ConnectionPoint after the release stops later adds from
                            // reusing the released wrapper; they go through Init instead.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The lock is dropped only after both fields are consistent again, either both
                // live or both null.
                Monitor.Exit(this);
            }
        }
        public void add_OnVisibleDocumentAreaChange(DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // A false test here means the connection point from an earlier Init is still live,
                // and the new sink is advised on it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Each Advise on this connection point returns a distinct cookie, which is what
                // lets Unadvise target one sink among many.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // This is the slot for VisibleDocumentAreaChange. The handler is stored as given,
                // with no wrapping here.
                aDIImageViewerEvents_SinkHelper.m_OnVisibleDocumentAreaChangeDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnVisibleDocumentAreaChange(DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // After Dispose the list is null, so a late remove of a VisibleDocumentAreaChange
                // handler does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnVisibleDocumentAreaChangeDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnVisibleDocumentAreaChangeDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Example: KeyDown, Scroll and this event each hold one sink, so count
                            // is 3. Removing this sink leaves two sinks on the live connection
                            // point.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnReadPage(DIImageViewerEvents_OnReadPageEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // If the lookup throws, the finally block still releases the lock and
                    // m_ConnectionPoint stays null for the next attempt.
                    Init();
                }
                // Advise takes the sink object as its argument, so the sink is created first.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The cookie and the ReadPage handler both live on the sink, and that sink is the
                // record that remove_OnReadPage searches.
                aDIImageViewerEvents_SinkHelper.m_OnReadPageDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnReadPage(DIImageViewerEvents_OnReadPageEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Captured once. No other thread can change the list while the loop runs,
                    // because the lock is held.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // A handler that equals no ReadPage slot lets the loop run to its end with
                        // no change.
                        if (aDIImageViewerEvents_SinkHelper.m_OnReadPageDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnReadPageDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Teardown: with count 1 the list is now empty, so the connection
                            // point wrapper is released.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnReadBlocks(DIImageViewerEvents_OnReadBlocksEventHandler EventHandler)
        {
            try
            {
                // Taking the lock before testing m_ConnectionPoint keeps the test and the Init
                // call from being split by another thread.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The sink is advised on whatever connection point is current, whether just found
                // by Init or kept from earlier adds.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnReadBlocksDelegate = EventHandler;
                // Once listed, this ReadBlocks sink counts toward the count that every remove_
                // method checks, whatever event that remove is for.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnReadBlocks(DIImageViewerEvents_OnReadBlocksEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // With two ReadBlocks sinks and nothing else listed, count starts at 2, so the
                    // first remove keeps the connection point.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnReadBlocksDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnReadBlocksDelegate.Equals(EventHandler))
                        {
                            // Removal from the list comes before the COM call, so if Unadvise
                            // throws, the sink is already out of the list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // After this, m_ConnectionPoint is null until an add calls Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnAnalyzePage(DIImageViewerEvents_OnAnalyzePageEventHandler EventHandler)
        {
            try
            {
                // The same monitor guards Init, the list and the COM calls for AnalyzePage as for
                // every other event.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // The sink is local until it is listed; if Advise throws, nothing keeps a
                // reference to it here.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Only the AnalyzePage slot is filled, which ties this sink to
                // remove_OnAnalyzePage alone.
                aDIImageViewerEvents_SinkHelper.m_OnAnalyzePageDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnAnalyzePage(DIImageViewerEvents_OnAnalyzePageEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The list is null whenever m_ConnectionPoint is null, so this test also covers
                // the case where nothing is connected.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Equals is reached only when the AnalyzePage slot holds a handler, so it
                        // is never called on a null slot.
                        if (aDIImageViewerEvents_SinkHelper.m_OnAnalyzePageDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnAnalyzePageDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // count 1 means this was the only sink anywhere, so the connection
                            // point is released below.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnAnalyzeRegion(DIImageViewerEvents_OnAnalyzeRegionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // True on a fresh provider, and again after the last sink was removed, after a
                // release, or after a failed Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Advise both connects the sink and yields the cookie that every later Unadvise
                // for it needs.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnAnalyzeRegionDelegate = EventHandler;
                // The list grows by one sink for each AnalyzeRegion handler added, including
                // repeated handlers.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnAnalyzeRegion(DIImageViewerEvents_OnAnalyzeRegionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Nothing to search when no sink is listed; the method then only takes and drops
                // the lock.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        if (aDIImageViewerEvents_SinkHelper.m_OnAnalyzeRegionDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnAnalyzeRegionDelegate.Equals(EventHandler))
                        {
                            // Index i points at the matching sink, and RemoveAt drops exactly that
                            // one.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // The list is dropped along with the connection point; Init creates a
                            // new list on the next add.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnAnalyzeTable(DIImageViewerEvents_OnAnalyzeTableEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // The connection point is looked up once and then shared by every sink until a
                    // teardown.
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The AnalyzeTable sink is advised on the shared connection point, like every
                // other sink.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The handler is stored after the cookie; a failure in Advise leaves the handler
                // unstored and the sink unlisted.
                aDIImageViewerEvents_SinkHelper.m_OnAnalyzeTableDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnAnalyzeTable(DIImageViewerEvents_OnAnalyzeTableEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count includes sinks for every event, so AnalyzeTable sinks alone do not
                    // decide when the connection point is released.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Skips sinks whose AnalyzeTable slot is unset, and matches the first sink
                        // whose slot equals the handler.
                        if (aDIImageViewerEvents_SinkHelper.m_OnAnalyzeTableDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnAnalyzeTableDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Ends this one COM connection; any other AnalyzeTable sinks for the
                            // same handler stay connected.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnBlockSelectionChanged(DIImageViewerEvents_OnBlockSelectionChangedEventHandler EventHandler)
        {
            try
            {
                // Entering the monitor blocks while another thread is inside any add, any remove
                // or ReleaseAdvisedSinks.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The cookie from this call is the sink's identity on the COM side for as long as
                // it stays advised.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnBlockSelectionChangedDelegate = EventHandler;
                // Listed only after Advise has returned, so ReleaseAdvisedSinks can unadvise every
                // listed BlockSelectionChanged sink by its cookie.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnBlockSelectionChanged(DIImageViewerEvents_OnBlockSelectionChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Null here after Dispose or after the last sink was removed; a remove in that
                // state has no effect.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The first sink, in add order, whose BlockSelectionChanged slot equals
                        // the handler is the one removed.
                        if (aDIImageViewerEvents_SinkHelper.m_OnBlockSelectionChangedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnBlockSelectionChangedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Other sinks still listed keep the connection point in use, so
                            // teardown is skipped.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Paired with the Enter at the top on every exit path from the try block.
                Monitor.Exit(this);
            }
        }
        public void add_OnTableCellsSelected(DIImageViewerEvents_OnTableCellsSelectedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // m_ConnectionPoint is checked instead of the list; both are non-null together, so
                // either would serve.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Every TableCellsSelected handler gets a separate connection and cookie, even if
                // it equals one already added.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The TableCellsSelected slot holds the handler that remove_OnTableCellsSelected
                // compares with Equals.
                aDIImageViewerEvents_SinkHelper.m_OnTableCellsSelectedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnTableCellsSelected(DIImageViewerEvents_OnTableCellsSelectedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Example: with five sinks listed and one of them for TableCellsSelected,
                    // count is 5 and this remove keeps the connection point.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The test uses short-circuit evaluation, so a null slot makes it false
                        // without calling Equals.
                        if (aDIImageViewerEvents_SinkHelper.m_OnTableCellsSelectedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnTableCellsSelectedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // A count of 1 before RemoveAt means the list is now empty, and the
                            // shared connection point is released.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnToolAddBlock(DIImageViewerEvents_OnToolAddBlockEventHandler EventHandler)
        {
            try
            {
                // Same monitor as Dispose, so a ToolAddBlock add and a teardown cannot overlap.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A new sink object per call; sink objects are not reused across handlers or
                // events.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The ToolAddBlock slot is the only one this method sets on the sink.
                aDIImageViewerEvents_SinkHelper.m_OnToolAddBlockDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnToolAddBlock(DIImageViewerEvents_OnToolAddBlockEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Without a list there are no ToolAddBlock sinks, so the method has nothing to
                // unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Delegate equality decides the match. A handler that was never added, or
                        // was already removed, finds nothing.
                        if (aDIImageViewerEvents_SinkHelper.m_OnToolAddBlockDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnToolAddBlockDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Releases the runtime wrapper only after its last user was unadvised.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnToolChangeBlockRegion(DIImageViewerEvents_OnToolChangeBlockRegionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Init is skipped while earlier sinks keep the connection point alive.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The new sink is connected as soon as Advise returns, and its cookie is recorded
                // next.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnToolChangeBlockRegionDelegate = EventHandler;
                // Appended after sinks of any kind added before it.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnToolChangeBlockRegion(DIImageViewerEvents_OnToolChangeBlockRegionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Taken before the loop and before any RemoveAt; later tests compare against
                    // this starting size.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Only the ToolChangeBlockRegion slot is read; other slots on the same
                        // sink are ignored.
                        if (aDIImageViewerEvents_SinkHelper.m_OnToolChangeBlockRegionDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnToolChangeBlockRegionDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Example: with one KeyDown sink and this one listed, count is 2, so
                            // this remove stops after Unadvise.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnDeleteBlocks(DIImageViewerEvents_OnDeleteBlocksEventHandler EventHandler)
        {
            try
            {
                // The lock covers the whole add, from the Init check to the list append.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // If the COM object rejects the sink, Advise throws and the DeleteBlocks handler
                // is not recorded anywhere.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // This sink now answers only to remove_OnDeleteBlocks, through its DeleteBlocks
                // slot.
                aDIImageViewerEvents_SinkHelper.m_OnDeleteBlocksDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnDeleteBlocks(DIImageViewerEvents_OnDeleteBlocksEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // A remove after a teardown finds the list null and returns without touching COM.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // A sink added with a null DeleteBlocks handler leaves this slot null, so
                        // no remove call matches it; ReleaseAdvisedSinks still unadvises it.
                        if (aDIImageViewerEvents_SinkHelper.m_OnDeleteBlocksDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnDeleteBlocksDelegate.Equals(EventHandler))
                        {
                            // The list shrinks by one; later sinks move down an index, which the
                            // loop does not revisit because it breaks.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Reached only after this sink was the sole one of any kind, so no
                            // remaining sink needs the connection point.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnToolChangeTable(DIImageViewerEvents_OnToolChangeTableEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // A missing connection point is found here; the sink list is created at the
                    // same time.
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The cookie identifies this ToolChangeTable connection for its later Unadvise, in
                // remove or in ReleaseAdvisedSinks.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnToolChangeTableDelegate = EventHandler;
                // The list now holds one more sink, and that sink counts toward the teardown test
                // in every remove_ method.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnToolChangeTable(DIImageViewerEvents_OnToolChangeTableEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The loop bound and the teardown test both use this one value, read while the
                    // lock excludes other changes.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Only the first equal ToolChangeTable sink is found; another sink with
                        // the same handler waits for another remove.
                        if (aDIImageViewerEvents_SinkHelper.m_OnToolChangeTableDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnToolChangeTableDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // With count above 1, the method ends here and the connection point
                            // and list stay as they are.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnToolEraseRect(DIImageViewerEvents_OnToolEraseRectEventHandler EventHandler)
        {
            try
            {
                // Held while Advise runs, so ReleaseAdvisedSinks cannot unadvise the list midway
                // through this add.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Each ToolEraseRect add costs one Advise call, and its later removal costs one
                // Unadvise.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The handler is tied to this sink alone; removing it later removes the sink too.
                aDIImageViewerEvents_SinkHelper.m_OnToolEraseRectDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnToolEraseRect(DIImageViewerEvents_OnToolEraseRectEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Null here means nothing is connected, and the method leaves m_ConnectionPoint as
                // it is.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Matching ToolEraseRect handlers by Equals rather than by reference also
                        // accepts an equal delegate built separately.
                        if (aDIImageViewerEvents_SinkHelper.m_OnToolEraseRectDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnToolEraseRectDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Sinks still listed stay advised; only the sink just removed is
                            // unadvised.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Both fields are null now, matching the state Init expects on the
                            // next add.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnActivePageChanged(DIImageViewerEvents_OnActivePageChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // With at least one sink still listed, this is false and no new lookup happens.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Created per call; an ActivePageChanged handler added twice gives two sink
                // objects.
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The ActivePageChanged slot is set on a sink that already holds its cookie.
                aDIImageViewerEvents_SinkHelper.m_OnActivePageChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnActivePageChanged(DIImageViewerEvents_OnActivePageChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Example: with two ActivePageChanged sinks for the same handler and nothing
                    // else listed, count is 2 on the first remove and 1 on the second.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Only sinks whose ActivePageChanged slot equals the handler qualify; the
                        // first one in the list is taken.
                        if (aDIImageViewerEvents_SinkHelper.m_OnActivePageChangedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnActivePageChangedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Continuing the example: the first remove stops here, and the second
                            // falls through to the teardown.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnActivePageChanging(DIImageViewerEvents_OnActivePageChangingEventHandler EventHandler)
        {
            try
            {
                // Adds for ActivePageChanging and ActivePageChanged share this lock, the
                // connection point and the list.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Connects the new sink; the COM object tracks it by the cookie written to
                // aCookie.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnActivePageChangingDelegate = EventHandler;
                // The sink stays listed until a matching remove or ReleaseAdvisedSinks.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnActivePageChanging(DIImageViewerEvents_OnActivePageChangingEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The list exists while any sink of any event is connected.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // A sink for ActivePageChanged does not match here, because only the
                        // ActivePageChanging slot is compared.
                        if (aDIImageViewerEvents_SinkHelper.m_OnActivePageChangingDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnActivePageChangingDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // count greater than 1 means other sinks still need the connection
                            // point.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnProgress(DIImageViewerEvents_OnProgressEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The first Progress add on an idle provider triggers the container lookup here.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Advise is done under the lock, so no other accessor sees a half-connected sink.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The Progress slot receives the handler; the remove for Progress searches that
                // slot.
                aDIImageViewerEvents_SinkHelper.m_OnProgressDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnProgress(DIImageViewerEvents_OnProgressEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Counts every listed sink, not just Progress sinks.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // If two sinks hold equal Progress handlers, the one added earlier is
                        // removed first.
                        if (aDIImageViewerEvents_SinkHelper.m_OnProgressDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnProgressDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // Releases the wrapper once no sink is advised; m_ConnectionPoint is
                            // cleared right after.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnAfterDblClick(DIImageViewerEvents_OnAfterDblClickEventHandler EventHandler)
        {
            try
            {
                // Waits for any other add, remove or release on this provider before continuing.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // A new cookie per call lets each AfterDblClick sink be unadvised on its own.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnAfterDblClickDelegate = EventHandler;
                // Listing makes the sink reachable from remove_OnAfterDblClick and from
                // ReleaseAdvisedSinks.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnAfterDblClick(DIImageViewerEvents_OnAfterDblClickEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Without a list there is no sink to match, so the call ends quietly.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Equality of delegates, not of sinks, drives the search; the sink is
                        // found through its AfterDblClick slot.
                        if (aDIImageViewerEvents_SinkHelper.m_OnAfterDblClickDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnAfterDblClickDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // After removing one of several sinks, the method returns with the
                            // connection point still live.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnSelectTool(DIImageViewerEvents_OnSelectToolEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Init sets both fields, so the Advise below always has a connection point to use
                // once Init returns.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The SelectTool sink is advised before it carries any handler; the handler is
                // stored next.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Stores the SelectTool handler on the sink that now holds the cookie.
                aDIImageViewerEvents_SinkHelper.m_OnSelectToolDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnSelectTool(DIImageViewerEvents_OnSelectToolEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Read once; the loop does not re-read Count after removing.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Sinks added for other events fail the null test on this slot and are
                        // skipped.
                        if (aDIImageViewerEvents_SinkHelper.m_OnSelectToolDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnSelectToolDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // With count 1 before removal, the list is empty now and teardown
                            // follows.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnEditImages(DIImageViewerEvents_OnEditImagesEventHandler EventHandler)
        {
            try
            {
                // Every EditImages add runs entirely under this lock.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The returned cookie goes onto the sink right after this call.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnEditImagesDelegate = EventHandler;
                // The EditImages sink joins the one list that all event kinds share.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnEditImages(DIImageViewerEvents_OnEditImagesEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // No list means no sinks and nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The first sink whose EditImages slot equals the handler is removed.
                        if (aDIImageViewerEvents_SinkHelper.m_OnEditImagesDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnEditImagesDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs while the sink is already out of the list, and uses
                            // the cookie saved by add_OnEditImages.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            // The last sink is gone, so the connection point wrapper is released.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnCorrectResolution(DIImageViewerEvents_OnCorrectResolutionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The lazy lookup covers the first CorrectResolution add on a fresh or torn-down
                // provider.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Connects one sink per call, even if the same CorrectResolution handler is
                // already connected.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The CorrectResolution slot is what distinguishes this sink in later removals.
                aDIImageViewerEvents_SinkHelper.m_OnCorrectResolutionDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnCorrectResolution(DIImageViewerEvents_OnCorrectResolutionEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count of all listed sinks, used below for the teardown decision.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // A CorrectResolution handler that was already removed no longer matches,
                        // so a second remove does nothing.
                        if (aDIImageViewerEvents_SinkHelper.m_OnCorrectResolutionDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnCorrectResolutionDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // When other sinks remain, the method stops after unadvising this one.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnCropImages(DIImageViewerEvents_OnCropImagesEventHandler EventHandler)
        {
            try
            {
                // Concurrent CropImages adds are serialized here and each receives its own sink.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // A cookie is issued per Advise, one for each CropImages handler added.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Only this sink's CropImages slot is assigned.
                aDIImageViewerEvents_SinkHelper.m_OnCropImagesDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnCropImages(DIImageViewerEvents_OnCropImagesEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Returns without work once the list has been dropped by a teardown or by Dispose.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Both conditions look at CropImages only; other slots on the sink play no
                        // part.
                        if (aDIImageViewerEvents_SinkHelper.m_OnCropImagesDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnCropImagesDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Example: count 1 with only this CropImages sink means the connection
                            // point is released below.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnSplitImages(DIImageViewerEvents_OnSplitImagesEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // False while any earlier sink keeps the connection point alive, so no lookup
                // happens.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Advise registers this SplitImages sink; its cookie is kept for the matching
                // Unadvise.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnSplitImagesDelegate = EventHandler;
                // Added at the end of the list, after all sinks added earlier.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnSplitImages(DIImageViewerEvents_OnSplitImagesEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count before removal covers SplitImages sinks and every other kind
                    // alike.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Finds the earliest SplitImages sink with an equal handler.
                        if (aDIImageViewerEvents_SinkHelper.m_OnSplitImagesDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnSplitImagesDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Breaks with the connection point still live when other sinks remain.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnCorrectPerspective(DIImageViewerEvents_OnCorrectPerspectiveEventHandler EventHandler)
        {
            try
            {
                // The lock makes the Init check and the list append one step for other threads.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The sink gets its cookie from this call before any handler is attached.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Sets the CorrectPerspective slot, which remove_OnCorrectPerspective later
                // checks.
                aDIImageViewerEvents_SinkHelper.m_OnCorrectPerspectiveDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnCorrectPerspective(DIImageViewerEvents_OnCorrectPerspectiveEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // After the last sink of any kind is removed, this list is null and further
                // removes do nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Equal CorrectPerspective handlers match even when they are different
                        // delegate instances.
                        if (aDIImageViewerEvents_SinkHelper.m_OnCorrectPerspectiveDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnCorrectPerspectiveDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Only a count of exactly 1 reaches the teardown lines.
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnLocked(DIImageViewerEvents_OnLockedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // With no connection point yet, Init runs before the sink is created.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // One Advise and one cookie for this Locked handler.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // The handler is kept on the sink, not in any field of the provider.
                aDIImageViewerEvents_SinkHelper.m_OnLockedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnLocked(DIImageViewerEvents_OnLockedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The number of sinks of all kinds listed when this remove started.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Sinks whose Locked slot holds no handler are passed over.
                        if (aDIImageViewerEvents_SinkHelper.m_OnLockedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnLockedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Other sinks remain, so the list and connection point are kept.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnOptionsChanged(DIImageViewerEvents_OnOptionsChangedEventHandler EventHandler)
        {
            try
            {
                // The monitor is held from here until the finally block below.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The OptionsChanged sink is connected on the shared connection point.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnOptionsChangedDelegate = EventHandler;
                // From here, ReleaseAdvisedSinks would unadvise this sink if Dispose ran.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnOptionsChanged(DIImageViewerEvents_OnOptionsChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // A null list means no connection and nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The OptionsChanged slot is compared against the handler with delegate
                        // Equals.
                        if (aDIImageViewerEvents_SinkHelper.m_OnOptionsChangedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnOptionsChangedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // When count was 1, this sink was the only one, and execution
                            // continues into the teardown.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnPagesSelectionChanged(DIImageViewerEvents_OnPagesSelectionChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The same lazy lookup as every add, keyed on m_ConnectionPoint being null.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // The out parameter receives the cookie for this PagesSelectionChanged connection.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Fills the PagesSelectionChanged slot on the newly advised sink.
                aDIImageViewerEvents_SinkHelper.m_OnPagesSelectionChangedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnPagesSelectionChanged(DIImageViewerEvents_OnPagesSelectionChangedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Example: with PagesSelectionChanged and Progress each holding one sink,
                    // count is 2 and this remove keeps the connection.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The search stops at the first equal PagesSelectionChanged handler.
                        if (aDIImageViewerEvents_SinkHelper.m_OnPagesSelectionChangedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnPagesSelectionChangedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // Continuing the example: count 2 stops here, and the Progress sink
                            // stays advised.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnLongOperationStarted(DIImageViewerEvents_OnLongOperationStartedEventHandler EventHandler)
        {
            try
            {
                // Serializes LongOperationStarted subscription with all other subscription
                // changes.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Advise gives this sink its own connection and cookie.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnLongOperationStartedDelegate = EventHandler;
                // The list size rises by one, so any later remove sees a count at least this large
                // until sinks leave.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnLongOperationStarted(DIImageViewerEvents_OnLongOperationStartedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The list is present only while something is connected.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // A null LongOperationStarted slot fails the test before Equals is
                        // reached.
                        if (aDIImageViewerEvents_SinkHelper.m_OnLongOperationStartedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnLongOperationStartedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // count above 1 keeps the connection point; count 1 falls through to
                            // release it.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnLongOperationFinished(DIImageViewerEvents_OnLongOperationFinishedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Triggers the lookup when this is the first sink since construction or since a
                // teardown.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Registers the LongOperationFinished sink and receives its cookie.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Only this slot is set, which keeps the sink specific to LongOperationFinished.
                aDIImageViewerEvents_SinkHelper.m_OnLongOperationFinishedDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnLongOperationFinished(DIImageViewerEvents_OnLongOperationFinishedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // Taken before any removal; used for both the loop bound and the teardown
                    // test.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Compares against the LongOperationFinished slot alone.
                        if (aDIImageViewerEvents_SinkHelper.m_OnLongOperationFinishedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnLongOperationFinishedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // The connection point stays when other sinks are still listed.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnBlockAdded(DIImageViewerEvents_OnBlockAddedEventHandler EventHandler)
        {
            try
            {
                // Enter here blocks other adds, removes and ReleaseAdvisedSinks on this provider.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // One Advise per BlockAdded handler, with the cookie written to aCookie.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                aDIImageViewerEvents_SinkHelper.m_OnBlockAddedDelegate = EventHandler;
                // Once listed, the sink counts toward teardown decisions in every remove_ method.
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnBlockAdded(DIImageViewerEvents_OnBlockAddedEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // No list means nothing is connected, so there is nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // The earliest sink whose BlockAdded slot equals the handler is taken.
                        if (aDIImageViewerEvents_SinkHelper.m_OnBlockAddedDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnBlockAddedDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // With other sinks listed, the method stops after this single
                            // Unadvise.
                            if (count > 1)
                                break;
                            // This was the only sink, so the shared connection point is released.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void add_OnChangeBlockType(DIImageViewerEvents_OnChangeBlockTypeEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // The lookup happens here only when no connection point is held.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = new DIImageViewerEvents_SinkHelper();
                int aCookie = 0;
                // Connects the ChangeBlockType sink and records nothing until the cookie is
                // returned.
                m_ConnectionPoint.Advise(aDIImageViewerEvents_SinkHelper,
                                         out aCookie);
                aDIImageViewerEvents_SinkHelper.m_dwCookie = aCookie;
                // Sets the ChangeBlockType slot, which the matching remove searches.
                aDIImageViewerEvents_SinkHelper.m_OnChangeBlockTypeDelegate = EventHandler;
                m_aEventSinkHelpers.Add(aDIImageViewerEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnChangeBlockType(DIImageViewerEvents_OnChangeBlockTypeEventHandler EventHandler)
        {
            try
            {
                Monitor.Enter(this);
                // Returns at once when no sinks are listed.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper = ((DIImageViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));

                        // Only ChangeBlockType slots take part in the match.
                        if (aDIImageViewerEvents_SinkHelper.m_OnChangeBlockTypeDelegate != null && aDIImageViewerEvents_SinkHelper.m_OnChangeBlockTypeDelegate.Equals(EventHandler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                            // When other sinks remain, the list and the connection point stay in
                            // place.
                            if (count > 1)
                                break;
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Releases the monitor on every way out of the try block, including exceptions.
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unadvises every listed sink by its cookie and releases the shared connection point, so
        /// the next add of any event runs Init again.
        /// </summary>
        private void ReleaseAdvisedSinks()
        {
            try
            {
                // The same lock as the add_ and remove_ methods, so no sink is added or removed
                // while the list is walked.
                Monitor.Enter(this);
                // Null means nothing is advised, either because nothing was added or because a
                // teardown already ran. A second Dispose therefore returns here without any COM
                // call.
                if (m_ConnectionPoint == null)
                    return;
                // Checked on its own even though the list is set and cleared together with the
                // connection point.
                if (m_aEventSinkHelpers != null)
                {
                    // The list is not changed inside the loop, so foreach can enumerate it. Each
                    // sink, whichever event it serves, is unadvised by its own cookie.
                    foreach (DIImageViewerEvents_SinkHelper aDIImageViewerEvents_SinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(aDIImageViewerEvents_SinkHelper.m_dwCookie);
                    }
                }
                // Comes after every Unadvise, because those calls still need the connection point.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields restores the starting state: a later add goes through Init,
                // and a later remove finds no list.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Can be called more than once; a later call finds m_ConnectionPoint null and releases
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            // Unadvises every sink and releases the connection point as part of Dispose.
            ReleaseAdvisedSinks();
            // Asks the runtime to skip finalization of this provider once its sinks are released.
            GC.SuppressFinalize(this);
        }
    }
}
