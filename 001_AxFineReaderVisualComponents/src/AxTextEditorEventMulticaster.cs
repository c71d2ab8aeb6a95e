/*
 * Receives the text editor's notifications through the DITextEditorEvents interface and passes
 * each one on to the owning AxTextEditor. Each callback packs its arguments into an event object
 * and calls the matching RaiseOn method on the parent, with the parent as sender. Six callbacks
 * (key down, key up, char, scroll, scale and active page changing) also have a cancel out
 * parameter, which they fill from the event object after raising it. The only shared state is the
 * parent reference set in the constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace AxFineReaderVisualComponents
{
	// Sink Helper for connection point events
	[ClassInterface(ClassInterfaceType.None)]
	public class AxTextEditorEventMulticaster : FineReaderVisualComponents.DITextEditorEvents
	{
		// Methods
		public AxTextEditorEventMulticaster(AxFineReaderVisualComponents.AxTextEditor parent)
		{
			// Every callback below dereferences parent, so a null here makes each later
			// notification throw a NullReferenceException.
			this.parent = parent;
		}
		public virtual void OnKeyDown(int keyCode, int count, int flags, out bool cancel)
		{
			// The key, count and flags values are copied unchanged into the event object; no
			// translation happens here.
			DITextEditorEvents_OnKeyDownEvent e = new DITextEditorEvents_OnKeyDownEvent(keyCode, count, flags);
			parent.RaiseOnOnKeyDown(parent, e);
			// Cancel is read only after the raise call returns, so a value that a handler set on e
			// is handed back through the out parameter. Reading it earlier would return the
			// constructor's default instead.
			cancel = e.cancel;
		}

		public virtual void OnKeyUp(int keyCode, int count, int flags, out bool cancel)
		{
			DITextEditorEvents_OnKeyUpEvent e = new DITextEditorEvents_OnKeyUpEvent(keyCode, count, flags);
			parent.RaiseOnOnKeyUp(parent, e);
			cancel = e.cancel;
		}

		public virtual void OnChar(int character, int count, int flags, out bool cancel)
		{
			DITextEditorEvents_OnCharEvent e = new DITextEditorEvents_OnCharEvent(character, count, flags);
			parent.RaiseOnOnChar(parent, e);
			cancel = e.cancel;
		}

		/// <summary>
		/// Mouse notifications have no cancel parameter, so nothing flows back to the caller after
		/// raising.
		/// </summary>
		public virtual void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
		{
			DITextEditorEvents_OnMouseButtonDownEvent e = new DITextEditorEvents_OnMouseButtonDownEvent(mouseButton, flags, x, y);
			parent.RaiseOnOnMouseButtonDown(parent, e);
		}

		public virtual void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
		{
			DITextEditorEvents_OnMouseButtonUpEvent e = new DITextEditorEvents_OnMouseButtonUpEvent(mouseButton, flags, x, y);
			parent.RaiseOnOnMouseButtonUp(parent, e);
		}

		public virtual void OnMouseDoubleClick(int flags, int x, int y)
		{
			DITextEditorEvents_OnMouseDoubleClickEvent e = new DITextEditorEvents_OnMouseDoubleClickEvent(flags, x, y);
			parent.RaiseOnOnMouseDoubleClick(parent, e);
		}

		public virtual void OnMouseMove(int flags, int x, int y)
		{
			DITextEditorEvents_OnMouseMoveEvent e = new DITextEditorEvents_OnMouseMoveEvent(flags, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}

		/// <summary>
		/// The zDelta argument sits second in both the callback and the event constructor, between
		/// flags and the coordinates.
		/// </summary>
		public virtual void OnMouseWheel(int flags, int zDelta, int x, int y)
		{
			DITextEditorEvents_OnMouseWheelEvent e = new DITextEditorEvents_OnMouseWheelEvent(flags, zDelta, x, y);
			parent.RaiseOnOnMouseWheel(parent, e);
		}

		/// <summary>
		/// Both scroll bar codes travel together in one event, plus position and count, and the
		/// result can be cancelled like the key events.
		/// </summary>
		public virtual void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel)
		{
			DITextEditorEvents_OnScrollEvent e = new DITextEditorEvents_OnScrollEvent(horzScrollBarCode, vertScrollBarCode, position, count);
			parent.RaiseOnOnScroll(parent, e);
			cancel = e.cancel;
		}

		public virtual void OnScale(int scaleValue, out bool cancel)
		{
			DITextEditorEvents_OnScaleEvent e = new DITextEditorEvents_OnScaleEvent(scaleValue);
			parent.RaiseOnOnScale(parent, e);
			cancel = e.cancel;
		}

		public virtual void OnEditorBlockChanged(int blockIndex, int cellIndex)
		{
			DITextEditorEvents_OnEditorBlockChangedEvent e = new DITextEditorEvents_OnEditorBlockChangedEvent(blockIndex, cellIndex);
			parent.RaiseOnOnEditorBlockChanged(parent, e);
		}

		public virtual void OnSymbolSelected(FREngine.IFRRectangle symbolRect)
		{
			DITextEditorEvents_OnSymbolSelectedEvent e = new DITextEditorEvents_OnSymbolSelectedEvent(symbolRect);
			parent.RaiseOnOnSymbolSelected(parent, e);
		}

		/// <summary>
		/// This is the after-the-fact page notification and has no cancel, unlike
		/// OnActivePageChanging below.
		/// </summary>
		public virtual void OnActivePageChanged(FREngine.FRPage page)
		{
			DITextEditorEvents_OnActivePageChangedEvent e = new DITextEditorEvents_OnActivePageChangedEvent(page);
			parent.RaiseOnOnActivePageChanged(parent, e);
		}

		/// <summary>
		/// The page is passed before the switch takes effect, and the cancel flag read back from e
		/// is what the caller receives.
		/// </summary>
		public virtual void OnActivePageChanging(FREngine.FRPage page, out bool cancel)
		{
			DITextEditorEvents_OnActivePageChangingEvent e = new DITextEditorEvents_OnActivePageChangingEvent(page);
			parent.RaiseOnOnActivePageChanging(parent, e);
			cancel = e.cancel;
		}

		/// <summary>
		/// There is no payload, so a plain EventArgs is raised instead of a dedicated event class.
		/// </summary>
		public virtual void OnOptionsChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnOptionsChanged(parent, e);
		}

		public virtual void OnLocked(bool value)
		{
			DITextEditorEvents_OnLockedEvent e = new DITextEditorEvents_OnLockedEvent(value);
			parent.RaiseOnOnLocked(parent, e);
		}

		/// <summary>
		/// This callback and OnLongOperationFinished follow the same no-payload pattern and can
		/// mark the start and end of a long operation.
		/// </summary>
		public virtual void OnLongOperationStarted()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnLongOperationStarted(parent, e);
		}

		public virtual void OnLongOperationFinished()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnOnLongOperationFinished(parent, e);
		}
		
		// Fields
		private AxFineReaderVisualComponents.AxTextEditor parent;
	}
}
