using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FREngine;
using PDFExportProfiles;
using Xunit;

namespace Tests
{
	public class PDFExportProfilesTests : IDisposable
	{
		private static readonly RecognitionLanguagesItem english = new RecognitionLanguagesItem("English", "English");
		private static readonly RecognitionLanguagesItem german = new RecognitionLanguagesItem("German", "German");
		private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pdfexport-" + Guid.NewGuid().ToString("N"))).FullName;
		// The program keeps its settings next to itself, here in the tests' output folder.
		private readonly string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(ExportProfilesForm).Assembly.Location), "Settings.xml");

		public PDFExportProfilesTests()
		{
			File.Delete(settingsFile);
		}

		public void Dispose()
		{
			File.Delete(settingsFile);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void StartExportsTheImageWithTheFourScenariosAndKeepsTheResults()
		{
			// The PDFs are written next to the image, so it is a copy.
			string image = Path.Combine(folder, "Demo.tif");
			File.Copy(Path.Combine(EngineSetup.SamplesFolder, "SampleImages", "Demo.tif"), image);
			TestItem[] results;
			using (ExportProfilesForm form = openForm(false))
			{
				EngineSetup.Field<SourceImagedFolderControl>(form, "sourceImagedControl").Value = image;
				EngineSetup.Field<RecognitionLanguagesPanel>(form, "recognitionLanguagesPanel").CheckedLanguages = new[] { english, german };
				EngineSetup.Field<Button>(form, "startButton").PerformClick();
				Stopwatch watch = Stopwatch.StartNew();
				List<string> messages = new List<string>();
				while (EngineSetup.Field<ProgressBarForm>(form, "progressBar") != null && watch.Elapsed < TimeSpan.FromMinutes(3))
				{
					// An error box of the processing thread is closed, so the run ends.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && !(f is ProgressBarForm)).ToList())
					{
						messages.Add(box.Text);
						box.BeginInvoke(new MethodInvoker(box.Close));
					}
					Application.DoEvents();
					Thread.Sleep(20);
				}
				Assert.Empty(messages);
				Assert.True(form.Enabled);
				results = EngineSetup.Field<TestSettings>(form, "testSettings").TestResults;
				// The result panels are revealed.
				Assert.False(EngineSetup.Field<Label>(form, "labelInfo").Visible);
				Assert.True(EngineSetup.Field<Panel>(form, "panelSize").Visible && EngineSetup.Field<Panel>(form, "panelTime").Visible && EngineSetup.Field<Panel>(form, "panelLinks").Visible);
				Assert.NotNull(EngineSetup.Field<PictureBox>(form, "pictureBoxTime").Image);
			}
			Assert.Equal(new FileInfo(image).Length / 1024, results[0].size);
			// In the order of the progress window's labels and of the links under the charts.
			string[] scenarios = { "PES_MaxQuality", "PES_MaxSpeed", "PES_MinSize", "PES_Balanced" };
			Assert.Equal(scenarios, results.Skip(1).Select(r => r.scenario.ToString()));
			for (int i = 0; i < scenarios.Length; i++)
			{
				string pdf = image + "_" + scenarios[i] + ".pdf";
				Assert.Equal(new FileInfo(pdf).Length / 1024, results[i + 1].size);
				Assert.True(results[i + 1].value > 0);
			}
			// Each scenario writes the page otherwise.
			Assert.Equal(4, results.Skip(1).Select(r => r.size).Distinct().Count());
			// The next start restores the image, the languages and the results.
			Assert.True(File.Exists(settingsFile));
			using (ExportProfilesForm form = openForm(true))
			{
				TestSettings restored = EngineSetup.Field<TestSettings>(form, "testSettings");
				Assert.Equal(image, restored.SourceImageFile);
				Assert.Equal(new[] { english, german }, EngineSetup.Field<RecognitionLanguagesPanel>(form, "recognitionLanguagesPanel").CheckedLanguages);
				Assert.Equal(results.Select(r => r.scenario + " " + r.size + " " + r.value), restored.TestResults.Select(r => r.scenario + " " + r.size + " " + r.value));
			}
		}

		[Fact]
		public void RestoredLanguagesReplaceTheDefaultAndLeaveTheOthersToChoose()
		{
			TestSettings earlier = new TestSettings { RecognitionLanguages = new[] { german } };
			using (FileStream stream = File.Create(settingsFile))
				new XmlSerializer(typeof(TestSettings)).Serialize(stream, earlier);
			using (ExportProfilesForm form = openForm(true))
			{
				RecognitionLanguagesPanel panel = EngineSetup.Field<RecognitionLanguagesPanel>(form, "recognitionLanguagesPanel");
				Assert.Equal(new[] { german }, panel.CheckedLanguages);
				ComboBox.ObjectCollection available = EngineSetup.Field<ComboBox>(panel, "languagesComboBox").Items;
				Assert.Contains(english, available.Cast<RecognitionLanguagesItem>());
				Assert.DoesNotContain(german, available.Cast<RecognitionLanguagesItem>());
			}
		}

		[Fact]
		public void TheProgressOfEachStageIsShownForADocumentWithNoPages()
		{
			using (ProgressBarForm progress = new ProgressBarForm())
			{
				progress.Show();
				FRDocument document = new Engine().CreateFRDocument();
				progress.SetCurrentDocument(document);
				progress.SetOpeningImageDocument("Demo.tif");
				List<string> shown = new List<string>();
				// The stages in the order the form's TestStage reports them.
				foreach (PageProcessingStageEnum stage in new[] { PageProcessingStageEnum.PPS_LoadingImage, PageProcessingStageEnum.PPS_Recognition, PageProcessingStageEnum.PPS_Synthesis, PageProcessingStageEnum.PPS_Export })
				{
					progress.SetCurrentAction(2, stage);
					// The document raises its progress event as the engine does while it works.
					((Delegate)typeof(FRDocument).GetField("OnProgress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(document)).DynamicInvoke(document, 50, false);
					Application.DoEvents();
					shown.Add(EngineSetup.Field<int>(progress, "progressPercentage") + " " + progress.Controls["stageLabel"].Text);
				}
				Assert.Equal(new[] { "0 MinSize: Opening Demo.tif.", "50 MinSize: Recognized 0 of 0 pages.", "67 MinSize: Synthesis.", "75 MinSize: Export." }, shown);
			}
		}

		[Fact]
		public void ABarChartOfNoResultsHasNoBars()
		{
			using (Font font = new Font("Arial", 10F))
			using (Bitmap chart = (Bitmap)new BarChart().DrawSize(528, 274, new TestItem[0], font))
			{
				Assert.Equal(new Size(528, 274), chart.Size);
				for (int y = 0; y < chart.Height; y++)
					for (int x = 0; x < chart.Width; x++)
						Assert.Equal(Color.White.ToArgb(), chart.GetPixel(x, y).ToArgb());
			}
		}

		[Fact]
		public void TheWindowClosesAfterTheLoadersErrorOrTheLicenceRefusal()
		{
			// The loader cannot load an engine on this machine.
			using (ExportProfilesForm form = new ExportProfilesForm())
			{
				List<string> messages = EngineSetup.ShowUntilClosed(form);
				Assert.False(form.Visible);
				Assert.StartsWith("Error loading", Assert.Single(messages));
			}

			// The stand-in engine behind the loader refuses every licence.
			using (ExportProfilesForm form = new ExportProfilesForm())
			{
				EngineSetup.InstallInLoader(form);
				List<string> messages = EngineSetup.ShowUntilClosed(form);
				Assert.False(form.Visible);
				Assert.StartsWith("This is an unlicensed copy", Assert.Single(messages));
			}
		}

		/// <summary>
		/// The form as its start-up leaves it behind the licence check, which the stand-in engine does not
		/// pass: the stand-in engine in the form's loader, the settings of Settings.xml read when asked, the
		/// languages filled from the engine, the form shown and enabled.
		/// </summary>
		private static ExportProfilesForm openForm(bool restoreSettings)
		{
			ExportProfilesForm form = new ExportProfilesForm();
			// Load starts the initialization that stops at the licence check; the test does its steps past it.
			typeof(Form).GetEvent("Load").RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, "ExportProfilesForm_Load"));
			EngineSetup.InstallInLoader(form);
			form.Show();
			if (restoreSettings)
				EngineSetup.Call(form, "loadSettings");
			EngineSetup.Call(form, "loadLanguagesList");
			form.Enabled = true;
			return form;
		}
	}
}
