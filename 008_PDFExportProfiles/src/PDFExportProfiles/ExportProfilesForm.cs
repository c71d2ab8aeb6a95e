using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using FREngine;
using Sample;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.IO;

namespace PDFExportProfiles
{
	/// <summary>
	/// The main form.
	/// </summary>
	public class ExportProfilesForm: System.Windows.Forms.Form
    {
        private const string settingsFileName = "Settings.xml";
        /// <summary>
        /// A private window message in the WM_USER range (0x400). WndProc reacts to it by revealing
        /// the result panels.
        /// </summary>
        private const int WM_SHOW_CHARTS = 0x400 + 1;

        #region Windows types

        private Sample.EngineLoader engineLoader;

        // Window components.
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.GroupBox sourceImageBox;
        private SourceImagedFolderControl sourceImagedControl;
        private System.Windows.Forms.GroupBox recognitionLanguagesBox;
        private RecognitionLanguagesPanel recognitionLanguagesPanel;
        private System.Windows.Forms.GroupBox exportModeBox;
        private System.Windows.Forms.RadioButton textOnlyButton;
        private System.Windows.Forms.RadioButton imageOnTextButton;
        private System.Windows.Forms.RadioButton imageOnlyButton;
        private System.Windows.Forms.GroupBox colorityBox;
        private System.Windows.Forms.RadioButton keepColorityButton;
        private System.Windows.Forms.RadioButton forceToGrayButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Panel panelResults; // UI panels
        private System.Windows.Forms.Panel panelLinks;
        private System.Windows.Forms.Panel panelSize;
        private System.Windows.Forms.Panel panelTime;
        private System.Windows.Forms.LinkLabel maxQLink; //links
        private System.Windows.Forms.LinkLabel maxSLink;
        private System.Windows.Forms.LinkLabel minSLink;
        private System.Windows.Forms.LinkLabel balancedLink;
        private System.Windows.Forms.Label labelSize;   //labels
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.PictureBox pictureBoxSize; //chart for Size
        private System.Windows.Forms.PictureBox pictureBoxTime; //chart for Time

		private System.ComponentModel.Container components;
        #endregion Windows types

        #region Progress bar
        private ProgressBarForm progressBar;
        #endregion Progress bar

        #region Wait for engine loading
        /// <summary>
        /// SendMessage is synchronous. The calling thread waits until WndProc on the UI thread has
        /// handled the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd, // handle to destination window 
                                                        uint Msg, // message
                                                        long wParam, // first message parameter
                                                        long lParam // second message parameter
                                                        );
        private int handle;
        private object lockThread = new object();

        private AutoResetEvent formLoadEvent = new AutoResetEvent(false);
        private LoadingForm loadingForm = new LoadingForm();
        #endregion Wait for engine loading

        #region Other Initializations (new)
        //Settings loaded are used for runtime calculations.
        private TestSettings testSettings = new TestSettings();

        //Window componetns for Resolutions and compliance
        private System.Windows.Forms.Label pictureResolution;
        private System.Windows.Forms.NumericUpDown resolutionValue;
        private System.Windows.Forms.Label dpiRes;
        private System.Windows.Forms.Label resolutionType;
        private System.Windows.Forms.ComboBox resolutionTypeBox;
        private System.Windows.Forms.Label mrcMode;
        private System.Windows.Forms.ComboBox mrcModeBox;
        private System.Windows.Forms.Label pdfaCompliance;
        private System.Windows.Forms.ComboBox pdfaComplianceBox;
        #endregion Other initializations
			
        #region Initialization
        /// <summary>
        /// Constructor.
        /// </summary>
        public ExportProfilesForm()
		{
			InitializeComponent();
			// Initialization is handed to a pool thread that only waits for the Load event and
			// then marshals back. initialiseForm therefore runs on the UI thread after the window
			// handle exists and after the loading window is shown.
			ThreadPool.QueueUserWorkItem(callFormInitialization);
		}

		/// <summary>
		/// This method is called from the window thread
		/// and performs form initialization.
		/// </summary>
		/// <param name="obj">Function parameters (not used).</param>
		void initialiseForm(object obj)
		{
            // Loads engine and try to construct the main engine object.
            try
			{
				loadEngine();
				// We recommend to add license file and licensePath to your project.
				if (engineLoader.Engine.CurrentLicense == null)
				{
					// Closing is requested here, but the rest of initialization still runs in this
					// call.
					MessageBox.Show(this, "This is an unlicensed copy of the ABBYY FineReader Engine.", 
						Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					// The form is disabled until initialization ends, and under Mono a disabled form ignores Close.
					Enabled = true;
					Close();
				}

                // Get settings folder.
                String path = FreConfig.GetSamplesFolder();
                // A trailing backslash is dropped so that appending @"\SampleImages\Demo.tif" does
                // not produce a doubled separator.
                if (path != null && path.Length > 0 && path[path.Length - 1] == '\\')
                    path = path.Remove(path.Length - 1, 1);

                // Checks if XML settings file is present.
                if (File.Exists(getFullSettingsFileName()))
                {
                    // Loads settings file and fills in the objects.
                    loadSettings();
                    
                    // Set default source image.
                    if (testSettings.SourceImageFile != null)
                        sourceImagedControl.Value = testSettings.SourceImageFile;
                    else
                        sourceImagedControl.Value = path + @"\SampleImages\Demo.tif";

                    // Hide the message "Set the desired options and click Start."
                    this.labelInfo.Visible = false;

                    // Show the chart and the links to open saved PDF files.
                    this.panelLinks.Visible = true;
                    this.panelTime.Visible = true;
                    this.panelSize.Visible = true;

                    // Draws chart with results from last test run.
                    BarChart barChart = new BarChart();
                    this.pictureBoxSize.Image = barChart.DrawSize(this.pictureBoxSize.Width, this.pictureBoxSize.Height, testSettings.TestResults, Font);
                    this.pictureBoxTime.Image = barChart.DrawTime(this.pictureBoxTime.Width, this.pictureBoxTime.Height, testSettings.TestResults, Font);
                }
                else // If settings file is not present then continue with default settings.
                {
                    // Creates object for setting file and initialize with default values.
                    this.testSettings = new TestSettings();
                    // Use the default sample image.
                    this.sourceImagedControl.Value = path + @"\SampleImages\Demo.tif";
                }

                // Load predefined languages to form.
                loadLanguagesList();

                // Select the first item in each list.
                this.resolutionTypeBox.SelectedIndex = 0;
                this.mrcModeBox.SelectedIndex = 0;
                this.pdfaComplianceBox.SelectedIndex = 0;

                // Enable the main form.
                Enabled = true;
                // The handle is stored as an int so the processing thread can post WM_SHOW_CHARTS
                // through SendMessage without touching the control's Handle property off the UI
                // thread.
                this.handle = this.Handle.ToInt32();
            }
			catch (Exception exception)
			{
				MessageBox.Show(this, "Error loading ABBYY FineReader Engine.\n" + exception.Message,
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Enabled = true;
				Close();
			}
			finally
			{
				loadingForm.Close();
				loadingForm = null;
				// The engine is released once the language list has been read. process loads a
				// fresh engine for every run and unloads it again, so no engine is held while the
				// form sits idle.
				unloadEngine();
			}
		}

        /// <summary>
        /// Returns settings file name
        /// </summary>
        /// <returns></returns>
        private string getFullSettingsFileName()
        {
            // Obtain the path to the current executable.
            string fileName = Assembly.GetExecutingAssembly().Location;
            // Builds the executable's folder, so the settings file always lives next to the
            // executable rather than in the working directory.
            string path = Path.Combine(
                Path.GetPathRoot(fileName),
                Path.GetDirectoryName(fileName)
                );
            return Path.Combine(path, settingsFileName);
        }

        /// <summary>
        /// This method loads settings from XML file in the same folder as executable,
        /// and applies them on the current controls.
        /// </summary>
        private void loadSettings()
        {
            try // with controlled exception handling
            {
                // Creates a XML serializer for our Settings and create XML object.
                XmlSerializer serializer = new XmlSerializer(typeof(TestSettings));
                FileStream stream = File.OpenRead(getFullSettingsFileName());
                this.testSettings = (TestSettings)serializer.Deserialize(stream);
                stream.Close();
            }
            catch (Exception e) // Gets exceptions and gives some message to the user.
            {
                MessageBox.Show(this, "Error in settings file. " + e.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                 // Any read or parse failure falls back to default settings after telling the
                 // user, so startup continues.
                 this.testSettings = new TestSettings(); // Use default settings
            }
        }

        /// <summary>
        /// This method save setting to XML file in the same folder as executable.
        /// </summary>
        private void saveSettings()
        {
            // The old file is deleted first because File.OpenWrite does not truncate. A shorter
            // XML document would otherwise leave bytes of the previous one at the end.
            File.Delete(getFullSettingsFileName());
            XmlSerializer serializer = new XmlSerializer(typeof(TestSettings));
            FileStream stream = File.OpenWrite(getFullSettingsFileName());
            serializer.Serialize(stream, this.testSettings);
            stream.Close();
        }

        /// <summary>
        /// This method loads list of predefined languages.
        /// </summary>
        private void loadLanguagesList()
        {
            // Create an array list for the languages.
            ArrayList arrList = new ArrayList();

            // Find internal and External name for each language in the collection and add to the array list.
            for (int i = 0; i < engineLoader.Engine.PredefinedLanguages.Count; i++)
            {
                // Only languages whose internal name contains no underscore are offered.
                if (engineLoader.Engine.PredefinedLanguages[i].InternalName.IndexOf('_') == -1)
                {
                    arrList.Add(new RecognitionLanguagesItem(
                        engineLoader.Engine.PredefinedLanguages[i].InternalName,
                        engineLoader.Engine.PredefinedLanguages[i].ExternalName));
                }
            }

            // Removes the checked languages from list.
            foreach (RecognitionLanguagesItem lang in this.testSettings.RecognitionLanguages)
            {
                // Each checked language is removed from the available list by external name. Only
                // the first match is removed, so the same language does not appear in both lists.
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (((RecognitionLanguagesItem)arrList[i]).ExternalName == lang.ExternalName)
                    {
                        arrList.RemoveAt(i);
                        break;
                    }
                }
            }

            // Sets list to the form.
            RecognitionLanguagesItem[] allLanguages = new RecognitionLanguagesItem[arrList.Count];
            arrList.CopyTo(allLanguages);
            this.recognitionLanguagesPanel.SetLanguages(allLanguages);

            // Set checked languages to the form.
            this.setDefaulLanguage();
        }

        /// <summary>
        /// This method sets default language.
        /// </summary>
        private void setDefaulLanguage() 
        {
            // If there are no languages saved via settings form then will set default language and test.
            if (this.testSettings.RecognitionLanguages.Length == 0)
            {
                // Get object for English language.
                PredefinedLanguage lang = engineLoader.Engine.PredefinedLanguages.Find("English");
                // Without English nothing can be checked by default, so the form closes.
                if (lang == null)
                {
                    MessageBox.Show(this,
                        "This sample doesn't work without English language",
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    this.Close();
                    return;
                }

                // Set English language.
                RecognitionLanguagesItem[] recognitionLanguages = new RecognitionLanguagesItem[1];
                recognitionLanguages[0] = new RecognitionLanguagesItem(lang.InternalName, lang.ExternalName);
                this.recognitionLanguagesPanel.CheckedLanguages = recognitionLanguages;
            }
            else
            {
                // Sets default languages from array of all task settings.
                this.recognitionLanguagesPanel.CheckedLanguages = (RecognitionLanguagesItem[])
                    this.testSettings.RecognitionLanguages.Clone();
            }
        }
		#endregion Initialization

		#region Dispose
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Releases the engine if the form is disposed while one is still loaded.
				unloadEngine();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Windows form generated code
		/// <summary>
		/// Initializes necessary components.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelControls = new System.Windows.Forms.Panel();
            this.pdfaComplianceBox = new System.Windows.Forms.ComboBox();
            this.pdfaCompliance = new System.Windows.Forms.Label();
            this.mrcModeBox = new System.Windows.Forms.ComboBox();
            this.mrcMode = new System.Windows.Forms.Label();
            this.resolutionTypeBox = new System.Windows.Forms.ComboBox();
            this.resolutionType = new System.Windows.Forms.Label();
            this.dpiRes = new System.Windows.Forms.Label();
            this.resolutionValue = new System.Windows.Forms.NumericUpDown();
            this.pictureResolution = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.colorityBox = new System.Windows.Forms.GroupBox();
            this.forceToGrayButton = new System.Windows.Forms.RadioButton();
            this.keepColorityButton = new System.Windows.Forms.RadioButton();
            this.exportModeBox = new System.Windows.Forms.GroupBox();
            this.imageOnlyButton = new System.Windows.Forms.RadioButton();
            this.imageOnTextButton = new System.Windows.Forms.RadioButton();
            this.textOnlyButton = new System.Windows.Forms.RadioButton();
            this.recognitionLanguagesBox = new System.Windows.Forms.GroupBox();
            this.recognitionLanguagesPanel = new PDFExportProfiles.RecognitionLanguagesPanel();
            this.sourceImageBox = new System.Windows.Forms.GroupBox();
            this.sourceImagedControl = new PDFExportProfiles.SourceImagedFolderControl();
            this.panelResults = new System.Windows.Forms.Panel();
            this.panelTime = new System.Windows.Forms.Panel();
            this.pictureBoxTime = new System.Windows.Forms.PictureBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.panelSize = new System.Windows.Forms.Panel();
            this.pictureBoxSize = new System.Windows.Forms.PictureBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panelLinks = new System.Windows.Forms.Panel();
            this.balancedLink = new System.Windows.Forms.LinkLabel();
            this.minSLink = new System.Windows.Forms.LinkLabel();
            this.maxSLink = new System.Windows.Forms.LinkLabel();
            this.maxQLink = new System.Windows.Forms.LinkLabel();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionValue)).BeginInit();
            this.colorityBox.SuspendLayout();
            this.exportModeBox.SuspendLayout();
            this.recognitionLanguagesBox.SuspendLayout();
            this.sourceImageBox.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.panelTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTime)).BeginInit();
            this.panelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSize)).BeginInit();
            this.panelLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.pdfaComplianceBox);
            this.panelControls.Controls.Add(this.pdfaCompliance);
            this.panelControls.Controls.Add(this.mrcModeBox);
            this.panelControls.Controls.Add(this.mrcMode);
            this.panelControls.Controls.Add(this.resolutionTypeBox);
            this.panelControls.Controls.Add(this.resolutionType);
            this.panelControls.Controls.Add(this.dpiRes);
            this.panelControls.Controls.Add(this.resolutionValue);
            this.panelControls.Controls.Add(this.pictureResolution);
            this.panelControls.Controls.Add(this.startButton);
            this.panelControls.Controls.Add(this.colorityBox);
            this.panelControls.Controls.Add(this.exportModeBox);
            this.panelControls.Controls.Add(this.recognitionLanguagesBox);
            this.panelControls.Controls.Add(this.sourceImageBox);
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControls.Location = new System.Drawing.Point(0, 0);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(320, 632);
            this.panelControls.TabIndex = 0;
            // 
            // pdfaComplianceBox
            // 
            this.pdfaComplianceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pdfaComplianceBox.Items.AddRange(new object[] {
            "None",
            "PDF/A-1a",
            "PDF/A-1b",
            "PDF/A-2a",
            "PDF/A-2u",
            "PDF/A-3a",
            "PDF/A-3u"});
            this.pdfaComplianceBox.Location = new System.Drawing.Point(170, 522);
            this.pdfaComplianceBox.Name = "pdfaComplianceBox";
            this.pdfaComplianceBox.Size = new System.Drawing.Size(120, 24);
            this.pdfaComplianceBox.TabIndex = 19;
            // 
            // pdfaCompliance
            // 
            this.pdfaCompliance.Location = new System.Drawing.Point(26, 525);
            this.pdfaCompliance.Name = "pdfaCompliance";
            this.pdfaCompliance.Size = new System.Drawing.Size(128, 16);
            this.pdfaCompliance.TabIndex = 18;
            this.pdfaCompliance.Text = "PDF/A compliance";
            // 
            // mrcModeBox
            // 
            this.mrcModeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mrcModeBox.Items.AddRange(new object[] {
            "Auto",
            "Always",
            "Disabled"});
            this.mrcModeBox.Location = new System.Drawing.Point(170, 490);
            this.mrcModeBox.Name = "mrcModeBox";
            this.mrcModeBox.Size = new System.Drawing.Size(120, 24);
            this.mrcModeBox.TabIndex = 17;
            // 
            // mrcMode
            // 
            this.mrcMode.Location = new System.Drawing.Point(26, 493);
            this.mrcMode.Name = "mrcMode";
            this.mrcMode.Size = new System.Drawing.Size(86, 16);
            this.mrcMode.TabIndex = 16;
            this.mrcMode.Text = "MRC mode";
            // 
            // resolutionTypeBox
            // 
            this.resolutionTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.resolutionTypeBox.Items.AddRange(new object[] {
            "Desired",
            "Exact",
            "Source"});
            this.resolutionTypeBox.Location = new System.Drawing.Point(170, 458);
            this.resolutionTypeBox.Name = "resolutionTypeBox";
            this.resolutionTypeBox.Size = new System.Drawing.Size(120, 24);
            this.resolutionTypeBox.TabIndex = 15;
            this.resolutionTypeBox.SelectedIndexChanged += new System.EventHandler(this.resolutionTypeBox_SelectedIndexChanged);
            // 
            // resolutionType
            // 
            this.resolutionType.Location = new System.Drawing.Point(26, 461);
            this.resolutionType.Name = "resolutionType";
            this.resolutionType.Size = new System.Drawing.Size(104, 16);
            this.resolutionType.TabIndex = 14;
            this.resolutionType.Text = "Resolution type";
            // 
            // dpiRes
            // 
            this.dpiRes.Location = new System.Drawing.Point(269, 429);
            this.dpiRes.Name = "dpiRes";
            this.dpiRes.Size = new System.Drawing.Size(24, 16);
            this.dpiRes.TabIndex = 13;
            this.dpiRes.Text = "dpi";
            // 
            // resolutionValue
            // 
            this.resolutionValue.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.resolutionValue.Location = new System.Drawing.Point(170, 426);
            this.resolutionValue.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.resolutionValue.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.resolutionValue.Name = "resolutionValue";
            this.resolutionValue.Size = new System.Drawing.Size(88, 23);
            this.resolutionValue.TabIndex = 12;
            this.resolutionValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.resolutionValue.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.resolutionValue.LostFocus += new System.EventHandler(this.resolutionValue_LostFocus);
            // 
            // pictureResolution
            // 
            this.pictureResolution.Location = new System.Drawing.Point(26, 429);
            this.pictureResolution.Name = "pictureResolution";
            this.pictureResolution.Size = new System.Drawing.Size(120, 16);
            this.pictureResolution.TabIndex = 11;
            this.pictureResolution.Text = "Picture resolution";
            // 
            // startButton
            // 
            this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.startButton.Location = new System.Drawing.Point(170, 568);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(120, 40);
            this.startButton.TabIndex = 20;
            this.startButton.Text = "Start";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // colorityBox
            // 
            this.colorityBox.Controls.Add(this.forceToGrayButton);
            this.colorityBox.Controls.Add(this.keepColorityButton);
            this.colorityBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colorityBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colorityBox.Location = new System.Drawing.Point(8, 328);
            this.colorityBox.Name = "colorityBox";
            this.colorityBox.Size = new System.Drawing.Size(304, 80);
            this.colorityBox.TabIndex = 8;
            this.colorityBox.TabStop = false;
            this.colorityBox.Text = "Colority";
            // 
            // forceToGrayButton
            // 
            this.forceToGrayButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.forceToGrayButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.forceToGrayButton.Location = new System.Drawing.Point(16, 48);
            this.forceToGrayButton.Name = "forceToGrayButton";
            this.forceToGrayButton.Size = new System.Drawing.Size(120, 24);
            this.forceToGrayButton.TabIndex = 10;
            this.forceToGrayButton.Text = "Force grayscale";
            // 
            // keepColorityButton
            // 
            this.keepColorityButton.Checked = true;
            this.keepColorityButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.keepColorityButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.keepColorityButton.Location = new System.Drawing.Point(16, 24);
            this.keepColorityButton.Name = "keepColorityButton";
            this.keepColorityButton.Size = new System.Drawing.Size(88, 24);
            this.keepColorityButton.TabIndex = 9;
            this.keepColorityButton.TabStop = true;
            this.keepColorityButton.Text = "Keep color";
            // 
            // exportModeBox
            // 
            this.exportModeBox.Controls.Add(this.imageOnlyButton);
            this.exportModeBox.Controls.Add(this.imageOnTextButton);
            this.exportModeBox.Controls.Add(this.textOnlyButton);
            this.exportModeBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportModeBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.exportModeBox.Location = new System.Drawing.Point(8, 216);
            this.exportModeBox.Name = "exportModeBox";
            this.exportModeBox.Size = new System.Drawing.Size(304, 104);
            this.exportModeBox.TabIndex = 4;
            this.exportModeBox.TabStop = false;
            this.exportModeBox.Text = "Text Export Mode";
            // 
            // imageOnlyButton
            // 
            this.imageOnlyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.imageOnlyButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.imageOnlyButton.Location = new System.Drawing.Point(16, 72);
            this.imageOnlyButton.Name = "imageOnlyButton";
            this.imageOnlyButton.Size = new System.Drawing.Size(104, 24);
            this.imageOnlyButton.TabIndex = 7;
            this.imageOnlyButton.Text = "Image only";
            // 
            // imageOnTextButton
            // 
            this.imageOnTextButton.Checked = true;
            this.imageOnTextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.imageOnTextButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.imageOnTextButton.Location = new System.Drawing.Point(16, 24);
            this.imageOnTextButton.Name = "imageOnTextButton";
            this.imageOnTextButton.Size = new System.Drawing.Size(112, 24);
            this.imageOnTextButton.TabIndex = 5;
            this.imageOnTextButton.TabStop = true;
            this.imageOnTextButton.Text = "Image on text";
            // 
            // textOnlyButton
            // 
            this.textOnlyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.textOnlyButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textOnlyButton.Location = new System.Drawing.Point(16, 48);
            this.textOnlyButton.Name = "textOnlyButton";
            this.textOnlyButton.Size = new System.Drawing.Size(120, 24);
            this.textOnlyButton.TabIndex = 6;
            this.textOnlyButton.Text = "Text and images";
            // 
            // recognitionLanguagesBox
            // 
            this.recognitionLanguagesBox.Controls.Add(this.recognitionLanguagesPanel);
            this.recognitionLanguagesBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.recognitionLanguagesBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.recognitionLanguagesBox.Location = new System.Drawing.Point(8, 72);
            this.recognitionLanguagesBox.Name = "recognitionLanguagesBox";
            this.recognitionLanguagesBox.Size = new System.Drawing.Size(304, 136);
            this.recognitionLanguagesBox.TabIndex = 2;
            this.recognitionLanguagesBox.TabStop = false;
            this.recognitionLanguagesBox.Text = "Recognition Languages";
            // 
            // recognitionLanguagesPanel
            // 
            this.recognitionLanguagesPanel.CheckedLanguages = new PDFExportProfiles.RecognitionLanguagesItem[0];
            this.recognitionLanguagesPanel.Location = new System.Drawing.Point(8, 24);
            this.recognitionLanguagesPanel.Name = "recognitionLanguagesPanel";
            this.recognitionLanguagesPanel.Size = new System.Drawing.Size(288, 104);
            this.recognitionLanguagesPanel.TabIndex = 3;
            // 
            // sourceImageBox
            // 
            this.sourceImageBox.Controls.Add(this.sourceImagedControl);
            this.sourceImageBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sourceImageBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sourceImageBox.Location = new System.Drawing.Point(8, 8);
            this.sourceImageBox.Name = "sourceImageBox";
            this.sourceImageBox.Size = new System.Drawing.Size(304, 56);
            this.sourceImageBox.TabIndex = 0;
            this.sourceImageBox.TabStop = false;
            this.sourceImageBox.Text = "Source Image";
            // 
            // sourceImagedControl
            // 
            this.sourceImagedControl.Location = new System.Drawing.Point(8, 24);
            this.sourceImagedControl.Name = "sourceImagedControl";
            this.sourceImagedControl.Size = new System.Drawing.Size(290, 24);
            this.sourceImagedControl.TabIndex = 1;
            this.sourceImagedControl.Value = "";
            this.sourceImagedControl.ValueChanged += new System.EventHandler(this.sourceImagedControl_ValueChanged);
            // 
            // panelResults
            // 
            this.panelResults.BackColor = System.Drawing.SystemColors.Window;
            this.panelResults.Controls.Add(this.panelTime);
            this.panelResults.Controls.Add(this.panelSize);
            this.panelResults.Controls.Add(this.labelInfo);
            this.panelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResults.Location = new System.Drawing.Point(320, 0);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(528, 612);
            this.panelResults.TabIndex = 1;
            // 
            // panelTime
            // 
            this.panelTime.Controls.Add(this.pictureBoxTime);
            this.panelTime.Controls.Add(this.labelTime);
            this.panelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTime.Location = new System.Drawing.Point(0, 304);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(528, 308);
            this.panelTime.TabIndex = 1;
            this.panelTime.Visible = false;
            // 
            // pictureBoxTime
            // 
            this.pictureBoxTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTime.Location = new System.Drawing.Point(0, 30);
            this.pictureBoxTime.Name = "pictureBoxTime";
            this.pictureBoxTime.Size = new System.Drawing.Size(528, 278);
            this.pictureBoxTime.TabIndex = 1;
            this.pictureBoxTime.TabStop = false;
            // 
            // labelTime
            // 
            this.labelTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTime.Font = new System.Drawing.Font("Arial", 14F);
            this.labelTime.Location = new System.Drawing.Point(0, 0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(528, 30);
            this.labelTime.TabIndex = 0;
            this.labelTime.Text = "File Creation Time Comparison";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.pictureBoxSize);
            this.panelSize.Controls.Add(this.labelSize);
            this.panelSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSize.Location = new System.Drawing.Point(0, 0);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(528, 304);
            this.panelSize.TabIndex = 0;
            this.panelSize.Visible = false;
            // 
            // pictureBoxSize
            // 
            this.pictureBoxSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSize.Location = new System.Drawing.Point(0, 30);
            this.pictureBoxSize.Name = "pictureBoxSize";
            this.pictureBoxSize.Size = new System.Drawing.Size(528, 274);
            this.pictureBoxSize.TabIndex = 1;
            this.pictureBoxSize.TabStop = false;
            // 
            // labelSize
            // 
            this.labelSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSize.Font = new System.Drawing.Font("Arial", 14F);
            this.labelSize.Location = new System.Drawing.Point(0, 0);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(528, 30);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "File Sizes Comparison";
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.Font = new System.Drawing.Font("Arial", 12F);
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(528, 612);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "Set the desired options and click Start.\nAfter the test, you will see a chart wit" +
                "h the results.";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLinks
            // 
            this.panelLinks.BackColor = System.Drawing.SystemColors.Window;
            this.panelLinks.Controls.Add(this.balancedLink);
            this.panelLinks.Controls.Add(this.minSLink);
            this.panelLinks.Controls.Add(this.maxSLink);
            this.panelLinks.Controls.Add(this.maxQLink);
            this.panelLinks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLinks.Location = new System.Drawing.Point(320, 612);
            this.panelLinks.Name = "panelLinks";
            this.panelLinks.Size = new System.Drawing.Size(528, 20);
            this.panelLinks.TabIndex = 1;
            this.panelLinks.Visible = false;
            // 
            // balancedLink
            // 
            this.balancedLink.Location = new System.Drawing.Point(439, 1);
            this.balancedLink.Name = "balancedLink";
            this.balancedLink.Size = new System.Drawing.Size(64, 16);
            this.balancedLink.TabIndex = 24;
            this.balancedLink.TabStop = true;
            this.balancedLink.Text = "Open file";
            this.balancedLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.balancedLink_LinkClicked);
            // 
            // minSLink
            // 
            this.minSLink.Location = new System.Drawing.Point(359, 1);
            this.minSLink.Name = "minSLink";
            this.minSLink.Size = new System.Drawing.Size(64, 16);
            this.minSLink.TabIndex = 23;
            this.minSLink.TabStop = true;
            this.minSLink.Text = "Open file";
            this.minSLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.minSLink_LinkClicked);
            // 
            // maxSLink
            // 
            this.maxSLink.Location = new System.Drawing.Point(279, 1);
            this.maxSLink.Name = "maxSLink";
            this.maxSLink.Size = new System.Drawing.Size(64, 16);
            this.maxSLink.TabIndex = 22;
            this.maxSLink.TabStop = true;
            this.maxSLink.Text = "Open file";
            this.maxSLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.maxSLink_LinkClicked);
            // 
            // maxQLink
            // 
            this.maxQLink.Location = new System.Drawing.Point(199, 1);
            this.maxQLink.Name = "maxQLink";
            this.maxQLink.Size = new System.Drawing.Size(64, 16);
            this.maxQLink.TabIndex = 21;
            this.maxQLink.TabStop = true;
            this.maxQLink.Text = "Open file";
            this.maxQLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.maxQLink_LinkClicked);
            // 
            // ExportProfilesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.ClientSize = new System.Drawing.Size(848, 632);
            this.Controls.Add(this.panelResults);
            this.Controls.Add(this.panelLinks);
            this.Controls.Add(this.panelControls);
            this.Enabled = false;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportProfilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  PDF Export Profiles";
            this.Load += new System.EventHandler(this.ExportProfilesForm_Load);
            this.panelControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resolutionValue)).EndInit();
            this.colorityBox.ResumeLayout(false);
            this.exportModeBox.ResumeLayout(false);
            this.recognitionLanguagesBox.ResumeLayout(false);
            this.sourceImageBox.ResumeLayout(false);
            this.panelResults.ResumeLayout(false);
            this.panelTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTime)).EndInit();
            this.panelSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSize)).EndInit();
            this.panelLinks.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows form generated code

		#region Main
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
            // Initializes the visual application
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new ExportProfilesForm());
		}
		#endregion Main

		#region Processing
		/// <summary>
		/// This method serve to start initialise form in different thread.
		/// </summary>
		/// <param name="obj">Function parameters (not used).</param>
		private void callFormInitialization(object obj)
		{
			// Blocks this pool thread until ExportProfilesForm_Load sets the event, so
			// initialiseForm is never queued before the form is loaded.
			formLoadEvent.WaitOne();
			WaitCallback formInitialiser = new WaitCallback(this.initialiseForm);
			// It's the way to call methods in the frame thread.
			BeginInvoke(formInitialiser, new object[]{null});
		}

		/// <summary>
		/// This method creates EngineLoader object.
		/// </summary>
		private void loadEngine()
		{
			if (engineLoader == null)
				engineLoader = new Sample.EngineLoader();
		}

		/// <summary>
		/// This method destroys EngineLoader object.
		/// </summary>
		private void unloadEngine()
		{
			if (engineLoader != null)
			{
				engineLoader.Dispose();
				engineLoader = null;
			}
		}

        /// <summary>
        /// This method is called when the main window is loaded.
        /// Fires the wait event to initialize everthing and show the loading window.
        /// </summary>
		private void ExportProfilesForm_Load(object sender, System.EventArgs e)
		{
			// Releases callFormInitialization. Its BeginInvoke is only queued, so Show and the
			// loading window below run before initialiseForm does.
			formLoadEvent.Set();
			Show();
			// Owning the loading window keeps it above the disabled main form. initialiseForm
			// closes it in its finally block.
			loadingForm.Owner = this;
			loadingForm.Show();
		}

        /// <summary>
        /// This method creates bar chart with results in Size.
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="args">Event arguments (not used).</param>
        private void drawChartSize(object sender, EventArgs args)
        {
            // Create BarChart object and draw chart with recognition results.
            BarChart barChart = new BarChart();
            this.pictureBoxSize.Image = barChart.DrawSize(this.pictureBoxSize.Width, this.pictureBoxSize.Height,
                testSettings.TestResults, Font);
        }

        /// <summary>
        /// This method creates bar chart with results in Time.
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="args">Event arguments (not used).</param>
        private void drawChartTime(object sender, EventArgs args)
        {
            // Create BarChart object and draw chart with recognition results.
            BarChart barChart = new BarChart();
            this.pictureBoxTime.Image = barChart.DrawTime(this.pictureBoxTime.Width, this.pictureBoxTime.Height,
                testSettings.TestResults, Font);
        }

        /// <summary>
        /// This method calculates time as well as file size and then saves it to TestItem.
        /// </summary>
        /// <param name="testNumber">index in testSettings.TestResults array</param> 
        /// <param name="pageProcessingParams">Processing parameters</param>
        /// <param name="exportParams">Formatted export parameters</param>
        /// <returns></returns>
        private TestItem TestStage(int testNumber, PageProcessingParams pageProcessingParams, PDFExportParams exportParams)
        {
            // Create object to save this stage results.
            TestItem rs = new TestItem();
            // The output name is the source path plus "_" plus the scenario enum name, e.g.
            // "Demo.tif_PES_MaxQuality.pdf". The four link handlers rebuild exactly these names,
            // so renaming here must be mirrored there.
            string fileName = testSettings.SourceImageFile + "_" + exportParams.Scenario.ToString() + ".pdf";

            // Create FRDocument object and detect initial time.            
            DateTime  initialTime = DateTime.Now; 
            FRDocument document = null;
            
            try
            {
                document = engineLoader.Engine.CreateFRDocument();
                
                // Set current document for progress bar.
                progressBar.SetCurrentDocument(document);

                // Create document processing parameters.
                DocumentProcessingParams docProcessingParams = engineLoader.Engine.CreateDocumentProcessingParams();
                docProcessingParams.PageProcessingParams = pageProcessingParams;
                // Synthesis is kept out of Process and run as its own step below, so the progress
                // bar can show it as a separate stage.
                docProcessingParams.PerformSynthesis = false;

                // Add image file.
                progressBar.SetCurrentAction(testNumber, PageProcessingStageEnum.PPS_LoadingImage);
                progressBar.SetOpeningImageDocument(Path.GetFileName(testSettings.SourceImageFile));
                document.AddImageFile(testSettings.SourceImageFile, null, null);

                // Process document.
                progressBar.SetCurrentAction(testNumber, PageProcessingStageEnum.PPS_Recognition);
                document.Process(docProcessingParams);

                // Synthesize document.
                progressBar.SetCurrentAction(testNumber, PageProcessingStageEnum.PPS_Synthesis);
                document.Synthesize(null);
                
                // Export document in PDF format with provided settings.
                progressBar.SetCurrentAction(testNumber, PageProcessingStageEnum.PPS_Export);
                document.Export(fileName, FileExportFormatEnum.FEF_PDF, exportParams);
                
                // Save time to object.
                DateTime finalTime = DateTime.Now;
                TimeSpan timeSpan = finalTime - initialTime;
                // Throughput in pages per minute over the whole stage, from document creation to
                // export. For example, 2 pages in 30 seconds gives 2 * 60 / 30 = 4.0. The page
                // count times 60 is an int product, which is then divided by a double.
                rs.value = (decimal.Round((decimal)(document.Pages.Count * 60 / timeSpan.TotalSeconds), 1));

                // Save size to object.
                FileInfo fileInfo = new FileInfo(fileName);
                // Length / 1024 is long division, so the size is whole kilobytes before the
                // decimal conversion. For example, 1536 bytes gives 1, and the rounding to one
                // place never adds a fraction.
                rs.size = (decimal.Round((decimal)(fileInfo.Length / 1024), 1));

                // Save PDF profile.
                rs.scenario = exportParams.Scenario;
            }
            finally
            {
                //Clear progress bar.
                progressBar.SetCurrentDocument(null);
                // Runs even when a stage throws, releasing the engine document before the
                // exception reaches process.
                document.Close();
            }

            return rs; // Return this stage results.
        }

        /// <summary>
        /// This method creates recognition language from item list
        /// </summary>
        /// <returns>TextLanguage object</returns>
        private TextLanguage createTextLanguage()
        {
            // Create language database object and document recognition language from list.
            string langList = testSettings.RecognitionLanguages[0].InternalName;
            // Builds a comma-separated list of internal names, e.g. "A, B, C" for three languages.
            // It assumes at least one language.
            for (int i = 1; i < testSettings.RecognitionLanguages.Length; i++)
            {
                langList += ", " + testSettings.RecognitionLanguages[i].InternalName;
            }
            ILanguageDatabase langDatabase = engineLoader.Engine.CreateLanguageDatabase();
            return langDatabase.CreateCompoundTextLanguage(langList); // Return a text language.
        }

        /// <summary>
        /// This method creates PageProcessing parameters using settings from testSettings object.
        /// </summary>
        /// <returns>PageProcessingParams object</returns>
        private PageProcessingParams createPageProcessingParams()
        {
            // Creates page processing parameters, fill language field, return them.
            PageProcessingParams ppp = engineLoader.Engine.CreatePageProcessingParams();
            ppp.RecognizerParams.TextLanguage = createTextLanguage();

            return ppp;
        }

        /// <summary>
        /// This method performs a processing in all 4 PES variants.
        /// </summary>
        /// <param name="pageProcessingParams">Page processing params</param>
        /// <param name="exportParams">Formatted export params</param>
        private void perfomProcessing(PageProcessingParams pageProcessingParams, PDFExportParams exportParams)
        {
            // Stage order is MaxQuality, MaxSpeed, MinSize, Balanced: the progress window's labels
            // and the result links follow it. Both the progress index passed to TestStage and the
            // TestResults slots depend on this order.
            TestItem[] testItem = new TestItem[4];

            // Settings for different PES profiles
            exportParams.Scenario = PDFExportScenarioEnum.PES_MaxQuality;
            testItem[0] = TestStage(0, pageProcessingParams, exportParams);
            // Blocks until pending finalizers have run, so engine objects left from the previous
            // stage are finalized before the next export starts.
            GC.WaitForPendingFinalizers();

            exportParams.Scenario = PDFExportScenarioEnum.PES_MaxSpeed;
            testItem[1] = TestStage(1, pageProcessingParams, exportParams);
            GC.WaitForPendingFinalizers();

            exportParams.Scenario = PDFExportScenarioEnum.PES_MinSize;
            testItem[2] = TestStage(2, pageProcessingParams, exportParams);
            GC.WaitForPendingFinalizers();

            exportParams.Scenario = PDFExportScenarioEnum.PES_Balanced;
            testItem[3] = TestStage(3, pageProcessingParams, exportParams);
            GC.WaitForPendingFinalizers();

            // To store result.
            FileInfo fileInfo = new FileInfo(testSettings.SourceImageFile);
            // Slot 0 holds the source image's own size in whole kilobytes. Its value was set to 0
            // in loadSettingsFromForm, and slots 1 to 4 get the four profile results in stage
            // order.
            testSettings.TestResults[0].size = (decimal.Round((decimal)(fileInfo.Length / 1024), 1));
            testSettings.TestResults[1] = testItem[0];
            testSettings.TestResults[2] = testItem[1];
            testSettings.TestResults[3] = testItem[2];
            testSettings.TestResults[4] = testItem[3];
            
            // Call methods that draw chart in the UI thread.
            // The charts are drawn through Invoke because this code runs on the processing thread
            // and the picture boxes belong to the UI thread.
            this.Invoke(new EventHandler(drawChartSize), new object[] { this, null });
            this.Invoke(new EventHandler(drawChartTime), new object[] { this, null });
  
            //Saves test processing results to settings object.
            this.saveSettings();
        }

        /// <summary>
        /// Helper function that serves as the main structure.
        /// </summary>
		private void process()
		{
			// Serializes runs, so two processing threads never share the engine loader or
			// testSettings.TestResults.
			lock (lockThread)
			{
				try
				{

					// The engine was unloaded at the end of initialization or of the previous run,
					// so it is created again here.
					loadEngine();

					PDFExportParams pdfExpParams = engineLoader.Engine.CreatePDFExportParams();

                    // All export options come from testSettings, which loadSettingsFromForm filled
                    // on the UI thread before this thread started.
                    pdfExpParams.TextExportMode = testSettings.exportMode;
                    pdfExpParams.Colority = testSettings.colorityMode;
                    pdfExpParams.Resolution = testSettings.resolution;
                    pdfExpParams.ResolutionType = testSettings.resolutionType;
                    pdfExpParams.MRCMode = testSettings.mrcMode;
                    pdfExpParams.PDFAComplianceMode = testSettings.complianceMode;
                    // Load custom profile by name
                    if (testSettings.exportMode == PDFExportModeEnum.PEM_TextAndImages)
                        engineLoader.Engine.LoadPredefinedProfile("DocumentConversion_Accuracy");
                    else if (testSettings.exportMode == PDFExportModeEnum.PEM_ImageOnText)
                        engineLoader.Engine.LoadPredefinedProfile("DocumentArchiving_Speed");
                    else if (testSettings.exportMode == PDFExportModeEnum.PEM_ImageOnly)
                        engineLoader.Engine.LoadPredefinedProfile("DocumentArchiving_Speed");


                    PageProcessingParams pageProcessingParams = createPageProcessingParams();

                    // Process only by PES, without Sample Profiling
                    perfomProcessing(pageProcessingParams, pdfExpParams);

                    // Notify the window that the test is complete to show the charts. The message is
                    // handed to WndProc on the UI thread, as SendMessage would (under Mono, user32's
                    // SendMessage reaches no window).
                    Invoke(new MethodInvoker(delegate
                    {
                        Message message = Message.Create(new IntPtr(this.handle), ExportProfilesForm.WM_SHOW_CHARTS, IntPtr.Zero, IntPtr.Zero);
                        WndProc(ref message);
                    }));
                }
                catch (Exception exception)
                {
                    // This box has no owner window because it is shown from the processing thread.
                    MessageBox.Show("Error during document processing. " + exception.Message,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally  // finally changes UI back and hides the wait bar
                {
                    // The empty two-element array supplies null sender and args. The progress
                    // window is closed on the UI thread whether the run succeeded or failed.
                    Invoke(new EventHandler(ChangeUIAfterProcessing), new object[2]);
                    GC.WaitForPendingFinalizers();
                    // Unloading after the finalizer wait releases the engine only once the objects
                    // of the last stage are finalized.
                    unloadEngine();
                }
			}
		}

        /// <summary>
        /// finally changes UI back and hides the progress bar
        /// </summary>
        /// <param name="sender">UI Form</param>
        /// <param name="args">Event arguments</param>
        private void ChangeUIAfterProcessing(object sender, EventArgs args)
		{
			// The progress window is recreated on each Start click, so the field is cleared here. It is
			// disposed rather than closed: Cancel disables it, and under Mono Close does nothing on a
			// disabled form.
			progressBar.Dispose();
			progressBar = null;
			// Re-enables the form that startButton_Click disabled for the duration of the run.
			Enabled = true;
			BringToFront();
		}

        /// <summary>
        /// This method verifies if settings are valid and starts processing.
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void startButton_Click(object sender, EventArgs e)
		{
            // Shows warning for improper settings.
			if (sourceImagedControl.Value.Length == 0)
			{
				MessageBox.Show("Please, select the source image.", 
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!File.Exists(sourceImagedControl.Value))
			{
				MessageBox.Show("File \"" + sourceImagedControl.Value + "\" does not exist.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
            // createTextLanguage reads element 0 unconditionally, so at least one language must be
            // checked before processing.
            if (recognitionLanguagesPanel.CheckedLanguages.Length == 0)
            {
                MessageBox.Show("Please, select the recognition language.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Settings are copied from the controls here on the UI thread, so the processing
            // thread never reads the controls.
            loadSettingsFromForm(); // Gets current management from form and save to settings.

            progressBar = new ProgressBarForm();  // Create progress bar.
			progressBar.Owner = this;
			progressBar.Show();

			// Disabling the form blocks a second Start while the worker runs.
			// ChangeUIAfterProcessing re-enables it.
			Enabled = false;

            // Create a processing thread and run it.
            Thread thread = new Thread(process); 
			// The engine objects are COM objects, and the worker is created in a single-threaded
			// apartment for them.
			thread.SetApartmentState(ApartmentState.STA); 
			thread.Start();
		}

        /// <summary>
        /// This method justs calls to update the test setting by the source image file.
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
		private void sourceImagedControl_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the path used for output names and the open-file links in step with the
			// control.
			testSettings.SourceImageFile = sourceImagedControl.Value;
		}

        /// <summary>
        /// This method handles window messages coming from another thread.
        /// </summary>
        /// <param name="m">The window message.</param>
        protected override void WndProc(ref Message m)
        {
            // At the end of generation we get a message and then we 
            // show charts and change the output form.
            if (m.Msg == WM_SHOW_CHARTS)
            {
                // Hides the start hint and shows the charts and links. This is the same visibility
                // change initialiseForm makes when saved results exist.
                this.labelInfo.Visible = false;
                this.panelLinks.Visible = true;
                this.panelTime.Visible = true;
                this.panelSize.Visible = true;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// This method reads selected languages and sets the preferences to test setting.
        /// </summary>
        private void loadSettingsFromForm()
        {
            // Saves languages selected by user.
            this.testSettings.RecognitionLanguages = recognitionLanguagesPanel.CheckedLanguages;

            // Saves export mode selected by user.
            if (this.textOnlyButton.Checked)
                this.testSettings.exportMode = PDFExportModeEnum.PEM_TextAndImages;
            else if (this.imageOnTextButton.Checked)
                this.testSettings.exportMode = PDFExportModeEnum.PEM_ImageOnText;
            else if (this.imageOnlyButton.Checked)
                this.testSettings.exportMode = PDFExportModeEnum.PEM_ImageOnly;

            // Saves colority type selected by user.
            if (this.keepColorityButton.Checked)
                this.testSettings.colorityMode = PictureColorityModeEnum.PCM_Colority;
            else
                this.testSettings.colorityMode = PictureColorityModeEnum.PCM_Grayscale;

            // Saves resolution settings.
            this.testSettings.resolution = Convert.ToInt32(this.resolutionValue.Value);

            // Mapping goes by the item text, so these strings must match the items added in
            // InitializeComponent. An unmatched text leaves the previous setting in place.
            if (this.resolutionTypeBox.Text == "Desired")
                this.testSettings.resolutionType = PDFResolutionTypeEnum.PRT_DesiredPictureRes;
            else if (this.resolutionTypeBox.Text == "Exact")
                this.testSettings.resolutionType = PDFResolutionTypeEnum.PRT_ExactPictureRes;
            else if (this.resolutionTypeBox.Text == "Source")
                this.testSettings.resolutionType = PDFResolutionTypeEnum.PRT_SourcePictureRes;

            // Save MRC setting.
            if (this.mrcModeBox.Text == "Auto")
                this.testSettings.mrcMode = PDFMRCModeEnum.PMRC_Auto;
            else if (this.mrcModeBox.Text == "Always")
                this.testSettings.mrcMode = PDFMRCModeEnum.PMRC_Always;
            else if (this.mrcModeBox.Text == "Disabled")
                this.testSettings.mrcMode = PDFMRCModeEnum.PMRC_Disabled;

            // Save compliance mode setting.
            if (this.pdfaComplianceBox.Text == "None")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_None;
            else if (this.pdfaComplianceBox.Text == "PDF/A-1a")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A1a;
            else if (this.pdfaComplianceBox.Text == "PDF/A-1b")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A1b;
            else if (this.pdfaComplianceBox.Text == "PDF/A-2a")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A2a;
            else if (this.pdfaComplianceBox.Text == "PDF/A-2u")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A2u;
            else if (this.pdfaComplianceBox.Text == "PDF/A-3a")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A3a;
            else if (this.pdfaComplianceBox.Text == "PDF/A-3u")
                this.testSettings.complianceMode = PDFAComplianceModeEnum.PACM_A3u;

            // Create test result object.
            this.testSettings.TestResults = new TestItem[5];
            // Five slots are allocated: slot 0 for the source image and 1 to 4 for the profiles.
            // Only slot 0 exists until perfomProcessing fills the rest.
            this.testSettings.TestResults[0] = new TestItem();
            this.testSettings.TestResults[0].value = 0;
        }

        /// <summary>
        /// Opens PDF file created with PES_MaxQuality profile
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void maxQLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Create a string with path for PDF from source image + PES_MaxQuality.pdf
            string filePath = testSettings.SourceImageFile + "_PES_MaxQuality.pdf";
            try
            {
                // See if this file exists open it, otherwise show message
                if (File.Exists(filePath))
                    System.Diagnostics.Process.Start(filePath);
                else
                    MessageBox.Show(this, "File \"" + filePath + "\" not found.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error opening file \"" + filePath + "\".\n" + ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }           
        }

        /// <summary>
        /// Opens PDF file created with PES_MaxSpeed profile
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void maxSLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Create a string with path for PDF from source image + PES_MaxSpeed.pdf
            string filePath = testSettings.SourceImageFile + "_PES_MaxSpeed.pdf";
            try
            {
                // See if this file exists open it, otherwise show message
                if (File.Exists(filePath))
                    System.Diagnostics.Process.Start(filePath);
                else
                    MessageBox.Show(this, "File \"" + filePath + "\" not found.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error opening file \"" + filePath + "\".\n" + ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens PDF file created with PES_MinSize profile
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void minSLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Create a string with path for PDF from source image + PES_MinSize.pdf
            string filePath = testSettings.SourceImageFile + "_PES_MinSize.pdf";
            try
            {
                // See if this file exists open it, otherwise show message
                if (File.Exists(filePath))
                    System.Diagnostics.Process.Start(filePath);
                else
                    MessageBox.Show(this, "File \"" + filePath + "\" not found.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error opening file \"" + filePath + "\".\n" + ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens PDF file created with PES_Balanced profile
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void balancedLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Create a string with path for PDF from source image + PES_Balanced.pdf
            string filePath = testSettings.SourceImageFile + "_PES_Balanced.pdf";
            try
            {
                // See if this file exists open it, otherwise show message
                if (File.Exists(filePath))
                    System.Diagnostics.Process.Start(filePath);
                else
                    MessageBox.Show(this, "File \"" + filePath + "\" not found.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error opening file \"" + filePath + "\".\n" + ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
		#endregion Processing

        /// <summary>
        /// This method on / off Resolution value depending upon current type
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void resolutionTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Source resolution uses the image's own resolution, so the dpi value is disabled for
            // it.
            resolutionValue.Enabled = resolutionTypeBox.Text != "Source"; // If resolution type is source then turn off
        }

        /// <summary>
        /// This method checks the value for non numeric value.
        /// </summary>
        /// <param name="sender">Event source (not used).</param>
        /// <param name="e">Event argument (not used).</param>
        private void resolutionValue_LostFocus(object sender, EventArgs e)
        {    
            // Rewriting the text from Value drops anything typed that the control did not accept
            // as a number.
            resolutionValue.Text = resolutionValue.Value.ToString(); // Obtain numeric portion
        }
    }
}
