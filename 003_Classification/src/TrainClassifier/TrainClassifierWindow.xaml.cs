/*
 * A window for editing pretrained classes. The class list is filled from Trainer. Selecting a
 * class loads its training image ids into the content list, and selecting an image shows a
 * preview. A class added here lives only in the list until images are added to it. Deleting a
 * class calls the trainer only when the trainer already knows it. Adding images and starting
 * training both go through the owning DemoMainWindow, which also supplies the source folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Classification;

namespace TrainClassifier
{
	/// <summary>
	/// The window for working with pretrained document types
	/// </summary>
	public partial class TrainClassifierWindow : Window
	{
		/// <summary>
		/// Assigned as the last step of the constructor. Only later button handlers read it.
		/// </summary>
		private DemoMainWindow mainWindow;
		/// <summary>
		/// Set from outside through SetErrors. The errors link is shown only while this list is
		/// non-empty.
		/// </summary>
		private List<string> trainerErrors;

		private delegate void addImageFilesToClassDelegate(object[] args);

		public TrainClassifierWindow(DemoMainWindow window)
		{
			InitializeComponent();
			// The class buttons stay disabled until a class is selected.
			setButtonsEnabledState(false);
			updateClassesListBox();
			// Sorts by each ListBoxItem's Content, so image ids appear in ascending order whatever
			// order the trainer returns.
			ClassContentListBox.Items.SortDescriptions.Add(new SortDescription("Content", ListSortDirection.Ascending));
			DeleteImageButton.IsEnabled = false;
			OpenImageFileLink.IsEnabled = false;
			mainWindow = window;
		}

		public void SetErrors(List<string> errors)
		{
			trainerErrors = errors;
			if (trainerErrors != null && trainerErrors.Count > 0)
			{
				ShowTrainerErrorsLink.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				ShowTrainerErrorsLink.Visibility = System.Windows.Visibility.Hidden;
			}
		}

		/// <summary>
		/// Set data in classList
		/// </summary>
		private void updateClassesListBox()
		{
			try
			{
				// Rebuilding from an empty list drops any class added in this window that the
				// trainer does not list.
				ClassesListBox.Items.Clear();
				List<string> typeList = Trainer.GetPretrainedClasses();
				foreach (string doctype in typeList)
				{
					ListBoxItem doctypeListItem = new ListBoxItem();
					doctypeListItem.Content = doctype;
					ClassesListBox.Items.Add(doctypeListItem);
				}
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Get data from selected item and set data in classFileList
		/// </summary>
		private void updateClassContentListBox()
		{
			try
			{
				ClassContentListBox.Items.Clear();
				if (ClassesListBox.SelectedItem != null)
				{
					// Every item placed in ClassesListBox by this class is a ListBoxItem, so this
					// cast holds.
					ListBoxItem docTypeListItem = (ClassesListBox.SelectedItem) as ListBoxItem;
					List<string> imageFiles = Trainer.GetImageFilesForClass(docTypeListItem.Content.ToString());
					foreach (string imageFile in imageFiles)
					{
						docTypeListItem = new ListBoxItem();
						docTypeListItem.Content = imageFile;
						ClassContentListBox.Items.Add(docTypeListItem);
					}
					ClassContentListBox.Items.Refresh();
				}
			}
			catch (Exception)
			{
			}
		}

		private void addClassButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ClassNameWindow ClassNameForm = new ClassNameWindow();
				ClassNameForm.Owner = this;
				ClassNameForm.ShowDialog();
				// A null name means the dialog closed without a valid entry.
				if (ClassNameForm.ClassName == null)
				{
					return;
				}
				else
				{
					ListBoxItem itemToAdd = new ListBoxItem();
					itemToAdd.Content = ClassNameForm.ClassName;
					// Content is compared with string equality, which is case-sensitive, so
					// "Invoice" and "invoice" can both be added.
					if (!isClassesListBoxContainsItem(itemToAdd))
					{
						ClassesListBox.Items.Add(itemToAdd);
					}
					else
					{
						// Throwing here routes the duplicate case into the catch, which shows the
						// message.
						throw new Exception("Class already exists");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		private bool isClassesListBoxContainsItem(ListBoxItem listBoxItem)
		{
			// An empty class list gives false.
			bool res = false;
			foreach (ListBoxItem item in ClassesListBox.Items)
			{
				res = item.Content.Equals(listBoxItem.Content);
				if (res)
				{
					break;
				}
			}
			return res;
		}

		private void deleteClassButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				// The pretrained classes are fetched once so the loop can tell trainer classes
				// from classes that exist only in the list.
				List<string> typeList = Trainer.GetPretrainedClasses();
				List<ListBoxItem> selectedItems = new List<ListBoxItem>();
				foreach (ListBoxItem item in ClassesListBox.SelectedItems)
				{
					var itemString = item.Content.ToString();
					if (typeList.Contains(itemString))
					{
						Trainer.DeleteClass(itemString);
					}
					// Items are collected and removed afterwards, because removing them inside the
					// loop would change SelectedItems while it is being enumerated.
					selectedItems.Add(item);
				}
				foreach (ListBoxItem item in selectedItems)
				{
					ClassesListBox.Items.Remove(item);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}

		private void addImageButton_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Forms.OpenFileDialog theDialog = new System.Windows.Forms.OpenFileDialog();
			theDialog.Multiselect = true;
			theDialog.Filter = "Image files|*.tif;*.png;*.jpg;*.bmp;*.dcx;*.pcx;*.png;*.jp2;*.jpc;*.jpeg;*.jfif;*.pdf;*.tiff;*.gif;*.djvu;*.djv;*.jb2;*.wdp";
			string folderPath = mainWindow.sourceFolderTextBox.Text;
			// A new dialog starts with an empty InitialDirectory, so the main window's source
			// folder is used only when that folder exists.
			if (theDialog.InitialDirectory == "" && Directory.Exists(folderPath))
			{
				theDialog.InitialDirectory = folderPath;
			}
			if (theDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// AddImageButton is enabled only while a class is selected, so SelectedItem is
				// expected to be set here.
				ListBoxItem theItem = ClassesListBox.SelectedItem as ListBoxItem;
				// The class name comes first and the file names second, which is the layout
				// addImageFilesToClass unpacks.
				object[] args = new object[] { theItem.Content.ToString(), theDialog.FileNames };
				addImageFilesToClass(args);
			}
		}

		private void deleteImageButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				foreach (ListBoxItem item in ClassContentListBox.SelectedItems)
				{
					Trainer.DeleteImageFileFromDatabase(item.Content.ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				// The list is refreshed even when a deletion fails partway, so it shows the
				// deletions that did succeed.
				updateClassContentListBox();
				Mouse.OverrideCursor = null;
			}
		}

		private void createEtalonButton_Click(object sender, RoutedEventArgs e)
		{
			ProcessingData data = new ProcessingData();
			data.Mode = ProcessingMode.Train;
			// Training is refused while the main window reports that processing is running.
			if (!mainWindow.CanStartProcessing())
			{
				MessageBox.Show("Cannot start training while processing images", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			mainWindow.StartProcessing(data);
			this.Close();
		}

		private void classesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				setButtonsEnabledState(ClassesListBox.SelectedItem != null);
				updateClassContentListBox();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		private void setButtonsEnabledState(bool isEnabled)
		{
			DeleteClassButton.IsEnabled = isEnabled;
			AddImageButton.IsEnabled = isEnabled;
		}

		private void addImageFilesToClass(object[] args)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				// Any other argument count returns without doing anything, but the finally block
				// still refreshes the list and resets the cursor.
				if (args.Length != 2)
				{
					return;
				}

				string classToAdd = args[0] as string;
				string[] imageFilesToAdd = args[1] as string[];

				foreach (string filePath in imageFilesToAdd)
				{
					// Files are added one by one. A failure stops the remaining files, but files
					// already added stay, and the refresh shows them.
					mainWindow.AddImageToClass(classToAdd, filePath);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			finally
			{
				updateClassContentListBox();
				Mouse.OverrideCursor = null;
			}
		}

		private void classContentListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				DeleteImageButton.IsEnabled = ClassContentListBox.SelectedItem != null;
				if (ClassContentListBox.SelectedItem != null)
				{
					ListBoxItem theItem = ClassContentListBox.SelectedItem as ListBoxItem;
					// The image id is used as a file path for the preview.
					updateImageFilePreview(new ProcessedImage(theItem.Content.ToString()));
				}
				else
				{
					updateImageFilePreview(null);
				}
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}

		private void updateImageFilePreview(ProcessedImage image)
		{
			if (image == null)
			{
				imageFilePreview.Source = null;
				imageFilePreview.Tag = null;
				OpenImageFileLink.IsEnabled = false;
				return;
			}
			if (File.Exists(image.FilePath))
			{
				// A PDF gets a fixed icon from the application resources instead of a rendered
				// page; other files are loaded straight from their path.
				if (!image.IsPdf)
				{
					imageFilePreview.Source = new BitmapImage(new Uri(image.FilePath));
				}
				else
				{
					imageFilePreview.Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/PDF.png"));
				}
			}
			// Tag keeps the image for openImageFileLink_Click, even when the file was not found.
			imageFilePreview.Tag = image;
			OpenImageFileLink.IsEnabled = true;
		}

		private void openImageFileLink_Click(object sender, RoutedEventArgs e)
		{
			if (imageFilePreview.Tag == null)
			{
				return;
			}
			ProcessedImage image = (ProcessedImage)imageFilePreview.Tag;
			if (File.Exists(image.FilePath))
			{
				// Process.Start with just a path opens the file in the program the shell
				// associates with it.
				System.Diagnostics.Process.Start(image.FilePath);
			}
		}

		private void showTrainerErrors_Click(object sender, RoutedEventArgs e)
		{
			// This repeats the condition SetErrors uses to show the link.
			if (trainerErrors != null && trainerErrors.Count > 0)
			{
				TrainerErrorsWindow errorsWindow = new TrainerErrorsWindow();
				errorsWindow.Owner = this;
				errorsWindow.SetErrors(trainerErrors);
				errorsWindow.ShowDialog();
			}
		}
	}
}
