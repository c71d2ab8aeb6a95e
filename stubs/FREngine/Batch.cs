// Stand-in for the batch processor of the OCR engine's COM type library (namespace FREngine) and the
// callback interfaces a program implements for it. The processor pulls image files from the program's
// IImageSource on a thread of its own, recognizes their pages with as many tesseract processes at once as
// the engine's multi-processing parameters allow, and hands the pages back in order.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FREngine
{
	public partial interface IImageSource
	{
		bool IsEmpty();
		IFileAdapter GetNextImageFile();
	}

	public partial interface IFileAdapter
	{
		string GetFileName();
		IntsCollection GetPagesToProcess();
		string GetPassword();
	}

	public partial interface IAsyncProcessingCallback
	{
		void OnError(string FileName, int PageIndex, string ErrorMessage, ref bool Cancel);
		void OnProgress(ref bool Cancel);
	}

	public partial interface IIntsCollection
	{
		int Count { get; }
		int this[int index] { get; }
		void Add(int value);
	}

	public partial class IntsCollection : IIntsCollection
	{
		private readonly List<int> items = new List<int>();

		public int Count
		{
			get { return items.Count; }
		}

		public int this[int index]
		{
			get { return items[index]; }
		}

		public void Add(int value)
		{
			items.Add(value);
		}
	}

	public partial class BatchProcessor
	{
		private readonly Engine engine;
		private readonly object sync = new object();
		private readonly List<KeyValuePair<FRPage, Task>> results = new List<KeyValuePair<FRPage, Task>>();
		private readonly List<string> errors = new List<string>();
		private FRDocument store;
		private IAsyncProcessingCallback callback;
		private bool sourceDone = true;
		private bool cancelled;
		private int nextResult;

		internal BatchProcessor(Engine engine)
		{
			this.engine = engine;
		}

		/// <summary>Starts pulling files from the source; GetNextProcessedPage hands the pages back.</summary>
		public void Start(IImageSource imageSource, IAsyncProcessingCallback asyncCallback, PrepareImageMode prepareImageMode, PageProcessingParams pageProcessingParams, object fileProcessingParams)
		{
			TextLanguage language = (pageProcessingParams ?? new PageProcessingParams()).RecognizerParams.TextLanguage;
			bool correctOrientation = pageProcessingParams != null && pageProcessingParams.PagePreprocessingParams.CorrectOrientation;
			if (store != null)
				store.Close();
			store = new FRDocument(engine);
			callback = asyncCallback;
			int processes = engine.RecognitionProcesses(int.MaxValue);
			SemaphoreSlim slots = new SemaphoreSlim(processes);
			lock (sync)
			{
				results.Clear();
				nextResult = 0;
				sourceDone = false;
				cancelled = false;
			}
			Thread reader = new Thread(() =>
			{
				try
				{
					while (!IsCancelled && !imageSource.IsEmpty())
					{
						IFileAdapter file = imageSource.GetNextImageFile();
						if (file == null)
							break;
						List<FRPage> pages;
						try
						{
							pages = FRPage.Load(store, file.GetFileName());
						}
						catch (Exception e)
						{
							lock (sync)
								errors.Add(file.GetFileName() + "\n" + e.Message);
							continue;
						}
						IntsCollection selected = file.GetPagesToProcess();
						for (int i = 0; i < pages.Count; i++)
						{
							if (selected != null && !Contains(selected, i))
								continue;
							FRPage page = pages[i];
							slots.Wait();
							Task task = Task.Run(() =>
							{
								try
								{
									if (correctOrientation)
										page.CorrectOrientation();
									page.Recognize(language);
								}
								finally
								{
									slots.Release();
								}
							});
							lock (sync)
							{
								results.Add(new KeyValuePair<FRPage, Task>(page, task));
								Monitor.PulseAll(sync);
							}
						}
					}
				}
				catch (Exception e)
				{
					lock (sync)
						errors.Add("\n" + e.Message);
				}
				finally
				{
					lock (sync)
					{
						sourceDone = true;
						Monitor.PulseAll(sync);
					}
				}
			});
			reader.IsBackground = true;
			reader.Start();
		}

		private bool IsCancelled
		{
			get
			{
				lock (sync)
					return cancelled;
			}
		}

		private static bool Contains(IntsCollection collection, int value)
		{
			for (int i = 0; i < collection.Count; i++)
				if (collection[i] == value)
					return true;
			return false;
		}

		/// <summary>The next recognized page in source order, or null when the source is used up or processing was cancelled.</summary>
		public FRPage GetNextProcessedPage()
		{
			while (true)
			{
				KeyValuePair<FRPage, Task>? next = null;
				List<string> newErrors;
				lock (sync)
				{
					while (nextResult >= results.Count && !sourceDone && errors.Count == 0)
						Monitor.Wait(sync, 100);
					newErrors = new List<string>(errors);
					errors.Clear();
					if (nextResult < results.Count)
						next = results[nextResult++];
				}
				bool cancel = false;
				foreach (string error in newErrors)
				{
					string[] parts = error.Split('\n');
					if (callback != null)
						callback.OnError(parts[0], 0, parts[1], ref cancel);
				}
				if (callback != null && !cancel)
					callback.OnProgress(ref cancel);
				if (cancel)
				{
					lock (sync)
						cancelled = true;
					return null;
				}
				if (next != null)
				{
					try
					{
						next.Value.Value.Wait();
						return next.Value.Key;
					}
					catch (AggregateException e)
					{
						if (callback != null)
							callback.OnError(next.Value.Key.SourceImagePath, next.Value.Key.Index, e.InnerException.Message, ref cancel);
						if (cancel)
						{
							lock (sync)
								cancelled = true;
							return null;
						}
						continue;
					}
				}
				lock (sync)
				{
					if (sourceDone && nextResult >= results.Count && errors.Count == 0)
					{
						// Every page has been handed back: their page images are no longer needed.
						store.Close();
						return null;
					}
				}
			}
		}
	}
}
