/*
 * Checks the word statistics of recognized documents in three ways: the form's Go button with its
 * own user dictionary, WordStatisticsCalculator with the predefined English dictionary, and a
 * generated page whose picture block must add no words. The form test puts an engine into the
 * FREngineLoader module. The other two tests create an engine directly and close each document
 * once its statistics are taken.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CustomLanguage;
using RecognizedTextProcessing;
using Xunit;

namespace Tests
{
	public class CustomLanguageTests
	{
		private static readonly string demoImage = Path.Combine(EngineSetup.SamplesFolder, "SampleImages", "Demo.tif");

		[Fact]
		public void GoCountsTheWordsOfTheDemoImageWithTheFormsDictionary()
		{
			// Sets the module's static Engine and its unload functions, so Go can run and unload
			// without loading a library.
			EngineSetup.InstallInModule(typeof(FREngineLoader));
			using (CustomLanguageForm form = new CustomLanguageForm())
			{
				form.Show();
				form.Go.PerformClick();
				Assert.Equal("All words: 48", form.labelAllWords.Text);
				// Only "the", "a" and "an", the words of the form's user dictionary, count: The, the, the,
				// A, an, a, the.
				Assert.Equal("Dictionary words: 7", form.labelDictionaryWords.Text);
				// After Go, the module's engine is null again.
				Assert.Null(FREngineLoader.Engine);
			}
			// The first word of each line of the dictionary file beside the image lists the words
			// the form kept, in order.
			string[] kept = File.ReadAllLines(Path.Combine(EngineSetup.SamplesFolder, "SampleImages", "Demo.amd"));
			Assert.Equal(new[] { "the", "a", "an" }, Array.ConvertAll(kept, l => l.Split(' ')[0]));
		}

		[Fact]
		public void ThePredefinedLanguageCountsWordsFromItsOwnDictionary()
		{
			FREngine.FRDocument document = recognize(demoImage);
			WordStatisticsCalculator statistics = new WordStatisticsCalculator(document);
			document.Close();
			// All but "Zorblatt" are English words.
			Assert.Equal(48, statistics.AllWordsCount);
			Assert.Equal(47, statistics.DictionaryWordsCount);
		}

		[Fact]
		public void OnlyTextBlocksAreCounted()
		{
			string image = Path.Combine(Path.GetTempPath(), "picture-page.png");
			using (Bitmap page = new Bitmap(1700, 1400, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(page))
				using (Font font = new Font("DejaVu Serif", 34f, GraphicsUnit.Pixel))
				{
					g.Clear(Color.White);
					g.DrawString("A picture of the harbour is shown below.", font, Brushes.Black, 100, 100);
					g.DrawString("The boats return in the evening.", font, Brushes.Black, 100, 1000);
				}
				// A fixed seed gives the same picture on every run.
				Random noise = new Random(1);
				for (int y = 250; y < 900; y++)
					for (int x = 300; x < 1300; x++)
					{
						// A wave pattern around grey 128 swings up to 100 either way, plus noise
						// from -20 to 19, clamped to 0–255; at x = 0 the sine is 0, so the value
						// is 128 plus noise.
						int v = Math.Max(0, Math.Min(255, (int)(128 + 100 * Math.Sin(x / 40.0) * Math.Cos(y / 30.0)) + noise.Next(-20, 20)));
						page.SetPixel(x, y, Color.FromArgb(v, v, v));
					}
				page.Save(image, ImageFormat.Png);
			}
			FREngine.FRDocument document = recognize(image);
			FREngine.LayoutBlocks blocks = document.Pages[0].Layout.Blocks;
			bool hasPicture = false;
			for (int i = 0; i < blocks.Count; i++)
				hasPicture |= blocks[i].Type == FREngine.BlockTypeEnum.BT_Picture;
			WordStatisticsCalculator statistics = new WordStatisticsCalculator(document);
			document.Close();
			File.Delete(image);
			Assert.True(hasPicture);
			// The two sentences have 8 and 6 words, 14 in all, so the picture block between them
			// adds none.
			Assert.Equal(14, statistics.AllWordsCount);
		}

		private static FREngine.FRDocument recognize(string image)
		{
			FREngine.FRDocument document = new FREngine.Engine().CreateFRDocument();
			document.AddImageFile(image, null, null);
			document.Process(null);
			return document;
		}
	}
}
