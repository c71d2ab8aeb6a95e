// Part of the stand-in for the OCR engine (namespace FREngine): the export of one recognized page, as the
// batch recognition sample (006) writes the text of each page the batch processor hands back.
using System;
using System.IO;
using System.Text;

namespace FREngine
{
	public partial class FRPage
	{
		/// <summary>Writes the recognized text of this page; the stand-in exports text only.</summary>
		public void Export(string fileName, FileExportFormatEnum format, object exportParams)
		{
			if (format != FileExportFormatEnum.FEF_TextUnicodeDefaults)
				throw new NotSupportedException("The export format " + format + " is not supported for a page.");
			File.WriteAllText(Paths.ExportTarget(fileName), PlainText, Encoding.Unicode);
		}
	}
}
