namespace AxFineReaderVisualComponents
{


    /// <summary>
    /// Each handler gets the raising object as sender and that event's argument object as e.
    /// </summary>
    public delegate void DIZoomViewerEvents_OnToolChangeTableEventHandler(object sender, AxFineReaderVisualComponents.DIZoomViewerEvents_OnToolChangeTableEvent e);

    public delegate void DIZoomViewerEvents_OnToolEraseRectEventHandler(object sender, AxFineReaderVisualComponents.DIZoomViewerEvents_OnToolEraseRectEvent e);

    /// <summary>
    /// It follows the same sender-and-args shape as the two delegates above.
    /// </summary>
    public delegate void DIZoomViewerEvents_OnVisibleDocumentAreaChangeEventHandler(object sender, AxFineReaderVisualComponents.DIZoomViewerEvents_OnVisibleDocumentAreaChangeEvent e);
}
