// Part of the stand-in for the OCR engine (namespace FREngine): export of a recognized document. Text is
// written from the pages' layouts; a PDF is made by tesseract's PDF renderer from the page pictures the PDF
// export parameters ask for (PdfExport.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FREngine
{
	public partial class FRDocument
	{
		public void Export(string fileName, FileExportFormatEnum format, object exportParams)
		{
			string path = Paths.ExportTarget(fileName);
			switch (format)
			{
				case FileExportFormatEnum.FEF_TextUnicodeDefaults:
					File.WriteAllText(path, string.Join(Environment.NewLine + Environment.NewLine, pages.Items.Select(p => p.PlainText)), Encoding.Unicode);
					break;
				case FileExportFormatEnum.FEF_PDF:
					ExportPdf(path, exportParams);
					break;
				default:
					throw new NotSupportedException("The export format " + format + " is not supported.");
			}
			foreach (FRPage page in pages.Items)
				RaisePageProcessed(page.Index, PageProcessingStageEnum.PPS_Export);
		}

		private void ExportPdf(string path, object exportParams)
		{
			if (pages.Count == 0)
				throw new InvalidOperationException("The document has no pages to export.");
			// The page pictures as the parameters say; tesseract takes the resolution of the first.
			PDFExportParams pdfParams = exportParams as PDFExportParams ?? new PDFExportParams();
			List<string> pictures = new List<string>();
			float dpi = 0, pageDpi;
			foreach (FRPage page in pages.Items)
			{
				pictures.Add(pdfParams.PagePicture(page, Folder, out pageDpi));
				dpi = dpi == 0 ? pageDpi : dpi;
				if (RaiseProgress(pictures.Count * 100 / pages.Count))
					throw new OperationCanceledException("The operation was cancelled.");
			}
			string list = Path.Combine(Folder, "pages.txt");
			File.WriteAllLines(list, pictures);
			string outBase = path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? path.Substring(0, path.Length - 4) : path;
			TextLanguage language = pages.Items.Select(p => p.Language).FirstOrDefault(l => l != null) ?? new RecognizerParams().TextLanguage;
			Tesseract.Run(Tesseract.Quote(list) + " " + Tesseract.Quote(outBase) + " -l " + language.TesseractLanguages
				+ " --dpi " + (int)Math.Round(dpi) + " " + pdfParams.RendererOptions + " pdf", null);
			if (outBase + ".pdf" != path)
				File.Move(outBase + ".pdf", path);
		}
	}

	public partial class FRPage
	{
		/// <summary>The recognized text of the page: paragraphs on lines of their own, blocks apart.</summary>
		internal string PlainText
		{
			get
			{
				StringBuilder text = new StringBuilder();
				for (int b = 0; b < layout.Blocks.Count; b++)
				{
					Block block = layout.Blocks[b];
					if (block.Type != BlockTypeEnum.BT_Text)
						continue;
					Paragraphs paragraphs = block.GetAsTextBlock().Text.Paragraphs;
					for (int i = 0; i < paragraphs.Count; i++)
						text.AppendLine(paragraphs[i].Text);
					text.AppendLine();
				}
				return text.ToString().TrimEnd();
			}
		}
	}
}
