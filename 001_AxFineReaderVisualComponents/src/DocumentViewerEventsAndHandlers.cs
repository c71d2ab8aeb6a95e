/*
 * Defines the argument objects and handler delegates for events raised by document viewer, image
 * viewer, text editor, text validator and zoom viewer controls. Each argument class exposes public
 * fields, and any constructor with parameters copies them into fields of the same name without
 * checking or changing them. Several classes also carry a cancel field that no constructor
 * assigns, so it starts false. Every delegate takes an object sender plus one argument object.
 * Because the argument types are classes, a handler and whoever invokes the delegate share one
 * instance, so a field a handler writes is visible to the caller afterwards.
 */
using System.Windows.Forms;

namespace AxFineReaderVisualComponents
{
  /// <summary>
  /// Arguments for a key-down notification from the document viewer; the three integers are stored
  /// exactly as given, with no range or flag validation.
  /// </summary>
  public class DIDocumentViewerEvents_OnKeyDownEvent
  {
    /// <summary>
    /// Kept as a raw int rather than System.Windows.Forms.Keys, so callers that want the enum must
    /// cast it themselves.
    /// </summary>
    public int keyCode;
    /// <summary>
    /// Passed through unchanged; zero or negative values are accepted because the constructor
    /// performs no check.
    /// </summary>
    public int count;
    /// <summary>
    /// Bits are stored as one int and not split into named parts here; any decoding happens in code
    /// that reads the field.
    /// </summary>
    public int flags;
    
    /// <summary>
    /// The constructor never assigns this, so it is false until a handler sets it; since the object
    /// is shared by reference, the invoking code sees that write once the handler returns.
    /// </summary>
    public bool cancel;

    /// <summary>
    /// Copies each parameter into the matching field in order; the this. prefix is required because
    /// the parameter names hide the fields.
    /// </summary>
    public DIDocumentViewerEvents_OnKeyDownEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Same three integers and cancel flag as the key-down arguments, but a distinct type, so a
  /// key-up handler cannot be attached where a key-down delegate is expected.
  /// </summary>
  public class DIDocumentViewerEvents_OnKeyUpEvent
  {
    public int keyCode;
    public int count;
    public int flags;
    
    /// <summary>
    /// Starts false because the constructor does not set it; a handler may set it to true on the
    /// shared instance.
    /// </summary>
    public bool cancel;

    public DIDocumentViewerEvents_OnKeyUpEvent(int keyCode, int count, int flags)
    {
      this.keyCode = keyCode;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Carries a character code instead of a key code; the rest of the shape matches the key events.
  /// </summary>
  public class DIDocumentViewerEvents_OnCharEvent
  {
    /// <summary>
    /// Held as an int, not a char, so values outside the char range are stored without truncation.
    /// </summary>
    public int character;
    public int count;
    public int flags;
    
    /// <summary>
    /// Default false, left untouched by the constructor.
    /// </summary>
    public bool cancel;

    public DIDocumentViewerEvents_OnCharEvent(int character, int count, int flags)
    {
      this.character = character;
      this.count = count;
      this.flags = flags;
    }
  }

  /// <summary>
  /// Mouse-press arguments; unlike the key events there is no cancel field, so a handler can read
  /// these values but has no flag to write back.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseButtonDownEvent
  {
    /// <summary>
    /// Typed with the component library's MouseButtonEnum, so only that enum (or a cast int) can be
    /// passed in.
    /// </summary>
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    /// <summary>
    /// Coordinates are kept as plain ints; negative values are accepted and no conversion to
    /// another coordinate space is done here.
    /// </summary>
    public int x;
    public int y;

    /// <summary>
    /// Parameter order is button, flags, x, y, which differs from the double-click and move
    /// constructors that start with flags.
    /// </summary>
    public DIDocumentViewerEvents_OnMouseButtonDownEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Same fields and constructor order as the button-down arguments, kept as a separate type for
  /// the button-up delegate.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseButtonUpEvent
  {
    public FineReaderVisualComponents.MouseButtonEnum mouseButton;
    public int flags;
    public int x;
    public int y;

    /// <summary>
    /// Assigns all four fields; with no cancel field, every field of this class is set by the
    /// constructor.
    /// </summary>
    public DIDocumentViewerEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, int flags, int x, int y)
    {
      this.mouseButton = mouseButton;
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Double-click arguments with no button field, so a handler cannot tell which button was used
  /// from this object alone.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseDoubleClickEvent
  {
    public int flags;
    public int x;
    public int y;

    /// <summary>
    /// Order is flags, x, y; swapping x and y at a call site compiles without error since both are
    /// int.
    /// </summary>
    public DIDocumentViewerEvents_OnMouseDoubleClickEvent(int flags, int x, int y)
    {
      this.flags = flags;
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Movement arguments with the same three fields as the double-click arguments and no cancel
  /// flag.
  /// </summary>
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
  /// Wheel arguments; zDelta sits between flags and the coordinates in both the field list and the
  /// constructor.
  /// </summary>
  public class DIDocumentViewerEvents_OnMouseWheelEvent
  {
    public int flags;
    /// <summary>
    /// Stored with its sign intact; a positive or negative value passes through without scaling.
    /// </summary>
    public int zDelta;
    public int x;
    public int y;
    
    /// <summary>
    /// For example, new (0, -120, 10, 20) yields flags 0, zDelta -120, x 10, y 20.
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
  /// Scroll arguments carrying separate horizontal and vertical codes, a position and a count, plus
  /// a cancel flag.
  /// </summary>
  public class DIDocumentViewerEvents_OnScrollEvent
  {
    /// <summary>
    /// Both scroll-bar codes are always supplied by the constructor, even when only one direction
    /// is relevant to a caller.
    /// </summary>
    public int horzScrollBarCode;
    public int vertScrollBarCode;
    public int position;
    public int count;
    
    public bool cancel;

    /// <summary>
    /// Copies the four integers in declaration order; cancel is left at its default false.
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
  /// Reports a page that has become active; there is no cancel field on this class.
  /// </summary>
  public class DIDocumentViewerEvents_OnActivePageChangedEvent
  {
    /// <summary>
    /// Holds whatever FRPage value was passed, including null, since the constructor does not check
    /// it.
    /// </summary>
    public FREngine.FRPage page;

    public DIDocumentViewerEvents_OnActivePageChangedEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Same page field as the changed arguments but with cancel added, so a handler can set it during
  /// the changing notification.
  /// </summary>
  public class DIDocumentViewerEvents_OnActivePageChangingEvent
  {
    public FREngine.FRPage page;
    
    /// <summary>
    /// False on construction; a handler sets it on the shared instance.
    /// </summary>
    public bool cancel;

    public DIDocumentViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
    {
      this.page = page;
    }
  }

  /// <summary>
  /// Holds nothing but a cancel flag; the parameterless constructor leaves it false.
  /// </summary>
  public class DIDocumentViewerEvents_OnAnalyzePagesEvent
  {
    
    public bool cancel;

    /// <summary>
    /// Empty body: there are no inputs to store, and cancel keeps its default.
    /// </summary>
    public DIDocumentViewerEvents_OnAnalyzePagesEvent()
    {
    }
  }

  /// <summary>
  /// Same shape as the analyze arguments: only cancel, initially false.
  /// </summary>
  public class DIDocumentViewerEvents_OnReadPagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnReadPagesEvent()
    {
    }
  }

  /// <summary>
  /// Only a cancel flag; no page list is carried on this object.
  /// </summary>
  public class DIDocumentViewerEvents_OnDeletePagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnDeletePagesEvent()
    {
    }
  }

  /// <summary>
  /// Edit-images arguments naming a menu item from the component library's MenuItemEnum, plus a
  /// cancel flag.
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
  /// Export arguments; the constructor accepts any string, including null or empty, and any
  /// exportParams object.
  /// </summary>
  public class DIDocumentViewerEvents_OnExportPagesEvent
  {
    public string fileName;
    public FREngine.FileExportFormatEnum format;
    /// <summary>
    /// An FREngine collection of ints held as given; the constructor does not read or check its
    /// contents.
    /// </summary>
    public FREngine.IIntsCollection pageIndices;
    /// <summary>
    /// Typed as object, so any value or null can be passed without a compile-time check.
    /// </summary>
    public object exportParams;
    
    public bool cancel;

    /// <summary>
    /// Copies file name, format, indices and parameters in that order; cancel stays false.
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
  /// Only a cancel flag, like the other parameterless argument classes.
  /// </summary>
  public class DIDocumentViewerEvents_OnRenumberPagesEvent
  {
    
    public bool cancel;

    public DIDocumentViewerEvents_OnRenumberPagesEvent()
    {
    }
  }

  /// <summary>
  /// Carries a proposed order as an FREngine int collection alongside a cancel flag.
  /// </summary>
  public class DIDocumentViewerEvents_OnRenumberingPagesEvent
  {
    public FREngine.IIntsCollection newOrder;
    
    public bool cancel;

    /// <summary>
    /// Stores newOrder as passed; it is not checked against any page count here.
    /// </summary>
    public DIDocumentViewerEvents_OnRenumberingPagesEvent(FREngine.IIntsCollection newOrder)
    {
      this.newOrder = newOrder;
    }
  }

  /// <summary>
  /// Send-to arguments combining a destination enum with an untyped parameter object and a cancel
  /// flag.
  /// </summary>
  public class DIDocumentViewerEvents_OnSendToPagesEvent
  {
    public FineReaderVisualComponents.SendToDestinationEnum destination;
    public object exportParams;
    
    public bool cancel;

    /// <summary>
    /// Both arguments are stored without checks; exportParams may be null.
    /// </summary>
    public DIDocumentViewerEvents_OnSendToPagesEvent(FineReaderVisualComponents.SendToDestinationEnum destination, object exportParams)
    {
      this.destination = destination;
      this.exportParams = exportParams;
    }
  }

  /// <summary>
  /// Progress arguments; percentage is not clamped, so values below 0 or above 100 are stored
  /// unchanged.
  /// </summary>
  public class DIDocumentViewerEvents_OnProgressEvent
  {
    public int percentage;
    
    /// <summary>
    /// Starts false; a handler can set it on the shared instance.
    /// </summary>
    public bool cancel;

    public DIDocumentViewerEvents_OnProgressEvent(int percentage)
    {
      this.percentage = percentage;
    }
  }

  /// <summary>
  /// Reports a replaced FREngine document; there is no cancel field here.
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
  /// Carries a single bool; this is the only argument class whose payload is a bool rather than a
  /// page, document, enum or integer.
  /// </summary>
  public class DIDocumentViewerEvents_OnLockedEvent
  {
    public bool value;

    public DIDocumentViewerEvents_OnLockedEvent(bool value)
    {
      this.value = value;
    }
  }

  /// <summary>
  /// Handler shape for the document viewer events: the sender as object and the matching argument
  /// class defined above.
  /// </summary>
  public delegate void DIDocumentViewerEvents_OnActivePageChangedEventHandler(object sender, DIDocumentViewerEvents_OnActivePageChangedEvent e);

  /// <summary>
  /// The argument passed to this delegate has a cancel field, so a handler can set it and the
  /// invoking code can read it from the same object afterwards.
  /// </summary>
  public delegate void DIDocumentViewerEvents_OnActivePageChangingEventHandler(object sender, DIDocumentViewerEvents_OnActivePageChangingEvent e);

  public delegate void DIDocumentViewerEvents_OnAnalyzePagesEventHandler(object sender, DIDocumentViewerEvents_OnAnalyzePagesEvent e);

  public delegate void DIDocumentViewerEvents_OnCharEventHandler(object sender, DIDocumentViewerEvents_OnCharEvent e);

  public delegate void DIDocumentViewerEvents_OnDeletePagesEventHandler(object sender, DIDocumentViewerEvents_OnDeletePagesEvent e);

  public delegate void DIDocumentViewerEvents_OnDocumentChangedEventHandler(object sender, DIDocumentViewerEvents_OnDocumentChangedEvent e);

  public delegate void DIDocumentViewerEvents_OnEditImagesEventHandler(object sender, DIDocumentViewerEvents_OnEditImagesEvent e);

  /// <summary>
  /// A handler receives the export file name, format, page indices and parameters on one object and
  /// may set its cancel field.
  /// </summary>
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

  /// <summary>
  /// Delivers the proposed newOrder collection; the handler receives the same collection the
  /// argument was constructed with.
  /// </summary>
  public delegate void DIDocumentViewerEvents_OnRenumberingPagesEventHandler(object sender, DIDocumentViewerEvents_OnRenumberingPagesEvent e);

  public delegate void DIDocumentViewerEvents_OnScrollEventHandler(object sender, DIDocumentViewerEvents_OnScrollEvent e);

  public delegate void DIDocumentViewerEvents_OnSendToPagesEventHandler(object sender, DIDocumentViewerEvents_OnSendToPagesEvent e);

  /// <summary>
  /// Image viewer handler delegates start here; they take an object sender and an argument named
  /// with the DIImageViewerEvents_ prefix.
  /// </summary>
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

  /// <summary>
  /// The last image viewer delegate; every one in this group has the same two-parameter shape.
  /// </summary>
  public delegate void DIImageViewerEvents_OnVisibleDocumentAreaChangeEventHandler(object sender, DIImageViewerEvents_OnVisibleDocumentAreaChangeEvent e);

  /// <summary>
  /// Text editor handler delegates, following the same sender-plus-arguments shape with
  /// DITextEditorEvents_ argument types.
  /// </summary>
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

  /// <summary>
  /// Text validator handler delegates; they use DITextValidatorEvents_ argument types.
  /// </summary>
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

  /// <summary>
  /// The argument type name repeats Event twice; the delegate name keeps that spelling.
  /// </summary>
  public delegate void DITextValidatorEvents_OnValidationEventEventHandler(object sender, DITextValidatorEvents_OnValidationEventEvent e);

  /// <summary>
  /// Zoom viewer handler delegates, again taking an object sender and a DIZoomViewerEvents_
  /// argument object.
  /// </summary>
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

  /// <summary>
  /// The final delegate; like all the others it returns void, so any result must travel back
  /// through fields of its argument object.
  /// </summary>
  public delegate void DIZoomViewerEvents_OnToolChangeBlockRegionEventHandler(object sender, DIZoomViewerEvents_OnToolChangeBlockRegionEvent e);
}
