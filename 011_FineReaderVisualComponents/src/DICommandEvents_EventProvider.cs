/*
 * Subscribes .NET handlers to a COM command event source through its connection point, with one
 * sink helper per handler. The connection point is looked up only on the first add. It is released
 * and set to null when the last handler is removed or on Dispose, so a later add looks it up
 * again. The container is held only through a weak reference. All add, remove and Dispose work
 * runs under lock(this).
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
namespace FineReaderVisualComponents
{
	internal sealed partial class DICommandEvents_EventProvider : DICommandEvents_Event, IDisposable
	{
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// The interface ID of the event interface; FindConnectionPoint returns the connection
			// point matching it.
			Guid eventsGuid = new Guid(new byte[] { 128, 76, 146, 213, 144, 184, 115, 75, 147, 166, 238, 97, 253, 54, 157, 94 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		public event DICommandEvents_OnCommandEventHandler OnCommand
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					DICommandEvents_SinkHelper sinkHelper = new DICommandEvents_SinkHelper();
					int cookie = 0;
					// Advise registers the sink with the source and returns the cookie that
					// Unadvise needs later, so the cookie is stored on the helper.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnCommandDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							DICommandEvents_SinkHelper sinkHelper = (DICommandEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (sinkHelper.m_OnCommandDelegate != null && sinkHelper.m_OnCommandDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count is the size before RemoveAt, so count <= 1 means the last
								// handler has just been removed.
								if (count <= 1)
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
		}
		public DICommandEvents_EventProvider(object connectionPointContainer)
		{
			// The cast runs here, so an argument that is not an IConnectionPointContainer throws
			// InvalidCastException at construction.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
		}
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (DICommandEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
}
