/*
 * Exposes the events of a COM connection point as .NET events. Each add accessor looks up the
 * connection point on first use (Init), using a weakly held container. It then advises a new sink
 * helper carrying the handler and records the helper and its cookie in one list shared by all
 * events. Each remove accessor finds the first helper holding an equal delegate for its event and
 * unadvises that helper's cookie; once the last helper is gone it releases the connection point
 * and drops the list, so the next add starts over. All accessors and Cleanup lock on the instance,
 * and Dispose unadvises whatever helpers remain.
 */
namespace FineReaderVisualComponents {
    internal sealed partial class DITextValidatorEvents_EventProvider : DITextValidatorEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds the container given to the constructor without keeping it alive (trackResurrection
        /// false). Init reads Target and casts it to look up the connection point, so it relies on
        /// the container still being reachable at the first add.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Every helper currently advised, across all seventeen events, in the order of
        /// subscription. It is null before the first add and again after the last remove or
        /// Cleanup; it is always set and cleared together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found by Init. Add accessors test it for null to decide whether
        /// Init must run; after the last remove or Cleanup it is released and reset to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the interface ID built below and starts an empty helper
        /// list. It is called only from add accessors, while they hold the instance lock and only
        /// when m_ConnectionPoint is null: on the first subscription, and again after the last
        /// remove or Cleanup has released the previous connection point.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsIid;
            // System.Guid(byte[]) requires exactly sixteen bytes and throws ArgumentException for
            // any other length, so the array size and the sixteen assignments below must stay in
            // step.
            byte[] iidBytes = new byte[16];
            iidBytes[0] = 96;
            iidBytes[1] = 74;
            iidBytes[2] = 6;
            iidBytes[3] = 188;
            iidBytes[4] = 186;
            iidBytes[5] = 62;
            iidBytes[6] = 118;
            iidBytes[7] = 65;
            iidBytes[8] = 172;
            iidBytes[9] = 176;
            iidBytes[10] = 193;
            iidBytes[11] = 3;
            iidBytes[12] = 200;
            iidBytes[13] = 247;
            iidBytes[14] = 62;
            iidBytes[15] = 219;
            // The Guid is a local because FindConnectionPoint takes the interface ID by ref; only
            // the connection point it hands back is kept.
            eventsIid = new System.Guid(iidBytes);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsIid, out connectionPoint);
            // The field is assigned only after the lookup returns. If the cast or
            // FindConnectionPoint throws, m_ConnectionPoint stays null, the exception leaves the
            // add accessor after its finally releases the lock, and the next add tries Init again.
            m_ConnectionPoint = connectionPoint;
            // A new empty list replaces whatever was there. Because Init runs only while
            // m_ConnectionPoint is null, the old list is already null at this point, so no advised
            // helper is lost.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every event below uses this same add and remove scheme and differs only in which
        /// delegate field of the helper it sets and compares. Each add advises its own helper, so N
        /// subscriptions across any mix of events give N cookies on one shared connection point.
        /// </summary>
        public event DITextValidatorEvents_OnKeyDownEventHandler OnKeyDown {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                // Monitor.Enter(object, ref bool) sets lockTaken to true only once the monitor is
                // held, so the finally block exits only a lock that was actually acquired.
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Lookup is lazy: nothing touches the container until the first subscription,
                    // and later adds reuse the same connection point and list.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // A fresh helper per subscription gives each handler its own cookie, so one
                    // handler can be unadvised without disturbing the others.
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // Advise registers the helper with the event source and returns the cookie. If
                    // it throws, the helper is never added to the list and the finally block still
                    // releases the lock; a connection point just found by Init stays in place with
                    // an empty list.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is the only handle Unadvise accepts, so it is kept on the helper
                    // for the remove accessor and for Cleanup.
                    sinkHelper.m_dwCookie = cookie;
                    // Only the OnKeyDown field of this helper is assigned. Adding null stores null
                    // here; remove requires a non-null field, so such a helper is never matched
                    // and only Cleanup unadvises it.
                    sinkHelper.m_OnKeyDownDelegate = value;
                    // Helpers are appended, so list order is subscription order and remove scans
                    // the oldest subscriptions first.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removes one subscription: the first helper whose OnKeyDown delegate equals value.
            // Example: list [A with OnKeyDown=h, B with OnChar=g]. Removing h reads count 2; A
            // matches at index 0 and is removed and unadvised, and since 2 > 1 the connection
            // point stays for B. Removing g from OnChar then reads count 1, so after B is
            // unadvised the connection point is released and both fields become null.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // The list is null when nothing was ever added, or after the last helper was
                    // removed or Cleanup ran; the remove then does nothing.
                    if (m_aEventSinkHelpers != null) {
                        // count is read before any removal. The loop breaks right after RemoveAt,
                        // so the shortened list is never indexed with the old count.
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                // Helpers for other events share this list; their add never sets
                                // this field, so the null check below passes over them.
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // Delegate.Equals compares target and method, and for combined
                                // delegates the whole invocation list, so a delegate newly built
                                // from the same instance method still matches. If the same handler
                                // was added twice, one remove drops only the first of its two
                                // helpers.
                                if (sinkHelper.m_OnKeyDownDelegate != null && sinkHelper.m_OnKeyDownDelegate.Equals(value)) {
                                    // RemoveAt shifts later helpers down by one; the loop always
                                    // stops after this branch, so the shift never skips an entry.
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise with the cookie stored at add time detaches this
                                    // one helper from the source.
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count is the size before removal, so count > 1 means at
                                    // least one helper, possibly for another event, still depends
                                    // on the connection point.
                                    if (count > 1) {
                                        break;
                                    }
                                    // This was the only helper left. The runtime wrapper is
                                    // released and both fields are nulled, so the next add to any
                                    // event runs Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // No match at this index. If index reaches count without a match,
                                // the remove leaves the list and connection point unchanged and
                                // raises no error.
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as OnKeyDown, using the helper's m_OnKeyUpDelegate. A KeyDown subscription
        /// and a KeyUp subscription are two separate helpers with two cookies.
        /// </summary>
        public event DITextValidatorEvents_OnKeyUpEventHandler OnKeyUp {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Whichever event is subscribed first triggers Init; a KeyUp add that follows
                    // a KeyDown add reuses the existing connection point.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Only the KeyUp field is set, so this helper can be removed only through
                    // OnKeyUp's remove or by Cleanup.
                    sinkHelper.m_OnKeyUpDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Matches on m_OnKeyUpDelegate only, so passing a handler that was added to OnKeyDown
            // removes nothing here.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnKeyUpDelegate != null && sinkHelper.m_OnKeyUpDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: three helpers for different events; removing the
                                    // KeyUp one reads count 3, so the loop breaks and the other
                                    // two stay advised.
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Subscriptions to OnChar are kept in the helper's m_OnCharDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnCharEventHandler OnChar {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // Advise is called on every add, even when the same handler is already
                    // subscribed; two adds give two helpers and two cookies.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCharDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Drops at most one OnChar subscription per call, so after two adds of the same
            // handler two removes are needed before neither helper remains.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnCharDelegate != null && sinkHelper.m_OnCharDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Reached only when count was 1, so the list is now empty and
                                    // no connection point is held without a subscriber.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnMouseButtonDown handlers go into m_OnMouseButtonDownDelegate; the add and remove steps
        /// match those of OnKeyDown.
        /// </summary>
        public event DITextValidatorEvents_OnMouseButtonDownEventHandler OnMouseButtonDown {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // After Dispose m_ConnectionPoint is null, so an add here runs Init again and
                    // reconnects through the weakly held container.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The delegate is attached after Advise, because the helper must exist before
                    // it can be advised and the cookie is known only afterwards.
                    sinkHelper.m_OnMouseButtonDownDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // With no subscriptions, or after Dispose, the list is null and this remove returns
            // without touching the connection point.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                // A helper created by another event's add fails the null check
                                // here, whatever its own delegate is.
                                if (sinkHelper.m_OnMouseButtonDownDelegate != null && sinkHelper.m_OnMouseButtonDownDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnMouseButtonUp stores its handlers in m_OnMouseButtonUpDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnMouseButtonUpEventHandler OnMouseButtonUp {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // The out argument is zeroed first, and Advise overwrites it with the cookie
                    // the source assigns.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnMouseButtonUpDelegate = value;
                    // The helper joins the shared list only after Advise succeeded, so every
                    // listed helper has a valid cookie for Unadvise.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Scans from index 0: with helpers [X, Y] both holding an equal handler, removing it
            // takes X and leaves Y advised.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnMouseButtonUpDelegate != null && sinkHelper.m_OnMouseButtonUpDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Past this point no helper of any event remains, so releasing
                                    // the wrapper cannot cut off another subscriber.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Handlers for OnMouseDoubleClick are held in m_OnMouseDoubleClickDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // A fresh helper is passed each time, so the source sees one sink per
                    // subscription rather than one per provider.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnMouseDoubleClickDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // A handler that was never added leaves the list and connection point unchanged; the
            // loop simply ends when index reaches count.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnMouseDoubleClickDelegate != null && sinkHelper.m_OnMouseDoubleClickDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Only the final remaining subscription reaches here, leaving
                                    // the provider as it was before its first add.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnMouseMove handlers are kept in m_OnMouseMoveDelegate and follow the shared add and
        /// remove scheme.
        /// </summary>
        public event DITextValidatorEvents_OnMouseMoveEventHandler OnMouseMove {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // m_ConnectionPoint is tested under the lock, so two threads adding at once
                    // cannot both run Init.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnMouseMoveDelegate = value;
                    // The helper carries only this handler; a subscriber to several events gets
                    // one helper per event.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing from OnMouseMove compares only m_OnMouseMoveDelegate, so equal handlers
            // stored on other events are never touched.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnMouseMoveDelegate != null && sinkHelper.m_OnMouseMoveDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // The lock is still held here, so an add on another thread
                                    // waits and then finds m_ConnectionPoint null and runs Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnMouseWheel subscriptions live in m_OnMouseWheelDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnMouseWheelEventHandler OnMouseWheel {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        // Init also creates the list that the Add call below needs, so it must run
                        // before any helper is stored.
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // This assignment happens under the lock, before the helper is visible in the
                    // list to remove accessors or Cleanup.
                    sinkHelper.m_OnMouseWheelDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Takes out the oldest OnMouseWheel helper with an equal delegate, and at most one per
            // call.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnMouseWheelDelegate != null && sinkHelper.m_OnMouseWheelDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // With count 1 the else path runs: the list becomes empty, so
                                    // the connection point and list are dropped too.
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnScroll handlers are stored in m_OnScrollDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnScrollEventHandler OnScroll {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // The cookie returned here is unique to this subscription and is what remove
                    // later passes to Unadvise.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnScrollDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing a combined delegate matches only a helper that was added with an equal
            // combined delegate, not the helpers of its parts.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnScrollDelegate != null && sinkHelper.m_OnScrollDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Keeps the connection point while other helpers are listed;
                                    // only the last removal releases it.
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnSymbolSelected handlers are kept in m_OnSymbolSelectedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnSymbolSelectedEventHandler OnSymbolSelected {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // The first subscription to any event pays for the connection point lookup;
                    // this check skips it afterwards.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnSymbolSelectedDelegate = value;
                    // Appending after the cookie and delegate are set means the stored helper is
                    // complete when the lock is released.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Searches the shared list for the first helper whose m_OnSymbolSelectedDelegate
            // equals value.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnSymbolSelectedDelegate != null && sinkHelper.m_OnSymbolSelectedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Both fields are nulled right after the release, so no later
                                    // call reaches the released wrapper through this object.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnSelectionChanged handlers go into m_OnSelectionChangedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnSelectionChangedEventHandler OnSelectionChanged {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // Advise runs under the instance lock, so a concurrent remove or Cleanup sees
                    // either no helper or a fully recorded one.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnSelectionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removes one OnSelectionChanged subscription; other events' helpers are left in place
            // even if they hold an equal delegate.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnSelectionChangedDelegate != null && sinkHelper.m_OnSelectionChangedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Breaking here leaves the remaining helpers in their original
                                    // relative order.
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnSpellingCompleted handlers are held in m_OnSpellingCompletedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnSpellingCompletedEventHandler OnSpellingCompleted {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // When this is the first subscription after a full release, Init builds a new
                    // list and looks the connection point up again.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnSpellingCompletedDelegate = value;
                    // Each call adds one entry, so the list length equals the number of
                    // outstanding advises across all events.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Each remove undoes exactly one earlier add whose delegate is equal.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnSpellingCompletedDelegate != null && sinkHelper.m_OnSpellingCompletedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Releasing drops this provider's reference to the runtime
                                    // wrapper once no helper is advised through it.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnValidationEvent handlers are kept in m_OnValidationEventDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnValidationEventEventHandler OnValidationEvent {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // If Advise throws here, the lock is still released, no cookie is stored and
                    // the list is unchanged.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnValidationEventDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing after every subscription is gone finds the list null and does nothing.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnValidationEventDelegate != null && sinkHelper.m_OnValidationEventDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: two helpers, one for OnValidationEvent and one for
                                    // OnLocked; removing the first reads count 2, so the OnLocked
                                    // helper keeps the connection point.
                                    if (count > 1) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnActivePageChanged handlers are stored in m_OnActivePageChangedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnActivePageChangedEventHandler OnActivePageChanged {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // The cookie must be saved before the helper is listed, because Cleanup
                    // unadvises listed helpers by their cookies.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnActivePageChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Compares m_OnActivePageChangedDelegate on each listed helper until the first equal
            // one.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnActivePageChangedDelegate != null && sinkHelper.m_OnActivePageChangedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Reached only on the last remaining helper, after it has
                                    // already been taken out of the list and unadvised.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnDocumentChanged handlers are held in m_OnDocumentChangedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnDocumentChangedEventHandler OnDocumentChanged {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Connects on first use, so a provider that never gets a handler never looks
                    // up the connection point.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnDocumentChangedDelegate = value;
                    // The helper stays listed until a remove with an equal delegate or Cleanup
                    // unadvises it.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Only the first equal OnDocumentChanged delegate is removed; later equal ones stay
            // advised.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnDocumentChangedDelegate != null && sinkHelper.m_OnDocumentChangedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // After this an add to any event reconnects, and a remove on
                                    // any event does nothing until then.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnOptionsChanged handlers are kept in m_OnOptionsChangedDelegate.
        /// </summary>
        public event DITextValidatorEvents_OnOptionsChangedEventHandler OnOptionsChanged {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    // Each OnOptionsChanged add costs one Advise call on the shared connection
                    // point.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnOptionsChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removes one matching OnOptionsChanged subscription, or none if no helper holds an
            // equal delegate.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnOptionsChangedDelegate != null && sinkHelper.m_OnOptionsChangedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // The connection point is released only here, when count was
                                    // 1; with more helpers the break above leaves it in place.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnLocked handlers are stored in m_OnLockedDelegate, with the same add and remove scheme
        /// as the other events.
        /// </summary>
        public event DITextValidatorEvents_OnLockedEventHandler OnLocked {
            add {
                DITextValidatorEvents_SinkHelper sinkHelper;
                int cookie;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // As for every event, this null check is what brings the provider back after a
                    // full release.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    sinkHelper = new DITextValidatorEvents_SinkHelper();
                    cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnLockedDelegate = value;
                    // The helper is recorded with its cookie so that Dispose can still unadvise it
                    // if no remove ever arrives.
                    m_aEventSinkHelpers.Add(sinkHelper);
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Takes out the first helper whose m_OnLockedDelegate equals value and unadvises it by
            // its cookie.
            remove {
                int count;
                int index;
                DITextValidatorEvents_SinkHelper sinkHelper;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (m_aEventSinkHelpers != null) {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count) {
                            do {
                                sinkHelper = (DITextValidatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnLockedDelegate != null && sinkHelper.m_OnLockedDelegate.Equals(value)) {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if (count > 1) {
                                        break;
                                    }
                                    // Last helper gone: the wrapper is released and both fields
                                    // reset, matching the state right after construction.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            } while (index < count);
                        }
                    }
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Casting to IConnectionPointContainer makes construction throw InvalidCastException for a
        /// non-null argument that does not implement it; the connection point itself is not looked
        /// up until the first add.
        /// </summary>
        public DITextValidatorEvents_EventProvider(object connectionPointContainer) {
            // Only a weak reference is kept, so the container's lifetime is left to whoever else
            // holds it.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
        }
        /// <summary>
        /// Unadvises every helper still advised and releases the connection point.
        /// </summary>
        private void Cleanup() {
            // Uses the same monitor as the event accessors, so Cleanup cannot interleave with an
            // add or remove on another thread.
            lock (this)
            {
                // The two fields are set and cleared together, so a non-null connection point
                // means the list exists. When it is null (nothing subscribed, or already cleaned
                // up) there is nothing to do, so a second Dispose is harmless.
                if (m_ConnectionPoint != null)
                {
                    // Each remaining helper, of any event, is unadvised by its cookie; the list is
                    // not modified inside the loop, so the foreach enumerator stays valid.
                    foreach (DITextValidatorEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Released only after every Unadvise call, since those go through this
                    // wrapper. The fields are then nulled, so later removes do nothing and a later
                    // add runs Init again.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
        /// <summary>
        /// Unadvises all outstanding subscriptions at once, whatever removes were missed. The
        /// provider stays usable afterwards, because an add reconnects through Init.
        /// </summary>
        public void Dispose() {
            // Cleanup takes the instance lock itself, so Dispose needs no locking of its own.
            Cleanup();
            // Asks the garbage collector not to call a finalizer for this object, since Cleanup
            // has already released the connection point.
            System.GC.SuppressFinalize(this);
        }
    }
}
