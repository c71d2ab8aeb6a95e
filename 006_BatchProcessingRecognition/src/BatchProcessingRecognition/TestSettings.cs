/*
 * Holds the settings for a batch test run: the source and output folders, the chosen languages and
 * the recorded results. Setters skip unchanged values. The array setters store a shallow clone, so
 * later edits to the caller's array do not reach these fields.
 */
using System;

namespace BatchProcessingRecognition
{
	public class TestSettings
	{
		private string imageFilesDirectory;
		private string recognitionResultsDirectory;
		private RecognitionLanguagesItem[] recognitionLanguages = new RecognitionLanguagesItem[0];
		private TestItem[] testResults = new TestItem[0];

		public string ImageFilesDirectory
		{
			get {
				return imageFilesDirectory;
			}

			set {
				if (imageFilesDirectory == value) {
					return;
				}

				// A folder that does not exist is ignored and the previous value is kept.
				if (false == System.IO.Directory.Exists(value)) {
					return;
				}

				imageFilesDirectory = value;
			}
		}
		
		public string RecognitionResultsDirectory
		{
			get {
				return recognitionResultsDirectory;
			}

			set {
				if (recognitionResultsDirectory == value) {
					return;
				}

				recognitionResultsDirectory = value;
			}
		}
		
		public RecognitionLanguagesItem[] RecognitionLanguages
		{
			get {
				return recognitionLanguages;
			}

			set {
				if (true == areArraysEqual(recognitionLanguages, value)) {
					return;
				}

				recognitionLanguages = (RecognitionLanguagesItem[])value.Clone();
			}
		}

		public TestItem[] TestResults
		{
			get {
				return testResults;
			}

			set {
				if (areArraysEqual(testResults, value)) {
					return;
				}

				testResults = (TestItem[])value.Clone();
			}
		}
		
		private static bool areArraysEqual(Array first, Array second)
		{
			// The same reference, including both null, counts as equal.
			if (first == second) {
				return true;
			}

			if (first.Length != second.Length) {
				return false;
			}

			for (int i = 0; i < first.Length; ++i) {
				// GetValue returns object, so != compares references: arrays match only when they
				// hold the same instances in the same order.
				if (first.GetValue(i) != second.GetValue(i)) {
					return false;
				}
			}

			return true;
		}
	}
}
