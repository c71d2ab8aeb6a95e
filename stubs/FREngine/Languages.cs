// Stand-in for the language objects of the OCR engine's COM type library (namespace FREngine).
// The predefined languages are the tesseract language packs installed on the machine; a base language's
// standard dictionary is the Debian word list of its language, and a user dictionary is a file of words.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace FREngine
{
	public partial interface IPredefinedLanguages
	{
		int Count { get; }
		PredefinedLanguage this[int index] { get; }
		PredefinedLanguage Find(string languageName);
	}

	public partial class PredefinedLanguages : IPredefinedLanguages
	{
		// Language names and the tesseract packs and Debian word lists that serve them.
		private static readonly string[,] known = {
			{ "English", "eng", "/usr/share/dict/american-english" },
			{ "German", "deu", "/usr/share/dict/ngerman" },
			{ "French", "fra", "/usr/share/dict/french" },
			{ "Spanish", "spa", "/usr/share/dict/spanish" },
			{ "Italian", "ita", "/usr/share/dict/italian" },
			{ "Russian", "rus", null },
			{ "Digits", "digits", null },
		};

		private static PredefinedLanguages instance;
		private readonly List<PredefinedLanguage> languages = new List<PredefinedLanguage>();

		internal static PredefinedLanguages Instance
		{
			get { return instance ?? (instance = new PredefinedLanguages()); }
		}

		private PredefinedLanguages()
		{
			HashSet<string> installed = Tesseract.InstalledLanguages();
			for (int i = 0; i < known.GetLength(0); i++)
			{
				if (installed.Contains(known[i, 1]))
					languages.Add(new PredefinedLanguage(known[i, 0], known[i, 1], known[i, 2]));
			}
		}

		public int Count
		{
			get { return languages.Count; }
		}

		public PredefinedLanguage this[int index]
		{
			get { return languages[index]; }
		}

		/// <summary>Null when no installed language has that name.</summary>
		public PredefinedLanguage Find(string languageName)
		{
			return languages.FirstOrDefault(l => string.Equals(l.InternalName, languageName, StringComparison.OrdinalIgnoreCase));
		}
	}

	public partial class PredefinedLanguage
	{
		private readonly string tesseractCode;
		private readonly string wordList;

		internal PredefinedLanguage(string name, string tesseractCode, string wordList)
		{
			InternalName = name;
			this.tesseractCode = tesseractCode;
			this.wordList = wordList;
		}

		public string InternalName { get; private set; }

		public string ExternalName
		{
			get { return InternalName; }
		}

		public LanguageCategoryEnum LanguageCategory
		{
			get { return tesseractCode == "digits" ? LanguageCategoryEnum.LC_EXTENSION : LanguageCategoryEnum.LC_NATURAL; }
		}

		/// <summary>A new text language of one base language with the standard dictionary.</summary>
		public TextLanguage TextLanguage
		{
			get
			{
				TextLanguage language = new TextLanguage { InternalName = InternalName };
				BaseLanguage baseLanguage = new BaseLanguage(tesseractCode) { InternalName = InternalName };
				baseLanguage.DictionaryDescriptions.AddStandard(wordList);
				language.BaseLanguages.Add(baseLanguage);
				return language;
			}
		}
	}

	public partial interface ILanguageDatabase
	{
	}

	public partial class LanguageDatabase : ILanguageDatabase
	{
		public TextLanguage CreateTextLanguage()
		{
			return new TextLanguage();
		}

		/// <summary>Creates an empty dictionary file, replacing one that is already there.</summary>
		public Dictionary CreateNewDictionary(string fileName, LanguageIdEnum languageId)
		{
			string path = Paths.Local(fileName);
			File.WriteAllText(path, "");
			return new Dictionary(path);
		}
	}

	public partial class TextLanguage
	{
		private readonly BaseLanguages baseLanguages = new BaseLanguages();

		public string InternalName { get; set; }

		public BaseLanguages BaseLanguages
		{
			get { return baseLanguages; }
		}

		/// <summary>Copies the name and deep-copies the base languages, so changes to the copy leave the source alone.</summary>
		public void CopyFrom(TextLanguage other)
		{
			InternalName = other.InternalName;
			baseLanguages.Clear();
			foreach (BaseLanguage b in other.BaseLanguages.Items)
				baseLanguages.Add(b.Clone());
		}

		/// <summary>The tesseract language codes of the base languages, as tesseract's -l argument.</summary>
		internal string TesseractLanguages
		{
			get
			{
				string codes = string.Join("+", baseLanguages.Items.Select(b => b.TesseractCode).Distinct());
				return codes.Length == 0 ? "eng" : codes;
			}
		}

		internal bool IsWordFromDictionary(string word)
		{
			return baseLanguages.Items.Any(b => b.DictionaryDescriptions.Contains(word));
		}
	}

	public partial class BaseLanguages : ItemList<BaseLanguage>
	{
	}

	public partial class BaseLanguage
	{
		private readonly DictionaryDescriptions dictionaryDescriptions = new DictionaryDescriptions();

		internal BaseLanguage(string tesseractCode)
		{
			TesseractCode = tesseractCode;
		}

		internal string TesseractCode { get; private set; }

		public string InternalName { get; set; }

		public DictionaryDescriptions DictionaryDescriptions
		{
			get { return dictionaryDescriptions; }
		}

		internal BaseLanguage Clone()
		{
			BaseLanguage copy = new BaseLanguage(TesseractCode) { InternalName = InternalName };
			foreach (DictionaryDescription d in dictionaryDescriptions.Items)
				copy.dictionaryDescriptions.Add(d.Clone());
			return copy;
		}
	}

	public partial class DictionaryDescriptions : ItemList<DictionaryDescription>
	{
		public void DeleteAll()
		{
			items.Clear();
		}

		public DictionaryDescription AddNew(DictionaryTypeEnum type)
		{
			DictionaryDescription description = new DictionaryDescription(type, null);
			items.Add(description);
			return description;
		}

		internal void AddStandard(string wordList)
		{
			items.Add(new DictionaryDescription(DictionaryTypeEnum.DT_StandardDictionary, wordList));
		}

		internal bool Contains(string word)
		{
			return items.Any(d => d.Contains(word));
		}
	}

	public partial class DictionaryDescription
	{
		private readonly UserDictionaryDescription userDescription = new UserDictionaryDescription();
		private readonly string wordList;

		internal DictionaryDescription(DictionaryTypeEnum type, string wordList)
		{
			Type = type;
			this.wordList = wordList;
		}

		public DictionaryTypeEnum Type { get; private set; }

		public UserDictionaryDescription GetAsUserDictionaryDescription()
		{
			if (Type != DictionaryTypeEnum.DT_UserDictionary)
				throw new InvalidOperationException("The dictionary description is not of a user dictionary.");
			return userDescription;
		}

		internal DictionaryDescription Clone()
		{
			DictionaryDescription copy = new DictionaryDescription(Type, wordList);
			copy.userDescription.FileName = userDescription.FileName;
			return copy;
		}

		internal bool Contains(string word)
		{
			string file = Type == DictionaryTypeEnum.DT_UserDictionary ? userDescription.FileName : wordList;
			return file != null && WordLists.Contains(Paths.Local(file), word);
		}
	}

	public partial class UserDictionaryDescription
	{
		public string FileName { get; set; }
	}

	/// <summary>A user dictionary: its words are kept in its file, one "word weight" line each.</summary>
	public partial class Dictionary
	{
		private readonly string path;

		internal Dictionary(string path)
		{
			this.path = path;
		}

		public string Name { get; set; }

		public void AddWord(string word, int weight)
		{
			File.AppendAllText(path, word + " " + weight + "\n");
		}
	}

	/// <summary>Reads word lists and user dictionaries; a word matches as written or in lower case.</summary>
	internal static class WordLists
	{
		private static readonly Dictionary<string, Tuple<string, HashSet<string>>> cache = new Dictionary<string, Tuple<string, HashSet<string>>>();

		internal static bool Contains(string file, string word)
		{
			string bare = word.Trim().Trim(Tesseract.Punctuation);
			if (bare.Length == 0 || !File.Exists(file))
				return false;
			HashSet<string> words = Load(file);
			return words.Contains(bare) || words.Contains(bare.ToLowerInvariant());
		}

		private static HashSet<string> Load(string file)
		{
			lock (cache)
			{
				FileInfo info = new FileInfo(file);
				string stamp = info.LastWriteTimeUtc.Ticks + "/" + info.Length;
				Tuple<string, HashSet<string>> entry;
				if (!cache.TryGetValue(file, out entry) || entry.Item1 != stamp)
				{
					HashSet<string> words = new HashSet<string>(StringComparer.Ordinal);
					foreach (string line in File.ReadAllLines(file))
					{
						string w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
						if (w != null)
							words.Add(w);
					}
					entry = Tuple.Create(stamp, words);
					cache[file] = entry;
				}
				return entry.Item2;
			}
		}
	}

	/// <summary>Turns the Windows-style paths the samples build into paths of this machine.</summary>
	internal static class Paths
	{
		internal static string Local(string path)
		{
			if (path == null || Path.DirectorySeparatorChar == '\\')
				return path;
			return path.Replace('\\', '/');
		}

		/// <summary>The local path of a file to export; its folder must exist.</summary>
		internal static string ExportTarget(string fileName)
		{
			string path = Local(fileName);
			if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
				throw new DirectoryNotFoundException("Cannot export to " + fileName + ": the folder does not exist.");
			return path;
		}
	}
}
