using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
  public class DIDocumentViewerEvents_OnKeyDownEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    /// <summary>
    /// cancel is the only field the constructor leaves alone, so it starts false on every new
    /// instance. A handler sets it to true to ask that the key press be stopped. The argument is a
    /// class passed by reference, so the raiser sees the new value once the handler returns.
    /// </summary>
    public bool cancel;

    /// <summary>
    /// Parameters follow field order. cancel is not a parameter, so no caller can create this event
    /// already cancelled.
    /// </summary>
    public DIDocumentViewerEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIDocumentViewerEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIDocumentViewerEvents_OnCharEvent
  {
    public int character;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Mouse events carry no cancel field, unlike the key and character events. Handlers can inspect
  /// the button and the position but have no flag for refusing the action.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseButtonDownEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    /// <summary>
    /// Parameter order is mouseButton, flags, x, y. x and y are adjacent ints, so swapping them
    /// still compiles.
    /// </summary>
    public DIDocumentViewerEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIDocumentViewerEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DIDocumentViewerEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Double-click arguments hold no button field, only flags and a position.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIDocumentViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIDocumentViewerEvents_OnMouseMoveEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIDocumentViewerEvents_OnMouseMoveEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// No cancel field, like the other mouse events.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseWheelEvent
  {
    public int flags;
    public int zDelta;
    public int x;
    public int y;
    
    /// <summary>
    /// Parameter order is flags, zDelta, x, y. zDelta is stored as received, so its sign and scale
    /// come from the raiser. All four parameters are ints, so a positional call with the arguments
    /// out of order still compiles.
    /// </summary>
    public DIDocumentViewerEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
    {
      this.flags = flags;
      this.zDelta = zDelta;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Both scroll-bar codes arrive together in one event. position and count are stored unchecked,
  /// and cancel starts false.
  /// </summary>
  public class DIDocumentViewerEvents_OnScrollEvent
  {
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    /// <summary>
    /// Four int parameters in the order horz, vert, position, count. A misordered positional call
    /// still compiles.
    /// </summary>
    public DIDocumentViewerEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
    {
      this.horzScrollBarCode = horzScrollBarCode;
      this.vertScrollBarCode = vertScrollBarCode;
      this.position = position;
      this.count = count;
    }
  }

  /// <summary>
  /// No cancel field, so this event offers no way to refuse the switch that it reports.
  /// </summary>
  public class DIDocumentViewerEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DIDocumentViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// The Changing form of the active-page event has a cancel flag and the Changed form does not.
  /// Only this form gives a handler a way to object to a page switch.
  /// </summary>
  public class DIDocumentViewerEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Carries no data. The type exists so that the handler receives a cancel flag, and the
  /// parameterless constructor leaves that flag false.
  /// </summary>
  public class DIDocumentViewerEvents_OnAnalyzePagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnAnalyzePagesEvent()
    {
    }
  }

  public class DIDocumentViewerEvents_OnReadPagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnReadPagesEvent()
    {
    }
  }

  public class DIDocumentViewerEvents_OnDeletePagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnDeletePagesEvent()
    {
    }
  }

  /// <summary>
  /// menuItem is stored as given. An integer cast to the enum type is stored even when it matches
  /// none of the named values.
  /// </summary>
  public class DIDocumentViewerEvents_OnEditImagesEvent
  {
    public FineReaderVisualComponents.MenuItemEnum menuItem;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnEditImagesEvent(FineReaderVisualComponents.MenuItemEnum menuItem)
    {
      this.menuItem = menuItem;
    }
  }

  /// <summary>
  /// Export request that carries the target file name, the format, the page list and an untyped
  /// parameter object, together with a cancel flag that starts false.
  /// </summary>
  public class DIDocumentViewerEvents_OnExportPagesEvent
  {
    public string fileName;
    public FREngine.FileExportFormatEnum format;
    public FREngine.IIntsCollection pageIndices;
    public object exportParams;
    
    public bool cancel;

    /// <summary>
    /// fileName, pageIndices and exportParams are not checked for null, so a handler that reads
    /// them should allow for a missing value. The constructor stores the references it is given,
    /// which means the handler works on the same collection object the raiser passed, not on a
    /// snapshot of it.
    /// </summary>
    public DIDocumentViewerEvents_OnExportPagesEvent(string fileName, FREngine.FileExportFormatEnum format, FREngine.IIntsCollection pageIndices, object exportParams)
    {
      this.fileName = fileName;
      this.format = format;
      this.pageIndices = pageIndices;
      this.exportParams = exportParams;
    }
  }

  /// <summary>
  /// Carries only a cancel flag. It is a separate type with its own handler from OnRenumberingPages
  /// below, which also carries newOrder, so subscribing to one does not deliver the other.
  /// </summary>
  public class DIDocumentViewerEvents_OnRenumberPagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnRenumberPagesEvent()
    {
    }
  }

  public class DIDocumentViewerEvents_OnRenumberingPagesEvent
  {
    /// <summary>
    /// newOrder is shared by reference in the same way as pageIndices in the export event. The
    /// constructor neither copies nor validates it, so its length and contents are whatever the
    /// raiser supplied.
    /// </summary>
    public FREngine.IIntsCollection newOrder;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnRenumberingPagesEvent(FREngine.IIntsCollection newOrder)
    {
      this.newOrder = newOrder;
    }
  }

  /// <summary>
  /// exportParams is typed object and is not checked for null. destination is stored as given.
  /// </summary>
  public class DIDocumentViewerEvents_OnSendToPagesEvent
  {
    public FineReaderVisualComponents.SendToDestinationEnum destination;
    public object exportParams;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnSendToPagesEvent(FineReaderVisualComponents.SendToDestinationEnum destination, object exportParams)
    {
      this.destination = destination;
      this.exportParams = exportParams;
    }
  }

  public class DIDocumentViewerEvents_OnProgressEvent
  {
    /// <summary>
    /// The progress percentage is stored without a range check. The event also carries cancel, so a
    /// handler can set the flag while progress is being reported.
    /// </summary>
    public int percentage;
    
    public bool cancel;

    public DIDocumentViewerEvents_OnProgressEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Notification carrying the document reference, with no cancel field.
  /// </summary>
  public class DIDocumentViewerEvents_OnDocumentChangedEvent
  {
    public FREngine.FRDocument document;

    public DIDocumentViewerEvents_OnDocumentChangedEvent(FREngine.FRDocument document)
    {
      this.document = document;
    }
  }

  /// <summary>
  /// value is the only field, and this event has no cancel flag.
  /// </summary>
  public class DIDocumentViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIDocumentViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  public class DIImageViewerEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DIImageViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  public class DIImageViewerEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    public bool cancel;

    public DIImageViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// defaultCommand is a writable public field like the others, so a handler can replace it. This
  /// event has no cancel field.
  /// </summary>
  public class DIImageViewerEvents_OnAfterDblClickEvent
  {
    public FREngine.FRBlock block;
    public FineReaderVisualComponents.DoubleClickCommandEnum defaultCommand;

    public DIImageViewerEvents_OnAfterDblClickEvent(FREngine.FRBlock block, FineReaderVisualComponents.DoubleClickCommandEnum defaultCommand)
    {
      this.block = block;
      this.defaultCommand = defaultCommand;
    }
  }

  public class DIImageViewerEvents_OnAnalyzePageEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnAnalyzePageEvent()
    {
    }
  }

  /// <summary>
  /// left, top, right and bottom are taken in that order and stored unchecked, so nothing
  /// guarantees left &lt;= right or top &lt;= bottom. A width computed as right - left can be zero
  /// or negative: for example, left 100 and right 40 give -60. This class does not fix the
  /// coordinate units.
  /// </summary>
  public class DIImageViewerEvents_OnAnalyzeRegionEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnAnalyzeRegionEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  public class DIImageViewerEvents_OnAnalyzeTableEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnAnalyzeTableEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// blockType and block are stored independently, and the constructor does not check that they
  /// agree.
  /// </summary>
  public class DIImageViewerEvents_OnBlockAddedEvent
  {
    public FREngine.FRBlockType blockType;
    public FREngine.FRBlock block;

    public DIImageViewerEvents_OnBlockAddedEvent(FREngine.FRBlockType blockType, FREngine.FRBlock block)
    {
      this.blockType = blockType;
      this.block = block;
    }
  }

  /// <summary>
  /// Despite the past-tense name, this event carries a cancel flag. Like every other cancel field,
  /// it starts false.
  /// </summary>
  public class DIImageViewerEvents_OnBlockSelectionChangedEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnBlockSelectionChangedEvent()
    {
    }
  }

  /// <summary>
  /// Holds only the new block type; the previous type is not part of the arguments.
  /// </summary>
  public class DIImageViewerEvents_OnChangeBlockTypeEvent
  {
    public FREngine.FRBlockType newBlockType;

    public DIImageViewerEvents_OnChangeBlockTypeEvent(FREngine.FRBlockType newBlockType)
    {
      this.newBlockType = newBlockType;
    }
  }

  public class DIImageViewerEvents_OnCharEvent
  {
    public int character;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIImageViewerEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIImageViewerEvents_OnCorrectPerspectiveEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnCorrectPerspectiveEvent()
    {
    }
  }

  public class DIImageViewerEvents_OnCorrectResolutionEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnCorrectResolutionEvent()
    {
    }
  }

  /// <summary>
  /// Unlike OnDeleteBlocks, the crop and split events carry the block collection without a cancel
  /// field, so a handler has no flag with which to refuse them.
  /// </summary>
  public class DIImageViewerEvents_OnCropImagesEvent
  {
    public FREngine.IFRBlocksCollection blocks;

    public DIImageViewerEvents_OnCropImagesEvent(FREngine.IFRBlocksCollection blocks)
    {
      this.blocks = blocks;
    }
  }

  /// <summary>
  /// The blocks collection is stored by reference and not checked for null or empty. cancel starts
  /// false.
  /// </summary>
  public class DIImageViewerEvents_OnDeleteBlocksEvent
  {
    public FREngine.IFRBlocksCollection blocks;
    
    public bool cancel;

    public DIImageViewerEvents_OnDeleteBlocksEvent(FREngine.IFRBlocksCollection blocks)
    {
      this.blocks = blocks;
    }
  }

  public class DIImageViewerEvents_OnEditImagesEvent
  {
    public FineReaderVisualComponents.MenuItemEnum menuItem;
    
    public bool cancel;

    public DIImageViewerEvents_OnEditImagesEvent(FineReaderVisualComponents.MenuItemEnum menuItem)
    {
      this.menuItem = menuItem;
    }
  }

  public class DIImageViewerEvents_OnKeyDownEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIImageViewerEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIImageViewerEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIImageViewerEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIImageViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIImageViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  public class DIImageViewerEvents_OnMouseButtonDownEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DIImageViewerEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIImageViewerEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DIImageViewerEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIImageViewerEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIImageViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIImageViewerEvents_OnMouseMoveEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIImageViewerEvents_OnMouseMoveEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIImageViewerEvents_OnMouseWheelEvent
  {
    public int flags;
    public int zDelta;
    public int x;
    public int y;
    
    public DIImageViewerEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
    {
      this.flags = flags;
      this.zDelta = zDelta;
      this.x = x;
      this.y = y;
    }
  }

  public class DIImageViewerEvents_OnProgressEvent
  {
    public int percentage;
    
    public bool cancel;

    public DIImageViewerEvents_OnProgressEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  public class DIImageViewerEvents_OnReadBlocksEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnReadBlocksEvent()
    {
    }
  }

  public class DIImageViewerEvents_OnReadPageEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnReadPageEvent()
    {
    }
  }

  /// <summary>
  /// The image viewer's scale event has no cancel field, while the text editor's scale event has
  /// one, so only the text editor lets a handler refuse a zoom change.
  /// </summary>
  public class DIImageViewerEvents_OnScaleEvent
  {
    /// <summary>
    /// percentage is stored unchecked, so nothing here bounds it to 0–100 or to any other range.
    /// </summary>
    public int percentage;

    public DIImageViewerEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  public class DIImageViewerEvents_OnScrollEvent
  {
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    public DIImageViewerEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
    {
      this.horzScrollBarCode = horzScrollBarCode;
      this.vertScrollBarCode = vertScrollBarCode;
      this.position = position;
      this.count = count;
    }
  }

  /// <summary>
  /// tool and mouseButton are stored as given. cancel starts false.
  /// </summary>
  public class DIImageViewerEvents_OnSelectToolEvent
  {
    public FineReaderVisualComponents.ImageToolEnum tool;
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    
    public bool cancel;

    public DIImageViewerEvents_OnSelectToolEvent(FineReaderVisualComponents.ImageToolEnum tool, FineReaderVisualComponents.MouseButtonEnum mouseButton)
    {
      this.tool = tool;
      this.mouseButton = mouseButton;
    }
  }

  public class DIImageViewerEvents_OnSplitImagesEvent
  {
    public FREngine.IFRBlocksCollection blocks;

    public DIImageViewerEvents_OnSplitImagesEvent(FREngine.IFRBlocksCollection blocks)
    {
      this.blocks = blocks;
    }
  }

  /// <summary>
  /// The table-cell selection edges are stored unchecked, with a cancel flag that starts false.
  /// </summary>
  public class DIImageViewerEvents_OnTableCellsSelectedEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnTableCellsSelectedEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// The add-block request carries a rectangle, a block type and a language but no cancel field,
  /// unlike the change-region event that follows it. The edges are stored unchecked, as in the
  /// other rectangle events.
  /// </summary>
  public class DIImageViewerEvents_OnToolAddBlockEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    public FREngine.FRBlockType blockType;
    public FREngine.LanguageEnum language;

    public DIImageViewerEvents_OnToolAddBlockEvent(int left, int top, int right, int bottom, FREngine.FRBlockType blockType, FREngine.LanguageEnum language)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
      this.blockType = blockType;
      this.language = language;
    }
  }

  /// <summary>
  /// block is stored alongside four unchecked edges. cancel starts false.
  /// </summary>
  public class DIImageViewerEvents_OnToolChangeBlockRegionEvent
  {
    public FREngine.FRBlock block;
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnToolChangeBlockRegionEvent(FREngine.FRBlock block, int left, int top, int right, int bottom)
    {
      this.block = block;
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// The table-change edges are stored unchecked, with a cancel flag that starts false.
  /// </summary>
  public class DIImageViewerEvents_OnToolChangeTableEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnToolChangeTableEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// The erase rectangle is stored unchecked. cancel starts false.
  /// </summary>
  public class DIImageViewerEvents_OnToolEraseRectEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIImageViewerEvents_OnToolEraseRectEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// Notification only, with no cancel field. The four edges are stored unchecked.
  /// </summary>
  public class DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;

    public DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// The text editor arguments repeat the viewer shapes field for field but are distinct types, so
  /// a handler written for one control's event cannot be attached to another's.
  /// </summary>
  public class DITextEditorEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DITextEditorEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  public class DITextEditorEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    public bool cancel;

    public DITextEditorEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  public class DITextEditorEvents_OnCharEvent
  {
    public int character;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextEditorEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Notification carrying the editor block, with no cancel field.
  /// </summary>
  public class DITextEditorEvents_OnEditorBlockChangedEvent
  {
    public FREngine.FRBlock editorBlock;

    public DITextEditorEvents_OnEditorBlockChangedEvent(FREngine.FRBlock editorBlock)
    {
      this.editorBlock = editorBlock;
    }
  }

  public class DITextEditorEvents_OnKeyDownEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextEditorEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DITextEditorEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextEditorEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DITextEditorEvents_OnLockedEvent
  {
    public bool value;

    public DITextEditorEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  public class DITextEditorEvents_OnMouseButtonDownEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DITextEditorEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextEditorEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DITextEditorEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextEditorEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    public DITextEditorEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextEditorEvents_OnMouseMoveEvent
  {
    public int flags;
    public int x;
    public int y;

    public DITextEditorEvents_OnMouseMoveEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextEditorEvents_OnMouseWheelEvent
  {
    public int flags;
    public int zDelta;
    public int x;
    public int y;
    
    public DITextEditorEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
    {
      this.flags = flags;
      this.zDelta = zDelta;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextEditorEvents_OnScaleEvent
  {
    /// <summary>
    /// Stored unchecked, like the viewer scale percentages, but paired here with a cancel flag that
    /// starts false.
    /// </summary>
    public int percentage;
    
    public bool cancel;

    public DITextEditorEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  public class DITextEditorEvents_OnScrollEvent
  {
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    public DITextEditorEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
    {
      this.horzScrollBarCode = horzScrollBarCode;
      this.vertScrollBarCode = vertScrollBarCode;
      this.position = position;
      this.count = count;
    }
  }

  /// <summary>
  /// pageIndex and characterIndex are stored without bounds checks. Whether they count from zero is
  /// decided by the raiser.
  /// </summary>
  public class DITextEditorEvents_OnSymbolSelectedEvent
  {
    public int pageIndex;
    public int characterIndex;

    public DITextEditorEvents_OnSymbolSelectedEvent(int pageIndex, int characterIndex)
    {
      this.pageIndex = pageIndex;
      this.characterIndex = characterIndex;
    }
  }

  /// <summary>
  /// The text validator declares only the Changed form of the active-page event, so its handlers
  /// get no cancel flag for a page switch.
  /// </summary>
  public class DITextValidatorEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DITextValidatorEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  public class DITextValidatorEvents_OnCharEvent
  {
    public int character;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextValidatorEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DITextValidatorEvents_OnDocumentChangedEvent
  {
    public FREngine.FRDocument document;

    public DITextValidatorEvents_OnDocumentChangedEvent(FREngine.FRDocument document)
    {
      this.document = document;
    }
  }

  public class DITextValidatorEvents_OnKeyDownEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextValidatorEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DITextValidatorEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DITextValidatorEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DITextValidatorEvents_OnLockedEvent
  {
    public bool value;

    public DITextValidatorEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  public class DITextValidatorEvents_OnMouseButtonDownEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DITextValidatorEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextValidatorEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DITextValidatorEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextValidatorEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    public DITextValidatorEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextValidatorEvents_OnMouseMoveEvent
  {
    public int flags;
    public int x;
    public int y;

    public DITextValidatorEvents_OnMouseMoveEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextValidatorEvents_OnMouseWheelEvent
  {
    public int flags;
    public int zDelta;
    public int x;
    public int y;
    
    public DITextValidatorEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
    {
      this.flags = flags;
      this.zDelta = zDelta;
      this.x = x;
      this.y = y;
    }
  }

  public class DITextValidatorEvents_OnScrollEvent
  {
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    public DITextValidatorEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
    {
      this.horzScrollBarCode = horzScrollBarCode;
      this.vertScrollBarCode = vertScrollBarCode;
      this.position = position;
      this.count = count;
    }
  }

  /// <summary>
  /// Carries neither data nor a cancel flag. A handler learns what changed only through sender.
  /// </summary>
  public class DITextValidatorEvents_OnSelectionChangedEvent
  {

    public DITextValidatorEvents_OnSelectionChangedEvent()
    {
    }
  }

  public class DITextValidatorEvents_OnSymbolSelectedEvent
  {
    public int pageIndex;
    public int characterIndex;

    public DITextValidatorEvents_OnSymbolSelectedEvent(int pageIndex, int characterIndex)
    {
      this.pageIndex = pageIndex;
      this.characterIndex = characterIndex;
    }
  }

  /// <summary>
  /// oldValue and newValue are typed object, so a handler must test their runtime type before using
  /// them. Either one may be null, because the constructor does not check.
  /// </summary>
  public class DITextValidatorEvents_OnValidationEventEvent
  {
    /// <summary>
    /// propertyCode is an int stored as given; nothing in this class maps it to a name.
    /// </summary>
    public int propertyCode;
    public object oldValue;
    public object newValue;
    /// <summary>
    /// eventText is not checked for null.
    /// </summary>
    public string eventText;
    
    public bool cancel;

    public DITextValidatorEvents_OnValidationEventEvent(int propertyCode, object oldValue, object newValue, string eventText)
    {
      this.propertyCode = propertyCode;
      this.oldValue = oldValue;
      this.newValue = newValue;
      this.eventText = eventText;
    }
  }

  /// <summary>
  /// The zoom viewer classes mirror the image viewer classes of the same suffix. They are separate
  /// types, so handlers written for one set cannot be attached to the other set's events.
  /// </summary>
  public class DIZoomViewerEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DIZoomViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Same shape as the image viewer's double-click event: defaultCommand is writable and there is
  /// no cancel field.
  /// </summary>
  public class DIZoomViewerEvents_OnAfterDblClickEvent
  {
    public FREngine.FRBlock block;
    public FineReaderVisualComponents.DoubleClickCommandEnum defaultCommand;

    public DIZoomViewerEvents_OnAfterDblClickEvent(FREngine.FRBlock block, FineReaderVisualComponents.DoubleClickCommandEnum defaultCommand)
    {
      this.block = block;
      this.defaultCommand = defaultCommand;
    }
  }

  public class DIZoomViewerEvents_OnAnalyzePageEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnAnalyzePageEvent()
    {
    }
  }

  public class DIZoomViewerEvents_OnAnalyzeRegionEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIZoomViewerEvents_OnAnalyzeRegionEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  public class DIZoomViewerEvents_OnAnalyzeTableEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIZoomViewerEvents_OnAnalyzeTableEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  public class DIZoomViewerEvents_OnBlockAddedEvent
  {
    public FREngine.FRBlockType blockType;
    public FREngine.FRBlock block;

    public DIZoomViewerEvents_OnBlockAddedEvent(FREngine.FRBlockType blockType, FREngine.FRBlock block)
    {
      this.blockType = blockType;
      this.block = block;
    }
  }

  public class DIZoomViewerEvents_OnBlockSelectionChangedEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnBlockSelectionChangedEvent()
    {
    }
  }

  public class DIZoomViewerEvents_OnChangeBlockTypeEvent
  {
    public FREngine.FRBlockType newBlockType;

    public DIZoomViewerEvents_OnChangeBlockTypeEvent(FREngine.FRBlockType newBlockType)
    {
      this.newBlockType = newBlockType;
    }
  }

  public class DIZoomViewerEvents_OnCharEvent
  {
    public int character;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIZoomViewerEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Carries a cancel flag here too, while the zoom viewer has no crop or split events.
  /// </summary>
  public class DIZoomViewerEvents_OnDeleteBlocksEvent
  {
    public FREngine.IFRBlocksCollection blocks;
    
    public bool cancel;

    public DIZoomViewerEvents_OnDeleteBlocksEvent(FREngine.IFRBlocksCollection blocks)
    {
      this.blocks = blocks;
    }
  }

  public class DIZoomViewerEvents_OnKeyDownEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIZoomViewerEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIZoomViewerEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    public bool cancel;

    public DIZoomViewerEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  public class DIZoomViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIZoomViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  public class DIZoomViewerEvents_OnMouseButtonDownEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DIZoomViewerEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIZoomViewerEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    public DIZoomViewerEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIZoomViewerEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIZoomViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIZoomViewerEvents_OnMouseMoveEvent
  {
    public int flags;
    public int x;
    public int y;

    public DIZoomViewerEvents_OnMouseMoveEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  public class DIZoomViewerEvents_OnMouseWheelEvent
  {
    public int flags;
    public int zDelta;
    public int x;
    public int y;
    
    public DIZoomViewerEvents_OnMouseWheelEvent(int flags, int zDelta, int x, int y)
    {
      this.flags = flags;
      this.zDelta = zDelta;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// percentage is stored unchecked, and cancel starts false.
  /// </summary>
  public class DIZoomViewerEvents_OnProgressEvent
  {
    public int percentage;
    
    public bool cancel;

    public DIZoomViewerEvents_OnProgressEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  public class DIZoomViewerEvents_OnReadBlocksEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnReadBlocksEvent()
    {
    }
  }

  public class DIZoomViewerEvents_OnReadPageEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnReadPageEvent()
    {
    }
  }

  /// <summary>
  /// No cancel field, matching the image viewer's scale event rather than the text editor's.
  /// </summary>
  public class DIZoomViewerEvents_OnScaleEvent
  {
    public int percentage;

    public DIZoomViewerEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  public class DIZoomViewerEvents_OnScrollEvent
  {
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    public DIZoomViewerEvents_OnScrollEvent(int horzScrollBarCode, int vertScrollBarCode, int position, int count)
    {
      this.horzScrollBarCode = horzScrollBarCode;
      this.vertScrollBarCode = vertScrollBarCode;
      this.position = position;
      this.count = count;
    }
  }

  public class DIZoomViewerEvents_OnSelectToolEvent
  {
    public FineReaderVisualComponents.ImageToolEnum tool;
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    
    public bool cancel;

    public DIZoomViewerEvents_OnSelectToolEvent(FineReaderVisualComponents.ImageToolEnum tool, FineReaderVisualComponents.MouseButtonEnum mouseButton)
    {
      this.tool = tool;
      this.mouseButton = mouseButton;
    }
  }

  public class DIZoomViewerEvents_OnTableCellsSelectedEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIZoomViewerEvents_OnTableCellsSelectedEvent(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  public class DIZoomViewerEvents_OnToolAddBlockEvent
  {
    public int left;
    public int top;
    public int right;
    public int bottom;
    public FREngine.FRBlockType blockType;
    public FREngine.LanguageEnum language;

    public DIZoomViewerEvents_OnToolAddBlockEvent(int left, int top, int right, int bottom, FREngine.FRBlockType blockType, FREngine.LanguageEnum language)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
      this.blockType = blockType;
      this.language = language;
    }
  }

  public class DIZoomViewerEvents_OnToolChangeBlockRegionEvent
  {
    public FREngine.FRBlock block;
    public int left;
    public int top;
    public int right;
    public int bottom;
    
    public bool cancel;

    public DIZoomViewerEvents_OnToolChangeBlockRegionEvent(FREngine.FRBlock block, int left, int top, int right, int bottom)
    {
      this.block = block;
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }

  /// <summary>
  /// Each handler type pairs one argument class with a sender typed as object. With several
  /// handlers attached, a multicast delegate calls them in the order they were added and passes
  /// every one of them the same argument instance. A later handler therefore sees any cancel flag
  /// or field value that an earlier handler has already written.
  /// </summary>
  public delegate void DIDocumentViewerEvents_OnActivePageChangedEventHandler(object sender, DIDocumentViewerEvents_OnActivePageChangedEvent e);

  public delegate void DIDocumentViewerEvents_OnActivePageChangingEventHandler(object sender, DIDocumentViewerEvents_OnActivePageChangingEvent e);

  public delegate void DIDocumentViewerEvents_OnAnalyzePagesEventHandler(object sender, DIDocumentViewerEvents_OnAnalyzePagesEvent e);

  public delegate void DIDocumentViewerEvents_OnCharEventHandler(object sender, DIDocumentViewerEvents_OnCharEvent e);

  public delegate void DIDocumentViewerEvents_OnDeletePagesEventHandler(object sender, DIDocumentViewerEvents_OnDeletePagesEvent e);

  public delegate void DIDocumentViewerEvents_OnDocumentChangedEventHandler(object sender, DIDocumentViewerEvents_OnDocumentChangedEvent e);

  public delegate void DIDocumentViewerEvents_OnEditImagesEventHandler(object sender, DIDocumentViewerEvents_OnEditImagesEvent e);

  public delegate void DIDocumentViewerEvents_OnExportPagesEventHandler(object sender, DIDocumentViewerEvents_OnExportPagesEvent e);

  public delegate void DIDocumentViewerEvents_OnKeyDownEventHandler(object sender, DIDocumentViewerEvents_OnKeyDownEvent e);

  public delegate void DIDocumentViewerEvents_OnKeyUpEventHandler(object sender, DIDocumentViewerEvents_OnKeyUpEvent e);

  public delegate void DIDocumentViewerEvents_OnLockedEventHandler(object sender, DIDocumentViewerEvents_OnLockedEvent e);

  public delegate void DIDocumentViewerEvents_OnMouseButtonDownEventHandler(object sender, DIDocumentViewerEvents_OnMouseButtonDownEvent e);

  public delegate void DIDocumentViewerEvents_OnMouseButtonUpEventHandler(object sender, DIDocumentViewerEvents_OnMouseButtonUpEvent e);

  public delegate void DIDocumentViewerEvents_OnMouseDoubleClickEventHandler(object sender, DIDocumentViewerEvents_OnMouseDoubleClickEvent e);

  public delegate void DIDocumentViewerEvents_OnMouseMoveEventHandler(object sender, DIDocumentViewerEvents_OnMouseMoveEvent e);

  public delegate void DIDocumentViewerEvents_OnMouseWheelEventHandler(object sender, DIDocumentViewerEvents_OnMouseWheelEvent e);

  public delegate void DIDocumentViewerEvents_OnProgressEventHandler(object sender, DIDocumentViewerEvents_OnProgressEvent e);

  public delegate void DIDocumentViewerEvents_OnReadPagesEventHandler(object sender, DIDocumentViewerEvents_OnReadPagesEvent e);

  public delegate void DIDocumentViewerEvents_OnRenumberPagesEventHandler(object sender, DIDocumentViewerEvents_OnRenumberPagesEvent e);

  public delegate void DIDocumentViewerEvents_OnRenumberingPagesEventHandler(object sender, DIDocumentViewerEvents_OnRenumberingPagesEvent e);

  public delegate void DIDocumentViewerEvents_OnScrollEventHandler(object sender, DIDocumentViewerEvents_OnScrollEvent e);

  public delegate void DIDocumentViewerEvents_OnSendToPagesEventHandler(object sender, DIDocumentViewerEvents_OnSendToPagesEvent e);

  public delegate void DIImageViewerEvents_OnActivePageChangedEventHandler(object sender, DIImageViewerEvents_OnActivePageChangedEvent e);

  public delegate void DIImageViewerEvents_OnActivePageChangingEventHandler(object sender, DIImageViewerEvents_OnActivePageChangingEvent e);

  public delegate void DIImageViewerEvents_OnAfterDblClickEventHandler(object sender, DIImageViewerEvents_OnAfterDblClickEvent e);

  public delegate void DIImageViewerEvents_OnAnalyzePageEventHandler(object sender, DIImageViewerEvents_OnAnalyzePageEvent e);

  public delegate void DIImageViewerEvents_OnAnalyzeRegionEventHandler(object sender, DIImageViewerEvents_OnAnalyzeRegionEvent e);

  public delegate void DIImageViewerEvents_OnAnalyzeTableEventHandler(object sender, DIImageViewerEvents_OnAnalyzeTableEvent e);

  public delegate void DIImageViewerEvents_OnBlockAddedEventHandler(object sender, DIImageViewerEvents_OnBlockAddedEvent e);

  public delegate void DIImageViewerEvents_OnBlockSelectionChangedEventHandler(object sender, DIImageViewerEvents_OnBlockSelectionChangedEvent e);

  public delegate void DIImageViewerEvents_OnChangeBlockTypeEventHandler(object sender, DIImageViewerEvents_OnChangeBlockTypeEvent e);

  public delegate void DIImageViewerEvents_OnCharEventHandler(object sender, DIImageViewerEvents_OnCharEvent e);

  public delegate void DIImageViewerEvents_OnCorrectPerspectiveEventHandler(object sender, DIImageViewerEvents_OnCorrectPerspectiveEvent e);

  public delegate void DIImageViewerEvents_OnCorrectResolutionEventHandler(object sender, DIImageViewerEvents_OnCorrectResolutionEvent e);

  public delegate void DIImageViewerEvents_OnCropImagesEventHandler(object sender, DIImageViewerEvents_OnCropImagesEvent e);

  public delegate void DIImageViewerEvents_OnDeleteBlocksEventHandler(object sender, DIImageViewerEvents_OnDeleteBlocksEvent e);

  public delegate void DIImageViewerEvents_OnEditImagesEventHandler(object sender, DIImageViewerEvents_OnEditImagesEvent e);

  public delegate void DIImageViewerEvents_OnKeyDownEventHandler(object sender, DIImageViewerEvents_OnKeyDownEvent e);

  public delegate void DIImageViewerEvents_OnKeyUpEventHandler(object sender, DIImageViewerEvents_OnKeyUpEvent e);

  public delegate void DIImageViewerEvents_OnLockedEventHandler(object sender, DIImageViewerEvents_OnLockedEvent e);

  public delegate void DIImageViewerEvents_OnMouseButtonDownEventHandler(object sender, DIImageViewerEvents_OnMouseButtonDownEvent e);

  public delegate void DIImageViewerEvents_OnMouseButtonUpEventHandler(object sender, DIImageViewerEvents_OnMouseButtonUpEvent e);

  public delegate void DIImageViewerEvents_OnMouseDoubleClickEventHandler(object sender, DIImageViewerEvents_OnMouseDoubleClickEvent e);

  public delegate void DIImageViewerEvents_OnMouseMoveEventHandler(object sender, DIImageViewerEvents_OnMouseMoveEvent e);

  public delegate void DIImageViewerEvents_OnMouseWheelEventHandler(object sender, DIImageViewerEvents_OnMouseWheelEvent e);

  public delegate void DIImageViewerEvents_OnProgressEventHandler(object sender, DIImageViewerEvents_OnProgressEvent e);

  public delegate void DIImageViewerEvents_OnReadBlocksEventHandler(object sender, DIImageViewerEvents_OnReadBlocksEvent e);

  public delegate void DIImageViewerEvents_OnReadPageEventHandler(object sender, DIImageViewerEvents_OnReadPageEvent e);

  public delegate void DIImageViewerEvents_OnScaleEventHandler(object sender, DIImageViewerEvents_OnScaleEvent e);

  public delegate void DIImageViewerEvents_OnScrollEventHandler(object sender, DIImageViewerEvents_OnScrollEvent e);

  public delegate void DIImageViewerEvents_OnSelectToolEventHandler(object sender, DIImageViewerEvents_OnSelectToolEvent e);

  public delegate void DIImageViewerEvents_OnSplitImagesEventHandler(object sender, DIImageViewerEvents_OnSplitImagesEvent e);

  public delegate void DIImageViewerEvents_OnTableCellsSelectedEventHandler(object sender, DIImageViewerEvents_OnTableCellsSelectedEvent e);

  public delegate void DIImageViewerEvents_OnToolAddBlockEventHandler(object sender, DIImageViewerEvents_OnToolAddBlockEvent e);

  public delegate void DIImageViewerEvents_OnToolChangeBlockRegionEventHandler(object sender, DIImageViewerEvents_OnToolChangeBlockRegionEvent e);

  public delegate void DIImageViewerEvents_OnToolChangeTableEventHandler(object sender, DIImageViewerEvents_OnToolChangeTableEvent e);

  public delegate void DIImageViewerEvents_OnToolEraseRectEventHandler(object sender, DIImageViewerEvents_OnToolEraseRectEvent e);

  public delegate void DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler(object sender, DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent e);

  public delegate void DITextEditorEvents_OnActivePageChangedEventHandler(object sender, DITextEditorEvents_OnActivePageChangedEvent e);

  public delegate void DITextEditorEvents_OnActivePageChangingEventHandler(object sender, DITextEditorEvents_OnActivePageChangingEvent e);

  public delegate void DITextEditorEvents_OnCharEventHandler(object sender, DITextEditorEvents_OnCharEvent e);

  public delegate void DITextEditorEvents_OnEditorBlockChangedEventHandler(object sender, DITextEditorEvents_OnEditorBlockChangedEvent e);

  public delegate void DITextEditorEvents_OnKeyDownEventHandler(object sender, DITextEditorEvents_OnKeyDownEvent e);

  public delegate void DITextEditorEvents_OnKeyUpEventHandler(object sender, DITextEditorEvents_OnKeyUpEvent e);

  public delegate void DITextEditorEvents_OnLockedEventHandler(object sender, DITextEditorEvents_OnLockedEvent e);

  public delegate void DITextEditorEvents_OnMouseButtonDownEventHandler(object sender, DITextEditorEvents_OnMouseButtonDownEvent e);

  public delegate void DITextEditorEvents_OnMouseButtonUpEventHandler(object sender, DITextEditorEvents_OnMouseButtonUpEvent e);

  public delegate void DITextEditorEvents_OnMouseDoubleClickEventHandler(object sender, DITextEditorEvents_OnMouseDoubleClickEvent e);

  public delegate void DITextEditorEvents_OnMouseMoveEventHandler(object sender, DITextEditorEvents_OnMouseMoveEvent e);

  public delegate void DITextEditorEvents_OnMouseWheelEventHandler(object sender, DITextEditorEvents_OnMouseWheelEvent e);

  public delegate void DITextEditorEvents_OnScaleEventHandler(object sender, DITextEditorEvents_OnScaleEvent e);

  public delegate void DITextEditorEvents_OnScrollEventHandler(object sender, DITextEditorEvents_OnScrollEvent e);

  public delegate void DITextEditorEvents_OnSymbolSelectedEventHandler(object sender, DITextEditorEvents_OnSymbolSelectedEvent e);

  public delegate void DITextValidatorEvents_OnActivePageChangedEventHandler(object sender, DITextValidatorEvents_OnActivePageChangedEvent e);

  public delegate void DITextValidatorEvents_OnCharEventHandler(object sender, DITextValidatorEvents_OnCharEvent e);

  public delegate void DITextValidatorEvents_OnDocumentChangedEventHandler(object sender, DITextValidatorEvents_OnDocumentChangedEvent e);

  public delegate void DITextValidatorEvents_OnKeyDownEventHandler(object sender, DITextValidatorEvents_OnKeyDownEvent e);

  public delegate void DITextValidatorEvents_OnKeyUpEventHandler(object sender, DITextValidatorEvents_OnKeyUpEvent e);

  public delegate void DITextValidatorEvents_OnLockedEventHandler(object sender, DITextValidatorEvents_OnLockedEvent e);

  public delegate void DITextValidatorEvents_OnMouseButtonDownEventHandler(object sender, DITextValidatorEvents_OnMouseButtonDownEvent e);

  public delegate void DITextValidatorEvents_OnMouseButtonUpEventHandler(object sender, DITextValidatorEvents_OnMouseButtonUpEvent e);

  public delegate void DITextValidatorEvents_OnMouseDoubleClickEventHandler(object sender, DITextValidatorEvents_OnMouseDoubleClickEvent e);

  public delegate void DITextValidatorEvents_OnMouseMoveEventHandler(object sender, DITextValidatorEvents_OnMouseMoveEvent e);

  public delegate void DITextValidatorEvents_OnMouseWheelEventHandler(object sender, DITextValidatorEvents_OnMouseWheelEvent e);

  public delegate void DITextValidatorEvents_OnScrollEventHandler(object sender, DITextValidatorEvents_OnScrollEvent e);

  public delegate void DITextValidatorEvents_OnSelectionChangedEventHandler(object sender, DITextValidatorEvents_OnSelectionChangedEvent e);

  public delegate void DITextValidatorEvents_OnSymbolSelectedEventHandler(object sender, DITextValidatorEvents_OnSymbolSelectedEvent e);

  public delegate void DITextValidatorEvents_OnValidationEventEventHandler(object sender, DITextValidatorEvents_OnValidationEventEvent e);

  public delegate void DIZoomViewerEvents_OnActivePageChangedEventHandler(object sender, DIZoomViewerEvents_OnActivePageChangedEvent e);

  public delegate void DIZoomViewerEvents_OnAfterDblClickEventHandler(object sender, DIZoomViewerEvents_OnAfterDblClickEvent e);

  public delegate void DIZoomViewerEvents_OnAnalyzePageEventHandler(object sender, DIZoomViewerEvents_OnAnalyzePageEvent e);

  public delegate void DIZoomViewerEvents_OnAnalyzeRegionEventHandler(object sender, DIZoomViewerEvents_OnAnalyzeRegionEvent e);

  public delegate void DIZoomViewerEvents_OnAnalyzeTableEventHandler(object sender, DIZoomViewerEvents_OnAnalyzeTableEvent e);

  public delegate void DIZoomViewerEvents_OnBlockAddedEventHandler(object sender, DIZoomViewerEvents_OnBlockAddedEvent e);

  public delegate void DIZoomViewerEvents_OnBlockSelectionChangedEventHandler(object sender, DIZoomViewerEvents_OnBlockSelectionChangedEvent e);

  public delegate void DIZoomViewerEvents_OnChangeBlockTypeEventHandler(object sender, DIZoomViewerEvents_OnChangeBlockTypeEvent e);

  public delegate void DIZoomViewerEvents_OnCharEventHandler(object sender, DIZoomViewerEvents_OnCharEvent e);

  public delegate void DIZoomViewerEvents_OnDeleteBlocksEventHandler(object sender, DIZoomViewerEvents_OnDeleteBlocksEvent e);

  public delegate void DIZoomViewerEvents_OnKeyDownEventHandler(object sender, DIZoomViewerEvents_OnKeyDownEvent e);

  public delegate void DIZoomViewerEvents_OnKeyUpEventHandler(object sender, DIZoomViewerEvents_OnKeyUpEvent e);

  public delegate void DIZoomViewerEvents_OnLockedEventHandler(object sender, DIZoomViewerEvents_OnLockedEvent e);

  public delegate void DIZoomViewerEvents_OnMouseButtonDownEventHandler(object sender, DIZoomViewerEvents_OnMouseButtonDownEvent e);

  public delegate void DIZoomViewerEvents_OnMouseButtonUpEventHandler(object sender, DIZoomViewerEvents_OnMouseButtonUpEvent e);

  public delegate void DIZoomViewerEvents_OnMouseDoubleClickEventHandler(object sender, DIZoomViewerEvents_OnMouseDoubleClickEvent e);

  public delegate void DIZoomViewerEvents_OnMouseMoveEventHandler(object sender, DIZoomViewerEvents_OnMouseMoveEvent e);

  public delegate void DIZoomViewerEvents_OnMouseWheelEventHandler(object sender, DIZoomViewerEvents_OnMouseWheelEvent e);

  public delegate void DIZoomViewerEvents_OnProgressEventHandler(object sender, DIZoomViewerEvents_OnProgressEvent e);

  public delegate void DIZoomViewerEvents_OnReadBlocksEventHandler(object sender, DIZoomViewerEvents_OnReadBlocksEvent e);

  public delegate void DIZoomViewerEvents_OnReadPageEventHandler(object sender, DIZoomViewerEvents_OnReadPageEvent e);

  public delegate void DIZoomViewerEvents_OnScaleEventHandler(object sender, DIZoomViewerEvents_OnScaleEvent e);

  public delegate void DIZoomViewerEvents_OnScrollEventHandler(object sender, DIZoomViewerEvents_OnScrollEvent e);

  public delegate void DIZoomViewerEvents_OnSelectToolEventHandler(object sender, DIZoomViewerEvents_OnSelectToolEvent e);

  public delegate void DIZoomViewerEvents_OnTableCellsSelectedEventHandler(object sender, DIZoomViewerEvents_OnTableCellsSelectedEvent e);

  public delegate void DIZoomViewerEvents_OnToolAddBlockEventHandler(object sender, DIZoomViewerEvents_OnToolAddBlockEvent e);

  public delegate void DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler(object sender, DIZoomViewerEvents_OnToolChangeBlockRegionEvent e);
}
