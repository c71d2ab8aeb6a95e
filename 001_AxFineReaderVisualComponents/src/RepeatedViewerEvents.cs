// Left out of the build (README): these event classes repeat, some in the shape of another version, the ones
// that stand in their own files and that the multicasters construct. Moved here from DocumentViewerEventsAndHandlers.cs.
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
  /// <summary>
  /// Carries the page that became active. The constructor only stores the reference, so a null page
  /// stays null, and unlike the changing argument below there is no cancel field.
  /// </summary>
  public class DIImageViewerEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DIImageViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Describes a page switch that has not finished yet, holding the target page plus a cancel flag
  /// that a handler can set.
  /// </summary>
  public class DIImageViewerEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    /// <summary>
    /// The constructor never assigns this field, so it starts at false. A handler that does nothing
    /// leaves it false, and whoever reads the object after the handlers have run sees the last
    /// value written.
    /// </summary>
    public bool cancel;

    public DIImageViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Holds the double-clicked block and a default command, both as public fields. A handler can
  /// therefore replace defaultCommand in place, and the class has no cancel field.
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

  /// <summary>
  /// Has no payload of its own, only cancel, which the empty constructor leaves false.
  /// </summary>
  public class DIImageViewerEvents_OnAnalyzePageEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnAnalyzePageEvent()
    {
    }
  }

  /// <summary>
  /// Stores the four edges exactly as passed, with nothing ordering or checking them. For example,
  /// (110, 20, 10, 220) leaves left at 110 and right at 10, so right minus left would give -100.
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

  /// <summary>
  /// The constructor order is left, top, right, bottom, all int. Swapping two arguments at a call
  /// site still compiles and silently exchanges those edges.
  /// </summary>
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
  /// Takes the block type before the block, matching the field order. There is no cancel field, so
  /// handlers can only read or reassign these two values.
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
  /// Holds nothing but cancel, which starts false.
  /// </summary>
  public class DIImageViewerEvents_OnBlockSelectionChangedEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnBlockSelectionChangedEvent()
    {
    }
  }

  /// <summary>
  /// Carries only the new block type. The previous type is not part of this argument.
  /// </summary>
  public class DIImageViewerEvents_OnChangeBlockTypeEvent
  {
    public FREngine.FRBlockType newBlockType;

    public DIImageViewerEvents_OnChangeBlockTypeEvent(FREngine.FRBlockType newBlockType)
    {
      this.newBlockType = newBlockType;
    }
  }

  /// <summary>
  /// character is an int, not a char, and is stored without conversion. count and flags are also
  /// stored unchanged, and cancel starts false.
  /// </summary>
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

  /// <summary>
  /// Has no payload, just a cancel flag that defaults to false.
  /// </summary>
  public class DIImageViewerEvents_OnCorrectPerspectiveEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnCorrectPerspectiveEvent()
    {
    }
  }

  /// <summary>
  /// Same shape as the perspective argument above: an empty constructor and cancel only.
  /// </summary>
  public class DIImageViewerEvents_OnCorrectResolutionEvent
  {
    
    public bool cancel;

    public DIImageViewerEvents_OnCorrectResolutionEvent()
    {
    }
  }

  /// <summary>
  /// Holds a reference to a blocks collection and no cancel field.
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
  /// The collection reference is stored as given, so a handler that reaches into it works on the
  /// same object the creator passed in. cancel is separate and starts false.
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

  /// <summary>
  /// Records which menu item applies, as a MenuItemEnum value, plus cancel.
  /// </summary>
  public class DIImageViewerEvents_OnEditImagesEvent
  {
    public FineReaderVisualComponents.MenuItemEnum menuItem;
    
    public bool cancel;

    public DIImageViewerEvents_OnEditImagesEvent(FineReaderVisualComponents.MenuItemEnum menuItem)
    {
      this.menuItem = menuItem;
    }
  }

  /// <summary>
  /// The constructor order is keyCode, count, flags, all int. None of them are validated, and
  /// cancel starts false.
  /// </summary>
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

  /// <summary>
  /// Its fields match the key-down argument one for one, and it has its own cancel field.
  /// </summary>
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

  /// <summary>
  /// value is the only field. Because the only constructor requires it, every instance is created
  /// with an explicit true or false.
  /// </summary>
  public class DIImageViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIImageViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  /// <summary>
  /// The button comes first as a MouseButtonEnum, followed by flags, x and y. Those three are all
  /// int, so passing x and y in the wrong order is not caught by the compiler. There is no cancel
  /// field.
  /// </summary>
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

  /// <summary>
  /// Same parameter order as the button-down argument: button, flags, x, y.
  /// </summary>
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

  /// <summary>
  /// Unlike the button arguments, this has no mouseButton field, only flags and a position.
  /// </summary>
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

  /// <summary>
  /// Stores flags, x and y with no cancel field.
  /// </summary>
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

  /// <summary>
  /// The parameter order is flags, zDelta, x, y. A call written as (zDelta, flags, x, y) still
  /// compiles and puts the values in the wrong fields.
  /// </summary>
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

  /// <summary>
  /// percentage is stored without a range check, so values such as 150 or -5 are kept as they are.
  /// cancel starts false.
  /// </summary>
  public class DIImageViewerEvents_OnProgressEvent
  {
    public int percentage;
    
    public bool cancel;

    public DIImageViewerEvents_OnProgressEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Holds only cancel, which defaults to false.
  /// </summary>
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
  /// Holds percentage only. This scale argument has no cancel field, while the text editor scale
  /// argument further down does.
  /// </summary>
  public class DIImageViewerEvents_OnScaleEvent
  {
    public int percentage;

    public DIImageViewerEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Four ints in the order horzScrollBarCode, vertScrollBarCode, position, count. The constructor
  /// does not check which of the codes are set.
  /// </summary>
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
  /// Pairs an ImageToolEnum with a MouseButtonEnum. Because the two are different enum types,
  /// passing them in the wrong order does not compile.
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

  /// <summary>
  /// Holds a blocks collection only. Like the crop argument, it has no cancel field.
  /// </summary>
  public class DIImageViewerEvents_OnSplitImagesEvent
  {
    public FREngine.IFRBlocksCollection blocks;

    public DIImageViewerEvents_OnSplitImagesEvent(FREngine.IFRBlocksCollection blocks)
    {
      this.blocks = blocks;
    }
  }

  /// <summary>
  /// Stores four edges in left, top, right, bottom order plus cancel, keeping them unchanged with
  /// no ordering check.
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
  /// Takes six parameters in order: the four edges, then the block type, then the language. There
  /// is no cancel field.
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
  /// The block reference comes first, then the four edges. cancel is left false, and the edges are
  /// not compared with anything on the block.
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
  /// Uses the same edge layout and cancel flag as the erase argument that follows.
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
  /// Holds edges plus cancel. A zero-area rectangle such as (5, 5, 5, 5) is accepted as is.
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
  /// Holds edges only, with no cancel, so a handler can read the area but has no flag to set on it.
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
  /// Holds the page reference only, with no cancel field.
  /// </summary>
  public class DITextEditorEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DITextEditorEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Holds the page plus cancel. cancel is never set by the constructor, so it is false until a
  /// handler changes it.
  /// </summary>
  public class DITextEditorEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    public bool cancel;

    public DITextEditorEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// character is stored as an int together with count and flags, and cancel starts false.
  /// </summary>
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
  /// Holds a block reference under the field name editorBlock rather than block.
  /// </summary>
  public class DITextEditorEvents_OnEditorBlockChangedEvent
  {
    public FREngine.FRBlock editorBlock;

    public DITextEditorEvents_OnEditorBlockChangedEvent(FREngine.FRBlock editorBlock)
    {
      this.editorBlock = editorBlock;
    }
  }

  /// <summary>
  /// keyCode, count, flags in that order, all unchecked ints, plus cancel.
  /// </summary>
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

  /// <summary>
  /// Requires a bool at construction. The value field stays public and writable afterwards.
  /// </summary>
  public class DITextEditorEvents_OnLockedEvent
  {
    public bool value;

    public DITextEditorEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  /// <summary>
  /// Button first, then flags, x and y, with no cancel field.
  /// </summary>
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

  /// <summary>
  /// Stores flags and position only, with no button field.
  /// </summary>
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

  /// <summary>
  /// Takes flags before zDelta, then x and y. All four are int, so the order at a call site is not
  /// checked by the compiler.
  /// </summary>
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

  /// <summary>
  /// Unlike the image viewer scale argument, this one carries cancel alongside percentage.
  /// </summary>
  public class DITextEditorEvents_OnScaleEvent
  {
    public int percentage;
    
    public bool cancel;

    public DITextEditorEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Stores the two scroll bar codes, the position and the count, plus cancel, all unchecked.
  /// </summary>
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
  /// Two ints, page index first and character index second. No bounds are checked, so negative
  /// indices are stored too.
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
  /// Holds the page reference only.
  /// </summary>
  public class DITextValidatorEvents_OnActivePageChangedEvent
  {
    public FREngine.FRPage page;

    public DITextValidatorEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Stores an int character, count and flags plus cancel, which starts false.
  /// </summary>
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

  /// <summary>
  /// Carries a document reference, which the constructor does not check, so it may be null.
  /// </summary>
  public class DITextValidatorEvents_OnDocumentChangedEvent
  {
    public FREngine.FRDocument document;

    public DITextValidatorEvents_OnDocumentChangedEvent(FREngine.FRDocument document)
    {
      this.document = document;
    }
  }

  /// <summary>
  /// The three key values are stored as given, and cancel starts false.
  /// </summary>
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

  /// <summary>
  /// Its only constructor demands the bool value.
  /// </summary>
  public class DITextValidatorEvents_OnLockedEvent
  {
    public bool value;

    public DITextValidatorEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  /// <summary>
  /// Takes a MouseButtonEnum followed by three ints, and has no cancel field.
  /// </summary>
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

  /// <summary>
  /// Takes flags, zDelta, x, y in that order.
  /// </summary>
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

  /// <summary>
  /// Holds scroll codes, position and count plus cancel.
  /// </summary>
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
  /// Has no fields and an empty constructor, so an instance tells a handler only that the event
  /// occurred.
  /// </summary>
  public class DITextValidatorEvents_OnSelectionChangedEvent
  {

    public DITextValidatorEvents_OnSelectionChangedEvent()
    {
    }
  }

  /// <summary>
  /// pageIndex first, then characterIndex, both public ints stored unchecked.
  /// </summary>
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
  /// oldValue and newValue are typed object, so value types arrive boxed and either may be null.
  /// propertyCode is stored as given, eventText may be null or empty, and cancel starts false.
  /// </summary>
  public class DITextValidatorEvents_OnValidationEventEvent
  {
    public int propertyCode;
    public object oldValue;
    public object newValue;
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
  /// Holds the page reference only, with no cancel field.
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
  /// Holds a block and a default command, and has no cancel field, so handlers can only reassign
  /// the two public fields.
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

  /// <summary>
  /// Has no payload, only cancel, which defaults to false.
  /// </summary>
  public class DIZoomViewerEvents_OnAnalyzePageEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnAnalyzePageEvent()
    {
    }
  }

  /// <summary>
  /// Stores four edges unchecked plus cancel. For example, (0, 0, 0, 0) is kept as an empty area.
  /// </summary>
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

  /// <summary>
  /// The constructor takes left, top, right, bottom, all int, so swapped arguments compile
  /// silently.
  /// </summary>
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

  /// <summary>
  /// Takes the block type first, then the block, and has no cancel field.
  /// </summary>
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

  /// <summary>
  /// Holds cancel only.
  /// </summary>
  public class DIZoomViewerEvents_OnBlockSelectionChangedEvent
  {
    
    public bool cancel;

    public DIZoomViewerEvents_OnBlockSelectionChangedEvent()
    {
    }
  }

  /// <summary>
  /// Carries the new block type only.
  /// </summary>
  public class DIZoomViewerEvents_OnChangeBlockTypeEvent
  {
    public FREngine.FRBlockType newBlockType;

    public DIZoomViewerEvents_OnChangeBlockTypeEvent(FREngine.FRBlockType newBlockType)
    {
      this.newBlockType = newBlockType;
    }
  }

  /// <summary>
  /// Stores an int character, count and flags plus cancel.
  /// </summary>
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
  /// Holds a blocks collection reference plus cancel, which starts false.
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

  /// <summary>
  /// Stores key code, count and flags unchanged, plus cancel.
  /// </summary>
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

  /// <summary>
  /// The bool value is required by the only constructor.
  /// </summary>
  public class DIZoomViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIZoomViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  /// <summary>
  /// Takes a MouseButtonEnum, then flags, x and y, with no cancel field.
  /// </summary>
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

  /// <summary>
  /// Stores flags and a position, with no button field.
  /// </summary>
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

  /// <summary>
  /// Takes flags, zDelta, x, y in that order, all int.
  /// </summary>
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

  /// <summary>
  /// Holds cancel only, with an empty constructor.
  /// </summary>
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
  /// Holds percentage with no cancel field.
  /// </summary>
  public class DIZoomViewerEvents_OnScaleEvent
  {
    public int percentage;

    public DIZoomViewerEvents_OnScaleEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Takes the horizontal code, vertical code, position and count, plus cancel.
  /// </summary>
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

  /// <summary>
  /// Takes the tool and the button, then has cancel. The two distinct enum types make swapped
  /// arguments a compile error.
  /// </summary>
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

  /// <summary>
  /// Stores four edges in left, top, right, bottom order plus cancel.
  /// </summary>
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

  /// <summary>
  /// Takes six parameters: left, top, right, bottom, blockType, language. The two trailing enums
  /// cannot be exchanged with the ints by mistake, because an int does not convert implicitly to an
  /// enum, apart from the literal 0.
  /// </summary>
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

  /// <summary>
  /// The block comes first, then the edges. cancel starts false until a handler sets it.
  /// </summary>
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
}
