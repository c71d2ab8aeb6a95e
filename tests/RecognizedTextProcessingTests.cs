using System.Windows.Forms;
using RecognizedTextProcessing;
using Xunit;

namespace Tests
{
	public class RecognizedTextProcessingTests
	{
		// Demo.tif holds four printed paragraphs: 48 words, 202 characters that are not spaces, and one
		// word ("Zorblatt") that is in no English dictionary.
		private static string[] clickGo(RecognizedTextProcessingForm form)
		{
			form.Show();
			form.Go.PerformClick();
			return new[] { form.labelAllSymbols.Text, form.labelSuspiciosSymbols.Text, form.labelUnrecognizedSymbols.Text, form.labelAllWords.Text, form.labelNotDictionaryWords.Text };
		}

		[Fact]
		public void GoCountsTheRecognizedTextOfTheDemoImage()
		{
			EngineSetup.InstallInModule(typeof(FREngineLoader));
			using (RecognizedTextProcessingForm form = new RecognizedTextProcessingForm())
			{
				string[] labels = clickGo(form);
				Assert.Equal("All symbols: 202", labels[0]);
				Assert.Equal("Suspicious symbols: 0", labels[1]);
				Assert.Equal("Unrecognized symbols: 0", labels[2]);
				Assert.Equal("All words: 48", labels[3]);
				Assert.Equal("Non-dictionary words: 1", labels[4]);
				// The engine is unloaded after the run and the button is usable again.
				Assert.Null(FREngineLoader.Engine);
				Assert.True(form.Go.Enabled);
			}
		}

		[Fact]
		public void ASecondRunStartsItsCountsFromZero()
		{
			using (RecognizedTextProcessingForm form = new RecognizedTextProcessingForm())
			{
				EngineSetup.InstallInModule(typeof(FREngineLoader));
				string[] first = clickGo(form);
				EngineSetup.InstallInModule(typeof(FREngineLoader));
				Assert.Equal(first, clickGo(form));
			}
		}
	}
}
