/*
 * Turns the COM connection-point events of a document viewer into .NET add and remove event
 * accessors. The constructor keeps only a weak reference to the connection-point container. The
 * first subscription of any kind looks up one connection point and creates a list of sink helpers.
 * Each add accessor advises a new helper that carries just its handler and keeps the cookie
 * returned by Advise; each remove accessor unadvises the first helper holding an equal delegate.
 * When the last helper of any kind goes, the connection point is released and the state reset, so
 * a later add looks it up again; Dispose unadvises whatever remains.
 */
namespace FineReaderVisualComponents
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Every subscription here is its own COM advise: three handlers on one event, or one handler
    /// on each of three events, all give three helpers and three cookies on the same connection
    /// point. Every accessor and Dispose lock on the instance, so the list and the connection point
    /// are never changed by two threads at once.
    /// </summary>
    internal sealed class DIDocumentViewerEvents_EventProvider : DIDocumentViewerEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so the provider does not keep the container alive. Init reads Target and
        /// casts it, so the container must still be reachable whenever Init runs, which is on the
        /// first add and again on the first add after a full release.
        /// </summary>
        System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds every advised helper of every event kind in one list. It is null before Init and
        /// after the last removal or Dispose, and it is set and cleared together with
        /// m_ConnectionPoint, so the two are either both null or both set.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the provider is not initialized; the add accessors test it to decide whether
        /// Init must run first.
        /// </summary>
        ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is called only from
        /// inside an add accessor, under the lock, and only when m_ConnectionPoint is null, so it
        /// never replaces a live connection point or a list that still holds advised helpers.
        /// </summary>
        void Init()
        {
            ComTypes.IConnectionPoint pConnectionPoint = null;
            Guid tmpGuid;
            // The id is built from a fixed 16-byte array in Guid(byte[]) order and passed to
            // FindConnectionPoint. It lives in a local because that call takes the Guid by ref.
            tmpGuid = new System.Guid(new byte[] { 0xaf, 0x12, 0x4d, 0x8b, 0xce, 0x27, 0xfa, 0x4b, 0xa5, 0, 0x80, 0x97, 0x47, 0x13, 0x75, 0x7a });

            ((ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out pConnectionPoint);
            // The field is set only after FindConnectionPoint returns. If the lookup throws, the
            // provider stays uninitialized and the next add tries Init again.
            m_ConnectionPoint = pConnectionPoint;
            // The list starts empty here, so the first helper added after a full release becomes
            // the only entry, and removing it triggers another release.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Add accessor for OnKeyDown; all the other add accessors below follow the same steps and
        /// differ only in which delegate field of the helper they fill.
        /// </summary>
        public void add_OnKeyDown(DIDocumentViewerEvents_OnKeyDownEventHandler handler)
        {
            // Taking the lock before the null test keeps two first subscribers from both running
            // Init and leaving one connection point unreleased.
            lock (this)
            {
                // Lazy setup: no COM lookup happens until someone subscribes, and it happens again
                // after every full release.
                if (m_ConnectionPoint == null)
                    Init();

                // A new helper is made for each call. Adding the same handler twice therefore
                // advises two sinks, and two removes are needed to detach both.
                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is put in the list. If Advise throws, the helper
                // never enters the list, so no later removal or Dispose tries to unadvise a cookie
                // it never got.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it is kept on the helper that
                // was advised.
                helper.m_dwCookie = cookie;
                helper.m_OnKeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Remove accessor for OnKeyDown. Removing a handler that was never added, or removing
        /// after everything was released, finds no match and changes nothing.
        /// </summary>
        public void remove_OnKeyDown(DIDocumentViewerEvents_OnKeyDownEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is advised, and also that m_ConnectionPoint is null,
                // so the body is skipped rather than calling Unadvise on a missing connection
                // point.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal. It sets the loop bound and, later,
                    // shows whether the helper being removed was the last one.
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null test is needed because the list mixes helpers of every event
                        // kind, and a helper made for another event has no OnKeyDown delegate.
                        // Delegate Equals compares target and method, so a new delegate made from
                        // the same method on the same object still matches.
                        if ((helper.m_OnKeyDownDelegate != null) && (helper.m_OnKeyDownDelegate.Equals(handler)))
                        {
                            // Removing inside the loop is safe only because the break follows at
                            // once; the loop never goes on with shifted indices.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Only this helper's cookie is unadvised; the other sinks on the same
                            // connection point keep receiving calls.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // With aCount 1 the list was [helper] and is now empty. The release
                            // below then drops the connection point. With aCount 3 the list keeps
                            // two helpers and the connection point stays.
                            if (aCount == 1)
                            {
                                // Releasing the connection point and nulling both fields puts the
                                // provider back in its first state, so the next add runs Init and
                                // asks the container again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed. A handler added twice
                            // stays advised once until a second remove.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnKeyUp add accessor: the same lazy Init, one new helper, Advise, and then the cookie
        /// and the handler are stored on the helper before it joins the shared list.
        /// </summary>
        public void add_OnKeyUp(DIDocumentViewerEvents_OnKeyUpEventHandler handler)
        {
            lock (this)
            {
                // On a provider that has only OnKeyDown subscribers, this test is false and the
                // existing connection point is reused; only a fully released provider runs Init
                // again.
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Each call gets its own cookie from the connection point, and only that cookie is
                // used later to unadvise this helper.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnKeyUp remove accessor: finds the first helper whose key-up delegate equals the handler
        /// and unadvises it, or does nothing when none matches.
        /// </summary>
        public void remove_OnKeyUp(DIDocumentViewerEvents_OnKeyUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers made for OnKeyDown or any other event leave this field null and
                        // are skipped. An equal key-up handler on a later helper is left alone
                        // because of the break.
                        if ((helper.m_OnKeyUpDelegate != null) && (helper.m_OnKeyUpDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // The release happens only when the shared list empties. With one
                            // OnKeyUp and one OnChar handler, removing OnKeyUp sees aCount 2, so
                            // the OnChar sink stays advised.
                            if (aCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnChar add accessor; apart from the delegate field it fills, it follows the same steps
        /// as the accessors above.
        /// </summary>
        public void add_OnChar(DIDocumentViewerEvents_OnCharEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs under the lock. A sink call that reaches a provider method on
                // another thread while Advise is in progress would wait for the lock.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the OnChar field of this helper is set; its other delegate fields keep
                // whatever the helper's own code sets them to.
                helper.m_OnCharDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnChar remove accessor, with the same scan, unadvise and last-helper release as the
        /// other remove accessors.
        /// </summary>
        public void remove_OnChar(DIDocumentViewerEvents_OnCharEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // If the list is empty but not null, aCount is 0, the loop does not run and
                    // nothing is released.
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnCharDelegate != null) && (helper.m_OnCharDelegate.Equals(handler)))
                        {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone from the list, so Dispose will not try
                            // its cookie again.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMouseButtonDown add accessor. The handler is stored only on the new helper, so the
        /// provider itself keeps no separate delegate list.
        /// </summary>
        public void add_OnMouseButtonDown(DIDocumentViewerEvents_OnMouseButtonDownEventHandler handler)
        {
            lock (this)
            {
                // After a full release, for example after the only subscriber of any event was
                // removed, this test is true again and Init asks the weakly held container for a
                // new connection point.
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise passes the helper object to the connection point, which then holds it
                // until the matching Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnMouseButtonDown remove accessor. The lookup is linear over helpers of all events, so
        /// its cost grows with the total number of subscriptions.
        /// </summary>
        public void remove_OnMouseButtonDown(DIDocumentViewerEvents_OnMouseButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Equality goes by delegate value, not by reference, so the remove
                        // succeeds even when the caller builds a new delegate from the same
                        // method.
                        if ((helper.m_OnMouseButtonDownDelegate != null) && (helper.m_OnMouseButtonDownDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // The test uses the count taken before RemoveAt. Checking the live
                            // count instead would need a test for zero.
                            if (aCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMouseButtonUp add accessor, under the same lock as every other accessor and Dispose.
        /// </summary>
        public void add_OnMouseButtonUp(DIDocumentViewerEvents_OnMouseButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // A failing Advise leaves the provider initialized with the list unchanged. An
                // earlier Init in the same call stays in effect.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnMouseButtonUp remove accessor, undoing one earlier add of an equal handler.
        /// </summary>
        public void remove_OnMouseButtonUp(DIDocumentViewerEvents_OnMouseButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers whose mouse-button-up delegate is set can match; helpers
                        // advised for other events are passed over.
                        if ((helper.m_OnMouseButtonUpDelegate != null) && (helper.m_OnMouseButtonUpDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Marshal.ReleaseComObject lowers the runtime wrapper's reference
                                // count on the connection point; the field is nulled right after
                                // so it is not used again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMouseDoubleClick add accessor. Like the others, it gives each subscription a sink
        /// advised on the one shared connection point.
        /// </summary>
        public void add_OnMouseDoubleClick(DIDocumentViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The out cookie starts at 0 and is overwritten by Advise. It is stored only when
                // Advise returns normally.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnMouseDoubleClick remove accessor. With handlers A, B and A again, removing A takes out
        /// the first A and leaves B and the second A advised.
        /// </summary>
        public void remove_OnMouseDoubleClick(DIDocumentViewerEvents_OnMouseDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The loop walks helpers in the order they were added, so the oldest equal
                        // subscription is the one removed.
                        if ((helper.m_OnMouseDoubleClickDelegate != null) && (helper.m_OnMouseDoubleClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Reached only when the removed helper was the very last
                                // subscription of any event, not just the last double-click one.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMouseMove add accessor; each call adds one sink, so many subscriptions mean many sinks
        /// on the same connection point.
        /// </summary>
        public void add_OnMouseMove(DIDocumentViewerEvents_OnMouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The connection point used here is either the one set by Init a moment ago or the
                // one kept since an earlier add.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnMouseMove remove accessor; a null handler matches nothing and leaves every sink in
        /// place.
        /// </summary>
        public void remove_OnMouseMove(DIDocumentViewerEvents_OnMouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Because of the null check, a null handler never reaches Equals; helpers
                        // without a move delegate are skipped too.
                        if ((helper.m_OnMouseMoveDelegate != null) && (helper.m_OnMouseMoveDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // After this release the list and the connection point are both
                                // null, which the guard at the top of every remove accessor relies
                                // on.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnMouseWheel add accessor, which stores this handler alone on a new helper.
        /// </summary>
        public void add_OnMouseWheel(DIDocumentViewerEvents_OnMouseWheelEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // If this is the first subscription since a full release, this Advise runs on a
                // connection point that Init fetched a moment ago in the same locked call.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseWheelDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnMouseWheel remove accessor; it removes at most one helper per call.
        /// </summary>
        public void remove_OnMouseWheel(DIDocumentViewerEvents_OnMouseWheelEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Matching is on the mouse-wheel field only, so the same method subscribed
                        // to OnMouseMove as well is not affected here.
                        if ((helper.m_OnMouseWheelDelegate != null) && (helper.m_OnMouseWheelDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Release and reset happen in this order so that no field ever
                                // refers to a connection point that was already released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnScroll add accessor, working like every other add accessor.
        /// </summary>
        public void add_OnScroll(DIDocumentViewerEvents_OnScrollEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The cookie is stored before the handler, and both are set before the helper
                // becomes visible in the list to other accessors.
                helper.m_OnScrollDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnScroll remove accessor; after a Dispose the list is null and the call returns without
        /// effect.
        /// </summary>
        public void remove_OnScroll(DIDocumentViewerEvents_OnScrollEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only a helper created by add_OnScroll can have this field set here, so
                        // only scroll subscriptions can match.
                        if ((helper.m_OnScrollDelegate != null) && (helper.m_OnScrollDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Reached when aCount was 1, that is, the scroll helper being
                                // removed was the only helper left in the shared list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnPagesSelectionChanged add accessor, following the same lazy-init and advise steps.
        /// </summary>
        public void add_OnPagesSelectionChanged(DIDocumentViewerEvents_OnPagesSelectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // One Advise per subscription: two selection-changed handlers mean two sinks, each
                // of which the connection point calls on its own.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPagesSelectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnPagesSelectionChanged remove accessor, scanning the shared list from the oldest
        /// helper.
        /// </summary>
        public void remove_OnPagesSelectionChanged(DIDocumentViewerEvents_OnPagesSelectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A match needs a non-null selection-changed delegate equal to the
                        // handler; any other helper is skipped.
                        if ((helper.m_OnPagesSelectionChangedDelegate != null) && (helper.m_OnPagesSelectionChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Releasing here means that no event of any kind stays advised,
                                // since the list held every subscription.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnActivePageChanged add accessor; it stores the handler and cookie on a fresh helper.
        /// </summary>
        public void add_OnActivePageChanged(DIDocumentViewerEvents_OnActivePageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Should the connection point refuse the advise and throw, the exception leaves
                // the accessor and the lock is freed by the lock statement.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnActivePageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnActivePageChanged remove accessor, undoing one matching add.
        /// </summary>
        public void remove_OnActivePageChanged(DIDocumentViewerEvents_OnActivePageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The OnActivePageChanging handlers live in a different field and are
                        // never matched by this test.
                        if ((helper.m_OnActivePageChangedDelegate != null) && (helper.m_OnActivePageChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Example: with only this one active-page-changed handler added,
                                // aCount is 1, so after the unadvise the connection point is
                                // released and both fields return to null.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnActivePageChanging add accessor, with the same per-subscription helper and cookie.
        /// </summary>
        public void add_OnActivePageChanging(DIDocumentViewerEvents_OnActivePageChangingEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is kept on the helper for the matching remove accessor
                // or for Dispose.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnActivePageChangingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnActivePageChanging remove accessor; an equal handler subscribed to OnActivePageChanged
        /// is untouched.
        /// </summary>
        public void remove_OnActivePageChanging(DIDocumentViewerEvents_OnActivePageChangingEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A helper matches only if this particular field was set, which only
                        // add_OnActivePageChanging does in this class.
                        if ((helper.m_OnActivePageChangingDelegate != null) && (helper.m_OnActivePageChangingDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // After this release a new subscription to any event makes the
                                // provider call Init and FindConnectionPoint again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnAnalyzePages add accessor, adding one advised sink to the shared list.
        /// </summary>
        public void add_OnAnalyzePages(DIDocumentViewerEvents_OnAnalyzePagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise is called on the shared connection point; the list grows by one only once
                // it succeeds.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAnalyzePagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnAnalyzePages remove accessor, with the same first-match rule.
        /// </summary>
        public void remove_OnAnalyzePages(DIDocumentViewerEvents_OnAnalyzePagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The comparison is by value, so a different delegate instance for the
                        // same target and method is treated as the same handler.
                        if ((helper.m_OnAnalyzePagesDelegate != null) && (helper.m_OnAnalyzePagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Only the final helper's removal reaches this release; earlier
                                // removals leave the connection point advised for the rest.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnReadPages add accessor, under the shared lock.
        /// </summary>
        public void add_OnReadPages(DIDocumentViewerEvents_OnReadPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Each successful Advise makes one new entry in the list, and that entry is
                // unadvised once, by a remove accessor or by Dispose.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnReadPagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnReadPages remove accessor; returns at once when no subscriptions exist.
        /// </summary>
        public void remove_OnReadPages(DIDocumentViewerEvents_OnReadPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for other page operations carry null here, so they are passed
                        // over.
                        if ((helper.m_OnReadPagesDelegate != null) && (helper.m_OnReadPagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // The last removal of all releases the connection point, even if
                                // other event kinds had subscribers earlier that were all removed
                                // before.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnDeletePages add accessor, with the same lazy Init on the first subscription.
        /// </summary>
        public void add_OnDeletePages(DIDocumentViewerEvents_OnDeletePagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Cookies are not checked for uniqueness here; each helper just keeps the value
                // Advise returned for it.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDeletePagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnDeletePages remove accessor, removing the oldest equal delete-pages subscription.
        /// </summary>
        public void remove_OnDeletePages(DIDocumentViewerEvents_OnDeletePagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the delete-pages field is compared, so subscriptions on other
                        // events stay advised.
                        if ((helper.m_OnDeletePagesDelegate != null) && (helper.m_OnDeletePagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Runs only when aCount was 1, so the list is empty and no helper
                                // still needs this connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnEditImages add accessor, which follows the same sequence as the others.
        /// </summary>
        public void add_OnEditImages(DIDocumentViewerEvents_OnEditImagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The helper is advised as a sink in full, although only its edit-images delegate
                // field is set by this accessor.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEditImagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnEditImages remove accessor; a handler that is not found leaves the state as it was.
        /// </summary>
        public void remove_OnEditImages(DIDocumentViewerEvents_OnEditImagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The equality test is on the stored delegate, which was set only by
                        // add_OnEditImages.
                        if ((helper.m_OnEditImagesDelegate != null) && (helper.m_OnEditImagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // The release is tied to the shared count, not to the count of
                                // edit-images handlers.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnExportPages add accessor, making one advised helper per subscription.
        /// </summary>
        public void add_OnExportPages(DIDocumentViewerEvents_OnExportPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Each export-pages subscription gets its own Advise and its own cookie.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnExportPagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnExportPages remove accessor, undoing at most one subscription per call.
        /// </summary>
        public void remove_OnExportPages(DIDocumentViewerEvents_OnExportPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Scanning stops at the first equal export-pages delegate; later
                        // duplicates need further calls.
                        if ((helper.m_OnExportPagesDelegate != null) && (helper.m_OnExportPagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Reached with aCount 1, so after this call the list and the
                                // connection point are both null.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnRenumberPages add accessor, with the same lazy setup.
        /// </summary>
        public void add_OnRenumberPages(DIDocumentViewerEvents_OnRenumberPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // If this Advise is the first after Init, its cookie becomes the first entry in a
                // fresh list.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRenumberPagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnRenumberPages remove accessor; OnRenumberingPages handlers are kept in a different
        /// field and do not match here.
        /// </summary>
        public void remove_OnRenumberPages(DIDocumentViewerEvents_OnRenumberPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A helper added through add_OnRenumberingPages has this field null and is
                        // skipped.
                        if ((helper.m_OnRenumberPagesDelegate != null) && (helper.m_OnRenumberPagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // The connection point is dropped only once nothing at all is
                                // advised.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnRenumberingPages add accessor, kept apart from OnRenumberPages by the delegate field
        /// it fills.
        /// </summary>
        public void add_OnRenumberingPages(DIDocumentViewerEvents_OnRenumberingPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs once per call, so two subscriptions give two sinks for this event.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRenumberingPagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnRenumberingPages remove accessor, with the same scan and release as the others.
        /// </summary>
        public void remove_OnRenumberingPages(DIDocumentViewerEvents_OnRenumberingPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the renumbering-pages field is compared; renumber-pages
                        // subscriptions are untouched.
                        if ((helper.m_OnRenumberingPagesDelegate != null) && (helper.m_OnRenumberingPagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Reached only if this helper was the last one in the shared list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnSendToPages add accessor, which stores a single handler per helper.
        /// </summary>
        public void add_OnSendToPages(DIDocumentViewerEvents_OnSendToPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The cookie from this Advise is what a later remove accessor or Dispose passes to
                // Unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSendToPagesDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnSendToPages remove accessor; if the list is null, nothing is advised and the call
        /// returns.
        /// </summary>
        public void remove_OnSendToPages(DIDocumentViewerEvents_OnSendToPagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // First-match rule: with the handler added twice, one call removes only
                        // the older helper.
                        if ((helper.m_OnSendToPagesDelegate != null) && (helper.m_OnSendToPagesDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // The last subscription of all releases the connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnProgress add accessor; every call advises a new sink.
        /// </summary>
        public void add_OnProgress(DIDocumentViewerEvents_OnProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Each subscription is advised on its own, so the connection point holds one sink
                // per progress handler.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnProgress remove accessor, which unadvises one equal subscription.
        /// </summary>
        public void remove_OnProgress(DIDocumentViewerEvents_OnProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for other events leave the progress field null and never match.
                        if ((helper.m_OnProgressDelegate != null) && (helper.m_OnProgressDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Only when the shared list is emptied is the connection point
                                // released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnDocumentChanged add accessor, with the same steps as the rest.
        /// </summary>
        public void add_OnDocumentChanged(DIDocumentViewerEvents_OnDocumentChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The connection point is shared with every other event kind; only the helper and
                // its cookie belong to this subscription.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDocumentChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnDocumentChanged remove accessor; at most one helper leaves the list per call.
        /// </summary>
        public void remove_OnDocumentChanged(DIDocumentViewerEvents_OnDocumentChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The match needs both a non-null document-changed delegate and value
                        // equality with the handler.
                        if ((helper.m_OnDocumentChangedDelegate != null) && (helper.m_OnDocumentChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // With aCount 1 the release runs, and the next add of any kind
                                // runs Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnLocked add accessor, following the common pattern.
        /// </summary>
        public void add_OnLocked(DIDocumentViewerEvents_OnLockedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // A failing Advise throws out of the accessor with the list unchanged.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLockedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnLocked remove accessor, using the same search and release logic.
        /// </summary>
        public void remove_OnLocked(DIDocumentViewerEvents_OnLockedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers made by add_OnLocked can pass this test.
                        if ((helper.m_OnLockedDelegate != null) && (helper.m_OnLockedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Reached only when no other subscriptions remain.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnOptionsChanged add accessor, advising a fresh helper.
        /// </summary>
        public void add_OnOptionsChanged(DIDocumentViewerEvents_OnOptionsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // Each call yields a separate cookie stored on its own helper.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnOptionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnOptionsChanged remove accessor, matching by delegate equality.
        /// </summary>
        public void remove_OnOptionsChanged(DIDocumentViewerEvents_OnOptionsChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A match is required on the options-changed field; other helpers are
                        // passed over.
                        if ((helper.m_OnOptionsChangedDelegate != null) && (helper.m_OnOptionsChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // The release follows the last unadvise and puts the provider back
                                // in its first state.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnLongOperationStarted add accessor, with the same lazy Init.
        /// </summary>
        public void add_OnLongOperationStarted(DIDocumentViewerEvents_OnLongOperationStartedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The sink is advised on the shared connection point; the list entry comes only
                // after success.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLongOperationStartedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnLongOperationStarted remove accessor; OnLongOperationFinished handlers are kept
        /// separately.
        /// </summary>
        public void remove_OnLongOperationStarted(DIDocumentViewerEvents_OnLongOperationStartedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the started field is compared, so an equal handler on the finished
                        // event is not removed here.
                        if ((helper.m_OnLongOperationStartedDelegate != null) && (helper.m_OnLongOperationStartedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // Runs only for the final subscription of any kind.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// OnLongOperationFinished add accessor, the last of the add accessors, with the same
        /// steps.
        /// </summary>
        public void add_OnLongOperationFinished(DIDocumentViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                DIDocumentViewerEvents_SinkHelper helper = new DIDocumentViewerEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is the key for unadvising this helper later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLongOperationFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// OnLongOperationFinished remove accessor, removing one equal subscription if there is
        /// one.
        /// </summary>
        public void remove_OnLongOperationFinished(DIDocumentViewerEvents_OnLongOperationFinishedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aCount; i++)
                    {
                        DIDocumentViewerEvents_SinkHelper helper = (DIDocumentViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers made for OnLongOperationStarted have this field null and do not
                        // match.
                        if ((helper.m_OnLongOperationFinishedDelegate != null) && (helper.m_OnLongOperationFinishedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (aCount == 1)
                            {
                                // After this release no connection point is held until the next
                                // add.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Casts here, so an argument that is not an IConnectionPointContainer throws
        /// InvalidCastException at construction rather than on the first add. No COM call is made
        /// until a handler is attached.
        /// </summary>
        public DIDocumentViewerEvents_EventProvider(Object connectionPointContainer)
        {
            // The weak reference is made with trackResurrection false, so it stops tracking the
            // container once that object is finalized.
            m_wkConnectionPointContainer = new WeakReference((ComTypes.IConnectionPointContainer)connectionPointContainer, false);
        }

        #region IDisposable Members

        /// <summary>
        /// Unadvises every subscription still advised, releases the connection point, and
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            // Taking the same lock as the accessors keeps Dispose from running in the middle of an
            // add or remove.
            lock (this)
            {
                // A null connection point means nothing is advised, so a second Dispose, or a
                // Dispose after every handler was removed, skips all COM calls.
                if (m_ConnectionPoint != null)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // Each remaining cookie is unadvised, whatever event it was for. The list
                        // is not changed while it is being enumerated, only nulled afterwards.
                        foreach (DIDocumentViewerEvents_SinkHelper helper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        m_aEventSinkHelpers = null;
                    }
                    // Released after every Unadvise, since the unadvise calls need the live
                    // connection point.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
            // Called outside the lock; it runs on every Dispose, whether or not anything was
            // released.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
