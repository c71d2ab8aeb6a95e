// Part of the stand-in for the OCR engine (namespace FREngine): a text language made of several predefined
// languages, named in one comma-separated list (as 006, 008 and 010 build it).
using System;

namespace FREngine
{
	public partial interface ILanguageDatabase
	{
		TextLanguage CreateCompoundTextLanguage(string languageNames);
	}

	public partial class LanguageDatabase
	{
		/// <summary>The base languages of every named predefined language; an unknown name raises an error.</summary>
		public TextLanguage CreateCompoundTextLanguage(string languageNames)
		{
			TextLanguage result = new TextLanguage { InternalName = languageNames };
			foreach (string name in languageNames.Split(','))
			{
				PredefinedLanguage language = PredefinedLanguages.Instance.Find(name.Trim());
				if (language == null)
					throw new ArgumentException("There is no predefined language " + name.Trim() + ".");
				foreach (BaseLanguage baseLanguage in language.TextLanguage.BaseLanguages.Items)
					result.BaseLanguages.Add(baseLanguage);
			}
			return result;
		}
	}
}
