// Stand-in for the licence, profile and user-pattern members of the OCR engine's COM type library
// (namespace FREngine) that 005 UserPatternTrainingUtility calls. The stand-in refuses every licence: the
// list of available licences is empty and no licence can be set.
using System;
using System.IO;

namespace FREngine
{
	public partial interface ILicense
	{
		string SerialNumber { get; }
	}

	public partial interface ILicenses
	{
		int Count { get; }

		ILicense Item(int index);

		ILicense Find(string serialNumber);
	}

	public partial class Licenses : ItemList<ILicense>, ILicenses
	{
		public ILicense Item(int index)
		{
			return this[index];
		}

		/// <summary>The licence with this serial number, or null.</summary>
		public ILicense Find(string serialNumber)
		{
			foreach (ILicense license in Items)
				if (license.SerialNumber == serialNumber)
					return license;
			return null;
		}
	}

	public partial class Engine
	{
		/// <summary>The stand-in has no licences for any project ID: the list is empty.</summary>
		public ILicenses GetAvailableLicenses(string projectId, object reserved)
		{
			return new Licenses();
		}

		/// <summary>The stand-in refuses every licence.</summary>
		public void SetCurrentLicense(ILicense license, bool reserved)
		{
			throw new Exception("The licence is refused.");
		}

		/// <summary>Reads a profile file; a missing or unreadable file raises an error. Its path becomes the current profile.</summary>
		public void LoadProfile(string profileFileName)
		{
			File.ReadAllText(Paths.Local(profileFileName));
			CurrentProfile = profileFileName;
		}

		/// <summary>Writes an empty user pattern file at the path, replacing any file there.</summary>
		public void CreateEmptyUserPattern(string patternFileName)
		{
			File.WriteAllBytes(Paths.Local(patternFileName), new byte[0]);
		}
	}

	public partial class RecognizerParams
	{
		public bool UseBuiltInPatterns { get; set; } = true;

		public string UserPatternsFile { get; set; } = "";

		public bool TrainUserPatterns { get; set; }
	}
}
