/*
 * Recognizes every image file of a chosen folder twice with the OCR engine, first with
 * multi-processing set to sequential and then to parallel with one recognition process per logical
 * processor, and reports pages per minute for each run. On load it creates the engine loader,
 * restores the folders, languages and last results from an XML file beside the executable, and
 * fills the language panel from the engine's predefined languages. Start checks the input, copies
 * it into testSettings, shows a progress form, disables this form and runs process on a new
 * thread. That thread calls TestStage twice, hands showResults and ChangeUIAfterProcessing to the
 * UI thread with Invoke, and saves the settings; the engine is released when the form is disposed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using FREngine;
using System.Xml.Serialization;
using System.IO;

namespace MultiProcessingRecognition
{
	/// <summary>
	/// The main form: recognizes the images of a folder in one process and then in several, and
	/// compares the speeds.
	/// </summary>
	public class MultiProcessingRecognitionForm : System.Windows.Forms.Form
	{
		private const string settingsFileName = "Settings.xml";
		/// <summary>
		/// Compared with the lowercased result of Path.GetExtension, so "Scan.TIFF" gives ".tiff"
		/// and matches.
		/// </summary>
		private static readonly string[] imageExtensions = { ".tif", ".tiff", ".png", ".jpg", ".jpeg", ".bmp", ".gif" };

		/// <summary>
		/// Created by loadEngine and disposed and set to null by unloadEngine; every engine call
		/// reads it, so those calls need initialiseForm to have succeeded.
		/// </summary>
		private Sample.EngineLoader engineLoader;

		// Window components.
		private System.Windows.Forms.Panel panelControls;
		private System.Windows.Forms.GroupBox sourceImagesBox;
		internal SourceImagesFolderControl sourceImagesControl;
		private System.Windows.Forms.GroupBox resultsBox;
		internal SourceImagesFolderControl resultsFolderControl;
		private System.Windows.Forms.GroupBox recognitionLanguagesBox;
		internal RecognitionLanguagesPanel recognitionLanguagesPanel;
		internal System.Windows.Forms.Button startButton;
		internal System.Windows.Forms.Label labelResults;

		/// <summary>
		/// A new one is made for each run in startButton_Click and disposed in
		/// ChangeUIAfterProcessing, so it is null between runs.
		/// </summary>
		internal ProgressBarForm progressBar;

		// Settings loaded are used for runtime calculations.
		internal TestSettings testSettings = new TestSettings();
		/// <summary>
		/// Filled and sorted by startButton_Click before the thread starts; both runs of TestStage
		/// read the same list.
		/// </summary>
		private string[] imageFiles;

		public MultiProcessingRecognitionForm()
		{
			InitializeComponent();
			// The designer leaves the dialogs' descriptions empty.
			sourceImagesControl.SetDescription( "Choose folder with images" );
			resultsFolderControl.SetDescription( "Choose folder for recognition results" );
		}

		/// <summary>
		/// Loads the engine, the languages and the settings of the last run.
		/// </summary>
		private void initialiseForm()
		{
			// One catch covers the engine, the settings and the language list: any failure shows
			// the message and closes the form.
			try
			{
				loadEngine();

				string samplesImages = Path.Combine( FreConfig.GetSamplesFolder(), "SampleImages" );
				// Without the file the defaults of a new TestSettings stay, and the two folders
				// below fall back to the samples folder and the executable's folder.
				if( File.Exists( getFullSettingsFileName() ) )
				{
					loadSettings();
					// The saved results are shown only when there are two, the count process
					// writes.
					if( testSettings.TestResults.Length == 2 )
					{
						showResults( this, null );
					}
				}
				// Only null falls back; a saved empty string is kept, and Start then rejects it
				// because Directory.Exists("") is false.
				sourceImagesControl.Value = testSettings.ImageFilesDirectory != null ? testSettings.ImageFilesDirectory : samplesImages;
				resultsFolderControl.Value = testSettings.RecognitionResultsDirectory != null ? testSettings.RecognitionResultsDirectory :
					Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );

				loadLanguagesList();
			}
			catch( Exception exception )
			{
				MessageBox.Show( this, "Error loading the engine.\n" + exception.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				Close();
			}
		}

		/// <summary>
		/// Returns settings file name: next to the executable.
		/// </summary>
		private string getFullSettingsFileName()
		{
			return Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), settingsFileName );
		}

		/// <summary>
		/// A bad file gives a message and fresh defaults, so the form still opens.
		/// </summary>
		private void loadSettings()
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer( typeof( TestSettings ) );
				using( FileStream stream = File.OpenRead( getFullSettingsFileName() ) )
				{
					testSettings = (TestSettings)serializer.Deserialize( stream );
				}
			}
			catch( Exception e )
			{
				MessageBox.Show( this, "Error in settings file. " + e.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				testSettings = new TestSettings();
			}
		}

		/// <summary>
		/// Called on the worker thread after a successful run; an exception here reaches the
		/// general catch in process.
		/// </summary>
		private void saveSettings()
		{
			// File.OpenWrite does not truncate, so the old file goes first.
			File.Delete( getFullSettingsFileName() );
			XmlSerializer serializer = new XmlSerializer( typeof( TestSettings ) );
			using( FileStream stream = File.OpenWrite( getFullSettingsFileName() ) )
			{
				serializer.Serialize( stream, testSettings );
			}
		}

		/// <summary>
		/// Offers the predefined languages and checks the saved ones, or English.
		/// </summary>
		private void loadLanguagesList()
		{
			ArrayList arrList = new ArrayList();
			for( int i = 0; i < engineLoader.Engine.PredefinedLanguages.Count; i++ )
			{
				PredefinedLanguage language = engineLoader.Engine.PredefinedLanguages[i];
				RecognitionLanguagesItem item = new RecognitionLanguagesItem( language.InternalName, language.ExternalName );
				// Names with an underscore are left out, and so is any item already saved;
				// Array.IndexOf uses the item's Equals, so that check depends on how
				// RecognitionLanguagesItem defines equality.
				if( language.InternalName.IndexOf( '_' ) == -1 && Array.IndexOf( testSettings.RecognitionLanguages, item ) == -1 )
				{
					arrList.Add( item );
				}
			}
			recognitionLanguagesPanel.SetLanguages( (RecognitionLanguagesItem[])arrList.ToArray( typeof( RecognitionLanguagesItem ) ) );

			if( testSettings.RecognitionLanguages.Length > 0 )
			{
				// A copy of the array, so the panel does not share the settings' array; Start
				// copies the panel's choice back.
				recognitionLanguagesPanel.CheckedLanguages = (RecognitionLanguagesItem[])testSettings.RecognitionLanguages.Clone();
			}
			else if( engineLoader.Engine.PredefinedLanguages.Find( "English" ) != null )
			{
				PredefinedLanguage english = engineLoader.Engine.PredefinedLanguages.Find( "English" );
				recognitionLanguagesPanel.CheckedLanguages = new RecognitionLanguagesItem[] {
					new RecognitionLanguagesItem( english.InternalName, english.ExternalName ) };
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Closing the form disposes it, which unloads the engine here.
				unloadEngine();
			}
			base.Dispose( disposing );
		}

		#region Windows form generated code
		private void InitializeComponent()
		{
			this.panelControls = new System.Windows.Forms.Panel();
			this.sourceImagesBox = new System.Windows.Forms.GroupBox();
			this.sourceImagesControl = new MultiProcessingRecognition.SourceImagesFolderControl();
			this.resultsBox = new System.Windows.Forms.GroupBox();
			this.resultsFolderControl = new MultiProcessingRecognition.SourceImagesFolderControl();
			this.recognitionLanguagesBox = new System.Windows.Forms.GroupBox();
			this.recognitionLanguagesPanel = new MultiProcessingRecognition.RecognitionLanguagesPanel();
			this.startButton = new System.Windows.Forms.Button();
			this.labelResults = new System.Windows.Forms.Label();
			this.panelControls.SuspendLayout();
			this.sourceImagesBox.SuspendLayout();
			this.resultsBox.SuspendLayout();
			this.recognitionLanguagesBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControls
			// 
			this.panelControls.Controls.Add(this.startButton);
			this.panelControls.Controls.Add(this.recognitionLanguagesBox);
			this.panelControls.Controls.Add(this.resultsBox);
			this.panelControls.Controls.Add(this.sourceImagesBox);
			this.panelControls.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControls.Name = "panelControls";
			this.panelControls.Size = new System.Drawing.Size(320, 336);
			this.panelControls.TabIndex = 0;
			// 
			// sourceImagesBox
			// 
			this.sourceImagesBox.Controls.Add(this.sourceImagesControl);
			this.sourceImagesBox.Location = new System.Drawing.Point(8, 8);
			this.sourceImagesBox.Name = "sourceImagesBox";
			this.sourceImagesBox.Size = new System.Drawing.Size(304, 56);
			this.sourceImagesBox.TabIndex = 0;
			this.sourceImagesBox.TabStop = false;
			this.sourceImagesBox.Text = "Source Images Folder";
			// 
			// sourceImagesControl
			// 
			this.sourceImagesControl.Location = new System.Drawing.Point(8, 24);
			this.sourceImagesControl.Name = "sourceImagesControl";
			this.sourceImagesControl.Size = new System.Drawing.Size(290, 24);
			this.sourceImagesControl.TabIndex = 1;
			// 
			// resultsBox
			// 
			this.resultsBox.Controls.Add(this.resultsFolderControl);
			this.resultsBox.Location = new System.Drawing.Point(8, 72);
			this.resultsBox.Name = "resultsBox";
			this.resultsBox.Size = new System.Drawing.Size(304, 56);
			this.resultsBox.TabIndex = 2;
			this.resultsBox.TabStop = false;
			this.resultsBox.Text = "Recognition Results Folder";
			// 
			// resultsFolderControl
			// 
			this.resultsFolderControl.Location = new System.Drawing.Point(8, 24);
			this.resultsFolderControl.Name = "resultsFolderControl";
			this.resultsFolderControl.Size = new System.Drawing.Size(290, 24);
			this.resultsFolderControl.TabIndex = 3;
			// 
			// recognitionLanguagesBox
			// 
			this.recognitionLanguagesBox.Controls.Add(this.recognitionLanguagesPanel);
			this.recognitionLanguagesBox.Location = new System.Drawing.Point(8, 136);
			this.recognitionLanguagesBox.Name = "recognitionLanguagesBox";
			this.recognitionLanguagesBox.Size = new System.Drawing.Size(304, 136);
			this.recognitionLanguagesBox.TabIndex = 4;
			this.recognitionLanguagesBox.TabStop = false;
			this.recognitionLanguagesBox.Text = "Recognition Languages";
			// 
			// recognitionLanguagesPanel
			// 
			this.recognitionLanguagesPanel.Location = new System.Drawing.Point(8, 24);
			this.recognitionLanguagesPanel.Name = "recognitionLanguagesPanel";
			this.recognitionLanguagesPanel.Size = new System.Drawing.Size(288, 104);
			this.recognitionLanguagesPanel.TabIndex = 5;
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(192, 284);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(120, 40);
			this.startButton.TabIndex = 6;
			this.startButton.Text = "Start";
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// labelResults
			// 
			this.labelResults.BackColor = System.Drawing.SystemColors.Window;
			this.labelResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelResults.Font = new System.Drawing.Font("Arial", 12F);
			this.labelResults.Name = "labelResults";
			this.labelResults.TabIndex = 7;
			this.labelResults.Text = "Set the desired options and click Start.\nThe images will be recognized in one process and then in several.";
			this.labelResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MultiProcessingRecognitionForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.ClientSize = new System.Drawing.Size(640, 336);
			this.Controls.Add(this.labelResults);
			this.Controls.Add(this.panelControls);
			this.Font = new System.Drawing.Font("Arial", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MultiProcessingRecognitionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "  Multi-Processing Recognition";
			this.Load += new System.EventHandler(this.MultiProcessingRecognitionForm_Load);
			this.panelControls.ResumeLayout(false);
			this.sourceImagesBox.ResumeLayout(false);
			this.resultsBox.ResumeLayout(false);
			this.recognitionLanguagesBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Windows Forms and its common dialogs need the main thread to be single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run( new MultiProcessingRecognitionForm() );
		}

		/// <summary>
		/// Repeated calls keep the existing loader.
		/// </summary>
		private void loadEngine()
		{
			if( engineLoader == null )
			{
				engineLoader = new Sample.EngineLoader();
			}
		}

		private void unloadEngine()
		{
			if( engineLoader != null )
			{
				engineLoader.Dispose();
				engineLoader = null;
			}
		}

		private void MultiProcessingRecognitionForm_Load( object sender, System.EventArgs e )
		{
			initialiseForm();
		}

		/// <summary>
		/// Opens the images into one document, recognizes them and writes the text to the results folder.
		/// </summary>
		/// <returns>The pages per minute from opening to export.</returns>
		private TestItem TestStage( int testNumber, int coresCount, DocumentProcessingParams docProcessingParams )
		{
			TestItem rs = new TestItem();
			// Timing starts before the document is created, so loading, recognition and export all
			// count.
			DateTime initialTime = DateTime.Now;
			FRDocument document = null;
			try
			{
				document = engineLoader.Engine.CreateFRDocument();
				// Reset to null in finally before Close, so the progress form does not keep the
				// closed document.
				progressBar.SetCurrentDocument( document );

				progressBar.SetCurrentAction( testNumber, PageProcessingStageEnum.PPS_Loading );
				foreach( string file in imageFiles )
				{
					progressBar.SetOpeningImageDocument( Path.GetFileName( file ) );
					document.AddImageFile( file, null, null );
				}

				progressBar.SetCurrentAction( testNumber, PageProcessingStageEnum.PPS_Recognition );
				document.Process( docProcessingParams );

				progressBar.SetCurrentAction( testNumber, PageProcessingStageEnum.PPS_Export );
				// testNumber 0 writes Test1.txt and 1 writes Test2.txt in the results folder.
				document.Export( Path.Combine( testSettings.RecognitionResultsDirectory, "Test" + ( testNumber + 1 ) + ".txt" ),
					FileExportFormatEnum.FEF_TextUnicodeDefaults, null );

				TimeSpan timeSpan = DateTime.Now - initialTime;
				// Example: 12 pages in 30 seconds gives 12 * 60 / 30 = 24.0 pages per minute,
				// rounded to one decimal.
				rs.value = decimal.Round( (decimal)( document.Pages.Count * 60 / timeSpan.TotalSeconds ), 1 );
				// The count passed in: 1 for the sequential run, the process count for the
				// parallel one.
				rs.coresCount = coresCount;
			}
			finally
			{
				// Runs on cancel and error too; the exception still goes on to process.
				progressBar.SetCurrentDocument( null );
				if( document != null )
				{
					document.Close();
				}
			}
			return rs;
		}

		private TextLanguage createTextLanguage()
		{
			// Joins the internal names with ", ", for example "English, German"; needs at least
			// one language, which startButton_Click ensures.
			string langList = testSettings.RecognitionLanguages[0].InternalName;
			for( int i = 1; i < testSettings.RecognitionLanguages.Length; i++ )
			{
				langList += ", " + testSettings.RecognitionLanguages[i].InternalName;
			}
			ILanguageDatabase langDatabase = engineLoader.Engine.CreateLanguageDatabase();
			return langDatabase.CreateCompoundTextLanguage( langList );
		}

		/// <summary>
		/// The processing thread: a run in one process, then a run with a process per core.
		/// </summary>
		private void process()
		{
			try
			{
				// Made once and used by both runs, so only the multi-processing mode differs
				// between them.
				DocumentProcessingParams docProcessingParams = engineLoader.Engine.CreateDocumentProcessingParams();
				docProcessingParams.PageProcessingParams.RecognizerParams.TextLanguage = createTextLanguage();
				MultiProcessingParams multiProcessingParams = engineLoader.Engine.MultiProcessingParams;

				TestItem[] results = new TestItem[2];
				multiProcessingParams.MultiProcessingMode = MultiProcessingModeEnum.MPM_Sequential;
				results[0] = TestStage( 0, 1, docProcessingParams );

				multiProcessingParams.MultiProcessingMode = MultiProcessingModeEnum.MPM_Parallel;
				// ProcessorCount counts logical processors, so a four-core machine with two
				// threads per core gives 8.
				multiProcessingParams.RecognitionProcessesCount = Environment.ProcessorCount;
				results[1] = TestStage( 1, multiProcessingParams.RecognitionProcessesCount, docProcessingParams );

				// Set only after both runs succeed; a cancel or error leaves the earlier results.
				testSettings.TestResults = results;
				// Invoke waits until showResults has run on the UI thread; the two-element array
				// gives null sender and args.
				Invoke( new EventHandler( showResults ), new object[2] );
				saveSettings();
			}
			catch( OperationCanceledException )
			{
				// Cancelled from the progress window: nothing to show.
			}
			catch( Exception exception )
			{
				MessageBox.Show( "Error during document processing. " + exception.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
			finally
			{
				// Re-enables the form after success, cancel or error alike.
				Invoke( new EventHandler( ChangeUIAfterProcessing ), new object[2] );
			}
		}

		private void showResults( object sender, EventArgs args )
		{
			string text = "Recognition speed\n";
			foreach( TestItem item in testSettings.TestResults )
			{
				// Example line: "Cores: 1. 24.0 pages per minute."
				text += "\nCores: " + item.coresCount + ". " + item.value + " pages per minute.";
			}
			labelResults.Text = text;
		}

		private void ChangeUIAfterProcessing( object sender, EventArgs args )
		{
			// Disposed rather than closed: Cancel disables the progress form, and under Mono Close does
			// nothing on a disabled form.
			progressBar.Dispose();
			progressBar = null;
			Enabled = true;
			BringToFront();
		}

		private void startButton_Click( object sender, EventArgs e )
		{
			// Checks run in order folders, images, languages; the first failure shows a warning
			// and nothing starts.
			if( !Directory.Exists( sourceImagesControl.Value ) || !Directory.Exists( resultsFolderControl.Value ) )
			{
				MessageBox.Show( "Please, select existing folders of images and of results.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			// Directory.GetFiles without a search option lists only the folder's own files, not
			// subfolders.
			imageFiles = Array.FindAll( Directory.GetFiles( sourceImagesControl.Value ),
				file => Array.IndexOf( imageExtensions, Path.GetExtension( file ).ToLower() ) != -1 );
			// Sorting fixes one page order for both runs.
			Array.Sort( imageFiles );
			if( imageFiles.Length == 0 )
			{
				MessageBox.Show( "There are no images in the folder \"" + sourceImagesControl.Value + "\".",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			if( recognitionLanguagesPanel.CheckedLanguages.Length == 0 )
			{
				MessageBox.Show( "Please, select the recognition language.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// These change in memory now but reach the file only after a successful run.
			testSettings.ImageFilesDirectory = sourceImagesControl.Value;
			testSettings.RecognitionResultsDirectory = resultsFolderControl.Value;
			testSettings.RecognitionLanguages = recognitionLanguagesPanel.CheckedLanguages;

			progressBar = new ProgressBarForm();
			progressBar.Owner = this;
			progressBar.Show();
			// The form stays disabled until ChangeUIAfterProcessing runs.
			Enabled = false;

			Thread thread = new Thread( process );
			// Apartment state must be set before Start; it cannot be changed once the thread runs.
			thread.SetApartmentState( ApartmentState.STA );
			// A foreground thread: the application does not exit until it finishes.
			thread.Start();
		}
	}
}
