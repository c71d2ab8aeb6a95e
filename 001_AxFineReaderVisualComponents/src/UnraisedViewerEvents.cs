namespace AxFineReaderVisualComponents
{
    using System;
    using System.Security.Permissions;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///DIImageViewerEvents_OnDrawEvent は、OnDraw イベントを提供するクラスです。
    ///</summary>
    public class DIImageViewerEvents_OnDrawEvent
    {
        /// <summary>
        ///dCHandle を取得します。
        ///</summary>
        public int dCHandle;
        
        public DIImageViewerEvents_OnDrawEvent(int dCHandle)
        {
            // dCHandle is stored as a 32-bit int exactly as received; nothing here checks or
            // converts it.
            this.dCHandle = dCHandle;
        }
    }
    
    /// <summary>
    ///DIImageViewerEvents_OnRecognizePageEvent は、OnRecognizePage イベントを提供するクラスです。
    ///</summary>
    public class DIImageViewerEvents_OnRecognizePageEvent
    {
        /// <summary>
        /// Public and writable so a handler can set it to true on the shared event object.
        /// </summary>
        public bool cancel;
        
        public DIImageViewerEvents_OnRecognizePageEvent(bool cancel)
        {
            // The raiser supplies the starting value of cancel, and a handler may change it; the
            // field is public so the change is visible on the same object after the handlers
            // return.
            this.cancel = cancel;
        }
    }
    
    /// <summary>
    ///DIImageViewerEvents_OnRecognizeBlocksEvent は、OnRecognizeBlocks イベントを提供するクラスです。
    ///</summary>
    public class DIImageViewerEvents_OnRecognizeBlocksEvent
    {
        /// <summary>
        ///blocksIndices を取得します。
        ///</summary>
        public FREngine.LongsCollection blocksIndices;
        
        /// <summary>
        /// Public so a handler can change it on the shared event object.
        /// </summary>
        public bool cancel;
        
        /// <summary>
        ///DIImageViewerEvents_OnRecognizeBlocksEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="blocksIndices" type="FREngine.LongsCollection&amp;">
        ///<para>認識するブロックの配列を表す FREngine.LongsCollection オブジェクト への参照。</para>
        ///</paparam>
        public DIImageViewerEvents_OnRecognizeBlocksEvent(FREngine.LongsCollection blocksIndices, bool cancel)
        {
            // The collection reference is kept as given, not copied, so a handler editing it edits
            // the caller's collection; a null argument is stored as null without a check.
            this.blocksIndices = blocksIndices;
            // cancel is copied from the caller here, so the raiser chooses the starting value and
            // a handler may flip it either way.
            this.cancel = cancel;
        }
    }
    
    /// <summary>
    ///DIImageViewerEvents_OnToolDeleteBlocksEvent は、OnToolDeleteBlocks イベントを提供するクラスです。
    ///</summary>
    public class DIImageViewerEvents_OnToolDeleteBlocksEvent
    {
        /// <summary>
        ///blocksToDelete を取得します。
        ///</summary>
        public FREngine.LongsCollection blocksToDelete;

        /// <summary>
        /// This constructor takes no cancel argument, so cancel starts false by the C# field
        /// default and stays false unless a handler sets it; this differs from the recognize
        /// events, whose constructor copies a caller-supplied value.
        /// </summary>
        public bool cancel;

        /// <summary>
        ///DIImageViewerEvents_OnToolDeleteBlocksEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="blocksToDelete" type="FREngine.LongsCollection&amp;">
        ///<para>削除するブロックの配列を表す FREngine.LongsCollection オブジェクト への参照。</para>
        ///</paparam>
        public DIImageViewerEvents_OnToolDeleteBlocksEvent(FREngine.LongsCollection blocksToDelete)
        {
            // blocksToDelete keeps the reference passed in rather than a copy of its elements, so
            // changes a handler makes to that collection affect the same object the caller holds.
            this.blocksToDelete = blocksToDelete;
        }
    }

    /// <summary>
    ///DIZoomViewerEvents_OnDrawEvent は、OnDraw イベントを提供するクラスです。
    ///</summary>
    public class DIZoomViewerEvents_OnDrawEvent
    {
        /// <summary>
        ///dCHandle を取得します。
        ///</summary>
        public int dCHandle;
        
        public DIZoomViewerEvents_OnDrawEvent(int dCHandle)
        {
            // The handle is kept as a plain int with no validation, the same as the other draw
            // events.
            this.dCHandle = dCHandle;
        }
    }
    
    /// <summary>
    ///DIZoomViewerEvents_OnRecognizePageEvent は、OnRecognizePage イベントを提供するクラスです。
    ///</summary>
    public class DIZoomViewerEvents_OnRecognizePageEvent
    {
        /// <summary>
        /// Public and writable so a handler can set it on the shared event object.
        /// </summary>
        public bool cancel;
        
        public DIZoomViewerEvents_OnRecognizePageEvent(bool cancel)
        {
            // As with the image viewer, cancel starts at the value the raiser passes and stays
            // writable by handlers.
            this.cancel = cancel;
        }
    }
    
    /// <summary>
    ///DIZoomViewerEvents_OnRecognizeBlocksEvent は、OnRecognizeBlocks イベントを提供するクラスです。
    ///</summary>
    public class DIZoomViewerEvents_OnRecognizeBlocksEvent
    {
        /// <summary>
        ///blocksIndices を取得します。
        ///</summary>
        public FREngine.LongsCollection blocksIndices;
        
        /// <summary>
        /// Public so a handler can change it on the shared event object.
        /// </summary>
        public bool cancel;
        
        /// <summary>
        ///DIZoomViewerEvents_OnRecognizeBlocksEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="blocksIndices" type="FREngine.LongsCollection&amp;">
        ///<para>認識するブロックの配列を表す FREngine.LongsCollection オブジェクト への参照。</para>
        ///</paparam>
        public DIZoomViewerEvents_OnRecognizeBlocksEvent(FREngine.LongsCollection blocksIndices, bool cancel)
        {
            // The collection reference is kept as given, with no copy and no null check, as in the
            // image viewer's version.
            this.blocksIndices = blocksIndices;
            // The starting cancel value comes from the caller, unlike the delete and page-change
            // events, where it always starts false.
            this.cancel = cancel;
        }
    }
    
    /// <summary>
    ///DIZoomViewerEvents_OnToolDeleteBlocksEvent は、OnToolDeleteBlocks イベントを提供するクラスです。
    ///</summary>
    public class DIZoomViewerEvents_OnToolDeleteBlocksEvent
    {
        /// <summary>
        ///blocksToDelete を取得します。
        ///</summary>
        public FREngine.LongsCollection blocksToDelete;

        /// <summary>
        /// The constructor does not assign cancel, so it starts false until a handler sets it,
        /// matching the image viewer's delete event.
        /// </summary>
        public bool cancel;

        /// <summary>
        ///DIZoomViewerEvents_OnToolDeleteBlocksEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="blocksToDelete" type="FREngine.LongsCollection&amp;">
        ///<para>削除するブロックの配列を表す FREngine.LongsCollection オブジェクト への参照。</para>
        ///</paparam>
        public DIZoomViewerEvents_OnToolDeleteBlocksEvent(FREngine.LongsCollection blocksToDelete)
        {
            this.blocksToDelete = blocksToDelete;
        }
    }

    /// <summary>
    ///DIZoomViewerEvents_OnActivePageChangingEvent は、OnActivePageChanging イベントを提供するクラスです。
    ///</summary>
    public class DIZoomViewerEvents_OnActivePageChangingEvent
    {
        /// <summary>
        ///page を取得します。
        ///</summary>
        public FREngine.FRPage page;
        
        /// <summary>
        /// The constructor leaves cancel at its default of false; page holds the same object
        /// reference that was passed in, so a handler that swaps it replaces the reference the
        /// raiser reads afterwards.
        /// </summary>
        public bool cancel;
        
        /// <summary>
        ///DIZoomViewerEvents_OnActivePageChangingEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="page" type="FREngine.FRPage&amp;">
        ///<para>変更する FREngine.FRPage オブジェクト への参照。</para>
        ///</paparam>
        public DIZoomViewerEvents_OnActivePageChangingEvent(FREngine.FRPage page)
        {
            // A null page is stored as null; the constructor does no check.
            this.page = page;
        }
    }
    
    /// <summary>
    ///DITextEditorEvents_OnDrawEvent は、OnDraw イベントを提供するクラスです。
    ///</summary>
    public class DITextEditorEvents_OnDrawEvent
    {
        /// <summary>
        ///dCHandle を取得します。
        ///</summary>
        public int dCHandle;
        
        public DITextEditorEvents_OnDrawEvent(int dCHandle)
        {
            // The handle is stored as received, with no check, for the text editor's draw event.
            this.dCHandle = dCHandle;
        }
    }
    
    /// <summary>
    ///DIDocumentViewerEvents_OnDrawEvent は、OnDraw イベントを提供するクラスです。
    ///</summary>
    public class DIDocumentViewerEvents_OnDrawEvent
    {
        /// <summary>
        ///dCHandle を取得します。
        ///</summary>
        public int dCHandle;
        
        public DIDocumentViewerEvents_OnDrawEvent(int dCHandle)
        {
            // The handle is stored as received, with no check, for the document viewer's draw
            // event.
            this.dCHandle = dCHandle;
        }
    }
    
    /// <summary>
    ///DIDocumentViewerEvents_OnRenumberPageEvent は、OnRenumberPage イベントを提供するクラスです。
    ///</summary>
    public class DIDocumentViewerEvents_OnRenumberPageEvent
    {
        /// <summary>
        ///oldIndex を取得します。
        ///</summary>
        public int oldIndex;
        
        /// <summary>
        ///newIndex を取得します。
        ///</summary>
        public int newIndex;
        
        /// <summary>
        /// The constructor does not set cancel, so it starts false and only a handler can make it
        /// true; oldIndex and newIndex are plain public fields, so a handler may also overwrite
        /// them before the raiser reads them back.
        /// </summary>
        public bool cancel;
        
        /// <summary>
        ///DIDocumentViewerEvents_OnRenumberPageEvent のコンストラクタです。
        ///</summary>
        /// <paparam name="oldIndex" type="System.Int32&amp;">
        ///<para>変更前のページ番号を含む変数への参照。</para>
        ///</paparam>
        /// <paparam name="newIndex" type="System.Int32&amp;">
        ///<para>変更後のページ番号を含む変数への参照。</para>
        ///</paparam>
        public DIDocumentViewerEvents_OnRenumberPageEvent(int oldIndex, int newIndex)
        {
            // Both indices are stored without any range check, so equal, negative or out-of-range
            // values pass through unchanged.
            this.oldIndex = oldIndex;
            this.newIndex = newIndex;
        }
    }
    
    /// <summary>
    ///DIDocumentViewerEvents_OnTextEditorModeChangeEvent は、OnTextEditorModeChange イベントを提供するクラスです。
    ///</summary>
    public class DIDocumentViewerEvents_OnTextEditorModeChangeEvent
    {
        public FineReaderVisualComponents.TextEditorModeEnum editorMode;
        public int editorFlags;
        /// <summary>
        /// cancel is not set by the constructor and starts false; editorMode and editorFlags are
        /// public and writable, so whatever a handler leaves in them is what the raiser sees after
        /// the call.
        /// </summary>
        public bool cancel;
        
        public DIDocumentViewerEvents_OnTextEditorModeChangeEvent(FineReaderVisualComponents.TextEditorModeEnum editorMode, int editorFlags)
        {
            // editorMode is copied as given; an enum value outside the defined members is not
            // rejected here.
            this.editorMode = editorMode;
            this.editorFlags = editorFlags;
        }
    }
    /// <summary>
    ///DIDocumentViewerEvents_OnDrawEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnDrawEvent イベントのデータを含んでいる DIDocumentViewerEvents_OnDrawEvent オブジェクト。</param>
    public delegate void DIDocumentViewerEvents_OnDrawEventHandler(object sender, DIDocumentViewerEvents_OnDrawEvent e);
    
    /// <summary>
    ///DIDocumentViewerEvents_OnRenumberPageEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnRenumberPage イベントのデータを含んでいる DIDocumentViewerEvents_OnRenumberPageEvent オブジェクト。</param>
    public delegate void DIDocumentViewerEvents_OnRenumberPageEventHandler(object sender, DIDocumentViewerEvents_OnRenumberPageEvent e);
    
    /// <summary>
    ///DIDocumentViewerEvents_OnTextEditorModeChangeEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnTextEditorModeChange イベントのデータを含んでいる DIDocumentViewerEvents_OnTextEditorModeChangeEvent オブジェクト。</param>
    public delegate void DIDocumentViewerEvents_OnTextEditorModeChangeEventHandler(object sender, DIDocumentViewerEvents_OnTextEditorModeChangeEvent e);
    
    /// <summary>
    ///DIImageViewerEvents_OnDrawEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnDrawEvent イベントのデータを含んでいる DIImageViewerEvents_OnDrawEvent オブジェクト。</param>
    public delegate void DIImageViewerEvents_OnDrawEventHandler(object sender, DIImageViewerEvents_OnDrawEvent e);
    
    /// <summary>
    ///DIImageViewerEvents_OnRecognizeBlocksEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnRecognizeBlocks イベントのデータを含んでいる DIImageViewerEvents_OnRecognizeBlocksEvent オブジェクト。</param>
    public delegate void DIImageViewerEvents_OnRecognizeBlocksEventHandler(object sender, DIImageViewerEvents_OnRecognizeBlocksEvent e);
    
    /// <summary>
    ///DIImageViewerEvents_OnRecognizePageEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnRecognizePage イベントのデータを含んでいる DIImageViewerEvents_OnRecognizePageEvent オブジェクト。</param>
    public delegate void DIImageViewerEvents_OnRecognizePageEventHandler(object sender, DIImageViewerEvents_OnRecognizePageEvent e);
    
    /// <summary>
    ///DIImageViewerEvents_OnToolDeleteBlocksEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnToolDeleteBlocks イベントのデータを含んでいる DIImageViewerEvents_OnToolDeleteBlocksEvent オブジェクト。</param>
    public delegate void DIImageViewerEvents_OnToolDeleteBlocksEventHandler(object sender, DIImageViewerEvents_OnToolDeleteBlocksEvent e);

    /// <summary>
    ///DIZoomViewerEvents_OnDrawEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnDrawEvent イベントのデータを含んでいる DIZoomViewerEvents_OnDrawEvent オブジェクト。</param>
    public delegate void DIZoomViewerEvents_OnDrawEventHandler(object sender, DIZoomViewerEvents_OnDrawEvent e);
    
    /// <summary>
    ///DIZoomViewerEvents_OnRecognizeBlocksEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnRecognizeBlocks イベントのデータを含んでいる DIZoomViewerEvents_OnRecognizeBlocksEvent オブジェクト。</param>
    public delegate void DIZoomViewerEvents_OnRecognizeBlocksEventHandler(object sender, DIZoomViewerEvents_OnRecognizeBlocksEvent e);
    
    /// <summary>
    ///DIZoomViewerEvents_OnRecognizePageEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnRecognizePage イベントのデータを含んでいる DIZoomViewerEvents_OnRecognizePageEvent オブジェクト。</param>
    public delegate void DIZoomViewerEvents_OnRecognizePageEventHandler(object sender, DIZoomViewerEvents_OnRecognizePageEvent e);
    
    /// <summary>
    ///DIZoomViewerEvents_OnToolDeleteBlocksEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnToolDeleteBlocks イベントのデータを含んでいる DIZoomViewerEvents_OnToolDeleteBlocksEvent オブジェクト。</param>
    public delegate void DIZoomViewerEvents_OnToolDeleteBlocksEventHandler(object sender, DIZoomViewerEvents_OnToolDeleteBlocksEvent e);

    /// <summary>
    ///DIZoomViewerEvents_OnActivePageChangingEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnActivePageChanging イベントのデータを含んでいる DIZoomViewerEvents_OnActivePageChangingEvent オブジェクト。</param>
    public delegate void DIZoomViewerEvents_OnActivePageChangingEventHandler(object sender, DIZoomViewerEvents_OnActivePageChangingEvent e);
    
    /// <summary>
    ///DITextEditorEvents_OnDrawEventHandler イベント デリゲートです。
    ///</summary>
    ///<param name="sender">イベントのソースを含んでいるオブジェクト。</param>
    ///<param name="e">OnDrawEvent イベントのデータを含んでいる DITextEditorEvents_OnDrawEvent オブジェクト。</param>
    public delegate void DITextEditorEvents_OnDrawEventHandler(object sender, DITextEditorEvents_OnDrawEvent e);
}
