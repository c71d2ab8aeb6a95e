/*
 * Bridges a COM connection point to .NET delegates for the command event. The provider holds its
 * container weakly and looks up the connection point only when the first handler is added. Each
 * add creates a sink helper, advises it to get a cookie, and keeps the helper in a list. Removing
 * a handler unadvises the first matching sink by its cookie, and removing the last one releases
 * the connection point so that a later add starts over through Init. Dispose unadvises every
 * remaining sink at once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;

namespace FineReaderVisualComponents
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DICommandEvents_SinkHelper : DICommandEvents
    {
        /// <summary>
        /// Delegate invoked by OnCommand; while it is null, incoming commands are ignored and
        /// cancel keeps the caller's value.
        /// </summary>
        public DICommandEvents_OnCommandEventHandler m_OnCommandDelegate;
        public int m_dwCookie;
        public void OnCommand(MenuItemEnum menuItem, ref bool cancel)
        {
            if (m_OnCommandDelegate != null)
            {
                // The handler receives cancel as an out argument, so it must assign it, and
                // whatever it sets is written back to the COM caller's ref flag.
                m_OnCommandDelegate(menuItem, out cancel);
            }
        }

        internal DICommandEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCommandDelegate = null;
        }
    }


    internal sealed partial class ICommandEvents_EventProvider : ICommandEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive; Init reads the container
        /// through Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID of the event interface, passed to FindConnectionPoint.
            System.Guid gEventGUID = new Guid(new byte[] { 6, 214, 48, 239, 146, 95, 72, 78, 149, 179, 143, 246, 212, 34, 84, 99 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gEventGUID, out pCP);
            m_ConnectionPoint = pCP;
            // A fresh sink list is created each time the connection point is acquired again.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnCommand(ICommandEvents_OnCommandEventHandler handler)
        {
            lock(this)
            {
                // Null both before the first add and after the last remove, so Init runs again in
                // either case.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ICommandEvents_SinkHelper pUnkSink = new ICommandEvents_SinkHelper();
                int cookie;
                // If Advise throws, the helper is never added to the list.
                m_ConnectionPoint.Advise(pUnkSink, out cookie);
                pUnkSink.m_dwCookie = cookie;
                pUnkSink.m_OnCommandDelegate = handler;
                m_aEventSinkHelpers.Add(pUnkSink);
            }
        }

        public void remove_OnCommand(ICommandEvents_OnCommandEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before removal, so count <= 1 below means the list held
                    // only this sink.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        ICommandEvents_SinkHelper helper;
                        do
                        {
                            helper = (ICommandEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only the first matching sink is removed. If handler A is added twice
                            // and removed once, one A stays subscribed, and because count was 2
                            // the connection point is kept.
                            if ((helper.m_OnCommandDelegate != null) && helper.m_OnCommandDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The last sink is gone, so the connection point is released
                                    // and the list dropped; the next add then calls Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers=null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
        }

        public ICommandEvents_EventProvider(object connectionPointContainer)
        {
            // The cast throws InvalidCastException unless the object implements
            // IConnectionPointContainer.
            m_wkConnectionPointContainer=new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer,false);
        }

        public void Dispose()
        {
            lock (this)
            {
                // Skipped if no handler was ever added or all handlers have been removed.
                if (m_ConnectionPoint != null)
                {
                    foreach (ICommandEvents_SinkHelper helper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
