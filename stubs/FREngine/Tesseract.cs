// Part of the stand-in for the OCR engine (namespace FREngine): runs Debian's tesseract on a page image and
// turns its hOCR output (blocks, paragraphs, lines, words, character boxes and confidences) into a layout.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace FREngine
{
	internal static class Tesseract
	{
		/// <summary>A character whose confidence, or whose word's, is below this is suspicious.</summary>
		internal const double SuspiciousConfidence = 60;

		internal static readonly char[] Punctuation = ".,;:!?\"'()[]{}<>«»“”‘’-–—/\\*".ToCharArray();

		private static HashSet<string> installed;

		internal static HashSet<string> InstalledLanguages()
		{
			if (installed == null)
			{
				string output;
				try
				{
					output = Run("--list-langs", null);
				}
				catch (Exception)
				{
					output = "";
				}
				installed = new HashSet<string>(output.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("List of")));
			}
			return installed;
		}

		/// <summary>Recognizes one page image and builds its layout.</summary>
		internal static Layout Recognize(string imagePath, TextLanguage language)
		{
			string outBase = Path.Combine(Path.GetDirectoryName(imagePath), Path.GetFileNameWithoutExtension(imagePath) + "-" + Guid.NewGuid().ToString("N"));
			Run(Quote(imagePath) + " " + Quote(outBase) + " -l " + language.TesseractLanguages + " -c hocr_char_boxes=1 hocr", null);
			string hocr = outBase + ".hocr";
			try
			{
				return ParseHocr(File.ReadAllText(hocr), language);
			}
			finally
			{
				File.Delete(hocr);
			}
		}

		internal static string Quote(string s)
		{
			return "\"" + s.Replace("\"", "\\\"") + "\"";
		}

		/// <summary>Runs tesseract with one thread, so that the processes started at once are what sets the parallelism.</summary>
		internal static string Run(string arguments, string workingFolder)
		{
			return RunProgram("tesseract", arguments, workingFolder, "Recognition failed: ");
		}

		/// <summary>Runs a program with one thread and returns its output; when it fails, throws the failure text with its error output.</summary>
		internal static string RunProgram(string program, string arguments, string workingFolder, string failure)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				CreateNoWindow = true,
			};
			if (workingFolder != null)
				info.WorkingDirectory = workingFolder;
			info.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
			using (Process process = Process.Start(info))
			{
				System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new Exception(failure + error.Result.Trim());
				return output;
			}
		}

		internal static Layout ParseHocr(string hocr, TextLanguage language)
		{
			XmlDocument xml = new XmlDocument { XmlResolver = null };
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
			using (XmlReader reader = XmlReader.Create(new StringReader(hocr), settings))
				xml.Load(reader);

			Layout layout = new Layout();
			foreach (XmlElement area in Elements(xml.DocumentElement, "ocr_carea", "ocr_photo", "ocr_separator"))
			{
				string cls = area.GetAttribute("class");
				BlockTypeEnum type = cls == "ocr_carea" ? BlockTypeEnum.BT_Text : cls == "ocr_photo" ? BlockTypeEnum.BT_Picture : BlockTypeEnum.BT_Separator;
				Text text = new Text();
				foreach (XmlElement par in Elements(area, "ocr_par"))
				{
					List<Word> words = new List<Word>();
					List<double> confidences = new List<double>();
					List<CharRect> rects = new List<CharRect>();
					foreach (XmlElement line in Elements(par, "ocr_line", "ocr_textfloat", "ocr_header", "ocr_caption"))
					{
						foreach (XmlElement w in Elements(line, "ocrx_word"))
						{
							Word word = ParseWord(w, language, confidences, rects);
							if (word == null)
								continue;
							if (words.Count > 0)
							{
								confidences.Add(100);
								rects.Add(null);
							}
							words.Add(word);
						}
					}
					if (words.Count > 0)
						text.Paragraphs.Add(new Paragraph(string.Join(" ", words.Select(x => x.Text)), words, confidences, rects));
				}
				if (type != BlockTypeEnum.BT_Text || text.Paragraphs.Count > 0)
					layout.Blocks.Add(new Block(type, BBox(area.GetAttribute("title")), text));
			}
			return layout;
		}

		private static Word ParseWord(XmlElement w, TextLanguage language, List<double> confidences, List<CharRect> rects)
		{
			string title = w.GetAttribute("title");
			double wordConf = Number(title, "x_wconf") ?? 0;
			List<XmlElement> chars = Elements(w, "ocrx_cinfo").ToList();
			string text;
			int before = confidences.Count;
			if (chars.Count > 0)
			{
				text = "";
				foreach (XmlElement c in chars)
				{
					string charTitle = c.GetAttribute("title");
					int[] box = Numbers(charTitle, "x_bboxes");
					// tesseract gives high character confidences even in words it reads with low confidence, so a
					// character counts with the lower of its own and its word's.
					double conf = Math.Min(Number(charTitle, "x_conf") ?? wordConf, wordConf);
					foreach (char ch in c.InnerText)
					{
						text += ch;
						confidences.Add(conf);
						rects.Add(box != null && box.Length >= 4 ? new CharRect(box[0], box[1], box[2], box[3]) : null);
					}
				}
			}
			else
			{
				text = w.InnerText.Trim();
				int[] box = BBox(title);
				foreach (char ch in text)
				{
					confidences.Add(wordConf);
					rects.Add(box != null ? new CharRect(box[0], box[1], box[2], box[3]) : null);
				}
			}
			if (text.Trim().Length == 0)
			{
				confidences.RemoveRange(before, confidences.Count - before);
				rects.RemoveRange(before, rects.Count - before);
				return null;
			}
			return new Word(text, language);
		}

		private static IEnumerable<XmlElement> Elements(XmlNode root, params string[] classes)
		{
			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null)
					continue;
				if (classes.Contains(e.GetAttribute("class")))
					yield return e;
				else
					foreach (XmlElement inner in Elements(e, classes))
						yield return inner;
			}
		}

		private static int[] BBox(string title)
		{
			return Numbers(title, "bbox");
		}

		private static int[] Numbers(string title, string key)
		{
			Match m = Regex.Match(title ?? "", @"(?:^|;)\s*" + key + @"((?:\s+-?\d+)+)");
			if (!m.Success)
				return null;
			return m.Groups[1].Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
		}

		private static double? Number(string title, string key)
		{
			Match m = Regex.Match(title ?? "", @"(?:^|;)\s*" + key + @"\s+(-?[\d.]+)");
			if (!m.Success)
				return null;
			return double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
		}
	}

	internal class CharRect
	{
		internal CharRect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		internal int Left, Top, Right, Bottom;
	}
}
