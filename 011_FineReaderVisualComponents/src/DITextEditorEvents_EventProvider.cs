/*
 * Connects managed event handlers to a COM object's outgoing event interface through the
 * connection-point protocol. The provider holds the event source only through a weak reference.
 * The first add_ call looks up the connection point, and every add_ call advises a fresh sink
 * helper that carries one delegate and records its cookie in a shared list. Each remove_ call
 * finds the earliest helper whose matching delegate equals the handler and unadvises it by cookie;
 * when that helper was the last one, it releases the connection point so the next add_ looks it up
 * again. Dispose unadvises all remaining helpers at once, and every method locks on the provider
 * instance.
 */
namespace FineReaderVisualComponents
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    internal sealed partial class DITextEditorEvents_EventProvider : DITextEditorEvents_Event, IDisposable
    {
        /// <summary>
        /// One sink helper per successful add_ call, in the order added; each holds one delegate
        /// and the cookie returned by Advise. Null until Init runs, and set back to null when the
        /// last helper is removed or Dispose runs, so the remove_ methods treat null as nothing
        /// registered.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init; null means no sink is advised. The add_ methods test
        /// this field, not the list, to decide whether to run Init. Init, the final remove and
        /// Dispose set this field and the list together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Weak reference to the event source, so this provider does not by itself keep the source
        /// alive. It is read only in Init, so the source must still be reachable whenever an add_
        /// call finds no connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// Called only under the lock, from an add_ method that finds m_ConnectionPoint null, so it
        /// runs once per connect cycle: on the first add and again after a full removal or Dispose.
        /// </summary>
        private void Init()
        {
            // Local target for the out parameter; it reaches the field only after the lookup
            // returns, so a lookup that throws leaves both fields unchanged and the next add_ call
            // retries Init.
            IConnectionPoint ppCP = null;
            // The 16 bytes build the interface ID passed by reference to FindConnectionPoint; the
            // byte-array Guid constructor reads them in the Guid's internal field order, so
            // changing any byte requests a different interface.
            Guid diid = new Guid(new byte[] { 12, 0x65, 0xff, 0xe8, 15, 220, 0xc7, 0x44, 150, 0x19, 10, 0x33, 6, 0xf2, 6, 0x23 });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref diid, out ppCP);
            // Stored before the list is created; both assignments happen inside the same locked
            // call, so no other add_ or remove_ call sees one field set without the other.
            this.m_ConnectionPoint = ppCP;
            // A fresh list each connect cycle, so helpers from an earlier, released connection
            // point never mix with new ones.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers a key-down handler by advising a new sink helper on the connection point.
        /// Every call adds a separate helper, even for a handler already registered, so adding the
        /// same delegate twice needs two remove_OnKeyDown calls to detach both.
        /// </summary>
        public void add_OnKeyDown(DITextEditorEvents_OnKeyDownEventHandler handler)
        {
            // Monitor.Enter sets this to true only once the lock is held, so the finally block
            // exits the monitor only when this call owns it, even if Enter itself is interrupted.
            bool lockTaken = false;
            try
            {
                // Locks on the provider instance, the same monitor that every add_ method, every
                // remove_ method and Dispose use, which serializes all changes to the helper list
                // and connection point.
                Monitor.Enter(this, ref lockTaken);
                // Lazy connect: the first add_ call after construction, after the last removal or
                // after Dispose finds this null and runs Init.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each handler gets its own sink object, so each has its own cookie and can be
                // unadvised alone without touching other handlers.
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the helper joins the list; if it throws, the list is
                // unchanged and the finally block still releases the lock. A connection point that
                // Init found in this same call stays in place with an empty list.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // This cookie is what remove_OnKeyDown and Dispose pass to Unadvise to detach
                // exactly this helper.
                helper.m_dwCookie = pdwCookie;
                // remove_OnKeyDown matches on this field, so it marks which event this helper was
                // registered for.
                helper.m_OnKeyDownDelegate = handler;
                // Appended last, so the list holds only helpers whose Advise succeeded.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exits only when Enter succeeded, which avoids a SynchronizationLockException
                // from releasing a monitor this thread does not hold.
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a key-up handler through the same shared connection point as every other
        /// event. If key-down handlers are already advised, Init is skipped, and only a new helper
        /// is advised and appended.
        /// </summary>
        public void add_OnKeyUp(DITextEditorEvents_OnKeyUpEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the connection point this helper as the sink object; the cookie it
                // returns identifies this one connection and is the only handle later used to undo
                // it.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnKeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a character handler. Each call costs one Advise on the source, so a component
        /// listening to many events holds one helper and one cookie per handler rather than one per
        /// event interface.
        /// </summary>
        public void add_OnChar(DITextEditorEvents_OnCharEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // remove_OnChar compares against this field, so this helper can only be taken out
                // through remove_OnChar or through Dispose.
                helper.m_OnCharDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-button-down handler. A null handler is accepted and advised like any
        /// other, but no remove_ method matches a helper whose delegate is null, so such a helper
        /// stays until Dispose.
        /// </summary>
        public void add_OnMouseButtonDown(DITextEditorEvents_OnMouseButtonDownEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMouseButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-button-up handler. The work runs under the provider's monitor, so
        /// concurrent add_ calls from several threads append helpers one at a time and only the
        /// first of them runs Init.
        /// </summary>
        public void add_OnMouseButtonUp(DITextEditorEvents_OnMouseButtonUpEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMouseButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a double-click handler. If Init throws because the lookup fails, neither field
        /// is set, the finally block still releases the lock, and the next add_ call tries the
        /// lookup again.
        /// </summary>
        public void add_OnMouseDoubleClick(DITextEditorEvents_OnMouseDoubleClickEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMouseDoubleClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-move handler. After a full removal or Dispose has set
        /// m_ConnectionPoint to null, this call reconnects by running Init, which needs the weakly
        /// held source to be alive.
        /// </summary>
        public void add_OnMouseMove(DITextEditorEvents_OnMouseMoveEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-wheel handler. The helper goes at the end of the list, so registration
        /// order is also the order that Dispose unadvises in and that the remove_ methods scan in.
        /// </summary>
        public void add_OnMouseWheel(DITextEditorEvents_OnMouseWheelEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnMouseWheelDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a scroll handler. The delegate is stored as given, so a multicast delegate
        /// becomes one helper and is only matched later by an equal multicast delegate.
        /// </summary>
        public void add_OnScroll(DITextEditorEvents_OnScrollEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnScrollDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a scale handler. Only m_OnScaleDelegate is assigned on the new helper, and
        /// remove_OnScale later looks only at that field to find it.
        /// </summary>
        public void add_OnScale(DITextEditorEvents_OnScaleEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnScaleDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers an editor-block-changed handler. The cookie is written to the helper right
        /// after Advise returns and before the helper is listed, so every listed helper carries the
        /// cookie that Unadvise needs.
        /// </summary>
        public void add_OnEditorBlockChanged(DITextEditorEvents_OnEditorBlockChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnEditorBlockChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a symbol-selected handler. It creates the connection point first when none is
        /// held; otherwise it reuses the existing one, whatever events the present helpers serve.
        /// </summary>
        public void add_OnSymbolSelected(DITextEditorEvents_OnSymbolSelectedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnSymbolSelectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers an active-page-changed handler. Adding the same delegate twice advises two
        /// helpers with two cookies; each remove_OnActivePageChanged call then detaches one of
        /// them, the earlier registration first.
        /// </summary>
        public void add_OnActivePageChanged(DITextEditorEvents_OnActivePageChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnActivePageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers an active-page-changing handler. Registration and removal pair by delegate
        /// type, so a handler added here is not found by remove_OnActivePageChanged, because
        /// delegates of different types are never equal.
        /// </summary>
        public void add_OnActivePageChanging(DITextEditorEvents_OnActivePageChangingEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnActivePageChangingDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers an options-changed handler using the same sequence as every add_ method: take
        /// the lock, run Init if needed, Advise, record the cookie, set the delegate, append.
        /// </summary>
        public void add_OnOptionsChanged(DITextEditorEvents_OnOptionsChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnOptionsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a locked-event handler. If Advise throws, the exception reaches the caller
        /// after the lock is released and nothing is appended, so no remove call is needed to undo
        /// the failed add.
        /// </summary>
        public void add_OnLocked(DITextEditorEvents_OnLockedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnLockedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a long-operation-started handler. The list grows by one per successful call
        /// and shrinks only through remove_ calls, so its length matches the number of advises this
        /// provider still holds.
        /// </summary>
        public void add_OnLongOperationStarted(DITextEditorEvents_OnLongOperationStartedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnLongOperationStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a long-operation-finished handler. Like every add_ method, it leaves the
        /// connection point held until the list empties through remove_ calls or until Dispose
        /// runs.
        /// </summary>
        public void add_OnLongOperationFinished(DITextEditorEvents_OnLongOperationFinishedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                DITextEditorEvents_SinkHelper helper = new DITextEditorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnLongOperationFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches the first registered helper whose key-down delegate equals the handler. A
        /// handler that was never added, or a null handler, matches nothing, and the call returns
        /// without any change.
        /// </summary>
        public void remove_OnKeyDown(DITextEditorEvents_OnKeyDownEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // Null means nothing is advised: no add_ call has run yet, the last helper was
                // already removed, or Dispose has run. In each of these cases the method does
                // nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Captured before any removal. The loop returns right after RemoveAt, so the
                    // stale count is never used to index the shortened list.
                    int count = this.m_aEventSinkHelpers.Count;
                    // Scans from index 0, so when the same handler was added more than once, the
                    // earliest registration is removed first.
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnKeyDownEventHandler onKeyDownDelegate = sinkHelper.m_OnKeyDownDelegate;
                        // Delegate equality compares type, target and method, so a new delegate
                        // built from the same method on the same instance matches the one added
                        // earlier.
                        if ((onKeyDownDelegate != null) && onKeyDownDelegate.Equals(handler))
                        {
                            // The helper leaves the list before Unadvise; if Unadvise throws, the
                            // helper is already gone, the release below is skipped, and the
                            // exception reaches the caller after the lock is freed.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Stops the source from calling this helper, using the cookie saved
                            // when it was advised.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before removal, so count <= 1 means the list is
                            // now empty. Example: with two handlers added, removing one sees count
                            // 2 and keeps the connection point; removing the other sees count 1
                            // and releases it.
                            if (count <= 1)
                            {
                                // Drops the runtime callable wrapper's reference to the connection
                                // point; the field is cleared next so no later call uses the
                                // released wrapper.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing both fields makes the next add_ call run Init again and
                                // the next remove_ call return early at the null check.
                                this.m_aEventSinkHelpers = null;
                            }
                            // Returns after the first match, so one call removes at most one
                            // helper.
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches the earliest helper whose key-up delegate equals the handler. Helpers serving
        /// other events are passed over even if they wrap the same method, because delegates of
        /// different types are never equal.
        /// </summary>
        public void remove_OnKeyUp(DITextEditorEvents_OnKeyUpEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnKeyUpEventHandler onKeyUpDelegate = sinkHelper.m_OnKeyUpDelegate;
                        if ((onKeyUpDelegate != null) && onKeyUpDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one character handler. Example: with helpers [A key-down, B char, C char],
        /// removing B's handler skips A at index 0, matches at index 1, removes it and unadvises
        /// B's cookie; count was 3, so the connection point stays and the list becomes [A, C].
        /// </summary>
        public void remove_OnChar(DITextEditorEvents_OnCharEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnCharEventHandler onCharDelegate = sinkHelper.m_OnCharDelegate;
                        if ((onCharDelegate != null) && onCharDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one mouse-button-down handler. When the list is null no scan happens at all, so
        /// removing before any add, or again after the last helper is gone, changes nothing.
        /// </summary>
        public void remove_OnMouseButtonDown(DITextEditorEvents_OnMouseButtonDownEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnMouseButtonDownEventHandler onMouseButtonDownDelegate = sinkHelper.m_OnMouseButtonDownDelegate;
                        if ((onMouseButtonDownDelegate != null) && onMouseButtonDownDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one mouse-button-up handler by cookie. Removing the only remaining helper,
        /// whatever event it serves, releases the shared connection point, so the next add_ call
        /// for any event reconnects through Init.
        /// </summary>
        public void remove_OnMouseButtonUp(DITextEditorEvents_OnMouseButtonUpEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnMouseButtonUpEventHandler onMouseButtonUpDelegate = sinkHelper.m_OnMouseButtonUpDelegate;
                        if ((onMouseButtonUpDelegate != null) && onMouseButtonUpDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one double-click handler. The loop bound is the count read before the scan;
        /// because the method returns right after RemoveAt, the shift of later entries never
        /// affects the scan.
        /// </summary>
        public void remove_OnMouseDoubleClick(DITextEditorEvents_OnMouseDoubleClickEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnMouseDoubleClickEventHandler onMouseDoubleClickDelegate = sinkHelper.m_OnMouseDoubleClickDelegate;
                        if ((onMouseDoubleClickDelegate != null) && onMouseDoubleClickDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one mouse-move handler. A multicast delegate only equals one with an equal
        /// invocation list, so passing a single part of a combined delegate that was added as a
        /// whole finds nothing.
        /// </summary>
        public void remove_OnMouseMove(DITextEditorEvents_OnMouseMoveEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnMouseMoveEventHandler onMouseMoveDelegate = sinkHelper.m_OnMouseMoveDelegate;
                        if ((onMouseMoveDelegate != null) && onMouseMoveDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one mouse-wheel handler. Each list entry is cast to the helper type; the cast
        /// holds because the add_ methods append only helpers to this list.
        /// </summary>
        public void remove_OnMouseWheel(DITextEditorEvents_OnMouseWheelEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnMouseWheelEventHandler onMouseWheelDelegate = sinkHelper.m_OnMouseWheelDelegate;
                        if ((onMouseWheelDelegate != null) && onMouseWheelDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one scroll handler. Equals is called on the stored delegate, not on the
        /// argument, so passing a null handler never matches and never throws.
        /// </summary>
        public void remove_OnScroll(DITextEditorEvents_OnScrollEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnScrollEventHandler onScrollDelegate = sinkHelper.m_OnScrollDelegate;
                        if ((onScrollDelegate != null) && onScrollDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one scale handler. A match removes the entry, unadvises its cookie and, when it
        /// was the last entry, releases the connection point, all before the lock is released.
        /// </summary>
        public void remove_OnScale(DITextEditorEvents_OnScaleEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnScaleEventHandler onScaleDelegate = sinkHelper.m_OnScaleDelegate;
                        if ((onScaleDelegate != null) && onScaleDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one editor-block-changed handler. Only the first equal delegate in registration
        /// order is taken; any later duplicate stays advised until another call or Dispose.
        /// </summary>
        public void remove_OnEditorBlockChanged(DITextEditorEvents_OnEditorBlockChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnEditorBlockChangedEventHandler onEditorBlockChangedDelegate = sinkHelper.m_OnEditorBlockChangedDelegate;
                        if ((onEditorBlockChangedDelegate != null) && onEditorBlockChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one symbol-selected handler. While helpers for other events are still listed,
        /// count stays above 1, so only this helper's advise is undone and the connection point
        /// remains.
        /// </summary>
        public void remove_OnSymbolSelected(DITextEditorEvents_OnSymbolSelectedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnSymbolSelectedEventHandler onSymbolSelectedDelegate = sinkHelper.m_OnSymbolSelectedDelegate;
                        if ((onSymbolSelectedDelegate != null) && onSymbolSelectedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one active-page-changed handler. If the same delegate was registered twice, two
        /// calls are needed: the first takes the earlier registration and the second the later one.
        /// </summary>
        public void remove_OnActivePageChanged(DITextEditorEvents_OnActivePageChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnActivePageChangedEventHandler onActivePageChangedDelegate = sinkHelper.m_OnActivePageChangedDelegate;
                        if ((onActivePageChangedDelegate != null) && onActivePageChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one active-page-changing handler, matching only on
        /// m_OnActivePageChangingDelegate, so a helper added through another event's add_ method is
        /// never taken here.
        /// </summary>
        public void remove_OnActivePageChanging(DITextEditorEvents_OnActivePageChangingEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnActivePageChangingEventHandler onActivePageChangingDelegate = sinkHelper.m_OnActivePageChangingDelegate;
                        if ((onActivePageChangingDelegate != null) && onActivePageChangingDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one options-changed handler. When none matches, the loop runs to the end and
        /// the method leaves the list and the connection point as they were.
        /// </summary>
        public void remove_OnOptionsChanged(DITextEditorEvents_OnOptionsChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnOptionsChangedEventHandler onOptionsChangedDelegate = sinkHelper.m_OnOptionsChangedDelegate;
                        if ((onOptionsChangedDelegate != null) && onOptionsChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one locked-event handler. m_ConnectionPoint is used here without its own null
        /// check, relying on Init, the final removal and Dispose to set and clear it together with
        /// the list.
        /// </summary>
        public void remove_OnLocked(DITextEditorEvents_OnLockedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnLockedEventHandler onLockedDelegate = sinkHelper.m_OnLockedDelegate;
                        if ((onLockedDelegate != null) && onLockedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one long-operation-started handler. Example: with a single helper registered,
        /// count is 1, so after RemoveAt and Unadvise the connection point is released and both
        /// fields become null.
        /// </summary>
        public void remove_OnLongOperationStarted(DITextEditorEvents_OnLongOperationStartedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnLongOperationStartedEventHandler longOperationStartedDelegate = sinkHelper.m_OnLongOperationStartedDelegate;
                        if ((longOperationStartedDelegate != null) && longOperationStartedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Detaches one long-operation-finished handler. Like every remove_ method, it takes at
        /// most one helper per call and releases the connection point only when that helper was the
        /// last one.
        /// </summary>
        public void remove_OnLongOperationFinished(DITextEditorEvents_OnLongOperationFinishedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DITextEditorEvents_SinkHelper sinkHelper = (DITextEditorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        DITextEditorEvents_OnLongOperationFinishedEventHandler longOperationFinishedDelegate = sinkHelper.m_OnLongOperationFinishedDelegate;
                        if ((longOperationFinishedDelegate != null) && longOperationFinishedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores only a weak reference to the source; no connection is made until the first add_
        /// call. The cast runs now, so an object without IConnectionPointContainer fails here with
        /// InvalidCastException, while a null argument is accepted and stored as a null target.
        /// </summary>
        public DITextEditorEvents_EventProvider(object ConnectionPointContainerObj)
        {
            // false makes this a short weak reference, whose Target becomes null as soon as the
            // source is unreachable.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ConnectionPointContainerObj, false);
        }

        /// <summary>
        /// Detaches all remaining helpers regardless of which event they serve. A second call finds
        /// m_ConnectionPoint null and does no COM work. Because the fields end up null, a later
        /// add_ call reconnects through Init.
        /// </summary>
        public void Dispose()
        {
            // Unadvises every sink and releases the connection point now. SuppressFinalize then
            // keeps the garbage collector from running the finalizer's cleanup a second time.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // Null when never connected, already fully removed or already disposed; then there
                // are no helpers to unadvise.
                if (this.m_ConnectionPoint != null)
                {
                    // Walks the helpers in registration order and unadvises each by its cookie;
                    // the list is not modified during the walk and is only dropped afterwards.
                    foreach (DITextEditorEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Released only after all cookies have been unadvised, because Unadvise is
                    // called on this same connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
            // Runs outside the lock and also when nothing was connected.
            GC.SuppressFinalize(this);
        }
    }
}
