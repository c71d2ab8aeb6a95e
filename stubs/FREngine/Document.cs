// Stand-in for the document and page objects of the OCR engine's COM type library (namespace FREngine).
// Pages are read with System.Drawing (each frame of a multi-page TIFF is a page; the pages of a PDF are first
// rendered by Debian's pdftoppm) and kept as PNG files in a folder of the document's own; recognition runs
// tesseract on them, as many at once as the engine's multi-processing parameters allow, while the document's
// events are raised on the calling thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace FREngine
{
	public delegate void DIFRDocumentEvents_OnProgressEventHandler(FRDocument Sender, int Percentage, ref bool Cancel);

	public delegate void DIFRDocumentEvents_OnPageProcessedEventHandler(FRDocument Sender, int PageIndex, PageProcessingStageEnum Stage);

	public partial interface IFRDocument
	{
	}

	public partial class FRDocument : IFRDocument
	{
		private readonly Engine engine;
		private readonly FRPages pages = new FRPages();
		private string folder;

		internal FRDocument(Engine engine)
		{
			this.engine = engine;
		}

		public event DIFRDocumentEvents_OnProgressEventHandler OnProgress;

		public event DIFRDocumentEvents_OnPageProcessedEventHandler OnPageProcessed;

		public Engine Application
		{
			get { return engine; }
		}

		public FRPages Pages
		{
			get { return pages; }
		}

		internal string Folder
		{
			get
			{
				if (folder == null)
				{
					folder = Path.Combine(Path.GetTempPath(), "frengine-" + Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(folder);
				}
				return folder;
			}
		}

		/// <summary>Adds every page of an image file; a missing or unreadable file raises an error.</summary>
		public void AddImageFile(string imageFileName, PrepareImageMode prepareImageMode, object pageIndices)
		{
			foreach (FRPage page in FRPage.Load(this, imageFileName))
				pages.Add(page);
		}

		public void Process(DocumentProcessingParams processingParams)
		{
			PageProcessingParams pageParams = processingParams == null ? null : processingParams.PageProcessingParams;
			Recognize(pages.Items.ToList(), pageParams == null ? new RecognizerParams().TextLanguage : pageParams.RecognizerParams.TextLanguage);
		}

		/// <summary>Recognizes the pages with as many tesseract processes at once as the engine allows.</summary>
		internal void Recognize(IList<FRPage> toRecognize, TextLanguage language)
		{
			int processes = engine.RecognitionProcesses(toRecognize.Count);
			BlockingCollection<int> done = new BlockingCollection<int>();
			Exception failure = null;
			bool cancel = false;
			int next = 0, running = 0, finished = 0;
			object sync = new object();
			Action startMore = null;
			startMore = () =>
			{
				lock (sync)
				{
					while (!cancel && failure == null && running < processes && next < toRecognize.Count)
					{
						int index = next++;
						running++;
						Task.Run(() =>
						{
							try
							{
								toRecognize[index].Recognize(language);
							}
							catch (Exception e)
							{
								lock (sync)
									failure = failure ?? e;
							}
							done.Add(index);
						});
					}
				}
			};
			startMore();
			while (true)
			{
				lock (sync)
				{
					if (running == 0)
						break;
				}
				int index = done.Take();
				lock (sync)
					running--;
				finished++;
				if (failure == null)
				{
					RaisePageProcessed(toRecognize[index].Index, PageProcessingStageEnum.PPS_Recognition);
					if (RaiseProgress(finished * 100 / toRecognize.Count))
						lock (sync)
							cancel = true;
				}
				startMore();
			}
			if (failure != null)
				throw failure;
			if (cancel)
				throw new OperationCanceledException("The operation was cancelled.");
		}

		/// <summary>Raises OnProgress and answers whether a handler asked to cancel.</summary>
		internal bool RaiseProgress(int percentage)
		{
			bool cancel = false;
			DIFRDocumentEvents_OnProgressEventHandler handler = OnProgress;
			if (handler != null)
				handler(this, percentage, ref cancel);
			return cancel;
		}

		internal void RaisePageProcessed(int index, PageProcessingStageEnum stage)
		{
			DIFRDocumentEvents_OnPageProcessedEventHandler handler = OnPageProcessed;
			if (handler != null)
				handler(this, index, stage);
		}

		public void Close()
		{
			pages.Clear();
			if (folder != null && Directory.Exists(folder))
				Directory.Delete(folder, true);
			folder = null;
		}
	}

	public partial class FRPages : ItemList<FRPage>
	{
		internal new void Add(FRPage page)
		{
			page.Index = Count;
			base.Add(page);
		}
	}

	public partial interface IFRPage
	{
	}

	public partial class FRPage : IFRPage
	{
		private Layout layout = new Layout();

		internal FRPage(string imagePath, string sourceImagePath, int width, int height, float resolution)
		{
			ImagePath = imagePath;
			SourceImagePath = sourceImagePath;
			Width = width;
			Height = height;
			Resolution = resolution;
		}

		/// <summary>The PNG file of the page that recognition reads.</summary>
		internal string ImagePath { get; private set; }

		internal int Index { get; set; }

		internal int Width { get; private set; }

		internal int Height { get; private set; }

		/// <summary>Dots per inch of the source image (300 where the file gives none).</summary>
		internal float Resolution { get; private set; }

		internal TextLanguage Language { get; private set; }

		public string SourceImagePath { get; private set; }

		/// <summary>Empty until the page is recognized.</summary>
		public Layout Layout
		{
			get { return layout; }
		}

		internal void Recognize(TextLanguage language)
		{
			Language = language;
			layout = Tesseract.Recognize(ImagePath, language);
		}

		/// <summary>Reads each frame of an image file into a PNG page in the document's folder.</summary>
		internal static List<FRPage> Load(FRDocument document, string fileName)
		{
			string path = Paths.Local(fileName);
			if (!File.Exists(path))
				throw new FileNotFoundException("Cannot open the image file " + fileName + ".", fileName);
			if (Path.GetExtension(path).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
				return LoadPdf(document, fileName, path);
			List<FRPage> result = new List<FRPage>();
			Image image;
			try
			{
				image = Image.FromFile(path);
			}
			catch (Exception e)
			{
				throw new Exception("Cannot read the image file " + fileName + ": " + e.Message, e);
			}
			using (image)
			{
				int frames = 1;
				try
				{
					frames = image.GetFrameCount(FrameDimension.Page);
				}
				catch (Exception)
				{
				}
				for (int i = 0; i < frames; i++)
				{
					if (frames > 1)
						image.SelectActiveFrame(FrameDimension.Page, i);
					string pagePath = Path.Combine(document.Folder, Guid.NewGuid().ToString("N") + ".png");
					float resolution = image.HorizontalResolution > 1 ? image.HorizontalResolution : 300;
					using (Bitmap page = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
					{
						page.SetResolution(resolution, image.VerticalResolution > 1 ? image.VerticalResolution : 300);
						using (Graphics g = Graphics.FromImage(page))
						{
							g.Clear(Color.White);
							g.DrawImage(image, 0, 0, image.Width, image.Height);
						}
						page.Save(pagePath, ImageFormat.Png);
					}
					result.Add(new FRPage(pagePath, path, image.Width, image.Height, resolution) { Index = i });
				}
			}
			return result;
		}

		/// <summary>Renders each page of a PDF file at 300 dpi with pdftoppm and reads it as a page of the PDF.</summary>
		private static List<FRPage> LoadPdf(FRDocument document, string fileName, string path)
		{
			string prefix = Path.Combine(document.Folder, Guid.NewGuid().ToString("N"));
			Tesseract.RunProgram("pdftoppm", "-r 300 -png " + Tesseract.Quote(path) + " " + Tesseract.Quote(prefix), null, "Cannot read the PDF file " + fileName + ": ");
			// pdftoppm numbers the pages with as many digits as the last one has, so name order is page order.
			List<FRPage> result = new List<FRPage>();
			foreach (string rendered in Directory.GetFiles(document.Folder, Path.GetFileName(prefix) + "-*.png").OrderBy(f => f, StringComparer.Ordinal))
			{
				FRPage page = Load(document, rendered)[0];
				File.Delete(rendered);
				page.SourceImagePath = path;
				page.Index = result.Count;
				result.Add(page);
			}
			return result;
		}
	}
}
