/*
 * Runs a WPF window that sorts the image files of a chosen folder into document classes, trains
 * the classifier, and shows the results. Classification and training are queued as jobs on the
 * custom backgroundWorker, while the UI thread polls for results. waitForNextImage reschedules
 * itself through the dispatcher and drops each finished image into a per-class DocTypePanel inside
 * resultsPanel. The pieces share several values: operationStatus, processor, foundClasses, and
 * detailedImage.Tag, which holds the image shown in the preview. SetupClassificationTools must run
 * before the static Processor.ClassificationTools paths are read, and resetProcessedData blocks
 * until the worker is idle before it rebuilds the class panels.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Documents;

using System.Linq;

using Forms = System.Windows.Forms;
using Microsoft.Win32;



namespace Classification
{
    /// <summary>
    /// Interaction logic for DemoMainWindow.xaml
    /// </summary>
    public partial class DemoMainWindow : Window
    {
        /// <summary>
        /// States of the window's job. isRunning counts Training, Classifying and Paused as
        /// running. Paused keeps the interrupted state in oldOperationStatus so that
        /// ResumeProcessing can restore it.
        /// </summary>
        enum ProcessingState
        {
            NotStarted,
            Training,
            Classifying,
            Paused
        }

        /// <summary>
        /// Pending job that reads the class list. updateClassifierClasses sets it and
        /// processClassesList consumes it and sets it back to null. A null value tells a queued
        /// processClassesList call to return at once, and the error handlers use it that way.
        /// </summary>
        private ClassesGetter classesGetter; 

        /// <summary>
        /// Pending job that reads the predefined language list. processPredefinedLanguagesList
        /// consumes it and sets it back to null.
        /// </summary>
        private PredefinedLanguagesGetter predefinedLanguagesGetter;

        /// <summary>
        /// Fixed list that classifyOption_Checked shows in the language combo box while the
        /// predefined classifier option is checked.
        /// </summary>
        private List<string> pretrainedLanguages;

        /// <summary>
        /// Filled only when the queued processPredefinedLanguagesList runs. Until then it is null.
        /// classifyOption_Checked shows it while the user classifier option is checked.
        /// </summary>
        private List<string> predefinedLanguages;

	    /// <summary>
	    /// Refreshed from the combo box by updateClassifierOption and SetupClassificationTools.
	    /// classifyOption_Checked uses it to keep the same language selected after it rebuilds the
	    /// combo items.
	    /// </summary>
	    private string selectedLanguage = "English"; 
        /// <summary>
        /// Captured position (within image capture canvas) of the detailed image,
        /// at the moment the mouse's button was pressed.
        /// </summary>
        Point detailedImageCaptureOrigin;

        /// <summary>
        /// Captured position of the mouse, at the moment the mouse's button was pressed.
        /// It is relative to the detailed image capture canvas.
        /// </summary>
        Point detailedImageCaptureStart;

        /// <summary>
        /// Status of the current operation: training, classifying, etc.
        /// </summary>
        ProcessingState operationStatus = ProcessingState.NotStarted;

        /// <summary>
        /// Status of the operation before it has been paused.
        /// </summary>
        ProcessingState oldOperationStatus = ProcessingState.NotStarted;

        /// <summary>
        /// IImageProcessor object that analyzes image files.
        /// </summary>
        IImageProcessor processor;

        /// <summary>
        /// Worker thread that analyzes image files.
        /// </summary>
        BackgroundWorker backgroundWorker;

        /// <summary>
        /// Worker thread that frees an acquired FRE8 engine.
        /// </summary>
        EngineDeinitializer engineDeinitializer = new EngineDeinitializer();

        /// <summary>
        /// List of panels and list boxes that contain preview images of categorized images.
        /// The key of an item is an assigned document type.
        /// </summary>
        Dictionary<string, DocTypePanel> foundClasses = new Dictionary<string, DocTypePanel>();

        /// <summary>
        /// Job created by AddImageToClass. It is kept in a field so its errors can still be read
        /// after the wait ends.
        /// </summary>
        ImagesAdder imagesAdder;

        /// <summary>
        /// Passed to the ImagesAdder. AddImageToClass blocks on it until the adder signals.
        /// </summary>
        ManualResetEvent manualResetEvent;

        public DemoMainWindow()
        {
            try
            {
                // Created before anything else, because setting the folder text below raises
                // TextChanged, and that handler queries the worker's Idle state.
                backgroundWorker = new BackgroundWorker();

                InitializeComponent();

                // operationStatus is still NotStarted here, so this shows "Ready" and enables the
                // input controls.
                updateControls();

                string relativeDemoPath = "SampleImages\\Classification\\English";
                // Assigning Text raises sourceFolderTextBox_TextChanged, which already runs
                // resetProcessedData(false).
                sourceFolderTextBox.Text = Path.Combine(FreConfig.GetSamplesFolder(), relativeDemoPath);

                backgroundWorker.UIThreadDispatcher = Dispatcher;

                // Passes true so that a failure while reading the class database surfaces here. It
                // is then shown by the catch below, which ends the application.
                resetProcessedData(true);

                // The language list is read on the worker thread. Only the queued dispatcher call
                // stores it in predefinedLanguages.
                loadPredefinedLanguages();
                loadPretrainedLanguages();
            }
            catch (Exception ex)
            {
                // Any startup failure is fatal: the message is shown and the application shuts
                // down instead of leaving a half-built window.
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Blocks the UI thread, polling every 10 ms, until the worker is idle. It then clears the
        /// class panels and rereads the class list for the current language and option, and waits
        /// again for that job. With throwBackgroundErrors true, only the first worker error is
        /// thrown. When the database exists, the panels are filled later by the queued
        /// processClassesList, so foundClasses may still be empty at the last line. The later
        /// updateControls call in that method enables the classify button again.
        /// </summary>
        private void resetProcessedData(bool throwBackgroundErrors)
        {
            // The first wait keeps panels from being cleared while a running job can still deliver
            // images into them.
            while (!backgroundWorker.Idle())
            {
                // wait for background worker taking needed files
                Thread.Sleep(10);
            }

            resultsPanel.Children.Clear();
            foundClasses.Clear();

            updateClassifierClasses();

            // The second wait lets the class-list job just queued by updateClassifierClasses
            // finish, so its errors can be checked below.
            while (!backgroundWorker.Idle())
            {
                // wait for completing jobs that have been set
                Thread.Sleep(10);
            }

            if (throwBackgroundErrors && backgroundWorker.GetErrors() != null)
            {
                throw new Exception(backgroundWorker.GetErrors()[0]);
            }

            classifyButton.IsEnabled = foundClasses.Count > 0;
        }

        /// <summary>
        /// Reads classes list from class database file.
        /// </summary>
        private void updateClassifierClasses()
        {
            // Points DatabaseFilePath at the file for the current language and classifier option.
            // Without this, the existence check below would test the previous selection's file.
            SetupClassificationTools(predefinedClassifierOption.IsChecked ?? false);

            classesGetter = new ClassesGetter();

            // With a database file, the list is read on the worker and picked up on the UI thread
            // at Background priority. Without one, an empty, already-completed result is processed
            // at once, so the panels and controls update synchronously.
            if (File.Exists(Processor.ClassificationTools.DatabaseFilePath))
            {
                backgroundWorker.SetJob(classesGetter, null);

                // Background priority lets pending input and rendering run first.
                // processClassesList then spins until the job reports completion.
                Dispatcher.BeginInvoke(DispatcherPriority.Background,
                   new processClassesListDelegate(processClassesList));
            }
            else
            {
                classesGetter.Classes = new List<string>();
                classesGetter.JobCompleted = true;

                processClassesList();
            }
        }

        private void loadPredefinedLanguages()
        {
            // Uses the same pattern as the class list: a worker job, plus a queued UI-thread call
            // that waits for and stores its result.
            predefinedLanguagesGetter = new PredefinedLanguagesGetter(); 

            backgroundWorker.SetJob(predefinedLanguagesGetter, null); 

            Dispatcher.BeginInvoke(DispatcherPriority.Background,
            	new processClassesListDelegate(processPredefinedLanguagesList));
        }

        private void loadPretrainedLanguages()
        {
            // Ten language names, kept in this order as the combo items when the predefined option
            // is active.
            pretrainedLanguages = new List<string>(); 
			pretrainedLanguages.Add("English"); 
			pretrainedLanguages.Add("French"); 
			pretrainedLanguages.Add("Italian"); 
			pretrainedLanguages.Add("German"); 
			pretrainedLanguages.Add("Spanish"); 
			pretrainedLanguages.Add("Russian"); 
			pretrainedLanguages.Add("ChinesePRC"); 
			pretrainedLanguages.Add("Japanese"); 
			pretrainedLanguages.Add("Korean");
			pretrainedLanguages.Add("PortugueseBrazilian");
        }
        /// <summary>
        /// Retrieves classes list and updates classified images on the form.
        /// </summary>
        private void processClassesList()
        {
            // A null getter means the list was already consumed or an error handler dropped it. A
            // late queued call then does nothing.
            if (classesGetter == null)
            {
                return;
            }

            // Spins on the UI thread in 10 ms steps. The window does not respond until the worker
            // finishes the job.
            while (!classesGetter.JobCompleted)
            {
                Thread.Sleep(10);
            }

            List<string> classes = classesGetter.Classes;
            classesGetter = null;

            foreach (string classItem in classes)
            {
                // Creates an empty panel for every known class, so classes appear even before any
                // image is sorted into them.
                getClassPanel(classItem);
            }

            // Clears the preview, because the panels it came from were just removed.
            updateDetailsPanel(null);
            updateControls();
        }

        private void processPredefinedLanguagesList()
        {
            if (predefinedLanguagesGetter == null)
            {
                return;
            }

            while (!predefinedLanguagesGetter.JobCompleted)
            {
                Thread.Sleep(10);
            }

            predefinedLanguages = predefinedLanguagesGetter.PredefinedLanguages;
            predefinedLanguagesGetter = null;
        }

        /// <summary>
        /// Updates controls according to the current program state.
        /// </summary>
        private void updateControls()
        {
            // Starts with every input disabled and only cancel enabled. Only the NotStarted case
            // enables them again, so a paused job keeps the buttons locked while the progress bar
            // may already be hidden.
            updateButtons(true);

            bool isProcessing = true;

            switch (operationStatus)
            {
                case ProcessingState.NotStarted:
                     statusText.Text = "Ready";
                     updateButtons(false);
                     // Runs after updateButtons(false) because it may disable the predefined
                     // option again when that language has no predefined database.
                     updateClassifierOption();
                     isProcessing = false;
                     break;
                case ProcessingState.Classifying:
                    statusText.Text = "Classifying..";
                    break;
                case ProcessingState.Training:
                    statusText.Text = "Training..";
                    break;
                case ProcessingState.Paused:
                    // While paused, the worker may still be finishing its current step. The text
                    // shows "Pausing.." and the progress bar stays visible until Idle() reports
                    // true. After that, classifyWorkCompleted calls this again and the text
                    // changes to "Paused".
                    if (!backgroundWorker.Idle())
                    {
                        statusText.Text = "Pausing..";
                    }
                    else
                    {
                        statusText.Text = "Paused";
                        isProcessing = false;
                    }
                    break;
            }

            if (isProcessing)
            {
	            progress.Visibility = Visibility.Visible;
            }
            else 
            {
                progress.Visibility = Visibility.Hidden;
            }

            // The preprocessing options are only editable while nothing is running or once a pause
            // has taken effect.
            preprocessingPanel.IsEnabled = !isProcessing;

        }

        /// <summary>
        /// Passing true locks every input control and enables only cancel. Passing false does the
        /// reverse.
        /// </summary>
        private void updateButtons(bool isProcessing)
        {
            classifyUsingLabel.IsEnabled = !isProcessing;
            classifyButton.IsEnabled = !isProcessing;
            predefinedClassifierOption.IsEnabled = !isProcessing;
            userClassifierOption.IsEnabled = !isProcessing;
            retrainLink.IsEnabled = !isProcessing;
            cancelButton.IsEnabled = isProcessing;
            sourceFolderPanel.IsEnabled = !isProcessing;
            languagePanel.IsEnabled = !isProcessing;
        }

        private void updateClassifierOption()
        {
            // The combo box and radio buttons are not ready before initialization completes.
            // Handlers that fire during InitializeComponent therefore skip this work.
            if (IsInitialized)
            {
	            // Assumes the combo items are ComboBoxItem objects, as classifyOption_Checked
	            // builds them.
	            selectedLanguage = (languageComboBox.SelectedValue as ComboBoxItem).Content.ToString(); 
                // Enables the predefined option only if a predefined database file exists for the
                // selected language.
                predefinedClassifierOption.IsEnabled =
                    File.Exists(DataFileManager.GetDbFilePath(selectedLanguage, true));

                File.Exists(DataFileManager.GetDbFilePath(selectedLanguage, false));
            }
        }

        private void classifyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StartClassifying();
            }
            catch (Exception ex)
            {
                // Dropping the getter makes any queued processClassesList call return without
                // waiting on a job that may have failed.
                classesGetter = null;
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void PerformRetraining(object sender, RoutedEventArgs e)
        {
            try
            {
                StartTraining();
            }
            catch (Exception ex)
            {
                classesGetter = null;
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Handles scrolling on image list box.
        /// </summary>
        private static void listBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The class list boxes sit inside an outer scrolling area and would otherwise consume
            // the wheel. The event is marked handled and re-raised as a new MouseWheel event on
            // the list box's parent, so the outer area scrolls instead.
            if (!e.Handled)
            {
                e.Handled = true;
                MouseWheelEventArgs wheelArgs = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                wheelArgs.RoutedEvent = MouseWheelEvent;
                wheelArgs.Source = sender;
                var parent = ((Control)sender).Parent as UIElement;
                parent.RaiseEvent(wheelArgs);
            }
        }

        /// <summary>
        /// Opens selected image with default viewer on double click.
        /// </summary>
        private void sourceImagesListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            startSelectedImage();
        }

        /// <summary>
        /// Updates detailed image on form according to currently selected image
        /// on preview list.
        /// </summary>
        private void sourceImagesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listBox = sender as ListBox;

            // A negative index means nothing is selected, for example after the list was cleared.
            int index = listBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // get processedImage corresponding to selected item             
            object item = listBox.Items[index];

            StackPanel itemPanel = item as StackPanel;

            // Each list item is the StackPanel built in waitForNextImage, and its Tag holds the
            // ProcessedImage.
            ProcessedImage image = itemPanel.Tag as ProcessedImage;

            updateDetailsPanel(image);
        }

        /// <summary>
        /// Opens selected image on double click, or starts capturing of the mouse.
        /// </summary>
        private void detailedImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A null Tag means no image is shown, so there is nothing to open or drag.
            if (detailedImage.Tag == null)
            {
                return;
            }

            if (e.ClickCount == 2)
            {
                startSelectedImage();
            }
            else
            {
                // A single click starts a drag. The mouse position relative to the border and the
                // current translate offset are recorded, and detailedImage_MouseMove measures all
                // movement from these two points.
                detailedImage.CaptureMouse();

                // Finds the TranslateTransform inside the group that updateDetailsPanel built.
                TranslateTransform translateTransform =
                            (TranslateTransform)((TransformGroup)detailedImage.RenderTransform).Children.First(
                                tr => tr is TranslateTransform);

                detailedImageCaptureStart = e.GetPosition(detailedImageBorder);
                
                detailedImageCaptureOrigin = new Point(
                    translateTransform.X,
                    translateTransform.Y);
            }
        }

        /// <summary>
        /// Stops capturing of the mouse.
        /// </summary>
        private void detailedImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            detailedImage.ReleaseMouseCapture();
        }

        /// <summary>
        /// Gets left and right offsets of the detailed image according 
        /// to the current position of the mouse. 
        /// </summary>
        private void detailedImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Only pans while a drag started in detailedImage_MouseDown is still holding the
            // capture.
            if (!detailedImage.IsMouseCaptured)
            {
                return;
            }

            TranslateTransform translateTransform =
                (TranslateTransform)((TransformGroup)detailedImage.RenderTransform).Children.First(
                tr => tr is TranslateTransform);

            TransformGroup transformGroup = detailedImage.RenderTransform as TransformGroup;

            // updateDetailsPanel puts the scale at index 0. Because zoom sets ScaleX and ScaleY
            // together, ScaleX is used for both axes.
            ScaleTransform scaleTransform = transformGroup.Children[0] as ScaleTransform;
            Vector captureDelta = detailedImageCaptureStart - e.GetPosition(detailedImageBorder);

            double zoomCoefficient = scaleTransform.ScaleX;
            double canvasWidth = detailedImageBorder.ActualWidth;
            double canvasHeight = detailedImageBorder.ActualHeight;
            double imageWidth = detailedImage.ActualWidth;
            double imageHeight = detailedImage.ActualHeight;

            // Half the overflow of the zoomed image beyond the border is the largest allowed
            // offset on each side. For example, an image 400 wide at zoom 1.4 in a border 300 wide
            // gives (560 - 300) / 2 = 130, so X is held within -130..130.
            double xConstraint = (imageWidth * zoomCoefficient - canvasWidth) / 2.0;
            double yConstraint = (imageHeight * zoomCoefficient - canvasHeight) / 2.0;

            // When the image is smaller than the border, the value is negative and is flipped. An
            // image 200 wide in a border 300 wide gives -50, which becomes 50, so the image can
            // still move 50 to either side.
            if (xConstraint < 0)
            {
                xConstraint = -xConstraint;
            }
            if (yConstraint < 0)
            {
                yConstraint = -yConstraint;
            }

            // The offset follows the mouse. For a drag that started at (100,100) and is now at
            // (80,120) with origin (0,0), captureDelta is (20,-20), giving X = -20 and Y = 20.
            double updatedX = detailedImageCaptureOrigin.X - captureDelta.X;
            double updatedY = detailedImageCaptureOrigin.Y - captureDelta.Y;

            if (updatedX >= xConstraint)
            {
                updatedX = xConstraint;
            }
            if (updatedX <= -xConstraint)
            {
                updatedX = -xConstraint;
            }

            if (updatedY >= yConstraint)
            {
                updatedY = yConstraint;
            }
            if (updatedY <= -yConstraint)
            {
                updatedY = -yConstraint;
            }

            translateTransform.X = updatedX;
            translateTransform.Y = updatedY;
        }

        private void detailedImage_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (detailedImage.Tag == null)
            {
                return;
            }
            // Wheel up zooms in. A zero or negative delta zooms out.
            if (e.Delta > 0)
            {
                zoomIn();
            }
            else
            {
                zoomOut();
            }
        }

        private void zoomInButton_Click(object sender, RoutedEventArgs e)
        {
            zoomIn();
        }

        private void zoomOutButton_Click(object sender, RoutedEventArgs e)
        {
            zoomOut();
        }

        private void zoomIn()
        {
            if (detailedImage.Tag == null)
            {
                return;
            }

            TransformGroup transformGroup = (TransformGroup)detailedImage.RenderTransform;
            ScaleTransform scaleTransform = (ScaleTransform)transformGroup.Children[0];

            // Zooms in steps of 0.2 with no upper limit, for example 1.0 becomes 1.2. Both axes
            // get the same value, which the panning code relies on.
            double zoomCoefficient = scaleTransform.ScaleX + 0.2;

            scaleTransform.ScaleX = zoomCoefficient;
            scaleTransform.ScaleY = zoomCoefficient;
        }

        private void zoomOut()
        {
            if (detailedImage.Tag == null)
            {
                return;
            }

            TransformGroup transformGroup = (TransformGroup)detailedImage.RenderTransform;
            ScaleTransform scaleTransform = (ScaleTransform)transformGroup.Children[0];
            
            double zoomCoefficient = scaleTransform.ScaleX - 0.2;

            // Zoom never goes below the original size. For example, 1.1 - 0.2 = 0.9 is raised to
            // 1.
            if (zoomCoefficient < 1) 
            {
				zoomCoefficient = 1;
            }

            scaleTransform.ScaleX = zoomCoefficient;
            scaleTransform.ScaleY = zoomCoefficient;
        }

        /// <summary>
        /// Updates detailed image on form according to passed captured image.
        /// </summary>
        private void updateDetailsPanel(ProcessedImage image)
        {
            // Clearing Tag is the signal that every zoom, pan and open handler tests before
            // touching RenderTransform, which is null in this state.
            if (image == null)
            {
                detailedImage.Source = null;
                detailedImage.Tag = null;
                detailedImage.RenderTransform = null;
                nameText.Text = "";
                openFileLink.IsEnabled = false;
                zoomInButton.IsEnabled = false;
                zoomOutButton.IsEnabled = false;

                return;
            }

            // PDF files are previewed with a packaged icon. Other files are loaded directly from
            // their path.
            if (!image.IsPdf)
            {
                detailedImage.Source = new BitmapImage(new Uri(image.FilePath));
            }
            else
            {
                detailedImage.Source = new BitmapImage(new Uri("pack://application:,,,/Images/PDF.png"));
            }

            detailedImage.Tag = image;

            // Initialize transformation objects
            TransformGroup transformGroup = new TransformGroup();

            // Order matters: zoomIn, zoomOut and MouseMove read Children[0] as the ScaleTransform.
            ScaleTransform scaleTransform = new ScaleTransform();
            transformGroup.Children.Add(scaleTransform);

            TranslateTransform translateTransform = new TranslateTransform();
            transformGroup.Children.Add(translateTransform);

            // A fresh transform group resets zoom and pan for each newly shown image.
            detailedImage.RenderTransform = transformGroup;
            nameText.Text = image.Name;
            openFileLink.IsEnabled = true;
            zoomInButton.IsEnabled = true;
            zoomOutButton.IsEnabled = true;
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            startSelectedImage();
        }

        /// <summary>
        /// Starts default image viewer with selected image passed.
        /// </summary>
        private void startSelectedImage()
        {
            // Does nothing when no image is shown.
            if (detailedImage.Tag == null)
            {
                return;
            }
            ProcessedImage image = detailedImage.Tag as ProcessedImage;

            Process.Start(image.FilePath);
        }

        /// <summary>
        /// Handles focus event on image list.
        /// </summary>
        private void newListBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ListBox listBox = sender as ListBox;

            int index = listBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            // get processedImage corresponding to selected item             
            object item = listBox.Items[index];

            StackPanel itemPanel = item as StackPanel;

            ProcessedImage image = itemPanel.Tag as ProcessedImage;

            // Swaps only the source, Tag and name. Unlike updateDetailsPanel, it keeps the current
            // transform and the button states.
            if (detailedImage.Tag != image)
            {
                detailedImage.Source = 
                    image.IsPdf
                        ? new BitmapImage(new Uri("pack://application:,,,/Images/PDF.png"))
                        : new BitmapImage(new Uri(image.FilePath));

                detailedImage.Tag = image;
                nameText.Text = image.Name;
            }
        }

        private void MainWindow_Closing(object sender, EventArgs e)
        {
            // cancel processing and wait until processing is completed
            if (!backgroundWorker.Idle())
            {
	            if (processor != null && ! processor.IsStopped())
	            {
	                processor.CancelProcessing();
	            }
	            while (!backgroundWorker.Idle())
	            {
	                Thread.Sleep(100);
	            }
	        }
            // The engine unload is queued before Stop, so it is the last job handed to the worker.
            UnloadEngine();
            backgroundWorker.Stop();
        }

        /// <summary>
        /// Starts engine deinitializer on background thread respectively to 
        /// other tasks of the background thread.
        /// </summary>
        private void UnloadEngine()
        {
            backgroundWorker.SetJob(engineDeinitializer, null);
        }

        private void showResultButton_Click(object sender, RoutedEventArgs e)
        {
            if (detailedImage.Tag == null)
            {
                return;
            }
            ProcessedImage image = detailedImage.Tag as ProcessedImage;
            string filePath = image.FilePath;

            // Opens the file only if it still exists on disk.
            if (File.Exists(filePath))
            {
                Process.Start(filePath);
            }
        }

        /// <summary>
        /// Shows folder browsing dialog and apply it results if it is valid.
        /// </summary>
        private void selectFolderButton_Click(object sender, RoutedEventArgs e)
        {
            Forms.FolderBrowserDialog folderBrowser = new Forms.FolderBrowserDialog();
            // The dialog starts at the current folder only when that text is a real directory.
            if (Directory.Exists(sourceFolderTextBox.Text))
            {
                folderBrowser.SelectedPath = sourceFolderTextBox.Text;
            }

            if (folderBrowser.ShowDialog() != Forms.DialogResult.OK)
            {
                return;
            }

            string resultDir = folderBrowser.SelectedPath;

            // Assigning the text raises TextChanged, which reloads the class panels.
            if (Directory.Exists(resultDir))
            {
                sourceFolderTextBox.Text = resultDir;
            }
        }

        private void sourceFolderTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // A folder typed while a job runs leaves that job's results in place.
                if (isWorkerThreadRunning)
                {
                    return;
                }
                // Passes false so that errors from rereading the class list are not thrown here.
                resetProcessedData(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void classifyOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // if workspace can be changed, also consider that radio buttons
                // are initialized
                if (IsInitialized)
                {
                    ComboBox activeComboBox = languageComboBox;

                    List<string> itemsSource = null;

                    // Detects which list the combo box holds by its item count and switches to the
                    // other one. The predefined option shows pretrainedLanguages and the user
                    // option shows predefinedLanguages. If the count matches neither case, nothing
                    // is rebuilt and no reset happens.
                    if ((predefinedClassifierOption.IsChecked ?? false) 
                        	&& activeComboBox.Items.Count == predefinedLanguages.Count)
                    {
                        itemsSource = pretrainedLanguages;
                    }
                    else if ((userClassifierOption.IsChecked ?? false) 
                        	&& activeComboBox.Items.Count == pretrainedLanguages.Count)
                    {
                        itemsSource = predefinedLanguages;
                    }

                    if (itemsSource == null)
                    {
                        return;
                    }

                    // While the combo box is empty, languageComboBox_SelectionChanged returns at
                    // its item-count guard.
                    activeComboBox.Items.Clear();

                    foreach (string item in itemsSource)
                    {
                        // Keeps the previously chosen language selected if the new list contains
                        // it.
                        if (item == selectedLanguage) 
                        {
						    activeComboBox.Items.Add(new ComboBoxItem()
						    {
						    	Content = item,
						   		IsSelected = true
						    }); 
                        }
                        else 
                        {
                        	activeComboBox.Items.Add(new ComboBoxItem()
						    {
						    	Content = item,
						    }); 
                        }
                    }

                    resetProcessedData(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void languageComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Guards the moment the list is empty, as during the rebuild in
                // classifyOption_Checked.
                if (languageComboBox.Items.Count == 0)
                {
                    return;
                }

                updateClassifierOption();

                // Warns when the predefined option is unavailable and the user option is not
                // checked. A null IsChecked counts as checked here, so no warning appears in that
                // case.
                if (!predefinedClassifierOption.IsEnabled && !(userClassifierOption.IsChecked ?? true))
                {
                    MessageBox.Show("Pretrained classification data base doesn't exist.", "Error",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }

                if (IsInitialized)
                {
                    resetProcessedData(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private bool isRunning()
        {
        // Paused counts as running, so training and restoring defaults are refused until a paused
        // job is cancelled or finishes.
        return operationStatus == ProcessingState.Classifying ||
                operationStatus == ProcessingState.Training ||
                operationStatus == ProcessingState.Paused;
        }

        private void StartClassifying()
        {
            string dir = sourceFolderTextBox.Text;
            // A missing folder stops the run before any state is changed.
            if (!Directory.Exists(dir))
            {
                MessageBox.Show("The specified directory doesn't exist.",
                    "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            ProcessingData data = new ProcessingData();
            data.Mode = ProcessingMode.Classify;
            data.DirToClassify = dir;

            StartProcessing(data);
        }

        /// <summary>
        /// The open training dialog. A non-null value blocks a second one, and trainWindowClosed
        /// clears it.
        /// </summary>
        TrainClassifier.TrainClassifierWindow window;

        /// <summary>
        /// Errors of the last training, kept for the training window.
        /// </summary>
        List<string> trainingErrors;

        private void StartTraining()
        {
            if (window != null)
            {
                return;
            }

            if (isRunning())
            {
                MessageBox.Show("Process is not completed", "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Training always works on the user database, so the path is switched before the
            // dialog opens.
            SetupClassificationTools(false);

            window = new TrainClassifier.TrainClassifierWindow(this);
            // Hands over the errors kept from the previous training run. The value may be null.
            window.SetErrors(trainingErrors);
            window.Closed += trainWindowClosed;
            window.Owner = this;
            // Modal, so this method returns only after the dialog closes.
            window.ShowDialog();
        }

        public bool CanStartProcessing()
        {
            return !isRunning();
        }

        /// <summary>
        /// Prepares processor and background thread according to passed 
        /// processing data.
        /// </summary>
        public void StartProcessing(ProcessingData processingData)
        {
            try
            {
                // Waits for the worker, clears the results and rereads the classes before the new
                // job is set up.
                resetProcessedData(false);

                // The predefined database is used only when classifying with the predefined
                // option. Training always targets the user database.
                bool isPredefined = (predefinedClassifierOption.IsChecked ?? false) 
                		&& processingData.Mode == ProcessingMode.Classify;
                
                SetupClassificationTools(isPredefined);

                switch (processingData.Mode)
                {
                    case ProcessingMode.Classify:
                        // Clears the shared cancel flag, so a cancel from an earlier run does not
                        // stop this one.
                        ClassificationCallback.SetCancel(false);

                        processor = new Classifier(processingData.DirToClassify);

                        // The status is set before polling starts, because waitForNextImage stops
                        // once no image is pending and the status is NotStarted or Paused.
                        operationStatus = ProcessingState.Classifying;
                        break;
                    case ProcessingMode.Train:
                        processor = new Trainer();

                        operationStatus = ProcessingState.Training;
                        break;
                }

                updateControls();

                startBackgroundWorker();

                // Starts the UI-thread loop that collects processed images while the worker runs.
                enableWaitFunction();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private delegate void processNextImage();

        /// <summary>
        /// Pauses classification.
        /// </summary>
        private void PauseProcessing()
        {
            // Asks the processor to stop. The job ends later, and classifyWorkCompleted keeps the
            // Paused state so that it can be resumed.
            processor.StopProcessing();
            oldOperationStatus = operationStatus;
            operationStatus = ProcessingState.Paused;
            updateControls();
        }

        /// <summary>
        /// Resumes classification from the same position where it was paused.
        /// </summary>
        private void ResumeProcessing()
        {
            // Queues the same processor object again, and restarts polling because
            // waitForNextImage ended when the queue ran dry while paused.
            operationStatus = oldOperationStatus;
            startBackgroundWorker();
            updateControls();
            enableWaitFunction();
        }

        /// <summary>
        /// Cancels classification.
        /// </summary>
        private void CancelProcessing()
        {
            // Disabled at once so repeated clicks do nothing while the job winds down.
            cancelButton.IsEnabled = false;
            processor.CancelProcessing();
            operationStatus = ProcessingState.NotStarted;
            // If the worker is still busy, classifyWorkCompleted updates the controls once the job
            // ends.
            if (backgroundWorker.Idle())
            {
                updateControls();
            }
        }

        /// <summary>
        /// Starts respective image adder and waits for its completing.
        /// </summary>
        public void AddImageToClass(string className, string filePath)
        {
            // A new event for each call. The ImagesAdder signals it when done, and the calling
            // thread blocks on it until then.
            manualResetEvent = new ManualResetEvent(false);
            imagesAdder = new ImagesAdder(className, filePath, manualResetEvent);
            backgroundWorker.SetJob(imagesAdder, null);

            manualResetEvent.WaitOne();

            // The adder's own errors: it signals before the worker has taken them over.
            if (imagesAdder.GetErrors() != null)
            {
                throw new Exception(imagesAdder.GetErrors()[0]);
            }
        }

        private void restoreDefaults(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isRunning())
                {
                    MessageBox.Show("Process is not completed", "Error",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Refuses to continue when no default trained data can be restored.
                if (!DataFileManager.ResetTrainedData())
                {
                    MessageBox.Show("There is no default data base. " +
                        "Please train new data base to at least two classes.",
                        "Error",
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }
                
                resetProcessedData(false);

                // resetProcessedData has just re-pointed DatabaseFilePath at the current language,
                // so this checks that language's file.
                if (!File.Exists(Processor.ClassificationTools.DatabaseFilePath))
                {
					MessageBox.Show("There is no default data base for specified " + 
					                "language. Please train new data base to at least" + 
					                " two classes. ", "Error", MessageBoxButton.OK, 
					                MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Starts background thread with processor assigned as current job.
        /// </summary>
        private void startBackgroundWorker()
        {
            // classifyWorkCompleted is the completion callback for both classification and
            // training.
            backgroundWorker.SetJob(processor, classifyWorkCompleted);
        }

        private void showErrors(ProcessingState processingState)
        {
            // Nothing is shown for Paused or NotStarted. For classification, only the first error
            // appears.
            if (backgroundWorker.GetErrors() != null && backgroundWorker.GetErrors().Count > 0)
            {
                if (processingState == ProcessingState.Training)
                {
                    // Training with several errors shows the first one and then removes it from
                    // the worker's list. For example, with three errors the box shows one and the
                    // two others go to the training dialog.
                    if (backgroundWorker.GetErrors().Count == 1)
                    {
                        MessageBox.Show("The error occurred during classification training:\n" +
                            backgroundWorker.GetErrors()[0],
                            "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show("The error occurred during classification training:\n" +
                           	backgroundWorker.GetErrors()[0] +
                            "\n\nSee the description of the errors in the classification" +
                            " training dialog.",
                            "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        
                        backgroundWorker.GetErrors().RemoveAt(0);
                    }
                }
                else if(processingState == ProcessingState.Classifying)
                {
                    MessageBox.Show("The error occurred during classification:\n" +
                        backgroundWorker.GetErrors()[0],
                        "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Handles completing of the current background job.
        /// </summary>
        private void classifyWorkCompleted()
        {
            // The state is captured before it is reset, so the error display and the training
            // branch still know which job ended.
            ProcessingState oldState = operationStatus;

            // A paused job stays Paused so that it can be resumed. Any other finished job returns
            // the window to NotStarted.
            if (operationStatus != ProcessingState.Paused)
            {
                operationStatus = ProcessingState.NotStarted;
            }
            
            updateControls();

            // Runs before the copy below, so after several training errors the copied list lacks
            // the one already shown.
            showErrors(oldState);

            if (oldState == ProcessingState.Training)
            {
                // Copied before the class list is read: that job clears the worker's error list.
                trainingErrors = backgroundWorker.GetErrors() == null ? null : new List<string>(backgroundWorker.GetErrors());
                // After training, the database has changed, so the panels are rebuilt from the new
                // class list.
                resultsPanel.Children.Clear();
                foundClasses.Clear();

                updateClassifierClasses();
            }
        }

        private bool isWorkerThreadRunning
        {
            get 
            { 
                // Reads the worker's Idle state afresh on every access.
                return !backgroundWorker.Idle(); 
            }
        }

        /// <summary>
        /// Schedules waitForNextImage function for execution.
        /// </summary>
        private void enableWaitFunction()
        {
            // Background priority lets input and rendering run between polls, which keeps the
            // window usable during a job.
            Dispatcher.BeginInvoke(DispatcherPriority.Background,
                   new processNextImage(waitForNextImage));
        }

        private delegate void processClassesListDelegate();

        /// <summary>
        /// Sets or retrieves the panel corresponding to passed DocType.
        /// </summary>
        private DocTypePanel getClassPanel(string className)
        {
            // Each class gets exactly one label and list box, which are created the first time the
            // class name is seen.
            if (!foundClasses.ContainsKey(className))
            {
                Label docClassLabel = new Label();
                docClassLabel.Template = (ControlTemplate)this.FindResource("docClassTemplate");

                ListBox sourceImagesListBox = new ListBox();

                // Every list box gets the same wheel, selection, focus and double-click handlers.
                sourceImagesListBox.PreviewMouseWheel +=
                    listBox_PreviewMouseWheel;

                sourceImagesListBox.SelectionChanged +=
                    sourceImagesListBox_SelectionChanged;

                sourceImagesListBox.GotFocus +=
                    newListBox_GotFocus;

                sourceImagesListBox.MouseDoubleClick +=
                    sourceImagesListBox_MouseDoubleClick;

                // show unknown document panel last
                bool unknown = (className == ProcessedImage.UnknownClassName);

                // Unknown is appended at the bottom, and other classes are inserted at the top.
                // For classes A, then B, then Unknown, the order becomes B label, B list,
                // separator, A label, A list, separator, Unknown label, Unknown list.
                if (unknown)
                {
                    // A separator is added only when the panel already holds another class.
                    if (resultsPanel.Children.Count > 0)
                    {
                        resultsPanel.Children.Add(new Separator());
                    }
                    
                    resultsPanel.Children.Add(docClassLabel);
                    resultsPanel.Children.Add(sourceImagesListBox);
                }
                else
                {
                    if (resultsPanel.Children.Count > 0)
                    {
                        resultsPanel.Children.Insert(0, new Separator());
                    }
                    
                    resultsPanel.Children.Insert(0, sourceImagesListBox);
                    resultsPanel.Children.Insert(0, docClassLabel);
                }

                foundClasses.Add(className,
                    new DocTypePanel(docClassLabel, sourceImagesListBox, className));
            }

            return foundClasses[className];
        }

        /// <summary>
        /// Adds processed image to its category and updates form according to 
        /// current state of the interface (if image should be selected, etc).
        /// </summary>
        private void waitForNextImage()
        {
            // Takes one finished image per call, or null when none is ready.
            ProcessedImage image = processor.GetNextProcessedImage();

            // Stops polling only when nothing is pending and the job is no longer active. Images
            // still queued after a job ends or pauses are therefore still collected.
            if (image == null &&
                (operationStatus == ProcessingState.Paused ||
                operationStatus == ProcessingState.NotStarted))
            {
                return;
            }

            if (image != null)
            {
                try
                {
                    // Loads the preview bitmap. A failure here or below skips this file through
                    // the empty catch.
                    image.LoadImage();

                    string currentClassName = image.DocumentClass;

                    DocTypePanel classPanel = getClassPanel(currentClassName);

                    StackPanel processedImageItem = new StackPanel();
                    StackPanel tooltipPanel = new StackPanel();

                    Label tooltipLabel = new Label();
                    tooltipLabel.Content = string.Format("Name: {0}", image.Name);

                    tooltipPanel.Children.Add(tooltipLabel);
                    processedImageItem.ToolTip = tooltipPanel;

                    // The item's Tag carries the image that the selection and focus handlers read
                    // back.
                    processedImageItem.Tag = image;

                    Image imageElement = new Image();
                    imageElement.Height = 100;
                    imageElement.Width = 100;

                    imageElement.Source = image.BitmapImage;

                    processedImageItem.Children.Add(imageElement);

                    TextBlock itemText = new TextBlock();

                    itemText.Width = imageElement.Width;
                    // Leaves room for wrapped names, which are cut with an ellipsis when still too
                    // long.
                    itemText.Height = 46;
                    itemText.Text = image.Name;
                    itemText.HorizontalAlignment = HorizontalAlignment.Center;
                    itemText.TextTrimming = TextTrimming.CharacterEllipsis;
                    itemText.TextWrapping = TextWrapping.Wrap;
                    itemText.TextAlignment = TextAlignment.Center;

                    processedImageItem.Children.Add(itemText);

                    classPanel.AddItem(processedImageItem);

                    // The first image to arrive is selected and previewed automatically, but only
                    // when nothing is shown yet.
                    if (detailedImage.Tag == null)
                    {
                        classPanel.SelectFirstItem();
  
                        updateDetailsPanel(image);
                    }
                }
                catch (Exception)
                {
                    // skip file
                }
            }
            
            // Sleeps 25 ms on the UI thread between polls, then schedules the next call.
            Thread.Sleep(25);
            enableWaitFunction();
        }

        private void SetupClassificationTools(bool isPredefined)
        {
			// Reads the language from the selected ComboBoxItem, so the combo box must have a
			// selection.
			selectedLanguage = (languageComboBox.SelectedValue as ComboBoxItem).Content.ToString();

            Processor.ClassificationTools.Language = selectedLanguage;

            // All later database checks and jobs read these static settings, so they reflect the
            // last call of this method.
            Processor.ClassificationTools.DatabaseFilePath = DataFileManager.GetDbFilePath(selectedLanguage, isPredefined);
            Processor.ClassificationTools.OutputDir =  DataFileManager.GetDatabaseCache(selectedLanguage);
            // The copy directory is the output path with "Temp" appended as plain text, without
            // adding a separator.
            Processor.ClassificationTools.CopyOfOutputDir = Processor.ClassificationTools.OutputDir + "Temp";
        }

        private void trainWindowClosed(object sender, EventArgs e)
        {
            window = null;
        }

        private void pauseButton_Click(object sender, RoutedEventArgs e)
        {
            // One button toggles: it resumes a paused job, pauses a running one, and does nothing
            // when idle.
            switch (operationStatus)
            {
                case ProcessingState.Paused:
                    ResumeProcessing();
                    break;
                case ProcessingState.Training:
                case ProcessingState.Classifying:
                    PauseProcessing();
                    break;
                default:
                    break;
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (operationStatus != ProcessingState.NotStarted)
            {
                CancelProcessing();
            }
        }

        private void correctOrientationCheckBox_CheckedChange(object sender, RoutedEventArgs e)
        {
            // A null IsChecked leaves the current orientation setting unchanged.
            if (correctOrientationCheckBox.IsChecked != null)
            {
                Processor.ClassificationTools.IsCorrectOrientation = (bool)correctOrientationCheckBox.IsChecked;
            }
        }
    }
}
