/*
 * Connects COM connection-point events from a document indexer source to .NET delegates, and
 * declares a COM class whose command methods run inside the COM object. Each event provider keeps
 * a weak reference to the container it was built with. On the first OnClick subscription it looks
 * up one connection point by a fixed interface ID. Every later subscription gets its own sink
 * helper, which is advised to that shared connection point, and the returned cookie is recorded.
 * Removing the last subscription, or calling Dispose, unadvises the sinks and releases the
 * connection point, so the next subscription runs Init again.
 */
namespace FineReaderVisualComponents
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	using System;

	/// <summary>
	/// The COM source calls this sink directly. Each instance carries exactly one subscriber's
	/// delegate plus the cookie that detaches it.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DIDocumentIndexerEvents_SinkHelper : DIDocumentIndexerEvents
	{
		/// <summary>
		/// Stays null until the provider assigns it after Advise. A click fired before that point
		/// is dropped by the null check in OnClick.
		/// </summary>
		public DIDocumentIndexerEvents_OnClickEventHandler m_OnClickDelegate;

		/// <summary>
		/// Cookie returned by Advise. Unadvise needs it to detach this particular sink.
		/// </summary>
		public int m_dwCookie;

		public void OnClick(string text)
		{
			if (m_OnClickDelegate != null)
			{
				m_OnClickDelegate(text);
				return;
			}
		}

		internal DIDocumentIndexerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnClickDelegate = null;
		}
	}

	/// <summary>
	/// All subscriptions on one provider share a single connection point and a list of sink
	/// helpers, both guarded by locking on this.
	/// </summary>
	internal sealed class DIDocumentIndexerEvents_EventProvider : DIDocumentIndexerEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the COM object alive. Init dereferences
		/// Target, so the container must still be alive when the first handler is added.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One helper per added handler. The list is null before the first subscription and again
		/// after the last removal or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs only from the add accessor, under the lock, while no connection point is held. It
		/// also replaces the helper list with a new empty one.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint iConnectionPoint = null;
			// Fixed interface ID of the event interface whose connection point is requested.
			Guid eventsIid = new Guid(new byte[16]
			{
				40,
				107,
				218,
				209,
				7,
				112,
				227,
				74,
				163,
				5,
				76,
				177,
				23,
				87,
				110,
				235
			});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsIid, out iConnectionPoint);
			m_ConnectionPoint = iConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event DIDocumentIndexerEvents_OnClickEventHandler OnClick
		{
			add
			{
				bool lockTaken = false;
				try
				{
					global::System.Threading.Monitor.Enter(this, ref lockTaken);
					// Lazy setup, which happens on the first subscription or after an earlier
					// teardown.
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					DIDocumentIndexerEvents_SinkHelper sinkHelper = new DIDocumentIndexerEvents_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnClickDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					global::System.Threading.Monitor.Enter(this, ref lockTaken);
					// A null list means nothing is subscribed, so removing a handler is then a
					// no-op.
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							while (true)
							{
								DIDocumentIndexerEvents_SinkHelper sinkHelper = (DIDocumentIndexerEvents_SinkHelper)m_aEventSinkHelpers[index];
								// Delegate equality compares target and method. Only the first
								// match is removed, so a handler added twice needs two removals.
								if (sinkHelper.m_OnClickDelegate != null && sinkHelper.m_OnClickDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count is the size before RemoveAt. With one handler, count
									// is 1, the list is now empty, and the connection point is
									// released with both fields nulled.
									if (count > 1)
									{
										break;
									}
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								index++;
								if (index >= count)
								{
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (lockTaken)
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		public DIDocumentIndexerEvents_EventProvider(object connectionPointContainer)
		{
			// The cast throws InvalidCastException unless the argument implements
			// IConnectionPointContainer. No COM work happens until a handler is added.
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, trackResurrection: false);
		}

		public void Dispose()
		{
			// Takes the same lock as the event accessors, so teardown cannot interleave with an
			// add or a remove.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises every sink still attached before the connection point itself is
					// released.
					foreach (DIDocumentIndexerEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Same subscription pattern as the provider above, for the second event interface, using its
	/// own sink helper type.
	/// </summary>
	internal sealed class IDocumentIndexerEvents_EventProvider : IDocumentIndexerEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint iConnectionPoint = null;
			// Fixed interface ID of this provider's event interface.
			Guid eventsIid = new Guid(new byte[16]
			{
				143,
				128,
				64,
				93,
				68,
				188,
				229,
				73,
				169,
				136,
				77,
				199,
				85,
				89,
				63,
				183
			});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsIid, out iConnectionPoint);
			m_ConnectionPoint = iConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public event IDocumentIndexerEvents_OnClickEventHandler OnClick
		{
			add
			{
				bool lockTaken = false;
				try
				{
					global::System.Threading.Monitor.Enter(this, ref lockTaken);
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IDocumentIndexerEvents_SinkHelper sinkHelper = new IDocumentIndexerEvents_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnClickDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					if (lockTaken)
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool lockTaken = false;
				try
				{
					global::System.Threading.Monitor.Enter(this, ref lockTaken);
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						int index = 0;
						if (0 < count)
						{
							while (true)
							{
								IDocumentIndexerEvents_SinkHelper sinkHelper = (IDocumentIndexerEvents_SinkHelper)m_aEventSinkHelpers[index];
								if (sinkHelper.m_OnClickDelegate != null && sinkHelper.m_OnClickDelegate.Equals(value))
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									if (count > 1)
									{
										break;
									}
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								index++;
								if (index >= count)
								{
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (lockTaken)
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
			}
		}

		public IDocumentIndexerEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, trackResurrection: false);
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IDocumentIndexerEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// ComImport with extern InternalCall members means each call is forwarded to the COM object
	/// registered under this Guid. ComSourceInterfaces names the two event interfaces the object
	/// can raise.
	/// </summary>
	[ComImport, ComSourceInterfaces("FineReaderVisualComponents.DICommandEvents\0FineReaderVisualComponents.ICommandEvents\0\0"), Guid("DFBEEEF3-6966-455B-9B59-104CEA833AA9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class CommandsClass : ICommands, Commands, DICommandEvents_Event, ICommandEvents_Event
	{
		/// <summary>
		/// Each DispId selects the dispatch member invoked on the COM object. The command to enable
		/// is identified by a MenuItemEnum value.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EnableCommand([In] MenuItemEnum Value);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisableCommand([In] MenuItemEnum Value);

		/// <summary>
		/// DoSynchronously is passed through to the COM object unchanged.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DoCommand([In] MenuItemEnum Value, bool DoSynchronously);

		/// <summary>
		/// CommandText and IconPath are marshalled as BSTRs, and the command is identified by the
		/// same MenuItemEnum used to unregister it.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegisterUserCommand([In] MenuItemEnum CommandId, [In][MarshalAs(UnmanagedType.BStr)] string CommandText, [In][MarshalAs(UnmanagedType.BStr)] string IconPath, [In] int HotKey);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnregisterUserCommand([In] MenuItemEnum CommandId);

		/// <summary>
		/// Returns whether the COM object reports the given hot key value as already assigned.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool HasHotKey([In] int HotKey);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsUserCommandRegistered([In] MenuItemEnum CommandId);
	}
}
