/*
 * Holds the settings of a test: source and result folders, chosen languages and test results. Each
 * setter returns early when the value is unchanged, and ImageFilesDirectory also ignores paths
 * that do not exist. The array setters keep a shallow copy, while the getters hand out the stored
 * array itself.
 */
using System;
using System.IO;


namespace MultiProcessingRecognition
{
	public class TestItem
	{
		public decimal value; 
		public int coresCount;
	}

	public class TestSettings
	{
		private string imageFilesDirectory;
		private string recognitionResultsDirectory;
		private RecognitionLanguagesItem[] recognitionLanguages = new RecognitionLanguagesItem[0];
		private TestItem[] testResults = new TestItem[0];

		
		public string ImageFilesDirectory
		{

			set
			{
				if( imageFilesDirectory == value )
				{
					return;
				}
				if( !Directory.Exists( value ) )
				{
					return;
				}
				imageFilesDirectory = value;
			}

			get
			{
				return imageFilesDirectory;
			}
		}

		public string RecognitionResultsDirectory
		{
			set
			{
				if( recognitionResultsDirectory == value )
				{
					return;
				}
				recognitionResultsDirectory = value;
			}
			get 
			{
				return recognitionResultsDirectory;
			}
		}
		public RecognitionLanguagesItem[] RecognitionLanguages
		{
			set
			{
				if( areArraysEqual( recognitionLanguages, value ) )
				{
					return;
				}

				// Clone copies the array, not the items, so later edits to the caller's array do
				// not reach the settings.
				recognitionLanguages = (RecognitionLanguagesItem[])value.Clone();
			}
			get 
			{
				return recognitionLanguages;
			}
		}

		public TestItem[] TestResults
		{
			set
			{
				if( areArraysEqual( testResults, value ) )
				{
					return;
				}

				testResults = (TestItem[])value.Clone();
			}
			get 
			{
				return testResults;
			}
		}


		
		/// <summary>
		/// Compares elements by reference, so two arrays holding distinct but equal-looking items
		/// count as different and the setter stores a new copy.
		/// </summary>
		private static bool areArraysEqual( Array first, Array second )
		{
			if( first == second )
			{
				return true;
			}
			
			if( first.Length != second.Length )
			{
				return false;
			}

			for( int i = 0; i < first.Length; i++ )
			{
				if( first.GetValue(i) != second.GetValue(i) )
				{
					return false;
				}
			}

			return true;
		}

	}
}
