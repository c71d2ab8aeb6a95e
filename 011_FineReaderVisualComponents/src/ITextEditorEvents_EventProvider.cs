/*
 * Connects a COM connection point to .NET events for the text editor's event interface. Each
 * handler added to one of the events gets its own sink helper object, which is registered with the
 * connection point through Advise. The cookie that Advise returns is kept on that helper so the
 * same registration can later be ended with Unadvise. Init looks the connection point up lazily on
 * the first add, from a container held only through a weak reference. The connection point is
 * released again when the last helper is removed or when Dispose runs, and every add, remove and
 * Dispose holds the monitor on this object.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace FineReaderVisualComponents
{
	internal sealed partial class ITextEditorEvents_EventProvider : FineReaderVisualComponents.ITextEditorEvents_Event, IDisposable
	{
		// Fields
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler, across all events, in the order they were
		/// added. Init creates it, and it is set back to null together with m_ConnectionPoint, so
		/// the two fields are either both set or both null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and null again after the last handler is removed or Dispose
		/// runs. Each add accessor tests this field to decide whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		
		// Methods
		void Init()
		{
			// Variables
			IConnectionPoint ConnectionPoint = null;
			// Interface identifier of the outgoing event interface, built from its sixteen raw
			// bytes. FindConnectionPoint uses it to pick which of the container's connection
			// points to return. Init reads the weak reference's Target and casts it directly, so
			// it relies on the container still being reachable.
			Guid eventsIid = new Guid(new byte[] { 0xCF, 0x6E, 0x88, 0x58, 0x19, 0x9E, 0x69, 0x46, 0x93, 0x9D, 0x0F, 0x9B, 0x0D, 0x6D, 0x19, 0x7D });
			( (IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target) ).FindConnectionPoint(ref eventsIid, out ConnectionPoint);
			// These two assignments are reached only if FindConnectionPoint returned normally.
			// Through the ComTypes interface a failing HRESULT surfaces as an exception, which
			// leaves both fields unchanged.
			this.m_ConnectionPoint    = ConnectionPoint;
			// A new list is made on every Init, so after the connection point has been released
			// and found again, no helpers from the earlier connection remain.
			this.m_aEventSinkHelpers  = new ArrayList();
		}
		
		/// <summary>
		/// Each event in this class follows the same add and remove pattern. This one stores its
		/// handler in the helper's m_OnKeyDownDelegate field, and remove compares only that field,
		/// so helpers created for other events are passed over.
		/// </summary>
		public event ITextEditorEvents_OnKeyDownEventHandler OnKeyDown
		{
			add
			{
				// Using LockTaken with Monitor.Enter(object, ref bool) lets the finally block
				// release the monitor only when it was actually taken, even if an exception
				// interrupts Enter.
				bool LockTaken = false;
				try
				{
					// Locks on this object, the same monitor that Dispose takes through
					// lock(this). Adds, removals and disposal therefore run one at a time.
					Monitor.Enter(this, ref LockTaken);
					// The first add after construction, after the last removal or after Dispose
					// finds this field null and looks the connection point up again. Init must run
					// before the list is touched, because Init is what creates the list.
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					// Each handler gets its own helper and its own Advise cookie, even when the
					// same delegate is added twice. Two adds of one delegate register two sinks,
					// and it takes two removals to end both.
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Advise registers the helper as a sink on the connection point and returns
					// the cookie for this registration. If Advise throws, the helper is never
					// added to the list, and the finally block still releases the lock.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie            = Cookie;
					// Only this event's delegate field is filled in on the helper. Remove tests
					// just this field, so only OnKeyDown's remove can find this helper.
					EventSinkHelper.m_OnKeyDownDelegate    = value;
					// The helper is appended after Advise succeeds, so the list holds only helpers
					// whose registration returned a cookie.
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					// Exit is called only when Enter succeeded, because calling Monitor.Exit
					// without owning the monitor throws SynchronizationLockException.
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					// The list is null when nothing was ever added, after the last handler was
					// removed, or after Dispose. Removing in that state does nothing.
					if ( this.m_aEventSinkHelpers != null )
					{
						// The count is taken before any removal. This count, not the one after
						// RemoveAt, decides below whether the removed helper was the last one.
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						// The if followed by do-while is a forward scan over indexes 0 to
						// EventSinkCount - 1. With an empty list the body never runs.
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// A null value never matches, because the stored delegate must be
								// non-null and Equals(null) returns false. Delegate equality
								// compares target and method, so a newly created delegate for the
								// same method on the same target still matches.
								if ( EventSinkHelper.m_OnKeyDownDelegate != null && EventSinkHelper.m_OnKeyDownDelegate.Equals(value) )
								{
									// Only the first matching helper is removed before the loop
									// breaks, so when one delegate was added more than once, the
									// later copies stay registered.
									this.m_aEventSinkHelpers.RemoveAt(index);
									// Unadvise uses the cookie saved at add time to end exactly
									// this helper's registration.
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									// For example, with helpers [KeyDown A, Char B], removing A
									// sees EventSinkCount 2, removes index 0 and breaks here,
									// keeping the connection point for B. Removing B later sees
									// EventSinkCount 1 and falls through to the release below.
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Once the last helper is gone, the connection point reference
									// is released and both fields go back to null, which is the
									// state the next add expects before it calls Init.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								// The index advances only when there was no match, because a match
								// always leaves the loop by break.
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnKeyUpDelegate.
		/// </summary>
		public event ITextEditorEvents_OnKeyUpEventHandler OnKeyUp
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					// A remove or Dispose that released the connection point leaves this field
					// null. This check reconnects through Init before the list is used; without
					// it, Add would run on a null list.
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// The cookie from Advise must be kept on the helper, because Unadvise in
					// remove and Dispose has no other way to name this registration.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie            = Cookie;
					EventSinkHelper.m_OnKeyUpDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					// When no helper matches, the scan ends without changing the list or the
					// connection point.
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnKeyUpDelegate != null && EventSinkHelper.m_OnKeyUpDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Release comes after Unadvise, so the last registration is
									// ended while the reference can still be used.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnCharDelegate.
		/// </summary>
		public event ITextEditorEvents_OnCharEventHandler OnChar
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					// The same helper type serves every event. Which event a helper belongs to is
					// shown only by which delegate field its add filled in.
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie            = Cookie;
					EventSinkHelper.m_OnCharDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// Helpers added through other events are skipped here and stay
								// registered; only an OnChar helper holding an equal delegate is
								// removed.
								if ( EventSinkHelper.m_OnCharDelegate != null && EventSinkHelper.m_OnCharDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// This runs only when EventSinkCount was 1, meaning the helper
									// just removed was the only one left for any event.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnMouseButtonDownDelegate.
		/// </summary>
		public event ITextEditorEvents_OnMouseButtonDownEventHandler OnMouseButtonDown
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// If Init has just run and Advise then throws, the connection point stays
					// found and the list stays empty. The next add reuses both without calling
					// Init again.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                   = Cookie;
					EventSinkHelper.m_OnMouseButtonDownDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// The null check comes first so Equals is never called on a helper
								// that has no delegate for this event.
								if ( EventSinkHelper.m_OnMouseButtonDownDelegate != null && EventSinkHelper.m_OnMouseButtonDownDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// After this release, a later add on any event goes through
									// Init again and gets a new list.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnMouseButtonUpDelegate.
		/// </summary>
		public event ITextEditorEvents_OnMouseButtonUpEventHandler OnMouseButtonUp
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Advise is called on the interface reference found by Init, so whichever
					// event added first decides when that lookup happened.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnMouseButtonUpDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnMouseButtonUpDelegate != null && EventSinkHelper.m_OnMouseButtonUpDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									// RemoveAt happens before Unadvise. If Unadvise throws, the
									// helper is already gone from the list, and the exception
									// propagates after finally releases the lock.
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Skipped when other helpers remain, because they still need
									// this connection point.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnMouseDoubleClickDelegate.
		/// </summary>
		public event ITextEditorEvents_OnMouseDoubleClickEventHandler OnMouseDoubleClick
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						// Init runs under the lock, so two threads adding handlers at the same
						// time cannot both look up the connection point.
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                     = Cookie;
					EventSinkHelper.m_OnMouseDoubleClickDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// Matching uses this event's delegate field only, and each helper
								// carries at most the delegate set by its own add.
								if ( EventSinkHelper.m_OnMouseDoubleClickDelegate != null && EventSinkHelper.m_OnMouseDoubleClickDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Releasing the reference drops this provider's hold on the
									// connection point. Keeping the list instead of nulling it
									// would break the both-null state that add and Dispose rely
									// on.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnMouseMoveDelegate. Each add registers one
		/// more sink, and nothing here filters or merges handlers.
		/// </summary>
		public event ITextEditorEvents_OnMouseMoveEventHandler OnMouseMove
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// One Advise call per handler means the number of registrations equals the
					// number of entries in the list.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnMouseMoveDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// If the same delegate was added twice here, two removals are
								// needed, because each remove stops after its first match.
								if ( EventSinkHelper.m_OnMouseMoveDelegate != null && EventSinkHelper.m_OnMouseMoveDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnMouseWheelDelegate.
		/// </summary>
		public event ITextEditorEvents_OnMouseWheelEventHandler OnMouseWheel
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Advise may throw if the connection point refuses another sink, and in that
					// case the list is left as it was.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnMouseWheelDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnMouseWheelDelegate != null && EventSinkHelper.m_OnMouseWheelDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									// The saved cookie is passed back unchanged; it identifies
									// this registration only on the connection point that issued
									// it.
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnScrollDelegate.
		/// </summary>
		public event ITextEditorEvents_OnScrollEventHandler OnScroll
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					// After Dispose this check is true again, so adding a handler to a disposed
					// provider reconnects instead of failing.
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnScrollDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// Removing a handler that was never added, or was already removed,
								// finds no match and returns quietly.
								if ( EventSinkHelper.m_OnScrollDelegate != null && EventSinkHelper.m_OnScrollDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnScaleDelegate.
		/// </summary>
		public event ITextEditorEvents_OnScaleEventHandler OnScale
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// The out parameter starts at 0, but the value kept on the helper is the one
					// Advise wrote.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie               = Cookie;
					EventSinkHelper.m_OnScaleDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnScaleDelegate != null && EventSinkHelper.m_OnScaleDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									// For example, with helpers [Scale A, Scroll B, Scale C],
									// removing C sees count 3, matches at index 2, removes it and
									// breaks, leaving two helpers and the connection point in
									// place.
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnEditorBlockChangedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnEditorBlockChangedEventHandler OnEditorBlockChanged
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Registration happens while the lock is held, so a concurrent remove cannot
					// release the connection point between Init and Advise.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                    = Cookie;
					EventSinkHelper.m_OnEditorBlockChangedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnEditorBlockChangedDelegate != null && EventSinkHelper.m_OnEditorBlockChangedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Reached only when this helper was the single entry in the
									// list; in every other case the break above has already left
									// the loop.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnSymbolSelectedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnSymbolSelectedEventHandler OnSymbolSelected
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnSymbolSelectedDelegate    = value;
					// List order is the order of successful adds across all events, and Dispose
					// ends registrations in that same order.
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// This mirrors the other remove accessors. A change to the
								// matching or release rules has to be made in each event accessor
								// to keep them consistent.
								if ( EventSinkHelper.m_OnSymbolSelectedDelegate != null && EventSinkHelper.m_OnSymbolSelectedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnActivePageChangedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnActivePageChangedEventHandler OnActivePageChanged
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Like every add, this one holds the monitor across the Advise call.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                 = Cookie;
					EventSinkHelper.m_OnActivePageChangedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// Remove also holds the lock while scanning, so the list cannot
								// change under the loop from another thread going through these
								// accessors.
								if ( EventSinkHelper.m_OnActivePageChangedDelegate != null && EventSinkHelper.m_OnActivePageChangedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnActivePageChangingDelegate.
		/// </summary>
		public event ITextEditorEvents_OnActivePageChangingEventHandler OnActivePageChanging
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// The helper is registered before its delegate field is filled in, and both
					// steps happen inside the same locked block.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                  = Cookie;
					EventSinkHelper.m_OnActivePageChangingDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnActivePageChangingDelegate != null && EventSinkHelper.m_OnActivePageChangingDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// Both fields become null here in one locked step, matching
									// the reset that Dispose performs.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnOptionsChangedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnOptionsChangedEventHandler OnOptionsChanged
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// Each add performs one Advise, and each successful remove performs one
					// Unadvise for the cookie that Advise returned.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                  = Cookie;
					EventSinkHelper.m_OnOptionsChangedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnOptionsChangedDelegate != null && EventSinkHelper.m_OnOptionsChangedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									// EventSinkCount still counts the helper just removed, so a
									// value of 2 here means exactly one helper is left.
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnLockedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnLockedEventHandler OnLocked
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// A new cookie comes from every Advise call, so two helpers never share a
					// cookie from one connection point.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie               = Cookie;
					EventSinkHelper.m_OnLockedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								// The delegate stored at add time is compared with value using
								// Equals.
								if ( EventSinkHelper.m_OnLockedDelegate != null && EventSinkHelper.m_OnLockedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnLongOperationStartedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnLongOperationStartedEventHandler OnLongOperationStarted
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// The connection point is used without a null check because the Init call
					// above guarantees it is set, or has already thrown.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                        = Cookie;
					EventSinkHelper.m_OnLongOperationStartedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnLongOperationStartedDelegate != null && EventSinkHelper.m_OnLongOperationStartedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									// Stops after the first match whether or not helpers remain;
									// the only difference is whether the release below runs.
									if ( EventSinkCount > 1 )
									{
										break;
									}
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// Follows the OnKeyDown pattern, keyed on m_OnLongOperationFinishedDelegate.
		/// </summary>
		public event ITextEditorEvents_OnLongOperationFinishedEventHandler OnLongOperationFinished
		{
			add
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_ConnectionPoint == null )
					{
						this.Init();
					}
					ITextEditorEvents_SinkHelper EventSinkHelper = new ITextEditorEvents_SinkHelper();
					// Variables
					int Cookie    =    0;
					// As with the other events, one helper and one registration are created for
					// each handler added.
					this.m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
					EventSinkHelper.m_dwCookie                         = Cookie;
					EventSinkHelper.m_OnLongOperationFinishedDelegate    = value;
					this.m_aEventSinkHelpers.Add(EventSinkHelper);
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
			remove
			{
				bool LockTaken = false;
				try
				{
					Monitor.Enter(this, ref LockTaken);
					if ( this.m_aEventSinkHelpers != null )
					{
						int EventSinkCount    =    this.m_aEventSinkHelpers.Count;
						int index       =    0;
						if ( index < EventSinkCount )
						{
							do
							{
								ITextEditorEvents_SinkHelper EventSinkHelper = (ITextEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]);
								if ( EventSinkHelper.m_OnLongOperationFinishedDelegate != null && EventSinkHelper.m_OnLongOperationFinishedDelegate.Equals(value) )
								{
									this.m_aEventSinkHelpers.RemoveAt(index);
									this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
									if ( EventSinkCount > 1 )
									{
										break;
									}
									// This is the last release point among the remove accessors;
									// the other place that releases the connection point is
									// Dispose.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint             = null;
									this.m_aEventSinkHelpers            = null;
									break;
								}
								index = index + 1;
							}
							while ( index < EventSinkCount );
						}
					}
				}
				finally
				{
					if ( LockTaken )
					{
						Monitor.Exit(this);
					}
				}
			}
		}

		/// <summary>
		/// The constructor only stores the container and makes no COM call. A provider that never
		/// gets a handler never looks up or holds a connection point.
		/// </summary>
		public ITextEditorEvents_EventProvider(object connectionPointContainer)
		{
			// The cast throws InvalidCastException at construction if the object does not
			// implement IConnectionPointContainer. The WeakReference, created with
			// trackResurrection false, does not keep the container alive.
			this.m_wkConnectionPointContainer=new WeakReference((IConnectionPointContainer)connectionPointContainer,false);
		}
		/// <summary>
		/// Ends every remaining registration in list order, releases the connection point and
		/// resets both fields to null. A second call finds the connection point null and does only
		/// the SuppressFinalize step. Adding a handler afterwards goes through Init again.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// The connection point and the list are set and cleared together, so a non-null
				// connection point means the list exists.
				if (this.m_ConnectionPoint != null)
				{
					// The foreach casts each entry to the helper type. Entries are added only by
					// the add accessors, so every entry is a helper.
					foreach (ITextEditorEvents_SinkHelper helper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					// The reference is released only after every cookie has been passed to
					// Unadvise.
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// Tells the runtime not to run a finalizer for this object. It is called outside the
			// lock, and also when there was nothing to release.
			GC.SuppressFinalize(this);
		}
	}
}
