// Stand-in for the processing parameter objects of the OCR engine's COM type library (namespace FREngine).
namespace FREngine
{
	public partial class DocumentProcessingParams
	{
		private PageProcessingParams pageProcessingParams = new PageProcessingParams();

		public PageProcessingParams PageProcessingParams
		{
			get { return pageProcessingParams; }
			set { pageProcessingParams = value; }
		}

		public bool PerformSynthesis { get; set; } = true;
	}

	public partial class PageProcessingParams
	{
		private readonly RecognizerParams recognizerParams = new RecognizerParams();
		private readonly PagePreprocessingParams pagePreprocessingParams = new PagePreprocessingParams();

		public RecognizerParams RecognizerParams
		{
			get { return recognizerParams; }
		}

		public PagePreprocessingParams PagePreprocessingParams
		{
			get { return pagePreprocessingParams; }
		}
	}

	public partial class PagePreprocessingParams
	{
		public bool CorrectOrientation { get; set; }
	}

	public partial class RecognizerParams
	{
		private TextLanguage textLanguage;

		/// <summary>The predefined English until a program sets another language.</summary>
		public TextLanguage TextLanguage
		{
			get { return textLanguage ?? (textLanguage = PredefinedLanguages.Instance.Find("English").TextLanguage); }
			set { textLanguage = value; }
		}

		public void SetPredefinedTextLanguage(string languageName)
		{
			TextLanguage = PredefinedLanguages.Instance.Find(languageName).TextLanguage;
		}
	}

	public partial class PrepareImageMode
	{
	}
}
