// Stand-in for the OCR engine's COM type library (namespace FREngine): the enumerations the samples use.
// Every enumeration has a member of value 0, which XmlSerializer needs for a default.
namespace FREngine
{
	public enum BlockTypeEnum { BT_Text = 0, BT_Table, BT_Picture, BT_Separator, BT_Barcode }

	public enum NoiseModelEnum { NM_WhiteNoise = 0, NM_ColorNoise }

	public enum PageProcessingStageEnum
	{
		PPS_Loading = 0,
		PPS_LoadingImage = PPS_Loading,
		PPS_Opening = PPS_Loading,
		PPS_OPEN = PPS_Loading,
		PPS_PrepareForRecognition,
		PPS_Analysis,
		PPS_Recognition,
		PPS_RECOGNITION = PPS_Recognition,
		PPS_RecognitionAndFormatting,
		PPS_Synthesis,
		PPS_Export
	}

	public enum FileExportFormatEnum { FEF_TextUnicodeDefaults = 0, FEF_PDF }

	public enum MultiProcessingModeEnum { MPM_Auto = 0, MPM_Sequential, MPM_Parallel }

	public enum LanguageCategoryEnum { LC_NATURAL = 0, LC_EXTENSION }

	public enum DictionaryTypeEnum { DT_StandardDictionary = 0, DT_UserDictionary }

	public enum LanguageIdEnum { LI_Neutral = 0, LI_EnglishUnitedStates = 1033 }
}
