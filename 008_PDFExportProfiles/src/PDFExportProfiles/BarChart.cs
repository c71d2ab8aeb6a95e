using System;
using System.Drawing;
using Sample;

namespace PDFExportProfiles
{
	/// <summary>
	/// Draws the results of a run as a bar chart for the form's picture boxes: one bar per result,
	/// in the order of the results (the source image first, then the scenarios).
	/// </summary>
	public class BarChart
	{
		// The bars stand 80 pixels apart against the right edge, so the last four stand above the
		// form's four "Open file" links.
		private const int barPitch = 80;
		private const int rightMargin = 16;
		private static readonly Color[] colors = { Color.Gray, Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange };

		/// <summary>
		/// Bars of the file sizes in kilobytes.
		/// </summary>
		public Image DrawSize(int width, int height, TestItem[] results, Font font)
		{
			BarData[] bars = new BarData[results.Length];
			for (int i = 0; i < results.Length; i++)
				bars[i] = new BarData(label(results, i), results[i].size, colors[i % colors.Length]);
			return draw(width, height, bars, " KB", font);
		}

		/// <summary>
		/// Bars of the speeds in pages per minute.
		/// </summary>
		public Image DrawTime(int width, int height, TestItem[] results, Font font)
		{
			BarData[] bars = new BarData[results.Length];
			for (int i = 0; i < results.Length; i++)
				bars[i] = new BarData(label(results, i), results[i].value, colors[i % colors.Length]);
			return draw(width, height, bars, " ppm", font);
		}

		/// <summary>
		/// The first result is the source image; the others are named by their scenario without
		/// the "PES_" prefix.
		/// </summary>
		private static string label(TestItem[] results, int index)
		{
			return index == 0 ? "Source image" : results[index].scenario.ToString().Replace("PES_", "");
		}

		/// <summary>
		/// Bar heights are scaled to the largest value; each bar carries its value above it and its
		/// label below it.
		/// </summary>
		private static Image draw(int width, int height, BarData[] bars, string unit, Font font)
		{
			Bitmap image = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(image))
			using (StringFormat centered = new StringFormat())
			{
				centered.Alignment = StringAlignment.Center;
				graphics.Clear(Color.White);
				decimal max = 0;
				foreach (BarData bar in bars)
					max = Math.Max(max, bar.Value);
				int top = font.Height * 2;
				int bottom = height - font.Height * 2;
				int left = width - rightMargin - bars.Length * barPitch;
				for (int i = 0; i < bars.Length; i++)
				{
					int x = left + i * barPitch;
					int barHeight = max == 0 ? 0 : (int)(bars[i].Value / max * (bottom - top));
					using (Brush brush = new SolidBrush(bars[i].Color))
						graphics.FillRectangle(brush, x + 12, bottom - barHeight, barPitch - 24, barHeight);
					graphics.DrawString(bars[i].Value + unit, font, Brushes.Black, new RectangleF(x, bottom - barHeight - font.Height, barPitch, font.Height), centered);
					graphics.DrawString(bars[i].Label, font, Brushes.Black, new RectangleF(x, bottom + 2, barPitch, font.Height * 2), centered);
				}
			}
			return image;
		}
	}
}
