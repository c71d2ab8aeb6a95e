/*
 * Relays events from a COM text validator component to .NET delegates through the COM
 * connection-point protocol. The provider holds the component's connection-point container through
 * a weak reference. On the first add_ call it looks up one connection point for the event
 * interface and creates an empty helper list. Every add_ creates a new sink helper, advises it,
 * records the returned cookie and stores the one handler in the field for that event. Every
 * remove_ unadvises the first helper whose field equals the handler, and removing the last helper
 * of any event releases the connection point so a later add starts over. All add_, remove_ and
 * Dispose calls lock on the provider instance, while the helpers' event methods run without that
 * lock.
 */
#pragma warning disable 67

namespace FineReaderVisualComponents
{
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
	#region Event SinkHelper class implementation

	// Event SinkHelper class
	internal sealed class ITextValidatorEvents_SinkHelper : FREVCLib.ITextValidatorEvents
	{
        /// <summary>
        /// Cookie returned by Advise for this helper. remove_ and Dispose hand it to Unadvise, and
        /// it is the only link between the helper and its registration with the connection point.
        /// It stays 0 until the add_ method copies it in after Advise returns.
        /// </summary>
        public int										m_dwCookie;
		/// <summary>
		/// Each add_ method sets exactly one of these fields on the helper it creates, and the
		/// others stay null. The helper is advised for the whole event interface, so any of its
		/// methods may be called, and the null checks below make it act only on its own event.
		/// </summary>
		public ITextValidatorEvents_OnKeyDownEventHandler	m_OnKeyDownDelegate;
		public ITextValidatorEvents_OnKeyUpEventHandler	m_OnKeyUpDelegate;
		public ITextValidatorEvents_OnCharEventHandler	m_OnCharDelegate;
		public ITextValidatorEvents_OnMouseButtonDownEventHandler	m_OnMouseButtonDownDelegate;
		public ITextValidatorEvents_OnMouseButtonUpEventHandler	m_OnMouseButtonUpDelegate;
		public ITextValidatorEvents_OnMouseDoubleClickEventHandler	m_OnMouseDoubleClickDelegate;
		public ITextValidatorEvents_OnMouseMoveEventHandler	m_OnMouseMoveDelegate;
		public ITextValidatorEvents_OnMouseWheelEventHandler	m_OnMouseWheelDelegate;
		public ITextValidatorEvents_OnScrollEventHandler	m_OnScrollDelegate;
		public ITextValidatorEvents_OnSymbolSelectedEventHandler	m_OnSymbolSelectedDelegate;
		public ITextValidatorEvents_OnSelectionChangedEventHandler	m_OnSelectionChangedDelegate;
		public ITextValidatorEvents_OnSpellingCompletedEventHandler	m_OnSpellingCompletedDelegate;
		public ITextValidatorEvents_OnValidationEventEventHandler	m_OnValidationEventDelegate;
		public ITextValidatorEvents_OnActivePageChangedEventHandler	m_OnActivePageChangedDelegate;
		public ITextValidatorEvents_OnDocumentChangedEventHandler	m_OnDocumentChangedDelegate;
		public ITextValidatorEvents_OnOptionsChangedEventHandler	m_OnOptionsChangedDelegate;
		public ITextValidatorEvents_OnLockedEventHandler	m_OnLockedDelegate;
		#region ITextValidatorEvents Member

		/// <summary>
		/// Each method passes the component's arguments unchanged to the delegate field of the same
		/// event, when that field is set.
		/// </summary>
		public void OnKeyDown(FREVCLib.TextKeyCode KeyCode, uint Modifiers)
		{
			// A null field means this helper was created for another event, so the call is
			// dropped. With a KeyDown helper and a KeyUp helper advised, an OnKeyDown call reaches
			// both, but only the KeyDown helper forwards it.
			if (m_OnKeyDownDelegate != null) m_OnKeyDownDelegate(KeyCode, Modifiers);
		}

		public void OnKeyUp(FREVCLib.TextKeyCode KeyCode, uint Modifiers)
		{
			if (m_OnKeyUpDelegate != null) m_OnKeyUpDelegate(KeyCode, Modifiers);
		}

		public void OnChar(char KeyCode, int Flags)
		{
			if (m_OnCharDelegate != null) m_OnCharDelegate(KeyCode, Flags);
		}

		public void OnMouseButtonDown(FREVCLib.MouseButton Button, int X, int Y)
		{
			if (m_OnMouseButtonDownDelegate != null) m_OnMouseButtonDownDelegate(Button, X, Y);
		}

		public void OnMouseButtonUp(FREVCLib.MouseButton Button, int X, int Y)
		{
			if (m_OnMouseButtonUpDelegate != null) m_OnMouseButtonUpDelegate(Button, X, Y);
		}

		public void OnMouseDoubleClick(FREVCLib.MouseButton Button, int X, int Y)
		{
			if (m_OnMouseDoubleClickDelegate != null) m_OnMouseDoubleClickDelegate(Button, X, Y);
		}

		public void OnMouseMove(int X, int Y)
		{
			if (m_OnMouseMoveDelegate != null) m_OnMouseMoveDelegate(X, Y);
		}

		public void OnMouseWheel(int Position)
		{
			if (m_OnMouseWheelDelegate != null) m_OnMouseWheelDelegate(Position);
		}

		public void OnScroll(int Position, int PositionWithThumbTracking, FREVCLib.ScrollBarKind ScrollBarKind)
		{
			// Both scroll positions and the bar kind are passed through as received, with no
			// clamping or conversion here.
			if (m_OnScrollDelegate != null) m_OnScrollDelegate(Position, PositionWithThumbTracking, ScrollBarKind);
		}

		public void OnSymbolSelected(FREVCLib.ITextSymbol SelectedSymbol)
		{
			if (m_OnSymbolSelectedDelegate != null) m_OnSymbolSelectedDelegate(SelectedSymbol);
		}

		public void OnSelectionChanged()
		{
			if (m_OnSelectionChangedDelegate != null) m_OnSelectionChangedDelegate();
		}

		public void OnSpellingCompleted()
		{
			if (m_OnSpellingCompletedDelegate != null) m_OnSpellingCompletedDelegate();
		}

		public void OnValidationEvent(FREVCLib.SpellingLibraryEvent EventId, string EventDescription)
		{
			// The description string is forwarded without any null or empty check, so the handler
			// sees exactly what the component sent.
			if (m_OnValidationEventDelegate != null) m_OnValidationEventDelegate(EventId, EventDescription);
		}

		public void OnActivePageChanged(int NewActivePageIndex)
		{
			if (m_OnActivePageChangedDelegate != null) m_OnActivePageChangedDelegate(NewActivePageIndex);
		}

		public void OnDocumentChanged()
		{
			if (m_OnDocumentChangedDelegate != null) m_OnDocumentChangedDelegate();
		}

		public void OnOptionsChanged()
		{
			if (m_OnOptionsChangedDelegate != null) m_OnOptionsChangedDelegate();
		}

		public void OnLocked(bool isLocked)
		{
			if (m_OnLockedDelegate != null) m_OnLockedDelegate(isLocked);
		}
		#endregion
	}

	// EventProvider class
	internal sealed partial class ITextValidatorEvents_EventProvider : ITextValidatorEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak reference to the container passed to the constructor, so the provider does not by
		/// itself keep that object alive. Init reads Target and casts it. The container must
		/// therefore still be reachable when the first handler is added, and again whenever a later
		/// add_ has to look up the connection point anew.
		/// </summary>
		private WeakReference								m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one helper per successful add_, across all events, in the order added. Init sets
		/// this list and m_ConnectionPoint, and remove_ and Dispose clear both. That is why add_
		/// tests only m_ConnectionPoint and remove_ tests only this list.
		/// </summary>
		private ArrayList									m_aEventSinkHelpers;
        /// <summary>
        /// The single connection point that all helpers are advised on. Null means it has not been
        /// looked up yet or was already released. Every add_ checks it to decide whether to call
        /// Init.
        /// </summary>
        private IConnectionPoint                            m_ConnectionPoint;

		/// <summary>
		/// Called only from the add_ methods, inside the lock and only while m_ConnectionPoint is
		/// null. It asks the container for the connection point of the event interface named by the
		/// GUID, then starts a fresh empty helper list. The list is cleared together with the
		/// connection point, so no advised helper is lost here.
		/// </summary>
		private void Init()
		{
            IConnectionPoint connectionPoint = null;
            // Interface identifier of the outgoing event interface requested from the container.
            // Advise only accepts a sink that implements the interface of the connection point,
            // which is why the helper class implements FREVCLib.ITextValidatorEvents.
            Guid gEvent = new Guid(0xef7b631c, 0xdb1f, 0x4cea, 0xb9, 0x33, 0x7, 0x3d, 0xd4, 0xc5, 0xcd, 0x5d);
			((IConnectionPointContainer) m_wkConnectionPointContainer.Target).FindConnectionPoint(ref gEvent, out connectionPoint);
            // The lookup result goes through a local and is stored only after the call returns. A
            // lookup that throws therefore leaves m_ConnectionPoint null and the helper list
            // untouched, and the next add_ tries again.
            m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		#region ITextValidatorEvents_Event Member

		/// <summary>
		/// Registers one handler: it initializes the connection point if needed, advises a new
		/// helper, records its cookie, stores the handler in the helper's OnKeyDown field and
		/// appends the helper to the shared list. Every other add_ method below follows the same
		/// steps with its own field.
		/// </summary>
		public void add_OnKeyDown(ITextValidatorEvents_OnKeyDownEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
                if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
                // Advise registers the helper before the handler is stored, so an OnKeyDown fired
                // in between reaches a helper whose field is still null and is dropped. If Advise
                // throws, the helper never enters the list and the connection point stays
                // initialized.
                m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnKeyDownDelegate = handler;
				// Adding the same handler twice creates two helpers with two cookies. The handler
				// then runs twice per event and needs two remove_ calls.
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		/// <summary>
		/// Unregisters one handler. It scans the shared list from the front, removes the first
		/// helper whose OnKeyDown field equals the handler and unadvises its cookie. When that
		/// helper was the last one of any event, it also releases the connection point. A handler
		/// that is not found, or a call made before any add_ or after Dispose, changes nothing.
		/// </summary>
		public void remove_OnKeyDown(ITextValidatorEvents_OnKeyDownEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count is read once before the loop, and the loop breaks right after
					// RemoveAt, so the value is never used as an index after the list shrinks. It
					// holds the count before removal, which the test below relies on.
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate.Equals compares type, target and method, so a new delegate
						// built from the same method and object matches an earlier registration. A
						// null handler matches no helper.
						if (aHelper.m_OnKeyDownDelegate != null && aHelper.m_OnKeyDownDelegate.Equals(handler))
						{
							// The helper leaves the list before Unadvise runs. If Unadvise throws,
							// the helper is already gone and Dispose will not try its cookie
							// again.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							// The count covers helpers of all events, because the list is shared.
							// With one KeyDown helper and one Char helper, removing the KeyDown
							// handler sees 2 and keeps the connection point. Removing the Char
							// handler afterwards sees 1 and releases it.
							if (aEventSinkCount <= 1)
							{
								// Releases this provider's runtime wrapper reference to the
								// connection point. Both fields are then cleared, so the next add_
								// runs Init again and obtains the connection point anew.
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
		/// Same steps as add_OnKeyDown, using the OnKeyUp field. Handlers added here and through
		/// add_OnKeyDown share one connection point and one list.
		/// </summary>
		public void add_OnKeyUp(ITextValidatorEvents_OnKeyUpEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnKeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnKeyUp(ITextValidatorEvents_OnKeyUpEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Only helpers with a non-null OnKeyUp field can match, so helpers created
						// for other events are skipped even when they sit earlier in the list.
						if (aHelper.m_OnKeyUpDelegate != null && aHelper.m_OnKeyUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnChar(ITextValidatorEvents_OnCharEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnCharDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnChar(ITextValidatorEvents_OnCharEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Example: the list is [KeyDown helper, Char helper, Char helper], and the
						// same handler was added twice for OnChar. One remove_OnChar call skips
						// index 0, removes index 1 and stops. The helper at index 2 stays advised
						// until a second call.
						if (aHelper.m_OnCharDelegate != null && aHelper.m_OnCharDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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
		/// The three mouse button events each use their own field. Handlers for OnMouseButtonDown,
		/// OnMouseButtonUp and OnMouseDoubleClick are therefore registered and removed
		/// independently, even when one object handles all three.
		/// </summary>
		public void add_OnMouseButtonDown(ITextValidatorEvents_OnMouseButtonDownEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnMouseButtonDownDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnMouseButtonDown(ITextValidatorEvents_OnMouseButtonDownEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnMouseButtonDownDelegate != null && aHelper.m_OnMouseButtonDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnMouseButtonUp(ITextValidatorEvents_OnMouseButtonUpEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnMouseButtonUpDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnMouseButtonUp(ITextValidatorEvents_OnMouseButtonUpEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnMouseButtonUpDelegate != null && aHelper.m_OnMouseButtonUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnMouseDoubleClick(ITextValidatorEvents_OnMouseDoubleClickEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnMouseDoubleClickDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnMouseDoubleClick(ITextValidatorEvents_OnMouseDoubleClickEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnMouseDoubleClickDelegate != null && aHelper.m_OnMouseDoubleClickDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnMouseMove(ITextValidatorEvents_OnMouseMoveEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				// On a fresh provider, only the first add_ of any event calls Init. After
				// add_OnMouseMove and then add_OnMouseWheel, the list holds two helpers with two
				// cookies on one connection point.
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnMouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnMouseMove(ITextValidatorEvents_OnMouseMoveEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnMouseMoveDelegate != null && aHelper.m_OnMouseMoveDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnMouseWheel(ITextValidatorEvents_OnMouseWheelEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnMouseWheelDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnMouseWheel(ITextValidatorEvents_OnMouseWheelEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnMouseWheelDelegate != null && aHelper.m_OnMouseWheelDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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
		/// Each add_ costs one Advise. Ten handlers across any events mean ten helpers and ten
		/// cookies, each helper receiving calls for every event of the interface.
		/// </summary>
		public void add_OnScroll(ITextValidatorEvents_OnScrollEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnScrollDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnScroll(ITextValidatorEvents_OnScrollEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnScrollDelegate != null && aHelper.m_OnScrollDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnSymbolSelected(ITextValidatorEvents_OnSymbolSelectedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnSymbolSelectedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnSymbolSelected(ITextValidatorEvents_OnSymbolSelectedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnSymbolSelectedDelegate != null && aHelper.m_OnSymbolSelectedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnSelectionChanged(ITextValidatorEvents_OnSelectionChangedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnSelectionChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnSelectionChanged(ITextValidatorEvents_OnSelectionChangedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnSelectionChangedDelegate != null && aHelper.m_OnSelectionChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnSpellingCompleted(ITextValidatorEvents_OnSpellingCompletedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnSpellingCompletedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnSpellingCompleted(ITextValidatorEvents_OnSpellingCompletedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnSpellingCompletedDelegate != null && aHelper.m_OnSpellingCompletedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnValidationEvent(ITextValidatorEvents_OnValidationEventEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnValidationEventDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnValidationEvent(ITextValidatorEvents_OnValidationEventEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnValidationEventDelegate != null && aHelper.m_OnValidationEventDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnActivePageChanged(ITextValidatorEvents_OnActivePageChangedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnActivePageChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnActivePageChanged(ITextValidatorEvents_OnActivePageChangedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnActivePageChangedDelegate != null && aHelper.m_OnActivePageChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnDocumentChanged(ITextValidatorEvents_OnDocumentChangedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnDocumentChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnDocumentChanged(ITextValidatorEvents_OnDocumentChangedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnDocumentChangedDelegate != null && aHelper.m_OnDocumentChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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

		public void add_OnOptionsChanged(ITextValidatorEvents_OnOptionsChangedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnOptionsChangedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnOptionsChanged(ITextValidatorEvents_OnOptionsChangedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnOptionsChangedDelegate != null && aHelper.m_OnOptionsChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							if (aEventSinkCount <= 1)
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
		/// Like every add_, this one holds the lock across Init, Advise and the list update.
		/// Concurrent adds therefore cannot both run Init or interleave their list changes.
		/// </summary>
		public void add_OnLocked(ITextValidatorEvents_OnLockedEventHandler handler)
		{
			int cookie;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				aHelper = new ITextValidatorEvents_SinkHelper();
				m_ConnectionPoint.Advise(aHelper, out cookie);
				aHelper.m_dwCookie = cookie;
				aHelper.m_OnLockedDelegate = handler;
				m_aEventSinkHelpers.Add(aHelper);
			}
		}

		public void remove_OnLocked(ITextValidatorEvents_OnLockedEventHandler handler)
		{
			int aEventSinkCount;
			ITextValidatorEvents_SinkHelper aHelper;
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					aEventSinkCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < aEventSinkCount; i++)
					{
						
						aHelper = (ITextValidatorEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (aHelper.m_OnLockedDelegate != null && aHelper.m_OnLockedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aHelper.m_dwCookie);
							// The release happens only when this OnLocked helper was the last
							// helper of any event. Otherwise the other events keep working through
							// the same connection point.
							if (aEventSinkCount <= 1)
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
		#endregion

		/// <summary>
		/// Only stores the container; no connection-point work happens until the first add_. The
		/// cast makes construction throw InvalidCastException when the object does not implement
		/// IConnectionPointContainer. The false argument requests a short weak reference that does
		/// not track resurrection.
		/// </summary>
		public ITextValidatorEvents_EventProvider(Object RCWConnectionContainer)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) RCWConnectionContainer, false);
		}

		#region IDisposable Member

		/// <summary>
		/// Unadvises every helper still advised and releases the connection point, so the next add
		/// runs Init again.
		/// </summary>
		public void Dispose()
		{
			// Takes the same lock as add_ and remove_, so disposal cannot interleave with a
			// registration or removal in progress.
			lock (this)
			{
				// A null connection point means nothing is advised. A second Dispose, or one made
				// before any add_, skips straight to GC.SuppressFinalize.
				if (m_ConnectionPoint != null)
				{
					// Every remaining helper is unadvised by its cookie, whatever event it was
					// created for.
					foreach (ITextValidatorEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		#endregion
	}
	#endregion
}
