/*
 * Recognizes a sample image with a custom text language, then reports how many words were
 * recognized and how many of them came from a user dictionary. Clicking Go loads the engine and a
 * profile. ProcessImage then adds the image and builds the language: MakeTextLanguage calls
 * SetDictionary, which calls MakeDictionary to create the dictionary file at DictionaryFileName
 * before pointing the base language at that same file. After processing, WordStatisticsCalculator
 * walks pages, text blocks, paragraphs and words to total the counts, and DisplayStatistics shows
 * them. VBSamplesConfig reads folder paths from the local machine registry, and the engine is
 * unloaded in a finally block after each run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RecognizedTextProcessing;
namespace CustomLanguage
{
	// This sample (user form code) demonstrates working with Custom languages, using custom language
	// to read a document page and collecting statistics:
	// 1) we create a dictionary with custom words;
	// 2) add dictionary to custom language we create
	// 3) we recognize a document using this custom language
	// 4) and calculate statistics of dictionary words in result text;
	internal class CustomLanguageForm : System.Windows.Forms.Form
	{

		#region " Windows Form Designer generated code "

		public CustomLanguageForm() : base()
		{
			// The path is read from the registry before InitializeComponent, so a missing registry
			// key or value throws from the constructor and the form is never built.
			DictionaryFileName = System.IO.Path.Combine(VBSamplesConfig.GetSamplesFolder(), @"SampleImages\Demo.amd");
			// Keeps one default instance. While DefInstance is constructing the form, the form
			// stores itself. Otherwise it stores itself only if its type declares the assembly
			// entry point, and any exception from that check is swallowed.
			if (m_vb6FormDefInstance == null) {
				if (m_InitializingDefInstance) {
					m_vb6FormDefInstance = this;
				} else {
					try {
						//For the start-up form, the first instance created is the default instance.
						if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == this.GetType()) {
							m_vb6FormDefInstance = this;
						}
					} catch (Exception) {
					}
				}
			}
			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}
	 //Form overrides dispose to clean up the component list.
		protected override void Dispose(bool Disposing)
		{
			if ((Disposing)) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button _Go;

		public virtual System.Windows.Forms.Button Go {
			get { return _Go; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Assigning a new button moves the Click subscription from the old button to the
				// new one. Because the same delegate is removed before it is added, Go_Click stays
				// attached once per current button.
				EventHandler eventHandler = Go_Click;
				if (_Go != null) {
					_Go.Click -= eventHandler;
				}
				_Go = value;
				if (_Go != null) {
					_Go.Click += eventHandler;
				}
			}
		}

		private System.Windows.Forms.Label _Description;

		public virtual System.Windows.Forms.Label Description {
			get { return _Description; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Description = value;
			}
		}
		private System.Windows.Forms.StatusBar _Status;

		internal virtual System.Windows.Forms.StatusBar Status {
			get { return _Status; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_Status = value;
			}
		}
		private System.Windows.Forms.GroupBox _groupBox1;

		internal virtual System.Windows.Forms.GroupBox groupBox1 {
			get { return _groupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_groupBox1 = value;
			}
		}
		private System.Windows.Forms.Label _labelAllWords;

		internal virtual System.Windows.Forms.Label labelAllWords {
			get { return _labelAllWords; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_labelAllWords = value;
			}
		}
		private System.Windows.Forms.Label _labelDictionaryWords;

		internal virtual System.Windows.Forms.Label labelDictionaryWords {
			get { return _labelDictionaryWords; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_labelDictionaryWords = value;
			}
		}
		private System.Windows.Forms.Button _CloseButton;

		internal virtual System.Windows.Forms.Button CloseButton {
			get { return _CloseButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Same rewiring as Go, binding Close_Click to whichever button is current.
				EventHandler eventHandler = Close_Click;
				if (_CloseButton != null) {
					_CloseButton.Click -= eventHandler;
				}
				_CloseButton = value;
				if (_CloseButton != null) {
					_CloseButton.Click += eventHandler;
				}
			}
		}
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Go = new System.Windows.Forms.Button();
			this.Description = new System.Windows.Forms.Label();
			this.Status = new System.Windows.Forms.StatusBar();
			this.CloseButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelAllWords = new System.Windows.Forms.Label();
			this.labelDictionaryWords = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//Go
			//
			this.Go.BackColor = System.Drawing.SystemColors.Control;
			this.Go.Cursor = System.Windows.Forms.Cursors.Default;
			this.Go.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Go.Location = new System.Drawing.Point(184, 9);
			this.Go.Name = "Go";
			this.Go.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Go.Size = new System.Drawing.Size(93, 27);
			this.Go.TabIndex = 0;
			this.Go.Text = "Go";
			//
			//Description
			//
			this.Description.BackColor = System.Drawing.SystemColors.Control;
			this.Description.Cursor = System.Windows.Forms.Cursors.Default;
			this.Description.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Description.Location = new System.Drawing.Point(8, 9);
			this.Description.Name = "Description";
			this.Description.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Description.Size = new System.Drawing.Size(160, 55);
			this.Description.TabIndex = 2;
			this.Description.Text = "Click Go to\r" + "\n" + "1. Open image " + "file Demo.tif" + "\r" + "\n" + "2. Read it" + "\r" + "\n" + "3. Calculate statistics";
			//
			//Status
			//
			this.Status.Location = new System.Drawing.Point(0, 143);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(288, 22);
			this.Status.TabIndex = 3;
			//
			//CloseButton
			//
			this.CloseButton.Location = new System.Drawing.Point(184, 42);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(93, 27);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "Exit";
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.labelAllWords);
			this.groupBox1.Controls.Add(this.labelDictionaryWords);
			this.groupBox1.Location = new System.Drawing.Point(8, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 64);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Results:";
			//
			//labelAllWords
			//
			this.labelAllWords.Location = new System.Drawing.Point(8, 16);
			this.labelAllWords.Name = "labelAllWords";
			this.labelAllWords.Size = new System.Drawing.Size(256, 23);
			this.labelAllWords.TabIndex = 0;
			this.labelAllWords.Text = "All words";
			//
			//labelDictionaryWords
			//
			this.labelDictionaryWords.Location = new System.Drawing.Point(8, 40);
			this.labelDictionaryWords.Name = "labelDictionaryWords";
			this.labelDictionaryWords.Size = new System.Drawing.Size(256, 16);
			this.labelDictionaryWords.TabIndex = 15;
			this.labelDictionaryWords.Text = "Dictionary words";
			//
			//CustomLanguageForm
			//
			this.AcceptButton = this.Go;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 165);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.Go);
			this.Controls.Add(this.Description);
			this.Location = new System.Drawing.Point(5, 25);
			this.Name = "CustomLanguageForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CustomLanguage";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		[STAThread()]
		public static void Main()
		{
			// Reading DefInstance creates the form, so the running form is also the stored default
			// instance.
			System.Windows.Forms.Application.Run(CustomLanguageForm.DefInstance);
		}

		private static CustomLanguageForm m_vb6FormDefInstance;
		private static bool m_InitializingDefInstance;
		public static CustomLanguageForm DefInstance {
			get {
				// Lazily creates the form when none exists or the stored one was disposed.
				// m_InitializingDefInstance is raised around construction so the constructor
				// stores itself as the default.
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed) {
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new CustomLanguageForm();
					m_InitializingDefInstance = false;
				}
				return m_vb6FormDefInstance;
			}
			set {
				m_vb6FormDefInstance = value;
			}
		}

		/// <summary>
		/// Shared by MakeDictionary, which creates the dictionary file at this path, and
		/// SetDictionary, which points the user dictionary description at the same path.
		/// </summary>
		private string DictionaryFileName;

		private void ProcessImage()
		{

			// The document is created outside the try, so the finally closes it on every path
			// after creation. If creation itself throws, the exception reaches the handler in
			// Go_Click instead.
			FREngine.FRDocument FRDocument = FREngineLoader.Engine.CreateFRDocument();
			try {
				{
					//add image
					this.DisplayMessage("Loading image...");
					FRDocument.AddImageFile(System.IO.Path.Combine(VBSamplesConfig.GetSamplesFolder(), @"SampleImages\Demo.tif"), null, null);
					//process document
					this.DisplayMessage("Recognizing...");
					FREngine.DocumentProcessingParams docProcessingParams = FREngineLoader.Engine.CreateDocumentProcessingParams();
					// The custom language must be on the recognizer parameters before Process
					// runs. Building it also creates the dictionary file.
					docProcessingParams.PageProcessingParams.RecognizerParams.TextLanguage = MakeTextLanguage();
					FRDocument.Process(docProcessingParams);
					//calculate statistics
					this.DisplayMessage("Calculating statistics...");
					WordStatisticsCalculator WordStatistics = new WordStatisticsCalculator(FRDocument);
					DisplayStatistics(WordStatistics);
				}
			} catch (Exception ex) {
				// Errors from loading, recognition or counting are shown here and do not propagate
				// to Go_Click, whose finally still unloads the engine.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
			} finally {
				//close document and release memory
				FRDocument.Close();
			}
		}

		private void Go_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Disabled for the whole run and re-enabled after the finally block, including when an
			// error was shown.
			this.Go.Enabled = false;
			try {
				//init engine
				this.DisplayMessage("Initializing Engine...");
				// The engine must be loaded before the profile, window handle and title are set,
				// and before ProcessImage uses FREngineLoader.Engine.
				FREngineLoader.LoadFREngine();

				this.DisplayMessage("Loading profile...");
				FREngineLoader.Engine.LoadPredefinedProfile("Default");
				//Specifying the applications parent window and title
				FREngineLoader.Engine.ParentWindow = this.Handle.ToInt64();
				FREngineLoader.Engine.ApplicationTitle = this.Text;
				ProcessImage();
			} catch (Exception ex) {
				Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
			} finally {
				this.DisplayMessage("Deinitializing Engine...");
				// Runs after success and failure alike, so each click loads and unloads the engine
				// once.
				FREngineLoader.UnloadFREngine();
				this.DisplayMessage("");
			}
			this.Go.Enabled = true;
		}

		private void DisplayMessage(string text)
		{
			Status.Text = text;
			// Refresh repaints the status bar at once, because the synchronous work on this thread
			// would otherwise keep the new text from showing until the run ends.
			Status.Refresh();
		}

		private void Close_Click(object sender, System.EventArgs e)
		{
			ProjectData.EndApp();
		}

		//We create a dictionary and add words "the", "a", "an" to it
		private void MakeDictionary()
		{
			FREngine.Dictionary dictionary = null;
			FREngine.LanguageDatabase languageDatabase = FREngineLoader.Engine.CreateLanguageDatabase();
			// Creates a new US English dictionary file at DictionaryFileName; SetDictionary later
			// refers to this file by the same path.
			dictionary = languageDatabase.CreateNewDictionary(this.DictionaryFileName, FREngine.LanguageIdEnum.LI_EnglishUnitedStates);

			dictionary.Name = "SampleUserDictionary";
			// All three words are added with the same value of 100.
			const int dictionaryWordValuer = 100;
			dictionary.AddWord("the", dictionaryWordValuer);
			dictionary.AddWord("a", dictionaryWordValuer);
			dictionary.AddWord("an", dictionaryWordValuer);
		}

		private FREngine.TextLanguage MakeTextLanguage()
		{
			FREngine.TextLanguage predefinedTextLanguage = null;
			FREngine.BaseLanguage predefinedBaseLanguage = null;
			FREngine.LanguageDatabase languageDatabase = FREngineLoader.Engine.CreateLanguageDatabase();
			FREngine.TextLanguage textLanguage = languageDatabase.CreateTextLanguage();

			// Starts from a copy of the predefined English language, so its settings are kept and
			// only the dictionaries of its first base language are replaced.
			predefinedTextLanguage = FREngineLoader.Engine.PredefinedLanguages.Find("English").TextLanguage;
			textLanguage.CopyFrom(predefinedTextLanguage);
			textLanguage.InternalName = "SampleTextLanguage";

			// Only the first base language is renamed and given the user dictionary; any further
			// base languages are left untouched here.
			predefinedBaseLanguage = textLanguage.BaseLanguages[0];
			predefinedBaseLanguage.InternalName = "SampleBaseLanguage";
			SetDictionary(predefinedBaseLanguage);
			return textLanguage;
		}

		private void SetDictionary(FREngine.BaseLanguage BaseLanguage)
		{
			// MakeDictionary runs first so that the file named by DictionaryFileName exists before
			// the description points at it.
			MakeDictionary();
			FREngine.DictionaryDescription dictionaryDescr = null;
			FREngine.DictionaryDescriptions dictionaryDescrs = BaseLanguage.DictionaryDescriptions;
			// Clearing the copied descriptions makes the user dictionary added next the only
			// dictionary of this base language.
			dictionaryDescrs.DeleteAll();
			dictionaryDescr = dictionaryDescrs.AddNew(FREngine.DictionaryTypeEnum.DT_UserDictionary);
			FREngine.UserDictionaryDescription UserDictionaryDescription = dictionaryDescr.GetAsUserDictionaryDescription();
			UserDictionaryDescription.FileName = this.DictionaryFileName;
		}

		private void DisplayStatistics(WordStatisticsCalculator WordStatisticsCalculator)
		{
			this.labelAllWords.Text = "All words: " + WordStatisticsCalculator.AllWordsCount;
			this.labelDictionaryWords.Text = "Dictionary words: " + WordStatisticsCalculator.DictionaryWordsCount;
		}
	}
	//This class calculates statistics on given documents
	public class WordStatisticsCalculator
	{

		/// <summary>
		/// Counts are accumulated during construction by walking every page's layout; an empty
		/// document leaves both counts at 0.
		/// </summary>
		public WordStatisticsCalculator(FREngine.FRDocument FRDocument)
		{
			int i;
			var loopTo = FRDocument.Pages.Count - 1;
			for (i = 0; i <= loopTo; i++) {
				CalculateStatisticsForLayout(FRDocument.Pages[i].Layout);
			}
		}

		public int AllWordsCount {
			get {
				return _AllWordsCount;
			}
		}

		public int DictionaryWordsCount {
			get {
				return _DictionaryWordsCount;
			}
		}
		private int _AllWordsCount;
		private int _DictionaryWordsCount;

		private void CalculateStatisticsForLayout(FREngine.Layout Layout)
		{
			FREngine.LayoutBlocks Blocks = Layout.Blocks;
			int i;
			var loopTo = Blocks.Count - 1;
			for (i = 0; i <= loopTo; i++) {
				CalculateStatisticsForBlock((FREngine.Block)Blocks[i]);
			}
		}

		private void CalculateStatisticsForBlock(FREngine.Block Block)
		{
			// Only text blocks contribute; blocks of any other type add nothing to either count.
			if (Block.Type == FREngine.BlockTypeEnum.BT_Text) {
				CalculateStatisticsForText(Block.GetAsTextBlock().Text);
			}
		}

		private void CalculateStatisticsForText(FREngine.Text Text)
		{
			FREngine.Paragraphs Paragraphs = Text.Paragraphs;
			int i;
			var loopTo = Paragraphs.Count - 1;
			for (i = 0; i <= loopTo; i++) {
				CalculateStatisticsForParagraph(Paragraphs[i]);
			}
		}

		private void CalculateStatisticsForParagraph(FREngine.Paragraph Paragraph)
		{
			// Every word adds to the total, while only words flagged as dictionary words add to
			// the second count. For example, a paragraph of 5 words with 2 flagged adds 5 and 2.
			_AllWordsCount += Paragraph.Words.Count;
			int i;
			var loopTo = Paragraph.Words.Count - 1;
			for (i = 0; i <= loopTo; i++) {
				if (Paragraph.Words[i].IsWordFromDictionary) {
					_DictionaryWordsCount += 1;
				}
			}
		}
	}
	//This class is needed to get paths to FineReader Engine from registry
	internal class VBSamplesConfig
	{
		public static string GetValueString(string ValueName)
		{
			Microsoft.Win32.RegistryKey RegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\\\ABBYY\\\\SDK\\\\11\\\\FineReader Engine\\\\Samples");
			// A missing key and a missing value raise the same generic exception, so callers
			// cannot tell the two apart.
			if (RegistryKey == null) {
				throw new Exception("Error in registry.");
			}
			object ValueObject = RegistryKey.GetValue(ValueName);
			if (ValueObject == null) {
				throw new Exception("Error in registry.");
			}
			// The value is converted with ToString, so registry values that are not strings are
			// returned in their text form.
			return ValueObject.ToString();
		}

		public static string GetFreDllFolder()
		{
			return GetValueString("DllFolder");
		}

		public static string GetFreDeveloperSN()
		{
			return GetValueString("License");
		}

		public static string GetSamplesFolder()
		{
			return GetValueString("SamplesFolder");
		}
	}
}
