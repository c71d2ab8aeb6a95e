// Stand-in for the classification objects of the OCR engine's COM type library (namespace FREngine), and the
// single-image and preprocessing members of the engine and document that the classification sample calls.
// A page is described by the ink density of a 16 x 16 grid laid over its image. The trainer keeps the pages it
// is given (class, page id, grid) in a file of the database folder it is opened on; the etalon it creates
// holds the mean grid of each class, and a page is classified by the class whose mean grid is nearest.
// Orientation correction asks tesseract's orientation detection (--psm 0) how far to turn the page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace FREngine
{
	public enum ClassificationTrainerErrorTypeEnum { CTET_ClassTooSmall = 0, CTET_ClassHasPerplexingPages, CTET_UncertainClass }

	public partial class Engine
	{
		public ClassificationParams CreateClassificationParams()
		{
			return new ClassificationParams();
		}

		/// <summary>Opens the training database kept in the folder, creating an empty one if there is none.</summary>
		public ClassificationTrainer OpenClassificationTrainer(string databaseFolder, ClassificationParams classificationParams)
		{
			return new ClassificationTrainer(Paths.Local(databaseFolder), classificationParams);
		}

		public ClassificationEtalon OpenClassificationEtalon(string etalonFileName)
		{
			return new ClassificationEtalon(Paths.Local(etalonFileName));
		}

		public FRDocument CreateFRDocumentFromImage(string imageFileName, PrepareImageMode prepareImageMode)
		{
			FRDocument document = CreateFRDocument();
			document.AddImageFile(imageFileName, prepareImageMode, null);
			return document;
		}

		public PagePreprocessingParams CreatePagePreprocessingParams()
		{
			return new PagePreprocessingParams();
		}
	}

	public partial class FRDocument
	{
		public void Preprocess(PagePreprocessingParams pagePreprocessingParams, object objectsExtractionParams, object recognizerParams, object synthesisParams)
		{
			if (pagePreprocessingParams != null && pagePreprocessingParams.CorrectOrientation)
				foreach (FRPage page in pages.Items)
					page.CorrectOrientation();
		}
	}

	/// <summary>The skew settings are kept; the stand-in's pages are read as they are.</summary>
	public partial class PrepareImageMode
	{
		public bool CorrectSkew { get; set; }

		public int CorrectSkewMode { get; set; }
	}

	public partial class FRPage
	{
		private const int grid = 16;

		public ImageDocument ImageDocument
		{
			get { return new ImageDocument(Features()); }
		}

		/// <summary>The classes of the etalon, nearest first.</summary>
		public ClassificationClasses Classify(ClassificationEtalon etalon)
		{
			return etalon.Classify(Features());
		}

		/// <summary>Turns the page image as tesseract's orientation detection says; a page it cannot read stays as it is.</summary>
		internal void CorrectOrientation()
		{
			string osd;
			try
			{
				osd = Tesseract.Run(Tesseract.Quote(ImagePath) + " - --psm 0", null);
			}
			catch (Exception)
			{
				return;
			}
			Match rotate = Regex.Match(osd, @"Rotate: (\d+)");
			RotateFlipType turn;
			switch (rotate.Success ? rotate.Groups[1].Value : "0")
			{
				case "90": turn = RotateFlipType.Rotate90FlipNone; break;
				case "180": turn = RotateFlipType.Rotate180FlipNone; break;
				case "270": turn = RotateFlipType.Rotate270FlipNone; break;
				default: return;
			}
			Bitmap page;
			using (Bitmap image = new Bitmap(ImagePath))
				page = new Bitmap(image);
			using (page)
			{
				page.RotateFlip(turn);
				page.Save(ImagePath, ImageFormat.Png);
				Width = page.Width;
				Height = page.Height;
			}
		}

		/// <summary>The mean darkness (0 white, 1 black) of each cell of a grid laid over the page.</summary>
		internal double[] Features()
		{
			double[] sums = new double[grid * grid];
			int[] counts = new int[grid * grid];
			using (Bitmap image = new Bitmap(ImagePath))
			{
				Rectangle all = new Rectangle(0, 0, image.Width, image.Height);
				BitmapData data = image.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				byte[] row = new byte[Math.Abs(data.Stride)];
				for (int y = 0; y < all.Height; y++)
				{
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
					int cellRow = y * grid / all.Height * grid;
					for (int x = 0; x < all.Width; x++)
					{
						int cell = cellRow + x * grid / all.Width;
						sums[cell] += 1 - (row[3 * x] + row[3 * x + 1] + row[3 * x + 2]) / 765.0;
						counts[cell]++;
					}
				}
				image.UnlockBits(data);
			}
			for (int i = 0; i < sums.Length; i++)
				sums[i] /= Math.Max(1, counts[i]);
			return sums;
		}

		internal static double Distance(double[] a, double[] b)
		{
			double sum = 0;
			for (int i = 0; i < a.Length; i++)
				sum += (a[i] - b[i]) * (a[i] - b[i]);
			return Math.Sqrt(sum);
		}

		internal static string Format(double[] features)
		{
			return string.Join(" ", features.Select(f => f.ToString("0.######", CultureInfo.InvariantCulture)));
		}

		internal static double[] Parse(string features)
		{
			return features.Split(' ').Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
		}
	}

	/// <summary>The image of a page as the trainer takes it: the page's grid.</summary>
	public partial class ImageDocument
	{
		internal ImageDocument(double[] features)
		{
			Features = features;
		}

		internal double[] Features { get; private set; }
	}

	public partial class ClassificationParams
	{
		public string Language { get; set; }
	}

	public partial class StringsCollection : EnumerableItemList<string>
	{
		internal StringsCollection(IEnumerable<string> items) : base(items)
		{
		}
	}

	public partial class ClassificationTrainer
	{
		/// <summary>A class needs at least this many pages for the etalon.</summary>
		private const int minimumPages = 2;
		private const int E_FAIL = unchecked((int)0x80004005);
		private const string pagesFileName = "Pages.txt";

		private readonly string pagesFile;
		private readonly string language;
		// Class name, page id and grid of each page, in the order they were added.
		private readonly List<Tuple<string, string, double[]>> pages = new List<Tuple<string, string, double[]>>();
		private ClassificationTrainerErrors errors = new ClassificationTrainerErrors(new ClassificationTrainerError[0]);

		internal ClassificationTrainer(string databaseFolder, ClassificationParams classificationParams)
		{
			Directory.CreateDirectory(databaseFolder);
			language = classificationParams == null ? null : classificationParams.Language;
			pagesFile = Path.Combine(databaseFolder, pagesFileName);
			if (File.Exists(pagesFile))
			{
				foreach (string line in File.ReadAllLines(pagesFile))
				{
					string[] parts = line.Split('\t');
					if (parts.Length == 3)
						pages.Add(Tuple.Create(parts[0], parts[1], FRPage.Parse(parts[2])));
				}
			}
		}

		public StringsCollection ClassNames
		{
			get { return new StringsCollection(pages.Select(p => p.Item1).Distinct().OrderBy(n => n, StringComparer.Ordinal)); }
		}

		/// <summary>The errors of the last CreateEtalon.</summary>
		public ClassificationTrainerErrors Errors
		{
			get { return errors; }
		}

		/// <summary>Adds a page to a class; an empty id is replaced by a new one, which is handed back.</summary>
		public void AddImageDocument(string className, ImageDocument imageDocument, ref string pageId)
		{
			if (string.IsNullOrEmpty(className))
				throw new ArgumentException("The class name is empty.");
			if (string.IsNullOrEmpty(pageId))
				pageId = Guid.NewGuid().ToString("N");
			string id = pageId;
			if (pages.Any(p => p.Item2 == id))
				throw new ArgumentException("The page \"" + id + "\" is already in the classification database.");
			pages.Add(Tuple.Create(className, id, imageDocument.Features));
			save();
		}

		public void DeleteClass(string className)
		{
			pages.RemoveAll(p => p.Item1 == className);
			save();
		}

		public void DeleteClassificationPage(string pageId)
		{
			pages.RemoveAll(p => p.Item2 == pageId);
			save();
		}

		public StringsCollection GetClassificationPageIdsForClass(string className)
		{
			return new StringsCollection(pages.Where(p => p.Item1 == className).Select(p => p.Item2));
		}

		/// <summary>
		/// Writes the mean grid of each class into the etalon file. A class with too few pages is an error
		/// (listed in Errors), and so is a database of fewer than two classes; then no etalon is written.
		/// </summary>
		public void CreateEtalon(string etalonFileName)
		{
			List<IGrouping<string, Tuple<string, string, double[]>>> classes = pages.GroupBy(p => p.Item1).ToList();
			errors = new ClassificationTrainerErrors(classes.Where(c => c.Count() < minimumPages).Select(c =>
				new ClassificationTrainerError(ClassificationTrainerErrorTypeEnum.CTET_ClassTooSmall, c.Key, c.Select(p => p.Item2))).ToList());
			if (errors.Count > 0)
				throw new COMException("The classification etalon cannot be created: some classes have too few images.", E_FAIL);
			if (classes.Count < 2)
				throw new COMException("The classification etalon needs at least two classes.", E_FAIL);
			List<string> lines = new List<string> { "Language\t" + language };
			foreach (var c in classes)
			{
				double[] mean = new double[c.First().Item3.Length];
				foreach (var page in c)
					for (int i = 0; i < mean.Length; i++)
						mean[i] += page.Item3[i] / c.Count();
				lines.Add("Class\t" + c.Key + "\t" + FRPage.Format(mean));
			}
			File.WriteAllLines(Paths.Local(etalonFileName), lines);
		}

		private void save()
		{
			File.WriteAllLines(pagesFile, pages.Select(p => p.Item1 + "\t" + p.Item2 + "\t" + FRPage.Format(p.Item3)));
		}
	}

	public partial class ClassificationTrainerErrors : EnumerableItemList<ClassificationTrainerError>
	{
		internal ClassificationTrainerErrors(IEnumerable<ClassificationTrainerError> items) : base(items)
		{
		}
	}

	public partial class ClassificationTrainerError
	{
		internal ClassificationTrainerError(ClassificationTrainerErrorTypeEnum type, string className, IEnumerable<string> pageIds)
		{
			Type = type;
			ClassName = className;
			ClassificationPageIds = new StringsCollection(pageIds);
		}

		public ClassificationTrainerErrorTypeEnum Type { get; private set; }

		public string ClassName { get; private set; }

		public StringsCollection ClassificationPageIds { get; private set; }
	}

	public partial class ClassificationEtalon
	{
		// The mean grid of each class, in the order of the etalon file.
		private readonly List<KeyValuePair<string, double[]>> classes = new List<KeyValuePair<string, double[]>>();

		internal ClassificationEtalon(string fileName)
		{
			foreach (string line in File.ReadAllLines(fileName))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3 && parts[0] == "Class")
					classes.Add(new KeyValuePair<string, double[]>(parts[1], FRPage.Parse(parts[2])));
			}
		}

		public StringsCollection ClassNames
		{
			get { return new StringsCollection(classes.Select(c => c.Key)); }
		}

		internal ClassificationClasses Classify(double[] features)
		{
			return new ClassificationClasses(classes.OrderBy(c => FRPage.Distance(c.Value, features)).Select(c => new ClassificationClass(c.Key)));
		}
	}

	public partial class ClassificationClasses : ItemList<ClassificationClass>
	{
		internal ClassificationClasses(IEnumerable<ClassificationClass> items) : base(items)
		{
		}
	}

	public partial class ClassificationClass
	{
		internal ClassificationClass(string className)
		{
			ClassName = className;
		}

		public string ClassName { get; private set; }
	}
}
