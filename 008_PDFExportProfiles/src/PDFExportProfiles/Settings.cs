/*
 * Holds the options for PDF export test runs, the chosen source image, the recognition languages
 * and the per-scenario results. RecognitionLanguagesItem pairs an internal language name with the
 * name shown in lists. Its ToString and Equals let the Windows Forms list controls display and
 * match items by those names.
 */
using System;
using System.IO;
using FREngine;

namespace PDFExportProfiles
{
	public class TestItem
	{
		public decimal value;
		public decimal size;
		public PDFExportScenarioEnum scenario;
	}

	public class TestSettings
	{
		public PDFExportModeEnum exportMode;
		public PictureColorityModeEnum colorityMode;
		public int resolution;
		public PDFResolutionTypeEnum resolutionType;
		public PDFMRCModeEnum mrcMode;
		public PDFAComplianceModeEnum complianceMode;
		private RecognitionLanguagesItem[] recognitionLanguages = new RecognitionLanguagesItem[0];
		private string sourceImageFile;
		private TestItem[] testResults = new TestItem[0];

		public string SourceImageFile
		{
			set
			{
				// An unchanged value and a path to a file that doesn't exist are both ignored. In
				// either case the previous file stays set.
				if (sourceImageFile==value) return;
				if (!File.Exists (value)) return;
				sourceImageFile = value;
			}
			get
			{
				return sourceImageFile;
			}
		}

		public RecognitionLanguagesItem[] RecognitionLanguages
		{
			set
			{
				if (areArraysEqual (recognitionLanguages, value))
					return;
				// Stores a shallow copy, so later changes to the caller's array don't alter the
				// settings. The getter returns the stored array itself.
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
				if (areArraysEqual (testResults, value))
					return;
				testResults = (TestItem[])value.Clone();
			}
			get
			{
				return testResults;
			}
		}

		/// <summary>
		/// Arrays count as equal when they are the same instance, or when they have the same length
		/// and every element is the same reference. Elements are compared with the object !=
		/// operator, so Equals overrides are not used.
		/// </summary>
		private static bool areArraysEqual (Array first, Array second)
		{
			if (first == second)
				return true;
			if (first.Length != second.Length)
				return false;
			for (int i=0; i<first.Length; i++)
			{
				if (first.GetValue(i) != second.GetValue(i))
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Represents internal and external names of language 
	/// </summary>
	public class RecognitionLanguagesItem
	{
		public string ExternalName;
		public string InternalName;
		
		public RecognitionLanguagesItem (string internalName_, string externalName_)
		{
			InternalName = internalName_;
			ExternalName = externalName_;
		}

		public RecognitionLanguagesItem() {}

		/// <summary>
		/// The list and combo controls display this text for each item.
		/// </summary>
		public override string ToString ()
		{
			return ExternalName;
		}

		/// <summary>
		/// A RecognitionLanguagesItem matches by InternalName, and so does a plain string holding
		/// an internal name. Any other type falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj.GetType() == typeof(RecognitionLanguagesItem))
				return InternalName.Equals(((RecognitionLanguagesItem)obj).InternalName);
			if (obj.GetType() == typeof(string))
				return InternalName.Equals((string)obj);

			return base.Equals(obj);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
