namespace Classification
{
	/// <summary>
	/// A background job that processes image files and hands each result to the window through
	/// GetNextProcessedImage.
	/// </summary>
	interface IImageProcessor : IBackgroundJob
	{
		void StopProcessing();
		void CancelProcessing();
		bool IsStopped();
		ProcessedImage GetNextProcessedImage();
		void OnImageProcessed(ProcessedImage image);
	}
}
