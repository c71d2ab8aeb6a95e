// Stand-in for the layout objects of the OCR engine's COM type library (namespace FREngine): what
// recognition found on a page, built from tesseract's output.
using System;
using System.Collections.Generic;

namespace FREngine
{
	public partial class Layout
	{
		private readonly LayoutBlocks blocks = new LayoutBlocks();

		public LayoutBlocks Blocks
		{
			get { return blocks; }
		}
	}

	public partial class LayoutBlocks : ItemList<Block>
	{
	}

	public partial class Block
	{
		private readonly Text text;
		private readonly TableBlock table;

		internal Block(BlockTypeEnum type, int[] box, Text text)
		{
			Type = type;
			this.text = text;
			if (box != null && box.Length >= 4)
			{
				Left = box[0];
				Top = box[1];
				Right = box[2];
				Bottom = box[3];
			}
		}

		internal Block(TableBlock table)
		{
			Type = BlockTypeEnum.BT_Table;
			this.table = table;
		}

		public BlockTypeEnum Type { get; private set; }

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }

		public TextBlock GetAsTextBlock()
		{
			if (Type != BlockTypeEnum.BT_Text)
				throw new InvalidOperationException("The block is not a text block.");
			return new TextBlock(text);
		}

		public TableBlock GetAsTableBlock()
		{
			if (Type != BlockTypeEnum.BT_Table)
				throw new InvalidOperationException("The block is not a table block.");
			return table;
		}
	}

	public partial class TextBlock
	{
		private readonly Text text;

		internal TextBlock(Text text)
		{
			this.text = text;
		}

		public Text Text
		{
			get { return text; }
		}
	}

	/// <summary>A table of cells, each holding a block. tesseract finds no tables, so only a program's own layout has one.</summary>
	public partial class TableBlock
	{
		private readonly TableCells cells = new TableCells();

		public TableCells Cells
		{
			get { return cells; }
		}
	}

	public partial class TableCells : ItemList<TableCell>
	{
	}

	public partial class TableCell
	{
		internal TableCell(Block block)
		{
			Block = block;
		}

		public Block Block { get; private set; }
	}

	public partial class Text
	{
		private readonly Paragraphs paragraphs = new Paragraphs();

		public Paragraphs Paragraphs
		{
			get { return paragraphs; }
		}
	}

	public partial class Paragraphs : ItemList<Paragraph>
	{
	}

	public partial class Paragraph
	{
		private readonly Words words = new Words();
		private readonly List<double> confidences;
		private readonly List<CharRect> rects;

		/// <summary>The text is the words joined by single spaces; each character has a confidence and a box.</summary>
		internal Paragraph(string text, IEnumerable<Word> words, List<double> confidences, List<CharRect> rects)
		{
			Text = text;
			foreach (Word w in words)
				this.words.Add(w);
			this.confidences = confidences;
			this.rects = rects;
		}

		public string Text { get; private set; }

		public Words Words
		{
			get { return words; }
		}

		public void GetCharParams(int position, CharParams charParams)
		{
			if (position < 0 || position >= Text.Length)
				throw new ArgumentOutOfRangeException("position");
			charParams.IsSuspicious = Text[position] != ' ' && confidences[position] < Tesseract.SuspiciousConfidence;
			CharRect r = rects[position];
			charParams.Left = r == null ? 0 : r.Left;
			charParams.Top = r == null ? 0 : r.Top;
			charParams.Right = r == null ? 0 : r.Right;
			charParams.Bottom = r == null ? 0 : r.Bottom;
		}
	}

	public partial class Words : ItemList<Word>
	{
	}

	public partial class Word
	{
		private readonly TextLanguage language;

		internal Word(string text, TextLanguage language)
		{
			Text = text;
			this.language = language;
		}

		public string Text { get; private set; }

		/// <summary>Looked up in the dictionaries of the language the word was recognized with.</summary>
		public bool IsWordFromDictionary
		{
			get { return language.IsWordFromDictionary(Text); }
		}
	}

	public partial class CharParams
	{
		public bool IsSuspicious { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}
}
