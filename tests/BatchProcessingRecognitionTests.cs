/*
 * Drives the batch recognition form end to end on generated images. Each test builds a private
 * temporary folder of PNG pages or hand-written multi-page TIFF pages, opens the form with an
 * engine put into its loader, sets the source and results folders, clicks Start, and pumps window
 * messages until the progress window is gone. The assertions then read the form's result label,
 * the text files written per page and the settings file saved beside the program's assembly. That
 * settings file is deleted before and after each test, so no test sees another's saved folders.
 */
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
		/// <summary>
		/// A new name per test instance keeps one test's image and result folders apart from
		/// another's; Dispose deletes the whole tree.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "batch-tests-" + Guid.NewGuid().ToString("N"));

		public BatchProcessingRecognitionTests()
		{
			// With no saved settings at the start, the second form in the first test reads only
			// what the first run saved, and the cancel test can check that nothing was written.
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
				using (Bitmap page = drawPage(pages[i])) {
					page.Save(Path.Combine(images, "page" + (i + 1) + ".png"), ImageFormat.Png);
				}
			}
			return images;
		}

		private static Bitmap drawPage(string text)
		{
			Bitmap page = new Bitmap(1200, 300, PixelFormat.Format24bppRgb);
			using (Graphics g = Graphics.FromImage(page))
			using (Font font = new Font("DejaVu Sans", 40)) {
				g.Clear(Color.White);
				g.DrawString(text, font, Brushes.Black, 40, 100);
			}
			return page;
		}

		/// <summary>
		/// An uncompressed RGB TIFF with one page for each text (Mono's encoder writes a single page only).
		/// </summary>
		private static void saveTiff(string path, params string[] pages)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(path))) {
				writer.Write(new byte[] { 0x49, 0x49, 42, 0, 8, 0, 0, 0 });
				for (int p = 0; p < pages.Length; p++)
				using (Bitmap page = drawPage(pages[p])) {
					// Each directory is a 2-byte entry count, nine 12-byte entries and a 4-byte
					// next-directory offset, followed here by the bits-per-sample values and then
					// the pixels. For the first page, written at position 8: bitsOffset = 8 + 2 +
					// 108 + 4 = 122, pixelsOffset = 128, size = 1200 × 300 × 3 = 1,080,000.
					uint bitsOffset = (uint)writer.BaseStream.Position + 2 + 9 * 12 + 4;
					uint pixelsOffset = bitsOffset + 6, size = (uint)(page.Width * page.Height * 3);
					writer.Write((ushort)9);
					// Width, height, 8 bits per sample, no compression, RGB, strip, 3 samples, rows, bytes.
					foreach (uint[] entry in new[] { new uint[] { 256, 4, 1, (uint)page.Width }, new uint[] { 257, 4, 1, (uint)page.Height },
						new uint[] { 258, 3, 3, bitsOffset }, new uint[] { 259, 3, 1, 1 }, new uint[] { 262, 3, 1, 2 }, new uint[] { 273, 4, 1, pixelsOffset },
						new uint[] { 277, 3, 1, 3 }, new uint[] { 278, 4, 1, (uint)page.Height }, new uint[] { 279, 4, 1, size } }) {
						// Each entry is a 16-bit tag, a 16-bit type, a 32-bit count and a 32-bit
						// value, 12 bytes in all, matching the 9 * 12 above.
						writer.Write((ushort)entry[0]);
						writer.Write((ushort)entry[1]);
						writer.Write(entry[2]);
						writer.Write(entry[3]);
					}
					// Points to the next page's directory, which is written right after this
					// page's pixels (at 1,080,128 after the first page); 0 ends the chain on the
					// last page.
					writer.Write(p + 1 < pages.Length ? pixelsOffset + size : 0);
					// These are the three per-sample values that the third entry points to at
					// bitsOffset, since three 16-bit values do not fit in its 4-byte value field.
					writer.Write(new byte[] { 8, 0, 8, 0, 8, 0 });
					// Rows run top to bottom with each pixel as R, G and B bytes, which gives
					// exactly size bytes.
					for (int y = 0; y < page.Height; y++)
					for (int x = 0; x < page.Width; x++) {
						Color color = page.GetPixel(x, y);
						writer.Write(new[] { color.R, color.G, color.B });
					}
				}
			}
		}

		/// <summary>The form shown and initialized with the stand-in engine where its loader keeps it.</summary>
		private static BatchProcessingRecognitionForm openForm()
		{
			BatchProcessingRecognitionForm form = new BatchProcessingRecognitionForm();
			// The loader is placed before Show, so the form's startup finds an engine instead of
			// trying to load one.
			EngineSetup.InstallInLoader(form);
			form.Show();
			waitUntil(() => form.Enabled);
			return form;
		}

		private static void waitUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddMinutes(3);
			while (!done()) {
				// Fails the test once three minutes pass; DoEvents lets the form, which runs on
				// this thread, handle its messages meanwhile.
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
			// The run is over when the progress window's field is cleared and the form is enabled
			// again.
			waitUntil(() => form.Enabled && form.progressBar == null);
		}

		[Fact]
		public void StartRecognizesTheFolderWithOneProcessThenWithTheEnginesCount()
		{
			// The second image has two pages: the progress form counts pages, not files.
			string images = makeImages("Page one of the batch");
			saveTiff(Path.Combine(images, "page2.tif"), "Page two of the batch", "Page three of the batch");
			string results = Path.Combine(folder, "results");
			string shown;
			using (BatchProcessingRecognitionForm form = openForm()) {
				start(form, images, results);
				shown = form.labelResults.Text;
			}

			// There is one line per run, such as "Cores: 1. 12.5 pages per minute."; word 2 of
			// each line is the rate checked below.
			string[] lines = shown.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("Cores: 1. ", lines[0]);
			Assert.StartsWith("Cores: auto. ", lines[1]);
			Assert.All(lines, line => Assert.True(decimal.Parse(line.Split(' ')[2]) > 0, line));

			// Each page gets one text file named after its image file and page number, so the
			// two-page TIFF gives two files.
			Assert.Equal(new[] { "page1.png_1.txt", "page2.tif_1.txt", "page2.tif_2.txt" },
				Directory.GetFiles(results).Select(Path.GetFileName).OrderBy(n => n));
			Assert.Contains("one", File.ReadAllText(Path.Combine(results, "page1.png_1.txt")));
			Assert.Contains("two", File.ReadAllText(Path.Combine(results, "page2.tif_1.txt")));
			Assert.Contains("three", File.ReadAllText(Path.Combine(results, "page2.tif_2.txt")));

			// The settings are saved: the next start shows the folders and the results again.
			using (BatchProcessingRecognitionForm form = openForm()) {
				// A new form reads back the settings saved by the run.
				Assert.Equal(images, form.sourceImagesControl.Value);
				Assert.Equal(results, form.resultsFolderControl.Value);
				Assert.Equal(shown, form.labelResults.Text);
			}
		}

		[Fact]
		public void TheWindowClosesAfterTheLoadersError()
		{
			// The loader cannot load an engine on this machine.
			using (BatchProcessingRecognitionForm form = new BatchProcessingRecognitionForm()) {
				// With no engine put into its loader, the form shows exactly one error box and
				// then closes itself.
				Assert.StartsWith("Error loading the engine.", Assert.Single(EngineSetup.ShowUntilClosed(form)));
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void CancelStopsTheSourceAndSkipsTheSecondRun()
		{
			ImageSourceCallback source = new ImageSourceCallback(new[] { "a.png", "b.png" });
			// After Cancel the source reports empty and gives no file, although b.png was never
			// taken.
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
				// A cancelled run leaves the result label as it was and writes no settings file.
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
				// Even with no images the results folder exists afterwards, because
				// Directory.GetFiles below would throw otherwise; both runs report a rate of 0.
				start(form, images, results);
				Assert.Equal("Cores: 1. 0 pages per minute.\nCores: auto. 0 pages per minute.\n", form.labelResults.Text);
			}
			Assert.Empty(Directory.GetFiles(results));
		}
	}
}
