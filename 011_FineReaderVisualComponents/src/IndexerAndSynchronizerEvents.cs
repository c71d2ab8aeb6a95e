/*
 * Bridges COM connection-point events to .NET delegates. Each sink helper implements an event
 * interface and forwards the callback to one stored delegate, skipping the call when that delegate
 * is null. Each event provider holds its source object only through a weak reference. On the first
 * add it looks up the connection point; after that, every add Advises a new helper and keeps the
 * returned cookie. Remove Unadvises the first matching helper, and removing the last helper or
 * calling Dispose releases the connection point and clears the state, so a later add runs Init
 * again.
 */
namespace FineReaderVisualComponents
{
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IDocumentIndexerEvents_SinkHelper : global::FineReaderVisualComponents.IDocumentIndexerEvents
    {
       /// <summary>
       /// Set after construction; while it is null, OnClick calls are silently dropped.
       /// </summary>
       public IDocumentIndexerEvents_OnClickEventHandler m_OnClickDelegate;
       
       public  void OnClick (string bstrPathElementDescriptor)
       {
           if (m_OnClickDelegate != null) m_OnClickDelegate(bstrPathElementDescriptor);
       }
       
       /// <summary>
       /// Connection cookie for this sink; stays 0 until a cookie is assigned.
       /// </summary>
       public int m_dwCookie;

    internal IDocumentIndexerEvents_SinkHelper()
    {
       m_dwCookie = 0;
       m_OnClickDelegate = null;
    }

    };   
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DIComponentSynchronizerEvents_SinkHelper : global::FineReaderVisualComponents.DIComponentSynchronizerEvents
    {
       /// <summary>
       /// Assigned by the provider only after Advise returns, so an event raised in between reaches
       /// a null delegate and is ignored.
       /// </summary>
       public DIComponentSynchronizerEvents_OnSynchronizationOverEventHandler m_OnSynchronizationOverDelegate;
       
       public  void OnSynchronizationOver (SynchronizationOperationEnum Operation)
       {
           if (m_OnSynchronizationOverDelegate != null) m_OnSynchronizationOverDelegate(Operation);
       }
       
       /// <summary>
       /// Cookie from IConnectionPoint.Advise, needed later to Unadvise exactly this sink.
       /// </summary>
       public int m_dwCookie;

    internal DIComponentSynchronizerEvents_SinkHelper()
    {
       m_dwCookie = 0;
       m_OnSynchronizationOverDelegate = null;
    }

    };   internal sealed class DIComponentSynchronizerEvents_EventProvider : global::System.IDisposable, global::FineReaderVisualComponents.DIComponentSynchronizerEvents_Event
    {
    /// <summary>
    /// Weak, so the provider does not keep the COM source alive; its Target is read only inside
    /// Init.
    /// </summary>
    private global::System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// One entry per add call, in call order; adding the same handler twice yields two helpers and
    /// two separate Advise registrations.
    /// </summary>
    private global::System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means not connected, and add checks this to decide whether to run Init.
    /// </summary>
    private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    private void Init ()
    {
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
        // IID of the outgoing event interface whose connection point is requested from the
        // container.
        System.Guid eventsIid = new System.Guid(new byte[]{0x99,0x7d,0x7e,0xf1,0x44,0xF2,0x1C,0x4B,0x89,0x49,0xBE,0x8A,0x62,0x14,0x29,0xFB});
        ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsIid, out pConnectionPoint);
        m_ConnectionPoint = pConnectionPoint;
        // A fresh list per Init, so nothing from before a release carries over.
        m_aEventSinkHelpers = new global::System.Collections.ArrayList();
    }
    public void add_OnSynchronizationOver (global::FineReaderVisualComponents.DIComponentSynchronizerEvents_OnSynchronizationOverEventHandler handler)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
               Init ();
            DIComponentSynchronizerEvents_SinkHelper helper = new global::FineReaderVisualComponents.DIComponentSynchronizerEvents_SinkHelper ();
            int cookie = 0;
            // Registers the helper as a sink, and the cookie is stored on the helper for remove
            // and Dispose.
            m_ConnectionPoint.Advise (helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_OnSynchronizationOverDelegate = handler;
            m_aEventSinkHelpers.Add (helper);
        }
    }
    /// <summary>
    /// Scans in insertion order and removes only the first helper whose delegate equals the
    /// handler. With list [A, B, A], removing A drops index 0 and leaves [B, A].
    /// </summary>
    public void remove_OnSynchronizationOver (global::FineReaderVisualComponents.DIComponentSynchronizerEvents_OnSynchronizationOverEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int nCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    DIComponentSynchronizerEvents_SinkHelper helper = (DIComponentSynchronizerEvents_SinkHelper) m_aEventSinkHelpers[i];
                    if (helper.m_OnSynchronizationOverDelegate != null && helper.m_OnSynchronizationOverDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt (i);
                        m_ConnectionPoint.Unadvise (helper.m_dwCookie);
                        // nCount was taken before RemoveAt, so 1 means the list is now empty; both
                        // fields are cleared so the next add reconnects via Init.
                        if (nCount == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject (m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Needed because RemoveAt shifted the later indexes and nCount is now
                        // stale.
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// The cast runs here, so a source object that is not an IConnectionPointContainer fails at
    /// construction rather than at the first add.
    /// </summary>
    public DIComponentSynchronizerEvents_EventProvider (object objIConnectionPointContainer)
    {
        m_wkConnectionPointContainer = new global::System.WeakReference ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objIConnectionPointContainer);
    }

    /// <summary>
    /// Unadvises every remaining helper by its cookie, then releases the connection point; if
    /// nothing was ever added, only SuppressFinalize runs.
    /// </summary>
    public void Dispose ()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (DIComponentSynchronizerEvents_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        global::System.GC.SuppressFinalize (this);
    }

    };[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IComponentSynchronizerEvents_SinkHelper : global::FineReaderVisualComponents.IComponentSynchronizerEvents
    {
       /// <summary>
       /// Same pattern as the DIComponentSynchronizerEvents sink: null until assigned, and events
       /// are dropped while it is null.
       /// </summary>
       public IComponentSynchronizerEvents_OnSynchronizationOverEventHandler m_OnSynchronizationOverDelegate;
       
       public  void OnSynchronizationOver (SynchronizationOperationEnum Operation)
       {
           if (m_OnSynchronizationOverDelegate != null) m_OnSynchronizationOverDelegate(Operation);
       }
       
       /// <summary>
       /// Cookie from Advise, used by this interface's provider to Unadvise this sink.
       /// </summary>
       public int m_dwCookie;

    internal IComponentSynchronizerEvents_SinkHelper()
    {
       m_dwCookie = 0;
       m_OnSynchronizationOverDelegate = null;
    }

    };   internal sealed class IComponentSynchronizerEvents_EventProvider : global::System.IDisposable, global::FineReaderVisualComponents.IComponentSynchronizerEvents_Event
    {
    /// <summary>
    /// Weakly held source, used only when Init looks up the connection point.
    /// </summary>
    private global::System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Helpers in add order, one per add call, each with its own cookie.
    /// </summary>
    private global::System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null until the first add, and reset to null after the last remove or Dispose.
    /// </summary>
    private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    
    private void Init ()
    {
        global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
        // A different IID from the DIComponentSynchronizerEvents provider, so this provider
        // attaches to a separate connection point on the same kind of container.
        System.Guid eventsIid = new System.Guid(new byte[]{0x65,0x3e,0x3e,0xef,0xE4,0x4E,0x7F,0x44,0xBA,0x2D,0x29,0x52,0x5A,0x97,0x6F,0x63});
        ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsIid, out pConnectionPoint);
        m_ConnectionPoint = pConnectionPoint;
        m_aEventSinkHelpers = new global::System.Collections.ArrayList();
    }
    public void add_OnSynchronizationOver (global::FineReaderVisualComponents.IComponentSynchronizerEvents_OnSynchronizationOverEventHandler handler)
    {
        lock (this)
        {
            // Lazy connect: Init runs on the first add and again after every full release.
            if (m_ConnectionPoint == null)
               Init ();
            IComponentSynchronizerEvents_SinkHelper helper = new global::FineReaderVisualComponents.IComponentSynchronizerEvents_SinkHelper ();
            int cookie = 0;
            // The delegate is stored only after Advise returns, so early callbacks reach a null
            // delegate and are ignored.
            m_ConnectionPoint.Advise (helper, out cookie);
            helper.m_dwCookie = cookie;
            helper.m_OnSynchronizationOverDelegate = handler;
            m_aEventSinkHelpers.Add (helper);
        }
    }
    /// <summary>
    /// Removes at most one helper per call, the earliest whose delegate equals the handler; a
    /// handler that was never added leaves everything unchanged.
    /// </summary>
    public void remove_OnSynchronizationOver (global::FineReaderVisualComponents.IComponentSynchronizerEvents_OnSynchronizationOverEventHandler handler)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int nCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    IComponentSynchronizerEvents_SinkHelper helper = (IComponentSynchronizerEvents_SinkHelper) m_aEventSinkHelpers[i];
                    if (helper.m_OnSynchronizationOverDelegate != null && helper.m_OnSynchronizationOverDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt (i);
                        m_ConnectionPoint.Unadvise (helper.m_dwCookie);
                        // Count before removal was 1, so no sinks remain and the connection point
                        // is released.
                        if (nCount == 1)
                        {
                            global::System.Runtime.InteropServices.Marshal.ReleaseComObject (m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
    }
    public IComponentSynchronizerEvents_EventProvider (object objIConnectionPointContainer)
    {
        // Casts eagerly, so the wrong object type throws here.
        m_wkConnectionPointContainer = new global::System.WeakReference ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objIConnectionPointContainer);
    }

    /// <summary>
    /// After this, m_ConnectionPoint is null, so a later add would call Init and reconnect.
    /// </summary>
    public void Dispose ()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (IComponentSynchronizerEvents_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        global::System.GC.SuppressFinalize (this);
    }

    };    
}
