// Stand-in for the control interfaces and small objects of the visual components' COM type library
// (namespace FineReaderVisualComponents): the interfaces 001's AxHost wrappers cast their control to, with
// the members the wrappers and the programs call, and the component synchronizer that 005 keeps the viewers,
// the document and the processing parameters in. The controls themselves are ActiveX: under Mono nothing
// creates them, so only the synchronizer is a class.
namespace FineReaderVisualComponents
{
	public partial interface Commands
	{
	}

	public partial interface PopupMenu
	{
	}

	public partial interface EditorPosition
	{
	}

	public partial interface SpellWord
	{
	}

	public partial interface Toolbar
	{
		int Count { get; }
		void DeleteAt(int Index);
	}

	public partial interface IDocumentViewer
	{
		FREngine.FRDocument FRDocument { get; set; }
		long WindowHandle { get; }
		DocumentViewerModeEnum Mode { get; set; }
		FREngine.IIntsCollection SelectedPagesIndices { get; set; }
		FREngine.FRPage ActivePage { get; set; }
		FREngine.DocumentProcessingParams ProcessingParams { get; set; }
		Commands Commands { get; }
		bool Locked { get; set; }
		string SettingsPath { get; set; }
		Toolbar Toolbar { get; }
		string Title { get; set; }
		bool ContextMenuEnabled { get; set; }
		bool LanguagePaneEnabled { get; set; }
		bool CaptionPaneEnabled { get; set; }
		PopupMenu PopupMenu { get; }
		void UpdateOptions();

		event DIDocumentViewerEvents_OnProgressEventHandler OnProgress;
		event DIDocumentViewerEvents_OnReadPagesEventHandler OnReadPages;
	}

	public partial interface IZoomViewer
	{
		FREngine.FRPage FRPage { get; set; }
		int ViewScale { get; set; }
		bool SymbolRectEnabled { get; set; }
		FREngine.IFRRectangle SymbolRect { get; set; }
		BoxEditorToolEnum ActiveTool { get; set; }
		FREngine.DocumentProcessingParams ProcessingParams { get; set; }
		FREngine.IFRRectangle VisibleDocumentArea { get; }
		long WindowHandle { get; }
		Commands Commands { get; }
		bool ContextMenuEnabled { get; set; }
		bool BottomPaneEnabled { get; set; }
		bool Locked { get; set; }
		string SettingsPath { get; set; }
		PopupMenu PopupMenu { get; }
		void ShowDocumentArea(FREngine.IFRRectangle Value);
		void CenterOnDocumentPoint(int X, int Y);
		void ScreenToDocument(int ScreenX, int ScreenY, out int DocumentX, out int DocumentY);
		void DocumentToScreen(int DocumentX, int DocumentY, out int ScreenX, out int ScreenY);
		FREngine.IIntsCollection GetSelectedBlocksIndices();
		void SetSelectedBlocksIndices(FREngine.IIntsCollection Indices);
		FREngine.IFRRectangle GetSelectedCells(int BlockIndex);
		void SetSelectedCells(int BlockIndex, FREngine.IFRRectangle SelectedCells);
		void UpdateOptions();
	}

	public partial interface IImageViewer
	{
		bool Locked { get; set; }

		event DIImageViewerEvents_OnProgressEventHandler OnProgress;
		event DIImageViewerEvents_OnReadBlocksEventHandler OnReadBlocks;
		event DIImageViewerEvents_OnReadPageEventHandler OnReadPage;
	}

	public partial interface ITextEditor
	{
		bool Locked { get; set; }
		Toolbar Toolbar { get; }
	}

	public partial interface ITextValidator
	{
		FREngine.FRDocument FRDocument { get; set; }
	}

	/// <summary>Keeps what the program hands it: the viewers it synchronizes, their document, the
	/// processing parameters they recognize with and the index of the page they show.</summary>
	public partial class ComponentSynchronizer
	{
		public IDocumentViewer DocumentViewer { get; set; }
		public IImageViewer ImageViewer { get; set; }
		public ITextEditor TextEditor { get; set; }
		public FREngine.FRDocument Document { get; set; }
		public FREngine.DocumentProcessingParams ProcessingParams { get; set; }
		public int PageIndex { get; set; }
	}
}
