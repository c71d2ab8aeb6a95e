/*
 * Bridges a COM connection point to .NET-style add and remove accessors for the zoom viewer's
 * outgoing event interface. Each add connects lazily through Init. It then advises a fresh
 * IZoomViewerEvents_SinkHelper that carries just that one handler and appends the helper, with its
 * cookie, to a list shared by all events. Each remove finds the first helper whose field for the
 * same event equals the handler and unadvises its cookie. If that helper was the last one of any
 * kind, the remove also releases the connection point, so the next add starts over. Dispose
 * unadvises whatever remains, and a lock on the instance serializes all of these steps.
 */
#pragma warning disable CS1591

namespace FineReaderVisualComponents {
    internal sealed partial class IZoomViewerEvents_EventProvider : global::System.IDisposable, global::FineReaderVisualComponents.IZoomViewerEvents_Event {
        /// <summary>
        /// Holds the container passed to the constructor without keeping it alive; only Init reads
        /// Target, and if the container has been collected by then, Target is null and the call in
        /// Init throws a NullReferenceException.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Ordered list of every advised helper across all events, one per successful add; it is
        /// null until the first Init and again after the last helper is removed or Dispose runs,
        /// and the remove methods test it for null before searching.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The one connection point all helpers are advised on; null means not connected and makes
        /// the next add call Init, and it is set back to null right after ReleaseComObject so no
        /// later call goes through the released wrapper.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the event connection point on the weakly held container and starts a new, empty
        /// helper list; it runs only from the add methods, under their lock, and only while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            #region Variable Declarations
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            global::System.Guid local_IID_IZoomViewerEvents;
            #endregion

            #region IID Initialization
            // The interface ID of the event interface, built from sixteen bytes with the Guid
            // byte-array constructor; FindConnectionPoint takes it by reference, so it must be
            // held in an assignable local.
            local_IID_IZoomViewerEvents = new global::System.Guid(
                new byte[] {
                    0x99,
                    0xff,
                    0x1b,
                    0x7b,
                    0x62,
                    0xde,
                    0x07,
                    0x4e,
                    0xb0,
                    0xda,
                    0x88,
                    0xb3,
                    0x32,
                    0x77,
                    0x2f,
                    0x9b
                });
            #endregion
            // The out parameter overwrites this value. Under the standard interop declaration, a
            // failing HRESULT from FindConnectionPoint on the next line, such as no connection
            // point for this IID, arrives as an exception before either field is touched.
            connectionPoint = null;
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref local_IID_IZoomViewerEvents, out connectionPoint);
            // Stored only after the lookup returns, so an exception above leaves m_ConnectionPoint
            // null and the next add tries Init again.
            m_ConnectionPoint = connectionPoint;
            // A fresh list pairs with the fresh connection point; cookies are never carried over
            // from an earlier connection, because the list is only dropped together with the
            // connection point.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one OnActivePageChanged handler by advising a dedicated helper, in the steps
        /// every add here repeats: connect if needed, Advise, record cookie and delegate, append to
        /// the list, all under the instance lock.
        /// </summary>
        public void add_OnActivePageChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnActivePageChangedEventHandler handler){
            // Locking the provider itself makes add, remove and Dispose mutually exclusive, so
            // Init never runs twice at once and the list is never read while another thread
            // changes it.
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                // A null connection point means no add has connected yet, the last helper was
                // removed, or Dispose ran; in each case Init reconnects and starts an empty list.
                if(m_ConnectionPoint == null){
                    Init();
                }
                // Each subscription gets its own helper and its own Advise, rather than sharing
                // one sink, so each handler can later be unadvised by its own cookie without
                // touching the others.
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                // If Advise throws, the helper is never stored, so the list matches what the
                // connection point holds; the work Init did stays in place for the next add.
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                // The cookie identifies this one advise; remove and Dispose pass it back to
                // Unadvise, so it is recorded before the helper joins the list.
                eventSinkHelper.m_dwCookie = dwCookie;
                // Only this event's delegate field is assigned; remove methods match a helper
                // solely through the field for their own event, so this helper is found only by
                // remove_OnActivePageChanged.
                eventSinkHelper.m_OnActivePageChangedDelegate = handler;
                // Appending keeps subscription order, which is the order in which the remove
                // methods search for a match.
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Undoes one earlier add of an equal handler. It walks the shared list from the front,
        /// takes the first helper whose OnActivePageChanged delegate equals the handler, drops it
        /// and unadvises its cookie. With no match it changes nothing.
        /// </summary>
        public void remove_OnActivePageChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnActivePageChangedEventHandler handler){
            lock(this){
                #region remove
                // A null list means nothing is connected, before the first add or after the last
                // removal or Dispose, so removing then is a no-op rather than an error.
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    // eventCount is the size of the whole list, counting helpers of every event
                    // and not only this one; it is read once, so after a RemoveAt it is one larger
                    // than the real count.
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // The null test skips helpers created for other events, whose field here
                        // was never assigned; Delegate.Equals compares target and method, so a
                        // separately created delegate for the same method and object still
                        // matches, and a null handler never does.
                        if(((eventSinkHelper.m_OnActivePageChangedDelegate != null) && ((eventSinkHelper.m_OnActivePageChangedDelegate.Equals(handler) != false)))){
                            // The helper leaves the list before Unadvise, so if Unadvise throws,
                            // the helper is already gone and Dispose will not try its cookie
                            // again.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // A total above one means other helpers stay advised, so the
                            // connection point is kept. Example: a list of 3 with the match at
                            // index 1 leaves two after RemoveAt, eventCount is still 3, and the
                            // method stops here. Both branches break, since later indices have
                            // shifted and eventCount is stale.
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                // Reached only when the removed helper was the whole list
                                // (eventCount 1). The wrapper for the connection point is
                                // released, and both fields are nulled so the next add runs Init
                                // and fetches a new one.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Subscribing the same handler twice for OnAnalyzePage is not prevented: each call advises
        /// its own helper with its own cookie, so two listed helpers then hold that handler.
        /// </summary>
        public void add_OnAnalyzePage(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzePageEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnAnalyzePageDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example with duplicates: after two adds of h the list holds [A(h), B(h)]; one remove of
        /// h takes A at index 0 and breaks, leaving B advised, so a second remove is needed to undo
        /// the second add.
        /// </summary>
        public void remove_OnAnalyzePage(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzePageEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnAnalyzePageDelegate != null) && ((eventSinkHelper.m_OnAnalyzePageDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// A null handler is accepted for OnAnalyzeRegion: the helper is still advised and listed,
        /// with a null delegate field.
        /// </summary>
        public void add_OnAnalyzeRegion(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzeRegionEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnAnalyzeRegionDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Removes only the earliest OnAnalyzeRegion helper whose delegate equals the argument;
        /// later equal entries remain listed and advised.
        /// </summary>
        public void remove_OnAnalyzeRegion(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzeRegionEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Because this test requires a non-null field, a helper added with a null
                        // handler is never matched here; it stays advised until Dispose unadvises
                        // it.
                        if(((eventSinkHelper.m_OnAnalyzeRegionDelegate != null) && ((eventSinkHelper.m_OnAnalyzeRegionDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// An exception from Init or Advise leaves OnAnalyzeTable unsubscribed; the lock statement
        /// releases the monitor as the exception propagates, and no helper is added to the list.
        /// </summary>
        public void add_OnAnalyzeTable(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzeTableEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnAnalyzeTableDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Given a handler that was never added for OnAnalyzeTable, this walks the whole list
        /// without a match and returns with the list and connection point unchanged.
        /// </summary>
        public void remove_OnAnalyzeTable(global::FineReaderVisualComponents.IZoomViewerEvents_OnAnalyzeTableEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    // Example: list [X(OnChar), Y(OnAnalyzeTable h)] gives eventCount 2; X's
                    // OnAnalyzeTable field is null so X is skipped, and Y matches at index 1.
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnAnalyzeTableDelegate != null) && ((eventSinkHelper.m_OnAnalyzeTableDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Once connected, the connection point is held by a strong reference, so OnBlockAdded
        /// subscriptions made now keep working even if the weakly held container is collected
        /// later; only a future Init needs the container.
        /// </summary>
        public void add_OnBlockAdded(global::FineReaderVisualComponents.IZoomViewerEvents_OnBlockAddedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBlockAddedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Matching for OnBlockAdded uses Delegate.Equals, so the argument must name the same
        /// method on the same target. A multicast delegate equals only one with the same invocation
        /// list, so removing one part of a combined delegate that was added as a whole finds no
        /// match.
        /// </summary>
        public void remove_OnBlockAdded(global::FineReaderVisualComponents.IZoomViewerEvents_OnBlockAddedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnBlockAddedDelegate != null) && ((eventSinkHelper.m_OnBlockAddedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: two OnBlockAdded helpers and no others; the first remove
                            // sees eventCount 2 and keeps the connection, the second sees 1 and
                            // releases it.
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Adding for OnBlockSelectionChanged after Dispose or after the last removal reconnects
        /// through Init, because both of those paths leave m_ConnectionPoint null.
        /// </summary>
        public void add_OnBlockSelectionChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnBlockSelectionChangedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnBlockSelectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Removing for OnBlockSelectionChanged after Dispose, or before any add, finds
        /// m_aEventSinkHelpers null and returns at once.
        /// </summary>
        public void remove_OnBlockSelectionChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnBlockSelectionChangedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnBlockSelectionChangedDelegate != null) && ((eventSinkHelper.m_OnBlockSelectionChangedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Setting the list to null, instead of keeping an empty one, is
                                // what tells later removes that nothing is connected and lets the
                                // next Init start a fresh list.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Every add, this one for OnChangeBlockType included, puts one helper into the single list
        /// shared by all events, so the list's length is the total number of live advises on the
        /// connection point.
        /// </summary>
        public void add_OnChangeBlockType(global::FineReaderVisualComponents.IZoomViewerEvents_OnChangeBlockTypeEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnChangeBlockTypeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Release depends on the total across all events, not on OnChangeBlockType alone: removing
        /// the last OnChangeBlockType handler while an OnChar handler is still listed keeps the
        /// connection point.
        /// </summary>
        public void remove_OnChangeBlockType(global::FineReaderVisualComponents.IZoomViewerEvents_OnChangeBlockTypeEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // A helper made for a different event is passed over here, because this
                        // expression reads only the OnChangeBlockType field of each helper.
                        if(((eventSinkHelper.m_OnChangeBlockTypeDelegate != null) && ((eventSinkHelper.m_OnChangeBlockTypeDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The cookie starts at zero only so the local has a value; Advise sets it, and the stored
        /// value is what later identifies this OnChar subscription to Unadvise.
        /// </summary>
        public void add_OnChar(global::FineReaderVisualComponents.IZoomViewerEvents_OnCharEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnCharDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Removes one OnChar subscription per call; to drop every copy of a handler added several
        /// times, call it once for each add.
        /// </summary>
        public void remove_OnChar(global::FineReaderVisualComponents.IZoomViewerEvents_OnCharEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnCharDelegate != null) && ((eventSinkHelper.m_OnCharDelegate.Equals(handler) != false)))){
                            // RemoveAt shifts each later helper one index down, which is why the
                            // loop stops right after a removal: going on with i + 1 would skip the
                            // shifted helper, and since eventCount is stale the final iteration
                            // would index past the shortened list.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The null check and the assignment inside Init run under the same lock, so two threads
        /// adding OnDeleteBlocks handlers at once cannot both connect.
        /// </summary>
        public void add_OnDeleteBlocks(global::FineReaderVisualComponents.IZoomViewerEvents_OnDeleteBlocksEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnDeleteBlocksDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Only the OnDeleteBlocks field is compared, and the first matching index wins; Unadvise
        /// receives that helper's cookie, not the handler.
        /// </summary>
        public void remove_OnDeleteBlocks(global::FineReaderVisualComponents.IZoomViewerEvents_OnDeleteBlocksEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnDeleteBlocksDelegate != null) && ((eventSinkHelper.m_OnDeleteBlocksDelegate.Equals(handler) != false)))){
                            // The cookie saved at add time belongs to this exact helper, so only
                            // this subscription is disconnected while the other advises on the
                            // same connection point stay in place.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Until the first add for any event, OnLocked included, no connection point is looked up;
        /// constructing the provider does nothing beyond creating the weak reference.
        /// </summary>
        public void add_OnLocked(global::FineReaderVisualComponents.IZoomViewerEvents_OnLockedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnLockedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: list [A(OnLocked h), B(OnScroll g), C(OnLocked h)] and remove h: eventCount is
        /// 3, A matches at index 0, is removed and unadvised, and the loop stops with [B, C] left.
        /// </summary>
        public void remove_OnLocked(global::FineReaderVisualComponents.IZoomViewerEvents_OnLockedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnLockedDelegate != null) && ((eventSinkHelper.m_OnLockedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                // Continuing that example: removing g sees eventCount 2 and keeps
                                // the connection; removing h then sees eventCount 1 and reaches
                                // this release.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Appending means an OnAfterDblClick helper added now is found after any earlier helper
        /// holding an equal delegate.
        /// </summary>
        public void add_OnAfterDblClick(global::FineReaderVisualComponents.IZoomViewerEvents_OnAfterDblClickEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnAfterDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// The loop bound is fixed when the method starts; since the loop ends at the first
        /// removal, the stale bound is never used to read past the list.
        /// </summary>
        public void remove_OnAfterDblClick(global::FineReaderVisualComponents.IZoomViewerEvents_OnAfterDblClickEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnAfterDblClickDelegate != null) && ((eventSinkHelper.m_OnAfterDblClickDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // eventCount includes the helper just removed, so this test asks
                            // whether any other helper was listed before the removal.
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Each OnKeyDown add is all-or-nothing with respect to the list: either the helper is
        /// advised and listed, or, if Advise throws, it is neither.
        /// </summary>
        public void add_OnKeyDown(global::FineReaderVisualComponents.IZoomViewerEvents_OnKeyDownEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnKeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// m_ConnectionPoint itself is not tested here; the code relies on the list and the
        /// connection point being null together, which Init, the release branch and Dispose each
        /// keep true.
        /// </summary>
        public void remove_OnKeyDown(global::FineReaderVisualComponents.IZoomViewerEvents_OnKeyDownEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnKeyDownDelegate != null) && ((eventSinkHelper.m_OnKeyDownDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                // ReleaseComObject lowers the reference count of the runtime
                                // callable wrapper; nulling the field next ensures no later Advise
                                // or Unadvise goes through the released wrapper.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Handlers for OnKeyUp and OnKeyDown sit in separate helpers even when they come from the
        /// same subscriber, so each can be removed without affecting the other.
        /// </summary>
        public void add_OnKeyUp(global::FineReaderVisualComponents.IZoomViewerEvents_OnKeyUpEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// An OnKeyUp remove never matches a handler that was added under another event, since only
        /// the OnKeyUp field of each helper is read.
        /// </summary>
        public void remove_OnKeyUp(global::FineReaderVisualComponents.IZoomViewerEvents_OnKeyUpEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnKeyUpDelegate != null) && ((eventSinkHelper.m_OnKeyUpDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs while the connection point is still held; in the
                            // last-helper case the release below comes after it, which is the
                            // order Unadvise needs.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Init runs before the helper is created, so a failing lookup for OnLongOperationFinished
        /// throws before any helper exists and nothing is left to clean up.
        /// </summary>
        public void add_OnLongOperationFinished(global::FineReaderVisualComponents.IZoomViewerEvents_OnLongOperationFinishedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnLongOperationFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// A list that exists but is empty makes the loop run zero times; in the shown code the
        /// list is nulled when it empties, so that state arises only after Init succeeded and the
        /// following Advise failed.
        /// </summary>
        public void remove_OnLongOperationFinished(global::FineReaderVisualComponents.IZoomViewerEvents_OnLongOperationFinishedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnLongOperationFinishedDelegate != null) && ((eventSinkHelper.m_OnLongOperationFinishedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The helper is advised as the sink and also kept in the list, so this provider holds a
        /// reference to each OnLongOperationStarted helper for as long as it stays subscribed.
        /// </summary>
        public void add_OnLongOperationStarted(global::FineReaderVisualComponents.IZoomViewerEvents_OnLongOperationStartedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnLongOperationStartedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// A removal here can release the connection point shared by all events, but only when it
        /// removes the single remaining helper, so no other subscription is cut off by it.
        /// </summary>
        public void remove_OnLongOperationStarted(global::FineReaderVisualComponents.IZoomViewerEvents_OnLongOperationStartedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnLongOperationStartedDelegate != null) && ((eventSinkHelper.m_OnLongOperationStartedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: with eventCount 2 the match breaks here after RemoveAt
                            // leaves one helper, which stays advised on the same connection point.
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// A handler added for OnMouseButtonDown is referenced through its helper in the list, so
        /// its target object stays reachable until the matching remove or Dispose.
        /// </summary>
        public void add_OnMouseButtonDown(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseButtonDownEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMouseButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// The search follows list order, so with duplicates the oldest OnMouseButtonDown
        /// subscription is the one removed.
        /// </summary>
        public void remove_OnMouseButtonDown(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseButtonDownEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnMouseButtonDownDelegate != null) && ((eventSinkHelper.m_OnMouseButtonDownDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// No add looks at existing helpers; an OnMouseButtonUp subscription costs one Advise
        /// however many helpers are already listed.
        /// </summary>
        public void add_OnMouseButtonUp(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseButtonUpEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMouseButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// If Unadvise throws for an OnMouseButtonUp helper, the helper is already out of the list;
        /// in the last-helper case the release and nulling below are then skipped, leaving the
        /// connection point held and the list present but empty.
        /// </summary>
        public void remove_OnMouseButtonUp(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseButtonUpEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnMouseButtonUpDelegate != null) && ((eventSinkHelper.m_OnMouseButtonUpDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                // Here eventCount was 1, so the list is already empty; dropping it
                                // instead of keeping it lets the next add's Init create a fresh
                                // one.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// OnMouseDoubleClick and OnAfterDblClick are separate delegate fields; a handler added
        /// through one is never removed through the other's remove method.
        /// </summary>
        public void add_OnMouseDoubleClick(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseDoubleClickEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMouseDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: list [A(OnMouseDoubleClick h)] and remove h: eventCount 1, A matches at 0,
        /// RemoveAt empties the list, Unadvise uses A's cookie, and the else branch releases the
        /// connection point.
        /// </summary>
        public void remove_OnMouseDoubleClick(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseDoubleClickEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnMouseDoubleClickDelegate != null) && ((eventSinkHelper.m_OnMouseDoubleClickDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Each OnMouseMove add advises one more sink on the same connection point, so n adds
        /// across all events leave n separate advises outstanding until they are removed.
        /// </summary>
        public void add_OnMouseMove(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseMoveEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// The list is null-checked first because the release branch of any remove, or Dispose, can
        /// null it while the provider is still in use.
        /// </summary>
        public void remove_OnMouseMove(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseMoveEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnMouseMoveDelegate != null) && ((eventSinkHelper.m_OnMouseMoveDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// If OnMouseWheel is the first subscription after a release and the weakly held container
        /// has been collected, Target is null and Init throws a NullReferenceException before any
        /// helper is created.
        /// </summary>
        public void add_OnMouseWheel(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseWheelEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnMouseWheelDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Equals is called on the stored delegate, not on the argument, so a null argument raises
        /// no exception and simply never matches.
        /// </summary>
        public void remove_OnMouseWheel(global::FineReaderVisualComponents.IZoomViewerEvents_OnMouseWheelEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnMouseWheelDelegate != null) && ((eventSinkHelper.m_OnMouseWheelDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The OnProgress handler is stored as given, without wrapping, so remove has to receive an
        /// equal delegate to find it.
        /// </summary>
        public void add_OnProgress(global::FineReaderVisualComponents.IZoomViewerEvents_OnProgressEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnProgressDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// A lambda written again at the remove call compiles to a different method, so an
        /// OnProgress handler added as a lambda can only be removed by keeping and passing back the
        /// delegate that was added.
        /// </summary>
        public void remove_OnProgress(global::FineReaderVisualComponents.IZoomViewerEvents_OnProgressEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnProgressDelegate != null) && ((eventSinkHelper.m_OnProgressDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Cookie, delegate and list entry are all recorded before the lock is released, so no
        /// remove can see an OnReadBlocks helper that lacks its cookie.
        /// </summary>
        public void add_OnReadBlocks(global::FineReaderVisualComponents.IZoomViewerEvents_OnReadBlocksEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReadBlocksDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: list [A(OnReadPage), B(OnReadBlocks h)] and remove h: A's OnReadBlocks field is
        /// null so A is skipped, B matches at index 1, eventCount 2 keeps the connection, and A
        /// remains listed.
        /// </summary>
        public void remove_OnReadBlocks(global::FineReaderVisualComponents.IZoomViewerEvents_OnReadBlocksEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnReadBlocksDelegate != null) && ((eventSinkHelper.m_OnReadBlocksDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Adding an OnReadPage handler while other subscriptions exist reuses the connection point
        /// found by the earlier Init; only the first add after a disconnection calls Init.
        /// </summary>
        public void add_OnReadPage(global::FineReaderVisualComponents.IZoomViewerEvents_OnReadPageEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnReadPageDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// A subscriber that handles both OnReadPage and OnReadBlocks holds two helpers, so
        /// removing from one event leaves the other subscription advised.
        /// </summary>
        public void remove_OnReadPage(global::FineReaderVisualComponents.IZoomViewerEvents_OnReadPageEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnReadPageDelegate != null) && ((eventSinkHelper.m_OnReadPageDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The handler's value is not inspected; OnScale handlers bound to any target, or to static
        /// methods, are stored in the helper as they are.
        /// </summary>
        public void add_OnScale(global::FineReaderVisualComponents.IZoomViewerEvents_OnScaleEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnScaleDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Returns nothing, so callers cannot tell a removal that found an OnScale handler from one
        /// that changed nothing.
        /// </summary>
        public void remove_OnScale(global::FineReaderVisualComponents.IZoomViewerEvents_OnScaleEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnScaleDelegate != null) && ((eventSinkHelper.m_OnScaleDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The OnScroll helper is created only after the connection point is known, so a failed
        /// Init never leaves an unadvised helper behind.
        /// </summary>
        public void add_OnScroll(global::FineReaderVisualComponents.IZoomViewerEvents_OnScrollEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnScrollDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Breaking right after the match also stops a handler added twice for OnScroll from being
        /// unadvised twice in one call; the second copy waits for another remove.
        /// </summary>
        public void remove_OnScroll(global::FineReaderVisualComponents.IZoomViewerEvents_OnScrollEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnScrollDelegate != null) && ((eventSinkHelper.m_OnScrollDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The list is non-null whenever the connection point is, since Init sets both and every
        /// release clears both, so the Add below has a list to append the OnSelectTool helper to.
        /// </summary>
        public void add_OnSelectTool(global::FineReaderVisualComponents.IZoomViewerEvents_OnSelectToolEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnSelectToolDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: list [A(OnSelectTool h)] and remove of a different handler g: eventCount 1, A's
        /// field is non-null but not equal to g, the loop ends, and A stays advised on the held
        /// connection point.
        /// </summary>
        public void remove_OnSelectTool(global::FineReaderVisualComponents.IZoomViewerEvents_OnSelectToolEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnSelectToolDelegate != null) && ((eventSinkHelper.m_OnSelectToolDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Several OnTableCellsSelected helpers may be advised at once; each Advise the connection
        /// point accepts returns its own cookie for that connection.
        /// </summary>
        public void add_OnTableCellsSelected(global::FineReaderVisualComponents.IZoomViewerEvents_OnTableCellsSelectedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnTableCellsSelectedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// The cookie is read from the listed helper itself, so Unadvise gets exactly the value
        /// Advise returned for that OnTableCellsSelected subscription.
        /// </summary>
        public void remove_OnTableCellsSelected(global::FineReaderVisualComponents.IZoomViewerEvents_OnTableCellsSelectedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnTableCellsSelectedDelegate != null) && ((eventSinkHelper.m_OnTableCellsSelectedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The lock is held across Advise, so a slow Advise for OnToolAddBlock delays every other
        /// add, remove and Dispose on this provider until it returns.
        /// </summary>
        public void add_OnToolAddBlock(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolAddBlockEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnToolAddBlockDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Each list element is cast to the helper type; every add in this class stores only
        /// IZoomViewerEvents_SinkHelper instances, so the cast holds for each entry.
        /// </summary>
        public void remove_OnToolAddBlock(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolAddBlockEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnToolAddBlockDelegate != null) && ((eventSinkHelper.m_OnToolAddBlockDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// OnToolChangeBlockRegion uses the same helper type as every other event; which handler a
        /// helper carries shows only in which of its delegate fields was assigned.
        /// </summary>
        public void add_OnToolChangeBlockRegion(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolChangeBlockRegionEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnToolChangeBlockRegionDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Only the last-helper branch releases anything; removing any other
        /// OnToolChangeBlockRegion helper just unadvises it and shortens the list by one.
        /// </summary>
        public void remove_OnToolChangeBlockRegion(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolChangeBlockRegionEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnToolChangeBlockRegionDelegate != null) && ((eventSinkHelper.m_OnToolChangeBlockRegionDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Every event on this provider, OnToolChangeTable included, is advised on the one
        /// connection point that Init found for the single IID above.
        /// </summary>
        public void add_OnToolChangeTable(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolChangeTableEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnToolChangeTableDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: list [A(OnToolChangeTable h), B(OnToolChangeTable h)]; the first remove takes A
        /// with eventCount 2 and keeps the connection, the second takes B with eventCount 1 and
        /// releases it.
        /// </summary>
        public void remove_OnToolChangeTable(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolChangeTableEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnToolChangeTableDelegate != null) && ((eventSinkHelper.m_OnToolChangeTableDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Once this add returns, the OnToolEraseRect helper is listed, so Dispose will unadvise it
        /// even if no remove is ever called.
        /// </summary>
        public void add_OnToolEraseRect(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolEraseRectEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnToolEraseRectDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Releasing on the last removal and reconnecting on the next add can repeat any number of
        /// times; each cycle calls FindConnectionPoint again and so needs the container to be
        /// alive.
        /// </summary>
        public void remove_OnToolEraseRect(global::FineReaderVisualComponents.IZoomViewerEvents_OnToolEraseRectEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnToolEraseRectDelegate != null) && ((eventSinkHelper.m_OnToolEraseRectDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// The handler is recorded only after Advise succeeds, so a caller whose Advise fails gets
        /// the exception and no OnVisibleDocumentAreaChange subscription.
        /// </summary>
        public void add_OnVisibleDocumentAreaChange(global::FineReaderVisualComponents.IZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnVisibleDocumentAreaChangeDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// RemoveAt and Unadvise happen together under the lock, so no other thread sees an
        /// OnVisibleDocumentAreaChange helper still listed after its cookie was unadvised.
        /// </summary>
        public void remove_OnVisibleDocumentAreaChange(global::FineReaderVisualComponents.IZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnVisibleDocumentAreaChangeDelegate != null) && ((eventSinkHelper.m_OnVisibleDocumentAreaChangeDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Every add above follows these same steps, so a change to how helpers are advised or
        /// recorded has to be repeated in each of them and matched in the remove methods and
        /// Dispose to keep the list and cookies consistent.
        /// </summary>
        public void add_OnOptionsChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnOptionsChangedEventHandler handler){
            lock(this){
                #region add
                global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                int dwCookie;
                if(m_ConnectionPoint == null){
                    Init();
                }
                eventSinkHelper = new global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out dwCookie);
                eventSinkHelper.m_dwCookie = dwCookie;
                eventSinkHelper.m_OnOptionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
                #endregion
            }
        }

        /// <summary>
        /// Example: with one OnOptionsChanged handler as the only subscription, its removal sees
        /// eventCount 1, releases the connection point and returns the provider to its state before
        /// the first add, weak reference included.
        /// </summary>
        public void remove_OnOptionsChanged(global::FineReaderVisualComponents.IZoomViewerEvents_OnOptionsChangedEventHandler handler){
            lock(this){
                #region remove
                if(m_aEventSinkHelpers != null){
                    int eventCount;
                    int i;
                    global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper eventSinkHelper;
                    eventCount = m_aEventSinkHelpers.Count;
                    for(i = 0; i < eventCount; i = (i + 1))
                    {
                        eventSinkHelper = ((global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if(((eventSinkHelper.m_OnOptionsChangedDelegate != null) && ((eventSinkHelper.m_OnOptionsChangedDelegate.Equals(handler) != false)))){
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if((eventCount > 1)){
                                break;
                            }
                            else {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Only records the container; no COM call happens until the first add, and nothing here
        /// checks that the container exposes the event interface.
        /// </summary>
        public IZoomViewerEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer; a null container passes the cast but leaves Target null,
            // so Init would fail on it later.
            m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)));
        }

        /// <summary>
        /// Unadvises every helper still advised and releases the connection point, so the next add
        /// runs Init again.
        /// </summary>
        public void Dispose() {
            // Takes the same lock as add and remove, so no subscription changes while the
            // remaining helpers are unadvised.
            lock (this)
            {
                // Null means nothing is connected, so a second Dispose, or one before any add,
                // does nothing inside the lock.
                if (m_ConnectionPoint != null)
                {
                    // Iterates the list directly; nothing in the loop body changes the list, and
                    // its entries stay in place until the whole list is dropped below.
                    foreach (global::FineReaderVisualComponents.IZoomViewerEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Released only after every cookie is unadvised, because Unadvise needs the
                    // live connection point.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Nothing marks the instance as disposed and the weak reference is kept, so
                    // the provider stays usable after this and simply looks unconnected.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and whether or not anything was connected.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore CS1591
