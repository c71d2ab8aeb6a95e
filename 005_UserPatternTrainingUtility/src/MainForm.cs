/*
 * Opens images into one recognition document, shows it in three linked viewers, and recognizes it
 * either while training a new user pattern file or while applying an existing one. MainForm_Load
 * creates an empty engine loader and the synchronizer and hooks the viewer events. The engine
 * itself is loaded on the first open, with a license taken from the saved settings. The Recognize
 * button and each of the three viewer read events first call showUserPatternsDialog, which
 * rebuilds the processing parameters from the profile and writes the pattern options into them; a
 * false result stops the recognition. The doCancel flag is shared by both progress handlers, so
 * closing the documents or the form stops work that is running.
 */
using System;
using System.Linq;
using FREngine;
using FineReaderVisualComponents;
using Sample;
using System.Windows.Forms;
namespace UserPatternTrainingUtility {
    public partial class MainForm : Form {

        /// <summary>
        /// Created in MainForm_Load and set to null in MainForm_Closed. It ties the three viewers
        /// to Document and holds the processing parameters that loadProfile rebuilds before each
        /// recognition.
        /// </summary>
        public static ComponentSynchronizer Synchronizer = null;
        /// <summary>
        /// All opened images are added to this one document. It is created on the first open and
        /// released by closeDocumentsButton_Click, so a later open starts a new one.
        /// </summary>
        public FRDocument Document;
        /// <summary>
        /// These delegates are kept in fields so that the same instances can be removed from the
        /// viewer events in MainForm_Closed.
        /// </summary>
        private DIImageViewerEvents_OnProgressEventHandler imageViewerProgressEventHandler;
        private DIImageViewerEvents_OnReadBlocksEventHandler imageViewerRecognizeBlocksEventHandler;
        private DIImageViewerEvents_OnReadPageEventHandler imageViewerRecognizePageEventHandler;
        private DIDocumentViewerEvents_OnProgressEventHandler documentViewerProgressEventHandler;
        private DIDocumentViewerEvents_OnReadPagesEventHandler documentViewerReadPagesEventHandler;
        /// <summary>
        /// Created empty at load, so Engine stays null until openImage loads it. It is disposed at
        /// application exit through UnloadEngine.
        /// </summary>
        public EngineLoader EngineLoader = null;
        /// <summary>
        /// Set as soon as an open is attempted and cleared when an open fails or the documents are
        /// closed. recognizeButton_Click reads it to find out whether a close happened while
        /// processing ran.
        /// </summary>
        private bool hasOpenDocument = false;
        /// <summary>
        /// Copied from the check box on every change and written into the recognizer parameters by
        /// showUserPatternsDialog. Switching to training clears the box, and its change handler
        /// then clears this flag too.
        /// </summary>
        private bool applyBuiltInPatterns = false;
        /// <summary>
        /// Returned as the cancel flag by both progress handlers. It is set by closing the
        /// documents or the form, and reset to false before each new open.
        /// </summary>
        private bool doCancel = false;

        public MainForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The hosted ActiveX viewers and the file dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Deletes every button of the text editor toolbar, walking from the last index down so
        /// that each deletion does not shift the indices still to be visited.
        /// </summary>
        private void removeButtonsFromToolbar() {
            Toolbar text_formatting_toolbar = Synchronizer.TextEditor.Toolbar;
            for (int i = text_formatting_toolbar.Count - 1; i >= 0; i--) {
                text_formatting_toolbar.DeleteAt(i);
            }
        }

        /// <summary>
        /// Creates the engine loader (the engine is loaded later, from the settings) and the
        /// synchronizer of the three viewers, and attaches the viewers' handlers.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            try {
                // Nothing is loaded yet; openImage loads the engine from the saved location, after
                // the settings dialog has had a chance to change it.
                EngineLoader = EngineLoader.CreateEmpty();
                // The exit handler saves the settings and then unloads the engine.
                Application.ApplicationExit += new EventHandler(application_onExit);
                Synchronizer = new ComponentSynchronizer();
                // The synchronizer works on the controls' underlying COM objects, which GetOcx
                // returns.
                Synchronizer.ImageViewer = (IImageViewer)imageViewer.GetOcx();
                Synchronizer.DocumentViewer = (IDocumentViewer)documentViewer.GetOcx();
                Synchronizer.TextEditor = (ITextEditor)textEditor.GetOcx();
                imageViewerProgressEventHandler = new DIImageViewerEvents_OnProgressEventHandler(viewers_OnProgress);
                Synchronizer.ImageViewer.OnProgress += imageViewerProgressEventHandler;
                imageViewerRecognizeBlocksEventHandler = new DIImageViewerEvents_OnReadBlocksEventHandler(imageViewer_OnRecognizeBlocks);
                Synchronizer.ImageViewer.OnReadBlocks += imageViewerRecognizeBlocksEventHandler;
                imageViewerRecognizePageEventHandler = new DIImageViewerEvents_OnReadPageEventHandler(imageViewer_OnRecognizePage);
                Synchronizer.ImageViewer.OnReadPage += imageViewerRecognizePageEventHandler;
                documentViewerProgressEventHandler = new DIDocumentViewerEvents_OnProgressEventHandler(viewers_OnProgress);
                Synchronizer.DocumentViewer.OnProgress += documentViewerProgressEventHandler;
                documentViewerReadPagesEventHandler = new DIDocumentViewerEvents_OnReadPagesEventHandler(documentViewer_OnReadPages);
                Synchronizer.DocumentViewer.OnReadPages += documentViewerReadPagesEventHandler;
                removeButtonsFromToolbar();
                // Everything except the basic buttons stays locked until a document with at least
                // one page is open.
                this.enableCommands(false);
            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            // When the saved flag asks for it, the settings dialog opens on first show, before
            // anything can be opened.
            if(global::UserPatternTrainingUtility.Properties.Settings.Default.ShowDialogNextTime) {            
                    openSettings();
                }
            }
        
        /// <summary>
        /// Opens source image
        /// </summary>        
        private void openImage(string[] fileNames) {

            try {
                //If engine is not loaded, load it
                if (this.EngineLoader.Engine == null) {
                    // The engine is loaded once, on the first open. If loading or the license
                    // lookup throws, the catch below reports it and leaves hasOpenDocument false.
                    LoadEngine(global::UserPatternTrainingUtility.Properties.Settings.Default.EngineLocation, global::UserPatternTrainingUtility.Properties.Settings.Default.ProjectID);
                    setCurrentLicense();                    
                }
                // Set before the images are added; the catch resets it if any step fails. Images
                // added before a failing file stay in Document.
                hasOpenDocument = true;
                //If a FRDocument was not created, create it
                if (Document == null) {
                    // The document is reused, so a second open appends its pages to the existing
                    // ones.
                    Document = this.EngineLoader.Engine.CreateFRDocument();
                    Synchronizer.Document = Document;
                }                
                //Insert images to document.
                for (int i = 0; i < fileNames.Length; i++) {
                    Document.AddImageFile(fileNames[i], null, null);
                }  
            }
            catch (Exception error) {
                hasOpenDocument = false;
                this.showError(error);
            }
        }
      
        /// <summary>
        /// Loads the recognition engine from the specified location
        /// </summary>
        public void LoadEngine(string engineLocation, string projectId) {
            this.EngineLoader.Load(engineLocation, projectId);
            // Engine dialogs get this window as their parent and take its title.
            this.EngineLoader.Engine.ParentWindow = (long)this.Handle;
            this.EngineLoader.Engine.ApplicationTitle = this.Text;
        }

        /// <summary>
        /// Set current license
        /// </summary>
        private void setCurrentLicense() {
            if (this.EngineLoader.Engine == null) {
                throw new System.Exception("Engine hasn't been loaded.");
            }
            //Getting list of all licenses for the configured project ID
            ILicenses licenses = this.EngineLoader.Engine.GetAvailableLicenses(Properties.Settings.Default.ProjectID, null);
            if (licenses.Count == 0) {
                throw new System.Exception("There are no available licenses.");
            }
            //Searching in list slicense with specified serial number.
            ILicense license = licenses.Find(Properties.Settings.Default.SerialNumber) as ILicense;
            if (license == null) {
                throw new System.Exception(String.Format("There are no license with serial number {0}", Properties.Settings.Default.SerialNumber));
            }

            //Setting current license for engine.
            this.EngineLoader.Engine.SetCurrentLicense(license, false);
        }

        /// <summary>
        /// Loads recognition profile.
        /// </summary>
        private void loadProfile() {
            if (this.EngineLoader.Engine == null) {
                throw new System.Exception("Engine hasn't been loaded.");
            }
            // The profile is rebuilt on each recognition: the predefined profile first, then the
            // user profile file on top of it if that setting is on. The processing parameters are
            // created after both so that they reflect them.
            this.EngineLoader.Engine.LoadPredefinedProfile(Properties.Settings.Default.PredefinedProfile);
            if (Properties.Settings.Default.UseUserProfileFile) {
                this.EngineLoader.Engine.LoadProfile(Properties.Settings.Default.ProfileLocation);
            }
            Synchronizer.ProcessingParams = this.EngineLoader.Engine.CreateDocumentProcessingParams();
        }

        /// <summary>
        /// Unloads FRengine instance and frees into process memory.
        /// </summary>
        public void UnloadEngine() {
            if (EngineLoader != null) {
                EngineLoader.Dispose();
            }
        }

        #region Events

        /// <summary>
        /// Shows openFileDialog and open selected image(s).
        /// </summary>        
        private void openDocumentsButton_Click(object sender, EventArgs e) {
            // The open button and the two links are disabled while the dialog and the loading run.
            // They are enabled again at the end, whether the open succeeded or not.
            this.enableBasicButtons(false);
            try {
                string folder = global::UserPatternTrainingUtility.Properties.Settings.Default.ImagesFolder;
                // An empty saved folder falls back to the application folder.
                if (folder.Length == 0) {
                    folder = Application.StartupPath;
                }
                openDocumentsDialog.InitialDirectory = folder;
                // Multiselect has to be set again here because the pattern file browse reuses this
                // dialog with it turned off.
                openDocumentsDialog.Multiselect = true;
                DialogResult result = openDocumentsDialog.ShowDialog();
                if (result == DialogResult.OK) {
                    //save image folder
                    global::UserPatternTrainingUtility.Properties.Settings.Default.ImagesFolder = System.IO.Path.GetDirectoryName(openDocumentsDialog.FileName);  
                    // Clears a cancel left over from an earlier close, so the progress handlers do
                    // not stop the new load.
                    doCancel = false;
                    this.enableCommands(false);
                    //openning
                    this.openImage(openDocumentsDialog.FileNames);
                    // Commands are enabled only if the document ends up with at least one page. A
                    // failed first open leaves Document null and keeps everything locked.
                    if (Synchronizer.Document != null && Synchronizer.Document.Pages.Count > 0) {                        
                        //must to be set after document fully loaded
                        Synchronizer.PageIndex = 0;
                        this.enableCommands(true);
                    }
                }

            }
            catch (Exception error) {
                this.showError(error);
            }
            this.enableBasicButtons(true);
        }

        /// <summary>
        /// Shows openFileDialog and open selected user pattern file.
        /// </summary>        
        private void selectPatternSourceFileDialogButton_Click(object sender, EventArgs e) {
            try {
                // Reuses the documents dialog with single selection. The chosen path is only
                // written to the text box, which showUserPatternsDialog reads in apply mode.
                openDocumentsDialog.Multiselect = false;
                DialogResult result = openDocumentsDialog.ShowDialog();
                if (result == DialogResult.OK) {
                    this.patternSourceFileTextBox.Text = openDocumentsDialog.FileName;
                }

            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        /// <summary>
        /// All three viewer read events share one gate: the read is cancelled when
        /// showUserPatternsDialog returns false.
        /// </summary>
        private void imageViewer_OnRecognizeBlocks(IntsCollection indices, ref bool cancel) {
            cancel = !this.showUserPatternsDialog();
        }

        private void imageViewer_OnRecognizePage(ref bool cancel) {
            cancel = !this.showUserPatternsDialog();
        }

        private void documentViewer_OnReadPages(out bool cancel) {            
            cancel = !this.showUserPatternsDialog();            
        }

        /// <summary>
        /// Returns true when recognition may go on. It reloads the profile, which gives fresh
        /// parameters, then sets whether built-in patterns are used. In training mode the user
        /// picks a file to save to; an empty pattern is created there, multiprocessing is set to
        /// sequential, and training is switched on. Cancelling the save dialog returns false. In
        /// apply mode training is off and the text box path is passed on without checks. Any
        /// exception is shown and returns false.
        /// </summary>
        private bool showUserPatternsDialog() {
            try {
                loadProfile();
                DocumentProcessingParams processParams = Synchronizer.ProcessingParams;
                RecognizerParams recognizerParams = processParams.PageProcessingParams.RecognizerParams;
                recognizerParams.UseBuiltInPatterns = applyBuiltInPatterns;
                if (trainNewPatternsButton.Checked) {
                    DialogResult result = saveUserPatternDialog.ShowDialog();
                    if (result == DialogResult.OK) {
                        EngineLoader.Engine.CreateEmptyUserPattern(saveUserPatternDialog.FileName);
                        EngineLoader.Engine.MultiProcessingParams.MultiProcessingMode = MultiProcessingModeEnum.MPM_Sequential;                        
                        recognizerParams.UserPatternsFile = saveUserPatternDialog.FileName;
                        recognizerParams.TrainUserPatterns = true;
                    }
                    else {
                        return false;
                    } 
                }
                else {
                    recognizerParams.TrainUserPatterns = false; 
                    recognizerParams.UserPatternsFile = patternSourceFileTextBox.Text;                  
                }
  
            }
            catch (Exception error) {
                showError(error);
                return false;
            }
            return true; 
        }

        /// <summary>
        /// Recognizes the open document as the viewers' read commands do: the pattern settings are
        /// applied first, then the document is processed with the synchronizer's parameters.
        /// </summary>
        private void recognizeButton_Click(object sender, EventArgs e) {
            if (!this.showUserPatternsDialog()) {
                return;
            }
            // The local copy keeps hold of the document for unsubscribing, because Document can be
            // set to null by a close while the progress handler pumps messages.
            FRDocument document = Document;
            this.enableBasicButtons(false);
            recognizeButton.Enabled = false;
            // The progress handler pumps messages and returns doCancel, so clicking Close
            // documents during processing cancels it.
            document.OnProgress += document_OnProgress;
            try {
                document.Process(Synchronizer.ProcessingParams);
            }
            catch (Exception error) {
                this.showError(error);
            }
            // This runs after the catch, so the handler is removed whether or not processing
            // threw.
            document.OnProgress -= document_OnProgress;
            // A close during recognition leaves the button off.
            recognizeButton.Enabled = hasOpenDocument;
            this.enableBasicButtons(true);
        }

        private void closeDocumentsButton_Click(object sender, EventArgs e) {
            // The cancel flag is set first so that a running progress callback stops. The
            // synchronizer is detached before Close, so the viewers no longer refer to the closed
            // document.
            doCancel = true;
            try {
                if (Document != null) {
                    Synchronizer.Document = null;
                    Document.Close();
                    Document = null;
                }
                hasOpenDocument = false;
                this.enableCommands(false);

            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        /// <summary>
        /// Opens application settings dialog
        /// </summary>
        private void openSettings() {
            try {
                // Errors are shown rather than thrown, since this is also called from
                // MainForm_Shown and from the settings link.
                SettingsForm form = new SettingsForm(this);
                form.Owner = this;
                form.ShowDialog();
            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        public Boolean HasOpenDocument
        {
            get
            {
                return hasOpenDocument;
            }
        }
 

        private void openSettingsDialogButton_Click(object sender, EventArgs e) {            
            openSettings();
        }

        /// <summary>
        /// Enables/Disables components on MainForm.
        /// </summary>        
        private void enableCommands(Boolean enable) {
            // Does nothing before the window handle exists. Locking the three viewers also blocks
            // their own read commands, not just the buttons.
            if (!this.IsHandleCreated) return;
            try {
                imageViewer.Locked = !enable;
                documentViewer.Locked = !enable;
                textEditor.Locked = !enable;
                trainNewPatternsButton.Enabled = enable;
                applyUserPatternButton.Enabled = enable;
                patternSourceFileLabel.Enabled = enable;
                patternSourceFileTextBox.Enabled = enable;
                selectPatternSourceFileDialogButton.Enabled = enable;
                applyBuildInPatternsCheckBox.Enabled = enable;
                recognizeButton.Enabled = enable;
                closeDocumentsButton.Enabled = enable;
            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        /// <summary>
        /// Enables/Disables basic buttons buttons on MainForm.
        /// </summary>        
        private void enableBasicButtons(Boolean enable)
        {
            // These controls stay usable with no document open and are turned off only around
            // opening and recognition.
            this.openDocumentsButton.Enabled = enable;
            this.settingsLink.Enabled = enable;
            this.changeProfileLink.Enabled = enable;
        }

        private void MainForm_Closed(object sender, EventArgs e) {
            // The cancel flag is set first so that running work stops. Only the two progress
            // handlers are removed here, and the static Synchronizer is cleared along with the
            // form.
            doCancel = true;
            try {                
                Synchronizer.ImageViewer.OnProgress -= imageViewerProgressEventHandler;
                imageViewerProgressEventHandler = null;
                Synchronizer.DocumentViewer.OnProgress -= documentViewerProgressEventHandler;
                documentViewerProgressEventHandler = null;
                if (Document != null) {
                    Document = null;
                }
                Synchronizer = null;
            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        /// <summary>
        /// Pumps pending window messages so that the form keeps responding during long work, and so
        /// that other handlers such as the close buttons can run in the middle of it. It then
        /// reports the shared cancel flag.
        /// </summary>
        private void viewers_OnProgress(int percentage, out bool cancel) {
            try {
                Application.DoEvents();
            }
            catch (Exception error) {
                this.showError(error);
            }
            cancel = doCancel;
        }

        /// <summary>
        /// Does the same for Document.Process in recognizeButton_Click.
        /// </summary>
        private void document_OnProgress(FRDocument sender, int Percentage, ref bool cancel) {
            try {
                Application.DoEvents();
            }
            catch (Exception error) {
                this.showError(error);
            }
            cancel = doCancel;
        }

        #endregion

        /// <summary>
        /// Saves all settings and exits from application
        /// </summary>        
        private void application_onExit(object sender, EventArgs e) {
            try {                
                // The settings are saved before the engine is unloaded, so an exception from the
                // unload does not lose them.
                Properties.Settings.Default.Save();
                this.UnloadEngine();
            }
            catch (Exception error) {
                this.showError(error);
            }
        }

        private void showError(Exception error) {
            // Without a window handle the message box is shown with no owner.
            if (this.IsHandleCreated) {
                MessageBox.Show(this, error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Apply mode enables the pattern file controls and sets the check box from
        /// applyBuiltInPatterns.
        /// </summary>
        private void applyUserPatternButton_CheckedChanged(object sender, EventArgs e) {            
            if (applyUserPatternButton.Checked) {
                trainNewPatternsButton.Checked = false;
                patternSourceFileLabel.Enabled = true;
                patternSourceFileTextBox.Enabled = true;
                selectPatternSourceFileDialogButton.Enabled = true;
                applyBuildInPatternsCheckBox.Checked = applyBuiltInPatterns;
            }
            
        }

        /// <summary>
        /// Training mode disables the pattern file controls and clears the check box. The box's
        /// change handler then sets applyBuiltInPatterns to false, so built-in patterns are off
        /// while training.
        /// </summary>
        private void trainNewPatternsButton_CheckedChanged(object sender, EventArgs e) {
            if (trainNewPatternsButton.Checked) {
                applyUserPatternButton.Checked = false;
                patternSourceFileLabel.Enabled = false;
                patternSourceFileTextBox.Enabled = false;
                selectPatternSourceFileDialogButton.Enabled = false;
                applyBuildInPatternsCheckBox.Checked = false;
            }
            
        }

        private void changeRadioButton(Boolean applyUserPatternButtonChecked) {
            if (applyUserPatternButtonChecked) {
                patternSourceFileLabel.Enabled = true;
                patternSourceFileTextBox.Enabled = true;
                selectPatternSourceFileDialogButton.Enabled = true;
            }
            else {
                patternSourceFileLabel.Enabled = false;
                patternSourceFileTextBox.Enabled = false;
                selectPatternSourceFileDialogButton.Enabled = false;
            }
        }

        /// <summary>
        /// This also fires when the radio button handlers set the box, which keeps the flag equal
        /// to the box.
        /// </summary>
        private void applyBuildInPatternsCheckBox_CheckedChanged(object sender, EventArgs e) {            
            applyBuiltInPatterns = applyBuildInPatternsCheckBox.Checked;
        }

        private void changeProfileButton_Click(object sender, EventArgs e) {
            
        }

        private void settingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            openSettings();
        }

        private void changeProfileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                
                // Opened as a modal dialog owned by this form; any error is shown instead of being
                // thrown.
                ChangeProfileForm form = new ChangeProfileForm();
                form.Owner = this;
                form.ShowDialog();
            }
            catch (Exception error) {
                this.showError(error);
            }
        }
    }
}
