// Stand-in for the enumerations of the visual components' COM type library (namespace
// FineReaderVisualComponents) that the code names. No code names a member, so each holds only the member of
// value 0 (named as the library's BoxEditorToolEnum names its own).
namespace FineReaderVisualComponents
{
	public enum MouseButtonEnum { MB_NotDefined = 0 }

	public enum MenuItemEnum { MI_NotDefined = 0 }

	public enum DocumentViewerModeEnum { DVM_NotDefined = 0 }

	public enum SendToDestinationEnum { STD_NotDefined = 0 }

	public enum TextValidatorCommandEnum { TVC_NotDefined = 0 }

	public enum TextEditorModeEnum { TEM_NotDefined = 0 }

	public enum SynchronizationOperationEnum { SO_NotDefined = 0 }
}
