// Stand-in for the event interfaces of the visual components' COM type library (namespace
// FineReaderVisualComponents) that 001's event multicasters implement: each holds the methods its multicaster
// implements, as the multicaster spells them. The two handler types 005 keeps for the document viewer's
// events follow.
namespace FineReaderVisualComponents
{
	public partial interface DIDocumentViewerEvents
	{
		void OnKeyDown(int keyCode, int count, int flags, out bool cancel);
		void OnKeyUp(int keyCode, int count, int flags, out bool cancel);
		void OnChar(int character, int count, int flags, out bool cancel);
		void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseDoubleClick(int flags, int x, int y);
		void OnMouseMove(int flags, int x, int y);
		void OnMouseWheel(int flags, int zDelta, int x, int y);
		void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel);
		void OnPagesSelectionChanged();
		void OnActivePageChanged(FREngine.FRPage page);
		void OnActivePageChanging(FREngine.FRPage page, out bool cancel);
		void OnAnalyzePages(out bool cancel);
		void OnReadPages(out bool cancel);
		void OnDeletePages(out bool cancel);
		void OnEditImages(FineReaderVisualComponents.MenuItemEnum menuItem, out bool cancel);
		void OnExportPages(string fileName, FREngine.FileExportFormatEnum format, FREngine.IIntsCollection pageIndices, object exportParams, out bool cancel);
		void OnRenumberPages(out bool cancel);
		void OnRenumberingPages(FREngine.IIntsCollection newOrder, out bool cancel);
		void OnSendToPages(FineReaderVisualComponents.SendToDestinationEnum destination, object exportParams, out bool cancel);
		void OnProgress(int percentage, out bool cancel);
		void OnDocumentChanged(FREngine.FRDocument document);
		void OnLocked(bool value);
		void OnOptionsChanged();
		void OnLongOperationStarted();
		void OnLongOperationFinished();
	}

	public partial interface DIZoomViewerEvents
	{
		void OnKeyDown(int keyCode, int count, int flags, out bool cancel);
		void OnKeyUp(int keyCode, int count, int flags, out bool cancel);
		void OnChar(int character, int count, int flags, out bool cancel);
		void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseDoubleClick(int flags, int x, int y);
		void OnMouseMove(int flags, int x, int y);
		void OnMouseWheel(int flags, int zDelta, int x, int y);
		void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel);
		void OnScale(int scaleValue, out bool cancel);
		void OnVisibleDocumentAreaChange(FREngine.IFRRectangle value);
		void OnReadPage(ref bool cancel);
		void OnReadBlocks(FREngine.IIntsCollection blocksIndices, ref bool cancel);
		void OnAnalyzePage(ref bool cancel);
		void OnAnalyzeRegion(FREngine.IRegion region, ref bool cancel);
		void OnAnalyzeTable(int blockIndex, ref bool cancel);
		void OnBlockSelectionChanged(int blockIndex, bool selected);
		void OnTableCellsSelected(int blockIndex, FREngine.IFRRectangle rect);
		void OnToolAddBlock(FREngine.BlockTypeEnum type, FREngine.IFRRectangle blockRect, out bool cancel);
		void OnToolChangeBlockRegion(FREngine.IIntsCollection blocksToChange, FREngine.IRegion newRegion, out bool cancel);
		void OnDeleteBlocks(FREngine.IIntsCollection blocksToDelete, out bool cancel);
		void OnToolChangeTable(int blockIndex, int position, bool isVerticalSeparator, bool deleteSeparator, out bool cancel);
		void OnToolEraseRect(FREngine.IFRRectangle rect, int pageIndex, out bool cancel);
		void OnProgress(int percentage, out bool cancel);
		void OnAfterDblClick(int blockIndex, int x, int y);
		void OnSelectTool(FineReaderVisualComponents.BoxEditorToolEnum selectedTool);
		void OnActivePageChanged(FREngine.FRPage page);
		void OnLocked(bool value);
		void OnOptionsChanged();
		void OnLongOperationStarted();
		void OnLongOperationFinished();
		void OnBlockAdded(int blockIndex);
		void OnChangeBlockType(int index, FREngine.BlockTypeEnum newType, out bool cancel);
	}

	public partial interface DITextEditorEvents
	{
		void OnKeyDown(int keyCode, int count, int flags, out bool cancel);
		void OnKeyUp(int keyCode, int count, int flags, out bool cancel);
		void OnChar(int character, int count, int flags, out bool cancel);
		void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseDoubleClick(int flags, int x, int y);
		void OnMouseMove(int flags, int x, int y);
		void OnMouseWheel(int flags, int zDelta, int x, int y);
		void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel);
		void OnScale(int scaleValue, out bool cancel);
		void OnEditorBlockChanged(int blockIndex, int cellIndex);
		void OnSymbolSelected(FREngine.IFRRectangle symbolRect);
		void OnActivePageChanged(FREngine.FRPage page);
		void OnActivePageChanging(FREngine.FRPage page, out bool cancel);
		void OnOptionsChanged();
		void OnLocked(bool value);
		void OnLongOperationStarted();
		void OnLongOperationFinished();
	}

	public partial interface DITextValidatorEvents
	{
		void OnKeyDown(int keyCode, int count, int flags, out bool cancel);
		void OnKeyUp(int keyCode, int count, int flags, out bool cancel);
		void OnChar(int character, int count, int flags, out bool cancel);
		void OnMouseButtonDown(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseButtonUp(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y);
		void OnMouseDoubleClick(int flags, int x, int y);
		void OnMouseMove(int flags, int x, int y);
		void OnMouseWheel(int flags, int zDelta, int x, int y);
		void OnScroll(int horzScrollBarCode, int vertScrollBarCode, int position, int count, out bool cancel);
		void OnSymbolSelected(FREngine.IFRRectangle symbolRect);
		void OnSelectionChanged(FineReaderVisualComponents.EditorPosition position, int length);
		void OnSpellingCompleted();
		void OnValidationEvent(out FineReaderVisualComponents.TextValidatorCommandEnum reaction, out FineReaderVisualComponents.SpellWord replacement);
		void OnActivePageChanged(FREngine.FRPage page);
		void OnDocumentChanged(FREngine.FRDocument document);
		void OnOptionsChanged();
		void OnLocked(bool value);
	}

	public delegate void DIDocumentViewerEvents_OnProgressEventHandler(int Percentage, out bool Cancel);

	public delegate void DIDocumentViewerEvents_OnReadPagesEventHandler(out bool Cancel);
}
