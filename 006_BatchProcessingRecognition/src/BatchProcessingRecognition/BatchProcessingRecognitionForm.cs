using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FREngine;

namespace BatchProcessingRecognition
{
	/// <summary>
	/// The main form. Start recognizes the images folder twice with the engine's batch processor, first
	/// with one recognition process and then with as many as the engine's multi-processing parameters
	/// allow, writes the text of each page to the results folder and shows the pages per minute of both runs.
	/// </summary>
	public class BatchProcessingRecognitionForm : System.Windows.Forms.Form
	{
		private const string settingsFileName = "Settings.xml";

		private Sample.EngineLoader engineLoader;
		private TestSettings testSettings = new TestSettings();
		private object lockThread = new object();
		internal ProgressBarForm progressBar;

		private System.Windows.Forms.GroupBox imagesBox;
		internal SourceImagesFolderControl sourceImagesControl;
		private System.Windows.Forms.GroupBox resultsBox;
		internal SourceImagesFolderControl resultsFolderControl;
		private System.Windows.Forms.GroupBox languagesBox;
		private RecognitionLanguagesPanel recognitionLanguagesPanel;
		internal System.Windows.Forms.Button startButton;
		internal System.Windows.Forms.Label labelResults;
		private System.ComponentModel.Container components = null;

		public BatchProcessingRecognitionForm()
		{
			InitializeComponent();
			resultsFolderControl.SetDescription("Choose folder for recognition results");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				unloadEngine();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.imagesBox = new System.Windows.Forms.GroupBox();
			this.sourceImagesControl = new BatchProcessingRecognition.SourceImagesFolderControl();
			this.resultsBox = new System.Windows.Forms.GroupBox();
			this.resultsFolderControl = new BatchProcessingRecognition.SourceImagesFolderControl();
			this.languagesBox = new System.Windows.Forms.GroupBox();
			this.recognitionLanguagesPanel = new BatchProcessingRecognition.RecognitionLanguagesPanel();
			this.startButton = new System.Windows.Forms.Button();
			this.labelResults = new System.Windows.Forms.Label();
			this.imagesBox.SuspendLayout();
			this.resultsBox.SuspendLayout();
			this.languagesBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// imagesBox
			// 
			this.imagesBox.Controls.Add(this.sourceImagesControl);
			this.imagesBox.Location = new System.Drawing.Point(8, 8);
			this.imagesBox.Name = "imagesBox";
			this.imagesBox.Size = new System.Drawing.Size(344, 56);
			this.imagesBox.TabIndex = 0;
			this.imagesBox.TabStop = false;
			this.imagesBox.Text = "Images folder";
			// 
			// sourceImagesControl
			// 
			this.sourceImagesControl.Location = new System.Drawing.Point(8, 22);
			this.sourceImagesControl.Name = "sourceImagesControl";
			this.sourceImagesControl.Size = new System.Drawing.Size(328, 24);
			this.sourceImagesControl.TabIndex = 1;
			this.sourceImagesControl.ValueChanged += new System.EventHandler(this.sourceImagesControl_ValueChanged);
			// 
			// resultsBox
			// 
			this.resultsBox.Controls.Add(this.resultsFolderControl);
			this.resultsBox.Location = new System.Drawing.Point(8, 72);
			this.resultsBox.Name = "resultsBox";
			this.resultsBox.Size = new System.Drawing.Size(344, 56);
			this.resultsBox.TabIndex = 2;
			this.resultsBox.TabStop = false;
			this.resultsBox.Text = "Results folder";
			// 
			// resultsFolderControl
			// 
			this.resultsFolderControl.Location = new System.Drawing.Point(8, 22);
			this.resultsFolderControl.Name = "resultsFolderControl";
			this.resultsFolderControl.Size = new System.Drawing.Size(328, 24);
			this.resultsFolderControl.TabIndex = 3;
			this.resultsFolderControl.ValueChanged += new System.EventHandler(this.resultsFolderControl_ValueChanged);
			// 
			// languagesBox
			// 
			this.languagesBox.Controls.Add(this.recognitionLanguagesPanel);
			this.languagesBox.Location = new System.Drawing.Point(8, 136);
			this.languagesBox.Name = "languagesBox";
			this.languagesBox.Size = new System.Drawing.Size(344, 136);
			this.languagesBox.TabIndex = 4;
			this.languagesBox.TabStop = false;
			this.languagesBox.Text = "Recognition languages";
			// 
			// recognitionLanguagesPanel
			// 
			this.recognitionLanguagesPanel.Location = new System.Drawing.Point(8, 22);
			this.recognitionLanguagesPanel.Name = "recognitionLanguagesPanel";
			this.recognitionLanguagesPanel.Size = new System.Drawing.Size(328, 104);
			this.recognitionLanguagesPanel.TabIndex = 5;
			// 
			// startButton
			// 
			this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startButton.Location = new System.Drawing.Point(232, 280);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(120, 40);
			this.startButton.TabIndex = 6;
			this.startButton.Text = "Start";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// labelResults
			// 
			this.labelResults.Location = new System.Drawing.Point(368, 16);
			this.labelResults.Name = "labelResults";
			this.labelResults.Size = new System.Drawing.Size(264, 304);
			this.labelResults.TabIndex = 7;
			this.labelResults.Text = "Set the folders and the languages and click Start.";
			// 
			// BatchProcessingRecognitionForm
			// 
			this.ClientSize = new System.Drawing.Size(640, 328);
			this.Controls.Add(this.labelResults);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.languagesBox);
			this.Controls.Add(this.resultsBox);
			this.Controls.Add(this.imagesBox);
			this.Enabled = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "BatchProcessingRecognitionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "  Batch Processing Recognition";
			this.Load += new System.EventHandler(this.BatchProcessingRecognitionForm_Load);
			this.imagesBox.ResumeLayout(false);
			this.resultsBox.ResumeLayout(false);
			this.languagesBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new BatchProcessingRecognitionForm());
		}

		private void BatchProcessingRecognitionForm_Load(object sender, EventArgs e)
		{
			// Initialization runs once the form is shown, so an error can close it.
			BeginInvoke(new MethodInvoker(initialiseForm));
		}

		/// <summary>
		/// Loads the engine, the settings saved by the last run (or the samples folder's images) and the
		/// languages list, then enables the form. The engine stays loaded until the form is disposed.
		/// </summary>
		private void initialiseForm()
		{
			try {
				loadEngine();
				string samplesFolder = FreConfig.GetSamplesFolder().TrimEnd('\\', '/');
				if (File.Exists(getFullSettingsFileName())) {
					loadSettings();
					if (testSettings.TestResults.Length == 2) {
						showResults();
					}
				}
				sourceImagesControl.Value = testSettings.ImageFilesDirectory ?? Path.Combine(samplesFolder, "SampleImages");
				resultsFolderControl.Value = testSettings.RecognitionResultsDirectory ?? Path.Combine(Path.GetDirectoryName(getFullSettingsFileName()), "Results");
				loadLanguagesList();
				Enabled = true;
			} catch (Exception exception) {
				MessageBox.Show(this, "Error loading the engine.\n" + exception.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// The form is disabled until initialization ends, and under Mono a disabled form ignores Close.
				Enabled = true;
				Close();
			}
		}

		private void loadEngine()
		{
			if (engineLoader == null) {
				engineLoader = new Sample.EngineLoader();
			}
		}

		private void unloadEngine()
		{
			if (engineLoader != null) {
				engineLoader.Dispose();
				engineLoader = null;
			}
		}

		/// <summary>
		/// The settings file lives next to the executable.
		/// </summary>
		private string getFullSettingsFileName()
		{
			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), settingsFileName);
		}

		private void loadSettings()
		{
			try {
				XmlSerializer serializer = new XmlSerializer(typeof(TestSettings));
				using (FileStream stream = File.OpenRead(getFullSettingsFileName())) {
					testSettings = (TestSettings)serializer.Deserialize(stream);
				}
			} catch (Exception e) {
				MessageBox.Show(this, "Error in settings file. " + e.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				testSettings = new TestSettings();
			}
		}

		private void saveSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(TestSettings));
			using (FileStream stream = File.Create(getFullSettingsFileName())) {
				serializer.Serialize(stream, testSettings);
			}
		}

		/// <summary>
		/// Offers the engine's predefined languages and checks the saved ones, or English.
		/// </summary>
		private void loadLanguagesList()
		{
			PredefinedLanguages predefinedLanguages = engineLoader.Engine.PredefinedLanguages;
			ArrayList languages = new ArrayList();
			for (int i = 0; i < predefinedLanguages.Count; i++) {
				if (predefinedLanguages[i].InternalName.IndexOf('_') == -1) {
					languages.Add(new RecognitionLanguagesItem(predefinedLanguages[i].InternalName, predefinedLanguages[i].ExternalName));
				}
			}
			recognitionLanguagesPanel.SetLanguages((RecognitionLanguagesItem[])languages.ToArray(typeof(RecognitionLanguagesItem)));

			if (testSettings.RecognitionLanguages.Length > 0) {
				recognitionLanguagesPanel.CheckedLanguages = testSettings.RecognitionLanguages;
			} else if (predefinedLanguages.Find("English") != null) {
				PredefinedLanguage english = predefinedLanguages.Find("English");
				recognitionLanguagesPanel.CheckedLanguages = new RecognitionLanguagesItem[] { new RecognitionLanguagesItem(english.InternalName, english.ExternalName) };
			}
		}

		private void sourceImagesControl_ValueChanged(object sender, EventArgs e)
		{
			testSettings.ImageFilesDirectory = sourceImagesControl.Value;
		}

		private void resultsFolderControl_ValueChanged(object sender, EventArgs e)
		{
			testSettings.RecognitionResultsDirectory = resultsFolderControl.Value;
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			// The settings keep the last existing folder typed, so the control's own text is checked.
			if (!Directory.Exists(sourceImagesControl.Value)) {
				MessageBox.Show(this, "Folder \"" + sourceImagesControl.Value + "\" does not exist.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			if (resultsFolderControl.Value.Length == 0) {
				MessageBox.Show(this, "Please, select the folder for the recognition results.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (recognitionLanguagesPanel.CheckedLanguages.Length == 0) {
				MessageBox.Show(this, "Please, select the recognition language.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			testSettings.RecognitionLanguages = recognitionLanguagesPanel.CheckedLanguages;
			testSettings.TestResults = new TestItem[2];

			// The progress form is shown before the processing thread feeds it.
			progressBar = new ProgressBarForm();
			progressBar.Owner = this;
			progressBar.Show();
			Enabled = false;

			Thread thread = new Thread(process);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>
		/// Runs the images folder through the batch processor with one process and then with the
		/// engine's count, shows and saves both results unless the progress form was cancelled.
		/// </summary>
		private void process()
		{
			lock (lockThread) {
				try {
					string[] imageFiles = Directory.GetFiles(testSettings.ImageFilesDirectory);
					Array.Sort(imageFiles);
					Directory.CreateDirectory(testSettings.RecognitionResultsDirectory);
					PageProcessingParams pageProcessingParams = engineLoader.Engine.CreatePageProcessingParams();
					pageProcessingParams.RecognizerParams.TextLanguage = createTextLanguage();
					MultiProcessingParams multiProcessingParams = engineLoader.Engine.MultiProcessingParams;
					// The progress form counts pages, and each page of a multi-page image is one.
					int totalPagesCount = imageFiles.Sum(file => { using (Image image = Image.FromFile(file)) return image.GetFrameCount(FrameDimension.Page); });

					multiProcessingParams.MultiProcessingMode = MultiProcessingModeEnum.MPM_Sequential;
					TestItem oneProcess = testStage(0, 1, imageFiles, totalPagesCount, pageProcessingParams);
					// A processes count of 0 lets the engine start one process per core.
					multiProcessingParams.MultiProcessingMode = MultiProcessingModeEnum.MPM_Parallel;
					TestItem severalProcesses = progressBar.IsCanceled() ? null :
						testStage(1, multiProcessingParams.RecognitionProcessesCount, imageFiles, totalPagesCount, pageProcessingParams);
					progressBar.Deinitialize();

					if (!progressBar.IsCanceled()) {
						testSettings.TestResults[0] = oneProcess;
						testSettings.TestResults[1] = severalProcesses;
						Invoke(new MethodInvoker(showResults));
						saveSettings();
					}
				} catch (Exception exception) {
					MessageBox.Show("Error during batch processing. " + exception.Message,
						Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				} finally {
					Invoke(new MethodInvoker(changeUIAfterProcessing));
				}
			}
		}

		/// <summary>
		/// One run over the image files: the text of each page goes to the results folder as
		/// "&lt;image file name&gt;_&lt;page number&gt;.txt", and the result is the pages per minute.
		/// </summary>
		private TestItem testStage(int testIndex, int processesCount, string[] imageFiles, int totalPagesCount, PageProcessingParams pageProcessingParams)
		{
			progressBar.SetTestIndex(testIndex);
			progressBar.SetTotalPagesCount(totalPagesCount);
			progressBar.SetProcessesCount(processesCount);
			progressBar.SetCurrentAction(PageProcessingStageEnum.PPS_OPEN);

			DateTime initialTime = DateTime.Now;
			// The source hands each file out once, so every run has its own.
			ImageSourceCallback imageSource = new ImageSourceCallback(imageFiles);
			BatchProcessor batchProcessor = engineLoader.Engine.CreateBatchProcessor();
			batchProcessor.Start(imageSource, null, null, pageProcessingParams, null);

			int pagesCount = 0;
			int pageNumber = 0;
			string imageFile = null;
			while (true) {
				// A cancelled source reports empty, so the processor takes no more files and runs dry.
				if (progressBar.IsCanceled()) {
					imageSource.Cancel();
				}
				FRPage page = batchProcessor.GetNextProcessedPage();
				if (page == null) {
					break;
				}
				pageNumber = (page.SourceImagePath == imageFile) ? pageNumber + 1 : 1;
				imageFile = page.SourceImagePath;
				page.Export(Path.Combine(testSettings.RecognitionResultsDirectory, Path.GetFileName(imageFile) + "_" + pageNumber + ".txt"),
					FileExportFormatEnum.FEF_TextUnicodeDefaults, null);
				progressBar.SetCurrentAction(PageProcessingStageEnum.PPS_RECOGNITION);
				progressBar.SetRecognisedPagesCount(++pagesCount);
			}

			TestItem result = new TestItem();
			result.value = decimal.Round((decimal)(pagesCount * 60 / (DateTime.Now - initialTime).TotalSeconds), 1);
			result.coresCount = processesCount;
			return result;
		}

		/// <summary>
		/// The recognition language of the checked languages' internal names, e.g. "English, German".
		/// </summary>
		private TextLanguage createTextLanguage()
		{
			string languageNames = testSettings.RecognitionLanguages[0].InternalName;
			for (int i = 1; i < testSettings.RecognitionLanguages.Length; i++) {
				languageNames += ", " + testSettings.RecognitionLanguages[i].InternalName;
			}
			ILanguageDatabase languageDatabase = engineLoader.Engine.CreateLanguageDatabase();
			return languageDatabase.CreateCompoundTextLanguage(languageNames);
		}

		private void showResults()
		{
			string text = "";
			foreach (TestItem item in testSettings.TestResults) {
				text += (item.coresCount == 0 ? "Cores: auto. " : "Cores: " + item.coresCount + ". ") + item.value + " pages per minute.\n";
			}
			labelResults.Text = text;
		}

		private void changeUIAfterProcessing()
		{
			// Disposed rather than closed: Cancel disables the progress form, and under Mono Close does
			// nothing on a disabled form.
			progressBar.Dispose();
			progressBar = null;
			Enabled = true;
			BringToFront();
		}
	}
}
