/*
 * Plain argument holders for image viewer events, one class per event named in its summary. Each
 * constructor copies its parameters into public fields of the same name and does nothing else, so
 * every value can be read or overwritten after construction. A cancel or value field that the
 * constructor does not take starts at false.
 */
namespace AxFineReaderVisualComponents
{
    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnKeyUp </summary>
    public class DIImageViewerEvents_OnKeyUpEvent
    {
        public System.Int32 keyCode;
        public System.Int32 count;
        public System.Int32 flags;
        /// <summary>
        /// The constructor does not set cancel, so it is false until something assigns it; keyCode,
        /// count and flags are stored unchanged with no range check.
        /// </summary>
        public System.Boolean cancel;
        public DIImageViewerEvents_OnKeyUpEvent(System.Int32 keyCode, System.Int32 count, System.Int32 flags)
        {
            this.keyCode = keyCode;
            this.count = count;
            this.flags = flags;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnMouseButtonUp </summary>
    public class DIImageViewerEvents_OnMouseButtonUpEvent
    {
        public FineReaderVisualComponents.MouseButtonEnum mouseButton;
        public System.Int32 flags;
        public System.Int32 x;
        public System.Int32 y;
        /// <summary>
        /// Stores the button, flags and the x and y integers as given, with no validation or
        /// conversion.
        /// </summary>
        public DIImageViewerEvents_OnMouseButtonUpEvent(FineReaderVisualComponents.MouseButtonEnum mouseButton, System.Int32 flags, System.Int32 x, System.Int32 y)
        {
            this.mouseButton = mouseButton;
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnMouseMove </summary>
    public class DIImageViewerEvents_OnMouseMoveEvent
    {
        public System.Int32 flags;
        public System.Int32 x;
        public System.Int32 y;
        public DIImageViewerEvents_OnMouseMoveEvent(System.Int32 flags, System.Int32 x, System.Int32 y)
        {
            this.flags = flags;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnReadPage </summary>
    public class DIImageViewerEvents_OnReadPageEvent
    {
        public System.Boolean cancel;
        /// <summary>
        /// Unlike the key-up and page-changing argument classes, cancel here comes in as a
        /// constructor argument, so its starting value is whatever the caller passes; the
        /// analyze-page class below works the same way.
        /// </summary>
        public DIImageViewerEvents_OnReadPageEvent(System.Boolean cancel)
        {
            this.cancel = cancel;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnAnalyzePage </summary>
    public class DIImageViewerEvents_OnAnalyzePageEvent
    {
        public System.Boolean cancel;
        public DIImageViewerEvents_OnAnalyzePageEvent(System.Boolean cancel)
        {
            this.cancel = cancel;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnActivePageChanging </summary>
    public class DIImageViewerEvents_OnActivePageChangingEvent
    {
        public FREngine.FRPage page;
        /// <summary>
        /// Not set by the constructor, so it starts false; page is kept as the reference passed in,
        /// which may be null since nothing checks it.
        /// </summary>
        public System.Boolean cancel;
        public DIImageViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
        {
            this.page = page;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnLocked </summary>
    public class DIImageViewerEvents_OnLockedEvent
    {
        public System.Boolean value;
        public DIImageViewerEvents_OnLockedEvent(System.Boolean value)
        {
            this.value = value;
        }
    }

    /// <summary>
    ///implements <see cref="T:FineReaderVisualComponents.DIImageViewerEvents_Event" />.OnBlockAdded </summary>
    public class DIImageViewerEvents_OnBlockAddedEvent
    {
        /// <summary>
        /// Stored as given; the constructor does not check that the index is non-negative.
        /// </summary>
        public System.Int32 blockIndex;
        public DIImageViewerEvents_OnBlockAddedEvent(System.Int32 blockIndex)
        {
            this.blockIndex = blockIndex;
        }
    }

}
