using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BatchProcessingRecognition;
using Xunit;

namespace Tests
{
	public class BatchProcessingRecognitionTests : IDisposable
	{
		private static readonly string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(BatchProcessingRecognitionForm).Assembly.Location), "Settings.xml");
		private readonly string folder = Path.Combine(Path.GetTempPath(), "batch-tests-" + Guid.NewGuid().ToString("N"));

		public BatchProcessingRecognitionTests()
		{
			File.Delete(settingsFile);
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			File.Delete(settingsFile);
			Directory.Delete(folder, true);
		}

		/// <summary>A folder of printed pages, one PNG each, with the given words.</summary>
		private string makeImages(params string[] pages)
		{
			string images = Path.Combine(folder, "images");
			Directory.CreateDirectory(images);
			for (int i = 0; i < pages.Length; i++) {
				using (Bitmap page = new Bitmap(1200, 300, PixelFormat.Format24bppRgb))
				using (Graphics g = Graphics.FromImage(page))
				using (Font font = new Font("DejaVu Sans", 40)) {
					g.Clear(Color.White);
					g.DrawString(pages[i], font, Brushes.Black, 40, 100);
					page.Save(Path.Combine(images, "page" + (i + 1) + ".png"), ImageFormat.Png);
				}
			}
			return images;
		}

		/// <summary>The form shown and initialized with the stand-in engine where its loader keeps it.</summary>
		private static BatchProcessingRecognitionForm openForm()
		{
			Sample.EngineLoader loader = (Sample.EngineLoader)FormatterServices.GetUninitializedObject(typeof(Sample.EngineLoader));
			typeof(Sample.EngineLoader).GetProperty("Engine").SetValue(loader, new FREngine.Engine());
			BatchProcessingRecognitionForm form = new BatchProcessingRecognitionForm();
			typeof(BatchProcessingRecognitionForm).GetField("engineLoader", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, loader);
			form.Show();
			waitUntil(() => form.Enabled);
			return form;
		}

		private static void waitUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddMinutes(3);
			while (!done()) {
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		private static void start(BatchProcessingRecognitionForm form, string images, string results, bool cancel = false)
		{
			form.sourceImagesControl.Value = images;
			form.resultsFolderControl.Value = results;
			form.startButton.PerformClick();
			if (cancel) {
				((Button)form.progressBar.Controls["CancelBtn"]).PerformClick();
			}
			waitUntil(() => form.Enabled && form.progressBar == null);
		}

		[Fact]
		public void StartRecognizesTheFolderWithOneProcessThenWithTheEnginesCount()
		{
			string images = makeImages("Page one of the batch", "Page two of the batch", "Page three of the batch");
			string results = Path.Combine(folder, "results");
			string shown;
			using (BatchProcessingRecognitionForm form = openForm()) {
				start(form, images, results);
				shown = form.labelResults.Text;
			}

			string[] lines = shown.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("Cores: 1. ", lines[0]);
			Assert.StartsWith("Cores: auto. ", lines[1]);
			Assert.All(lines, line => Assert.True(decimal.Parse(line.Split(' ')[2]) > 0, line));

			Assert.Equal(new[] { "page1.png_1.txt", "page2.png_1.txt", "page3.png_1.txt" },
				Directory.GetFiles(results).Select(Path.GetFileName).OrderBy(n => n));
			Assert.Contains("one", File.ReadAllText(Path.Combine(results, "page1.png_1.txt")));
			Assert.Contains("two", File.ReadAllText(Path.Combine(results, "page2.png_1.txt")));
			Assert.Contains("three", File.ReadAllText(Path.Combine(results, "page3.png_1.txt")));

			// The settings are saved: the next start shows the folders and the results again.
			using (BatchProcessingRecognitionForm form = openForm()) {
				Assert.Equal(images, form.sourceImagesControl.Value);
				Assert.Equal(results, form.resultsFolderControl.Value);
				Assert.Equal(shown, form.labelResults.Text);
			}
		}

		[Fact]
		public void CancelStopsTheSourceAndSkipsTheSecondRun()
		{
			ImageSourceCallback source = new ImageSourceCallback(new[] { "a.png", "b.png" });
			Assert.Equal("a.png", source.GetNextImageFile().GetFileName());
			source.Cancel();
			Assert.True(source.IsEmpty());
			Assert.Null(source.GetNextImageFile());

			// Cancel is seen after the first page at the latest, when no more than two further files
			// have been taken from the source (one process recognizes them one at a time).
			string images = makeImages("One", "Two", "Three", "Four", "Five", "Six");
			string results = Path.Combine(folder, "results");
			using (BatchProcessingRecognitionForm form = openForm()) {
				string before = form.labelResults.Text;
				start(form, images, results, true);
				Assert.Equal(before, form.labelResults.Text);
			}
			Assert.True(Directory.GetFiles(results).Length < 6);
			Assert.False(File.Exists(settingsFile));
		}

		[Fact]
		public void AFolderWithNoImagesGivesNoPagesAndNoTextFiles()
		{
			string images = makeImages();
			string results = Path.Combine(folder, "results");
			using (BatchProcessingRecognitionForm form = openForm()) {
				start(form, images, results);
				Assert.Equal("Cores: 1. 0 pages per minute.\nCores: auto. 0 pages per minute.\n", form.labelResults.Text);
			}
			Assert.Empty(Directory.GetFiles(results));
		}
	}
}
