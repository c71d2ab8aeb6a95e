/*
 * Feeds a list of image file paths to the engine one at a time. ImageSourceCallback wraps each
 * path in a FileAdapterCallback and advances an index. It reports empty once the list runs out or
 * Cancel has been called, and the lock lets another thread raise that flag.
 */
using FREngine;

namespace BatchProcessingRecognition
{
	public class FileAdapterCallback : IFileAdapter
	{
		private string fileName;

		public FileAdapterCallback(string imageFileName)
		{
			fileName = imageFileName;
		}

		public IntsCollection GetPagesToProcess()
		{
			return null;
		}

		public string GetFileName()
		{
			return fileName;
		}

		public string GetPassword()
		{
			return null;
		}
	}

	public class ImageSourceCallback : IImageSource
	{
		private string[] imageFiles;
		private int nextFileIndex;
		private bool isCanceled;
		private object lockCancel;

		public ImageSourceCallback (string[] _imageFiles)
		{
			imageFiles = _imageFiles;
			nextFileIndex = 0;
			isCanceled = false;
			lockCancel = new object();
		}

		public bool IsEmpty()
		{
			bool atEnd = (nextFileIndex >= imageFiles.Length);

			lock(lockCancel) {
				if (isCanceled) {
					atEnd = true;
				}
			}

			return atEnd;
		}

		public IFileAdapter GetNextImageFile()
		{
			// IsEmpty is checked first so that an exhausted or cancelled source returns null
			// rather than reading past the array.
			if (!IsEmpty()) {
				return new FileAdapterCallback(imageFiles[nextFileIndex++]);
			}
			return null;
		}

		public void Cancel()
		{
			lock (lockCancel) {
				isCanceled = true;
			}
		}
	}
}
