using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FineReaderVisualComponents;
using FREngine;
using Sample;
using UserPatternTrainingUtility;
using UserPatternTrainingUtility.Properties;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 005's main window holds ActiveX viewers, which Mono cannot show: the form is created but not shown,
	/// with the stand-in engine behind an empty EngineLoader (as Load(engineLocation, projectId) leaves it after
	/// a load and a licence) and a synchronizer without viewers; the handlers the viewers and buttons call are
	/// run directly, and the modal file dialogs are answered from a timer.
	/// </summary>
	public class UserPatternTrainingUtilityTests : IDisposable
	{
		private static readonly string demoImage = Path.Combine(EngineSetup.SamplesFolder, "SampleImages", "Demo.tif");

		private readonly Timer errorGuard = new Timer { Interval = 300 };
		private readonly List<string> errors = new List<string>();

		/// <summary>The form's error boxes are modal: each is closed and its message fails the test.</summary>
		public UserPatternTrainingUtilityTests()
		{
			errorGuard.Tick += (sender, e) => EngineSetup.CloseMessageBoxes(errors);
			errorGuard.Start();
		}

		public void Dispose()
		{
			errorGuard.Dispose();
			Assert.Empty(errors);
		}

		[Fact]
		public void TheReadCommandsApplyTheChosenPatternSettingsBeforeRecognition()
		{
			string pattern = Path.Combine(Path.GetTempPath(), "trained-" + Guid.NewGuid().ToString("N") + ".ptn");
			using (MainForm form = createForm(out Engine engine))
			{
				// Training (the default mode): the save dialog names the new pattern file.
				answer(EngineSetup.Field<SaveFileDialog>(form, "saveUserPatternDialog"), pattern);
				object[] args = { true };
				EngineSetup.Call(form, "documentViewer_OnReadPages", args);
				Assert.False((bool)args[0]);
				Assert.Equal(0, new FileInfo(pattern).Length);
				RecognizerParams training = MainForm.Synchronizer.ProcessingParams.PageProcessingParams.RecognizerParams;
				Assert.True(training.TrainUserPatterns);
				Assert.Equal(pattern, training.UserPatternsFile);
				Assert.False(training.UseBuiltInPatterns);
				Assert.Equal(MultiProcessingModeEnum.MPM_Sequential, engine.MultiProcessingParams.MultiProcessingMode);

				// Applying the trained file with the built-in patterns: no dialog, fresh parameters.
				EngineSetup.Field<RadioButton>(form, "applyUserPatternButton").Checked = true;
				EngineSetup.Field<TextBox>(form, "patternSourceFileTextBox").Text = pattern;
				EngineSetup.Field<CheckBox>(form, "applyBuildInPatternsCheckBox").Checked = true;
				args = new object[] { true };
				EngineSetup.Call(form, "imageViewer_OnRecognizePage", args);
				Assert.False((bool)args[0]);
				RecognizerParams applying = MainForm.Synchronizer.ProcessingParams.PageProcessingParams.RecognizerParams;
				Assert.NotSame(training, applying);
				Assert.False(applying.TrainUserPatterns);
				Assert.Equal(pattern, applying.UserPatternsFile);
				Assert.True(applying.UseBuiltInPatterns);
			}
			File.Delete(pattern);
		}

		[Fact]
		public void DismissingTheSaveDialogCancelsTheReadAndCreatesNoPattern()
		{
			using (MainForm form = createForm(out Engine engine))
			{
				SaveFileDialog dialog = EngineSetup.Field<SaveFileDialog>(form, "saveUserPatternDialog");
				answer(dialog, null);
				object[] args = { false, };
				EngineSetup.Call(form, "imageViewer_OnRecognizePage", args);
				Assert.True((bool)args[0]);
				Assert.False(MainForm.Synchronizer.ProcessingParams.PageProcessingParams.RecognizerParams.TrainUserPatterns);
				Assert.NotEqual(MultiProcessingModeEnum.MPM_Sequential, engine.MultiProcessingParams.MultiProcessingMode);
			}
		}

		[Fact]
		public void OpenRecognizeAndCloseTheDocument()
		{
			string imagesFolder = Settings.Default.ImagesFolder;
			// The dialog starts in the saved folder, which an earlier run may have left pointing at a
			// folder that is gone (Mono's dialog then takes no answer). It is a lasting folder without
			// images: Mono starts its later dialogs in the folder it last showed, and with images there a
			// dialog can deadlock on closing while it still makes their thumbnails.
			Settings.Default.ImagesFolder = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dialogs")).FullName;
			using (MainForm form = createForm(out Engine engine))
			{
				answer(EngineSetup.Field<OpenFileDialog>(form, "openDocumentsDialog"), demoImage);
				EngineSetup.Call(form, "openDocumentsButton_Click", null, EventArgs.Empty);
				FRDocument document = MainForm.Synchronizer.Document;
				Assert.Same(form.Document, document);
				Assert.Equal(1, document.Pages.Count);
				Assert.True(form.HasOpenDocument);
				Assert.Equal(Path.GetDirectoryName(demoImage), Settings.Default.ImagesFolder);

				// Recognize with a chosen pattern file (no dialog): the document is processed with the
				// synchronizer's parameters.
				EngineSetup.Field<RadioButton>(form, "applyUserPatternButton").Checked = true;
				EngineSetup.Field<TextBox>(form, "patternSourceFileTextBox").Text = "patterns.ptn";
				EngineSetup.Call(form, "recognizeButton_Click", null, EventArgs.Empty);
				Assert.Equal("patterns.ptn", MainForm.Synchronizer.ProcessingParams.PageProcessingParams.RecognizerParams.UserPatternsFile);
				Paragraph first = document.Pages[0].Layout.Blocks[0].GetAsTextBlock().Text.Paragraphs[0];
				Assert.StartsWith("The quick brown fox", first.Text);

				EngineSetup.Call(form, "closeDocumentsButton_Click", null, EventArgs.Empty);
				Assert.Null(form.Document);
				Assert.Null(MainForm.Synchronizer.Document);
				Assert.False(form.HasOpenDocument);
			}
			Settings.Default.ImagesFolder = imagesFolder;
		}

		[Fact]
		public void TheRecognitionSettingsChooseTheProfilesLoadedBeforeRecognition()
		{
			string profile = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N") + ".ini");
			File.WriteAllText(profile, "[Recognition]\n");
			string predefined = Settings.Default.PredefinedProfile, location = Settings.Default.ProfileLocation;
			bool useFile = Settings.Default.UseUserProfileFile;
			try
			{
				using (MainForm form = createForm(out Engine engine))
				{
					EngineSetup.Field<RadioButton>(form, "applyUserPatternButton").Checked = true;
					using (ChangeProfileForm settings = new ChangeProfileForm())
					{
						settings.Show();
						EngineSetup.Field<ComboBox>(settings, "predefinedProfileComboBox").Text = "DocumentArchiving_Speed";
						EngineSetup.Field<CheckBox>(settings, "useProfileFileCheckBox").Checked = true;
						EngineSetup.Field<TextBox>(settings, "profileFileTextBox").Text = profile;
						EngineSetup.Field<Button>(settings, "okButton").PerformClick();
					}
					object[] args = { true };
					EngineSetup.Call(form, "imageViewer_OnRecognizePage", args);
					Assert.False((bool)args[0]);
					// The user profile is loaded after the predefined one.
					Assert.Equal(profile, engine.CurrentProfile);

					Settings.Default.UseUserProfileFile = false;
					EngineSetup.Call(form, "imageViewer_OnRecognizePage", args);
					Assert.Equal("DocumentArchiving_Speed", engine.CurrentProfile);
				}
			}
			finally
			{
				Settings.Default.PredefinedProfile = predefined;
				Settings.Default.ProfileLocation = location;
				Settings.Default.UseUserProfileFile = useFile;
				File.Delete(profile);
			}
		}

		[Fact]
		public void TheSettingsDialogOffersOnlyLicencesTheEngineLists()
		{
			string projectId = Settings.Default.ProjectID;
			Settings.Default.ProjectID = "ABCD1234EFGH5678IJKL9012";
			try
			{
				using (MainForm form = createForm(out Engine engine))
				using (SettingsForm settings = new SettingsForm(form))
				{
					settings.Show();
					// The stand-in lists no licence for any project ID: nothing to choose, OK stays off.
					Assert.Equal(new[] { "There are no available licenses." }, errors);
					errors.Clear();
					Assert.Empty(EngineSetup.Field<ComboBox>(settings, "licenseComboBox").Items);
					Assert.False(EngineSetup.Field<Button>(settings, "okButton").Enabled);
				}
			}
			finally
			{
				Settings.Default.ProjectID = projectId;
			}
		}

		[Fact]
		public void ExitSavesTheSettingsAndUnloadsTheEngine()
		{
			string imagesFolder = Settings.Default.ImagesFolder;
			using (MainForm form = createForm(out Engine engine))
			{
				Settings.Default.ImagesFolder = Path.GetTempPath();
				EngineSetup.Call(form, "application_onExit", null, EventArgs.Empty);
				Assert.Null(form.EngineLoader.Engine);
				Settings.Default.Reload();
				Assert.Equal(Path.GetTempPath(), Settings.Default.ImagesFolder);
			}
			Settings.Default.ImagesFolder = imagesFolder;
			Settings.Default.Save();
		}

		/// <summary>The main form, not shown, with the stand-in engine behind its loader and a synchronizer.</summary>
		private static MainForm createForm(out Engine engine)
		{
			MainForm form = new MainForm();
			engine = new Engine();
			form.EngineLoader = EngineLoader.CreateEmpty();
			typeof(EngineLoader).GetProperty("Engine").SetValue(form.EngineLoader, engine);
			MainForm.Synchronizer = new ComponentSynchronizer();
			return form;
		}

		/// <summary>Answers the next showing of the dialog: types the file name and confirms, or cancels when it is null.</summary>
		private static void answer(FileDialog dialog, string fileName)
		{
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				Form shown = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
				if (shown == null || !shown.Visible)
					return;
				timer.Stop();
				timer.Dispose();
				if (fileName == null)
				{
					EngineSetup.Field<Button>(dialog, "cancelButton").PerformClick();
					return;
				}
				EngineSetup.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
				EngineSetup.Field<Button>(dialog, "openSaveButton").PerformClick();
			};
			timer.Start();
		}
	}
}
