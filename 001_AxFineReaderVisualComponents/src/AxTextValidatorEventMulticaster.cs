/*
 * Relays events from the text validator component, received through the DITextValidatorEvents
 * interface, to the AxTextValidator control that owns this object. Each handler packs its
 * arguments into an event-args object and passes it to the matching RaiseOn method on the parent,
 * with the parent as sender. Where the interface has out parameters, the handler then copies the
 * values left on the args object back to the caller. The only state is the parent reference set in
 * the constructor.
 */
using AxHost = System.Windows.Forms.AxHost;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace AxFineReaderVisualComponents
{
	/// <summary>
	/// With ClassInterfaceType.None, COM sees no class interface, so the component can reach this
	/// object only through DITextValidatorEvents.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxTextValidatorEventMulticaster :
		FineReaderVisualComponents.DITextValidatorEvents
	{
		
		/// <summary>
		/// Every handler uses this reference without a null check, so a null parent fails only when
		/// the first event arrives.
		/// </summary>
		private AxTextValidator parent;
		
		public AxTextValidatorEventMulticaster(AxTextValidator parent) {
			this.parent = parent;
		}
		
		/// <summary>
		/// The component waits for this call to return, so cancel holds whatever the subscribed
		/// handlers left in e.cancel after they have all run.
		/// </summary>
		public virtual void OnKeyDown(int keyCode, int count, int flags, out bool cancel) {
			DITextValidatorEvents_OnKeyDownEvent e = new DITextValidatorEvents_OnKeyDownEvent(keyCode, count, flags);
			parent.RaiseOnOnKeyDown(parent, e);
			cancel = e.cancel;
		}
		
		public virtual void OnKeyUp(int keyCode, int count, int flags, out bool cancel) {
			DITextValidatorEvents_OnKeyUpEvent e = new DITextValidatorEvents_OnKeyUpEvent(keyCode, count, flags);
			parent.RaiseOnOnKeyUp(parent, e);
			cancel = e.cancel;
		}
		
		public virtual void OnChar(int character, int count, int flags, out bool cancel) {
			DITextValidatorEvents_OnCharEvent e = new DITextValidatorEvents_OnCharEvent(character, count, flags);
			parent.RaiseOnOnChar(parent, e);
			cancel = e.cancel;
		}
		
		/// <summary>
		/// Mouse events have no out parameter, so nothing a handler sets on e goes back to the
		/// component.
		/// </summary>
		public virtual void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
			DITextValidatorEvents_OnMouseButtonDownEvent e = new DITextValidatorEvents_OnMouseButtonDownEvent(mouseButton, flags, x, y);
			parent.RaiseOnOnMouseButtonDown(parent, e);
		}
		
		public virtual void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y) {
			DITextValidatorEvents_OnMouseButtonUpEvent e = new DITextValidatorEvents_OnMouseButtonUpEvent(mouseButton, flags, x, y);
			parent.RaiseOnOnMouseButtonUp(parent, e);
		}
		
		public virtual void OnMouseDoubleClick(int flags, int x, int y) {
			DITextValidatorEvents_OnMouseDoubleClickEvent e = new DITextValidatorEvents_OnMouseDoubleClickEvent(flags, x, y);
			parent.RaiseOnOnMouseDoubleClick(parent, e);
		}
		
		public virtual void OnMouseMove(int flags, int x, int y) {
			DITextValidatorEvents_OnMouseMoveEvent e = new DITextValidatorEvents_OnMouseMoveEvent(flags, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}
		
		public virtual void OnMouseWheel(int flags, int zDelta, int x, int y) {
			DITextValidatorEvents_OnMouseWheelEvent e = new DITextValidatorEvents_OnMouseWheelEvent(flags, zDelta, x, y);
			parent.RaiseOnOnMouseWheel(parent, e);
		}
		
		/// <summary>
		/// This behaves like the key events: cancel is read from e only after RaiseOnOnScroll
		/// returns.
		/// </summary>
		public virtual void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel) {
			DITextValidatorEvents_OnScrollEvent e = new DITextValidatorEvents_OnScrollEvent(horzScrollBarCode, vertScrollBarCode, position, count);
			parent.RaiseOnOnScroll(parent, e);
			cancel = e.cancel;
		}
		
		public virtual void OnSymbolSelected(FREngine.IFRRectangle symbolRect) {
			DITextValidatorEvents_OnSymbolSelectedEvent e = new DITextValidatorEvents_OnSymbolSelectedEvent(symbolRect);
			parent.RaiseOnOnSymbolSelected(parent, e);
		}
		
		public virtual void OnSelectionChanged(FineReaderVisualComponents.EditorPosition position, int length) {
			DITextValidatorEvents_OnSelectionChangedEvent e = new DITextValidatorEvents_OnSelectionChangedEvent(position, length);
			parent.RaiseOnOnSelectionChanged(parent, e);
		}
		
		/// <summary>
		/// This event carries no data, so a plain EventArgs is passed instead of a dedicated args
		/// type.
		/// </summary>
		public virtual void OnSpellingCompleted() {
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnOnSpellingCompleted(parent, e);
		}
		
		/// <summary>
		/// The args object is built with no inputs, so both reaction and replacement come only from
		/// what the handlers set on e.
		/// </summary>
		public virtual void OnValidationEvent(out FineReaderVisualComponents.TextValidatorCommandEnum reaction, out FineReaderVisualComponents.SpellWord replacement) {
			DITextValidatorEvents_OnValidationEventEvent e = new DITextValidatorEvents_OnValidationEventEvent();
			parent.RaiseOnOnValidationEvent(parent, e);
			// Both out values must be assigned before the method returns, so they are copied even
			// when no handler has changed them.
			reaction = e.reaction;
			replacement = e.replacement;
		}
		
		public virtual void OnActivePageChanged(FREngine.FRPage page) {
			DITextValidatorEvents_OnActivePageChangedEvent e = new DITextValidatorEvents_OnActivePageChangedEvent(page);
			parent.RaiseOnOnActivePageChanged(parent, e);
		}
		
		public virtual void OnDocumentChanged(FREngine.FRDocument document) {
			DITextValidatorEvents_OnDocumentChangedEvent e = new DITextValidatorEvents_OnDocumentChangedEvent(document);
			parent.RaiseOnOnDocumentChanged(parent, e);
		}
		
		public virtual void OnOptionsChanged() {
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnOnOptionsChanged(parent, e);
		}
		
		public virtual void OnLocked(bool value) {
			DITextValidatorEvents_OnLockedEvent e = new DITextValidatorEvents_OnLockedEvent(value);
			parent.RaiseOnOnLocked(parent, e);
		}
	}
}
