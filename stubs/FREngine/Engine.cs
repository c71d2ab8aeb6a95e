// Stand-in for the OCR engine object of the COM type library (namespace FREngine). There is no native
// engine on these machines: this managed Engine reads images with System.Drawing and hands recognition
// to Debian's tesseract. No program code creates it; only tests call its public constructor.
using System;

namespace FREngine
{
	public partial interface IEngine
	{
	}

	public partial interface ILicense
	{
	}

	public partial class Engine : IEngine
	{
		private readonly MultiProcessingParams multiProcessingParams = new MultiProcessingParams();

		public Engine()
		{
		}

		public long ParentWindow { get; set; }

		public string ApplicationTitle { get; set; }

		/// <summary>The name of the last profile loaded; the stand-in keeps it and changes nothing else.</summary>
		public string CurrentProfile { get; private set; }

		/// <summary>The stand-in refuses every licence, so no licence is ever current.</summary>
		public ILicense CurrentLicense
		{
			get { return null; }
		}

		public MultiProcessingParams MultiProcessingParams
		{
			get { return multiProcessingParams; }
		}

		public PredefinedLanguages PredefinedLanguages
		{
			get { return PredefinedLanguages.Instance; }
		}

		public void LoadPredefinedProfile(string profileName)
		{
			if (string.IsNullOrEmpty(profileName))
				throw new ArgumentException("The profile name is empty.");
			CurrentProfile = profileName;
		}

		public FRDocument CreateFRDocument()
		{
			return new FRDocument(this);
		}

		public CharParams CreateCharParams()
		{
			return new CharParams();
		}

		public DocumentProcessingParams CreateDocumentProcessingParams()
		{
			return new DocumentProcessingParams();
		}

		public PageProcessingParams CreatePageProcessingParams()
		{
			return new PageProcessingParams();
		}

		public LanguageDatabase CreateLanguageDatabase()
		{
			return new LanguageDatabase();
		}

		public PrepareImageMode CreatePrepareImageMode()
		{
			return new PrepareImageMode();
		}

		public BatchProcessor CreateBatchProcessor()
		{
			return new BatchProcessor(this);
		}

		/// <summary>How many tesseract processes run at once under the current multi-processing parameters.</summary>
		internal int RecognitionProcesses(int pagesCount)
		{
			if (multiProcessingParams.MultiProcessingMode == MultiProcessingModeEnum.MPM_Sequential || pagesCount < 2)
				return 1;
			int count = multiProcessingParams.RecognitionProcessesCount;
			if (count <= 0)
				count = Environment.ProcessorCount;
			return Math.Max(1, Math.Min(count, pagesCount));
		}
	}

	public partial class MultiProcessingParams
	{
		public MultiProcessingModeEnum MultiProcessingMode { get; set; }

		/// <summary>0 lets the engine use one process per core.</summary>
		public int RecognitionProcessesCount { get; set; }
	}
}
