// Part of the stand-in for the OCR engine (namespace FREngine): the PDF export parameters and their
// enumerations, and the synthesis step before an export. The export itself is FRDocument.Export
// (Export.cs): the parameters decide the page pictures handed to tesseract's PDF renderer (resolution,
// colour, lossless or JPEG of some quality, which the renderer embeds as they are) and whether it writes
// a text layer.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace FREngine
{
	public enum PDFExportScenarioEnum { PES_MaxQuality = 0, PES_MinSize, PES_Balanced, PES_MaxSpeed }

	public enum PDFExportModeEnum { PEM_TextAndImages = 0, PEM_ImageOnText, PEM_ImageOnly }

	public enum PictureColorityModeEnum { PCM_Colority = 0, PCM_Grayscale }

	public enum PDFResolutionTypeEnum { PRT_DesiredPictureRes = 0, PRT_ExactPictureRes, PRT_SourcePictureRes }

	public enum PDFMRCModeEnum { PMRC_Auto = 0, PMRC_Always, PMRC_Disabled }

	public enum PDFAComplianceModeEnum { PACM_None = 0, PACM_A1a, PACM_A1b, PACM_A2a, PACM_A2u, PACM_A3a, PACM_A3u }

	public partial class Engine
	{
		public PDFExportParams CreatePDFExportParams()
		{
			return new PDFExportParams();
		}
	}

	/// <summary>
	/// The scenario sets how the pictures are stored: MaxQuality lossless (PNG), Balanced as JPEG of
	/// quality 40, MinSize as gray JPEG of quality 30 at half the resolution, MaxSpeed as the page picture
	/// is (lossless, with no resampling or colour change). The others resample the picture to Resolution
	/// (Desired: only down, Exact: always, Source: never) and make it gray for PCM_Grayscale.
	/// PEM_ImageOnly writes no text layer; the other modes put the picture over the recognized text.
	/// MRC and PDF/A modes are kept; the stand-in writes neither.
	/// </summary>
	public partial class PDFExportParams
	{
		public PDFExportScenarioEnum Scenario { get; set; }

		public PDFExportModeEnum TextExportMode { get; set; }

		public PictureColorityModeEnum Colority { get; set; }

		public int Resolution { get; set; }

		public PDFResolutionTypeEnum ResolutionType { get; set; }

		public PDFMRCModeEnum MRCMode { get; set; }

		public PDFAComplianceModeEnum PDFAComplianceMode { get; set; }

		/// <summary>Tesseract's options for the renderer: for image only, a text line height no line has, so no text is found.</summary>
		internal string RendererOptions
		{
			get { return TextExportMode == PDFExportModeEnum.PEM_ImageOnly ? "-c textord_min_xheight=100000" : ""; }
		}

		/// <summary>Writes the picture of a page as this export puts it into the PDF; gives its path and resolution.</summary>
		internal string PagePicture(FRPage page, string folder, out float dpi)
		{
			dpi = page.Resolution;
			if (Scenario == PDFExportScenarioEnum.PES_MaxSpeed)
				return page.ImagePath;
			float scale = 1;
			if (Resolution > 0 && (ResolutionType == PDFResolutionTypeEnum.PRT_ExactPictureRes
				|| ResolutionType == PDFResolutionTypeEnum.PRT_DesiredPictureRes && Resolution < dpi))
				scale = Resolution / dpi;
			if (Scenario == PDFExportScenarioEnum.PES_MinSize)
				scale /= 2;
			dpi *= scale;
			int quality = Scenario == PDFExportScenarioEnum.PES_Balanced ? 40 : Scenario == PDFExportScenarioEnum.PES_MinSize ? 30 : 0;
			string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + (quality == 0 ? ".png" : ".jpg"));
			using (Image pageImage = Image.FromFile(page.ImagePath))
			using (Bitmap picture = new Bitmap(Math.Max(1, (int)(page.Width * scale)), Math.Max(1, (int)(page.Height * scale)), PixelFormat.Format24bppRgb))
			{
				using (Graphics graphics = Graphics.FromImage(picture))
				using (ImageAttributes attributes = new ImageAttributes())
				{
					if (Colority == PictureColorityModeEnum.PCM_Grayscale || Scenario == PDFExportScenarioEnum.PES_MinSize)
					{
						// Each of red, green and blue becomes the luminance of the three.
						attributes.SetColorMatrix(new ColorMatrix(new[] { new[] { 0.299f, 0.299f, 0.299f, 0, 0 }, new[] { 0.587f, 0.587f, 0.587f, 0, 0 },
							new[] { 0.114f, 0.114f, 0.114f, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } }));
					}
					graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
					graphics.DrawImage(pageImage, new Rectangle(0, 0, picture.Width, picture.Height), 0, 0, page.Width, page.Height, GraphicsUnit.Pixel, attributes);
				}
				if (quality == 0)
				{
					picture.Save(path, ImageFormat.Png);
					return path;
				}
				using (EncoderParameters jpegQuality = new EncoderParameters(1))
				{
					jpegQuality.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
					picture.Save(path, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), jpegQuality);
				}
			}
			return path;
		}
	}

	public partial class FRDocument
	{
		/// <summary>
		/// Synthesis works on recognized pages. The stand-in's layouts are complete after recognition, so it
		/// checks that each page is recognized and reports it as synthesized.
		/// </summary>
		public void Synthesize(object synthesisParams)
		{
			foreach (FRPage page in pages.Items)
			{
				if (page.Language == null)
					throw new InvalidOperationException("Page " + (page.Index + 1) + " is not recognized: it cannot be synthesized.");
				RaisePageProcessed(page.Index, PageProcessingStageEnum.PPS_Synthesis);
				if (RaiseProgress((page.Index + 1) * 100 / pages.Count))
					throw new OperationCanceledException("The operation was cancelled.");
			}
		}
	}
}
