/*
 * Runs the multi-process recognition form on three generated one-sentence pages in a temporary
 * folder. Each test opens the form with an engine put into its loader, sets the folders, clicks
 * Start and pumps messages until the progress window's field is cleared, optionally acting on each
 * pump. Results are read from the form's test settings and label, from the text files in the
 * results folder and, through a second form, from the settings file saved beside the program's
 * assembly. That settings file is deleted before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using MultiProcessingRecognition;
using Xunit;

namespace Tests
{
	public class MultiProcessingRecognitionTests : IDisposable
	{
		private static readonly string[] sentences = { "The harbour lights shine at night.", "Three boats return before noon.", "Fresh bread waits in the kitchen." };
		private readonly string folder = Path.Combine(Path.GetTempPath(), "multiprocessing-" + Guid.NewGuid().ToString("N"));
		private readonly string images;
		private readonly string results;
		// The program keeps its settings next to itself, here in the tests' output folder.
		private readonly string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(MultiProcessingRecognitionForm).Assembly.Location), "Settings.xml");

		public MultiProcessingRecognitionTests()
		{
			File.Delete(settingsFile);
			// Full paths are kept so they equal what the second form reads back from the saved
			// settings.
			images = Directory.CreateDirectory(Path.Combine(folder, "images")).FullName;
			results = Directory.CreateDirectory(Path.Combine(folder, "results")).FullName;
		}

		public void Dispose()
		{
			File.Delete(settingsFile);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void StartRecognizesTheFolderInOneProcessThenInSeveralAndKeepsTheResults()
		{
			writePages();
			List<string> stages = new List<string>();
			using (MultiProcessingRecognitionForm form = openForm(true))
			{
				// The stage label is read on every pump, which records the progress the window
				// showed during each run.
				start(form, () => stages.Add(form.progressBar.Controls["stageLabel"].Text));
				TestItem[] items = form.testSettings.TestResults;
				Assert.Equal(2, items.Length);
				Assert.Equal(1, items[0].coresCount);
				// The first run uses one process; the second uses as many as there are processors.
				Assert.Equal(Environment.ProcessorCount, items[1].coresCount);
				Assert.True(items[0].value > 0 && items[1].value > 0);
				Assert.Contains("Cores: 1. " + items[0].value + " pages per minute.", form.labelResults.Text);
				Assert.Contains("Cores: " + Environment.ProcessorCount + ". " + items[1].value + " pages per minute.", form.labelResults.Text);
			}
			// The progress window followed the document's pages in both runs.
			Assert.Contains(stages, s => s.StartsWith("Cores: 1. Recognized ") && !s.StartsWith("Cores: 1. Recognized 0 "));
			Assert.Contains(stages, s => s.StartsWith("Cores: " + Environment.ProcessorCount + ". Recognized "));
			// Each run writes one text file holding all three sentences.
			foreach (string file in new[] { "Test1.txt", "Test2.txt" })
			{
				string text = File.ReadAllText(Path.Combine(results, file));
				foreach (string sentence in sentences)
					Assert.Contains(sentence, text);
			}
			// The next start shows the saved folders and results.
			using (MultiProcessingRecognitionForm form = openForm(false))
			{
				Assert.Equal(images, form.sourceImagesControl.Value);
				Assert.Equal(results, form.resultsFolderControl.Value);
				Assert.Equal("English", form.recognitionLanguagesPanel.CheckedLanguages[0].InternalName);
				Assert.StartsWith("Recognition speed", form.labelResults.Text);
			}
		}

		[Fact]
		public void CancelInTheProgressWindowStopsTheRecognition()
		{
			writePages();
			using (MultiProcessingRecognitionForm form = openForm(true))
			{
				bool cancelled = false;
				start(form, () =>
				{
					// The flag makes Cancel be clicked only once, on the first pump.
					if (!cancelled)
						((Button)form.progressBar.Controls["CancelBtn"]).PerformClick();
					cancelled = true;
				});
				// A cancelled run records no result, writes no text file and saves no settings.
				Assert.Empty(form.testSettings.TestResults);
				Assert.True(form.Enabled);
			}
			Assert.Empty(Directory.GetFiles(results));
			Assert.False(File.Exists(settingsFile));
		}

		[Fact]
		public void AFolderWithNoImagesStartsNoRun()
		{
			// The folder holds a file but no image.
			File.WriteAllText(Path.Combine(images, "notes.txt"), "The harbour lights shine at night.");
			using (MultiProcessingRecognitionForm form = openForm(true))
			{
				// A message box may outlive one tick, so each window is counted once.
				HashSet<Form> boxes = new HashSet<Form>();
				// Any window besides the form that opens during the click is closed from this
				// timer, since a message box runs its own loop and PerformClick would not return
				// while it is open.
				using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
				{
					closer.Tick += (sender, e) =>
					{
						foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
							if (open != form)
							{
								boxes.Add(open);
								open.Close();
							}
					};
					closer.Start();
					form.startButton.PerformClick();
				}
				// Exactly one other window opened, and neither a progress window nor a result
				// followed.
				Assert.Single(boxes);
				Assert.Null(form.progressBar);
				Assert.Empty(form.testSettings.TestResults);
			}
			Assert.False(File.Exists(settingsFile));
		}

		/// <summary>Three pages of one printed sentence each.</summary>
		private void writePages()
		{
			for (int i = 0; i < sentences.Length; i++)
				using (Bitmap page = new Bitmap(1400, 300, PixelFormat.Format24bppRgb))
				{
					using (Graphics g = Graphics.FromImage(page))
					using (Font font = new Font("DejaVu Sans", 40f, GraphicsUnit.Pixel))
					{
						g.Clear(Color.White);
						g.DrawString(sentences[i], font, Brushes.Black, 60, 110);
					}
					page.Save(Path.Combine(images, "page" + (i + 1) + ".png"), ImageFormat.Png);
				}
		}

		/// <summary>The form with the stand-in engine in its loader, shown; with the test's folders if asked.</summary>
		private MultiProcessingRecognitionForm openForm(bool setFolders)
		{
			MultiProcessingRecognitionForm form = new MultiProcessingRecognitionForm();
			EngineSetup.InstallInLoader(form);
			form.Show();
			if (setFolders)
			{
				form.sourceImagesControl.Value = images;
				form.resultsFolderControl.Value = results;
			}
			return form;
		}

		/// <summary>Clicks Start and pumps the form's messages until the run is over, calling whileRunning meanwhile.</summary>
		private static void start(MultiProcessingRecognitionForm form, Action whileRunning)
		{
			form.startButton.PerformClick();
			Stopwatch watch = Stopwatch.StartNew();
			// The loop condition has just checked progressBar, so whileRunning may read it; three
			// minutes bound the wait.
			while (form.progressBar != null && watch.Elapsed < TimeSpan.FromMinutes(3))
			{
				whileRunning();
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Fails if the run outlasted the three minutes.
			Assert.Null(form.progressBar);
		}
	}
}
