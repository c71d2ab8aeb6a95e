/*
 * Runs a one-window desktop sample. Clicking Go loads the engine, recognizes one sample image and
 * fills five labels with counts taken from the recognized text. ProcessImage walks pages, layout
 * blocks, table cells, paragraphs, characters and words through a chain of CalculateStatistics
 * methods that add into five integer fields shared by the form. ClearStatistics runs before that
 * walk and displayStatistics after it. The engine is loaded and unloaded around each click, and a
 * static default instance is the form handed to Application.Run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RecognizedTextProcessing
{
	internal class RecognizedTextProcessingForm
		: System.Windows.Forms.Form
	{
		#region Default Instance
		
		/// <summary>
		/// Lazily created shared instance; the flag tells the constructor that it is being run by
		/// the DefInstance getter.
		/// </summary>
		private static RecognizedTextProcessingForm m_vb6FormDefInstance;
		private static bool m_InitializingDefInstance;
		public static RecognizedTextProcessingForm DefInstance
		{
			get
			{
				// A disposed instance is replaced, so a closed form can be obtained again through
				// DefInstance.
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = new RecognizedTextProcessingForm();
					m_InitializingDefInstance = false;
				}
				return m_vb6FormDefInstance;
			}
			set
			{
				m_vb6FormDefInstance = value;
			}
		}
		#endregion
		[STAThread]
		public static void Main()
		{
			// Starts the message loop on the default instance; STAThread gives the UI thread the
			// single-threaded apartment that Windows Forms and the COM engine objects use.
			System.Windows.Forms.Application.Run(DefInstance);
		}
        public RecognizedTextProcessingForm()
            : base()
        {
            // The first instance becomes the default when it is built by DefInstance or when this
            // type holds the assembly's entry point; a later instance made with new leaves the
            // default unchanged.
            if (m_vb6FormDefInstance == null)
            {
                if (m_InitializingDefInstance)
                {
                    m_vb6FormDefInstance = this;
                }
                else
                {
                    try
                    {
                        if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == GetType())
                        {
                            m_vb6FormDefInstance = this;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the reflection check, such as a null EntryPoint, is
                        // recorded and cleared in the Visual Basic error state so construction
                        // still completes.
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();

                    }
                }
            }
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button _Go;
        public virtual System.Windows.Forms.Button Go
        {
            get
            {
                return _Go;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Replacing the button moves the Click handler. The delegate equals the one added
                // earlier, so -= detaches it from the old button before it is attached to the new
                // one, and Synchronized locks the form during the swap.
                EventHandler eventHandler = Go_Click;
                if (_Go != null)
                {
                    _Go.Click -= eventHandler;
                }
                _Go = value;
                if (_Go != null)
                {
                    _Go.Click += eventHandler;
                }
            }
        }
        private System.Windows.Forms.Label _Description;

        public virtual System.Windows.Forms.Label Description
        {
            get
            {
                return _Description;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Description = value;
            }
        }
        private System.Windows.Forms.StatusBar _Status;

        internal virtual System.Windows.Forms.StatusBar Status
        {
            get
            {
                return _Status;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Status = value;
            }
        }
        private System.Windows.Forms.GroupBox _groupBox1;

        internal virtual System.Windows.Forms.GroupBox groupBox1
        {
            get
            {
                return _groupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _groupBox1 = value;
            }
        }
        private System.Windows.Forms.Label _labelAllWords;

        internal virtual System.Windows.Forms.Label labelAllWords
        {
            get
            {
                return _labelAllWords;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelAllWords = value;
            }
        }
        private System.Windows.Forms.Label _labelAllSymbols;

        internal virtual System.Windows.Forms.Label labelAllSymbols
        {
            get
            {
                return _labelAllSymbols;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelAllSymbols = value;
            }
        }
        private System.Windows.Forms.Label _labelNotDictionaryWords;

        internal virtual System.Windows.Forms.Label labelNotDictionaryWords
        {
            get
            {
                return _labelNotDictionaryWords;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelNotDictionaryWords = value;
            }
        }
        private System.Windows.Forms.Label _labelSuspiciosSymbols;

        internal virtual System.Windows.Forms.Label labelSuspiciosSymbols
        {
            get
            {
                return _labelSuspiciosSymbols;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelSuspiciosSymbols = value;
            }
        }
        private System.Windows.Forms.Label _labelUnrecognizedSymbols;

        internal virtual System.Windows.Forms.Label labelUnrecognizedSymbols
        {
            get
            {
                return _labelUnrecognizedSymbols;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelUnrecognizedSymbols = value;
            }
        }
        private System.Windows.Forms.Button _CloseButton;

        internal virtual System.Windows.Forms.Button CloseButton
        {
            get
            {
                return _CloseButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same handler swap as Go, wiring Close_Click to the new button.
                EventHandler eventHandler = Close_Click;
                if (_CloseButton != null)
                {
                    _CloseButton.Click -= eventHandler;
                }
                _CloseButton = value;
                if (_CloseButton != null)
                {
                    _CloseButton.Click += eventHandler;
                }
            }
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.Go = new System.Windows.Forms.Button();
			this.Description = new System.Windows.Forms.Label();
			this.Status = new System.Windows.Forms.StatusBar();
			this.CloseButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelAllWords = new System.Windows.Forms.Label();
			this.labelAllSymbols = new System.Windows.Forms.Label();
			this.labelNotDictionaryWords = new System.Windows.Forms.Label();
			this.labelSuspiciosSymbols = new System.Windows.Forms.Label();
			this.labelUnrecognizedSymbols = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//Go
			//
			this.Go.BackColor = System.Drawing.SystemColors.Control;
			this.Go.Cursor = System.Windows.Forms.Cursors.Default;
			this.Go.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Go.Location = new System.Drawing.Point(184, 9);
			this.Go.Name = "Go";
			this.Go.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Go.Size = new System.Drawing.Size(93, 27);
			this.Go.TabIndex = 0;
			this.Go.Text = "Go";
			//
			//Description
			//
			this.Description.BackColor = System.Drawing.SystemColors.Control;
			this.Description.Cursor = System.Windows.Forms.Cursors.Default;
			this.Description.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Description.Location = new System.Drawing.Point(8, 9);
			this.Description.Name = "Description";
			this.Description.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Description.Size = new System.Drawing.Size(160, 55);
			this.Description.TabIndex = 2;
			this.Description.Text = "Click Go to\r\n1. Open image file Demo.tif\r\n2. Read it\r\n3. Calculate statistics";
			//
			//Status
			//
			this.Status.Location = new System.Drawing.Point(0, 223);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(288, 22);
			this.Status.TabIndex = 3;
			//
			//CloseButton
			//
			this.CloseButton.Location = new System.Drawing.Point(184, 42);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(93, 27);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "Exit";
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.labelAllWords);
			this.groupBox1.Controls.Add(this.labelAllSymbols);
			this.groupBox1.Controls.Add(this.labelNotDictionaryWords);
			this.groupBox1.Controls.Add(this.labelSuspiciosSymbols);
			this.groupBox1.Controls.Add(this.labelUnrecognizedSymbols);
			this.groupBox1.Location = new System.Drawing.Point(8, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 136);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Results:";
			//
			//labelAllWords
			//
			this.labelAllWords.Location = new System.Drawing.Point(8, 87);
			this.labelAllWords.Name = "labelAllWords";
			this.labelAllWords.Size = new System.Drawing.Size(256, 23);
			this.labelAllWords.TabIndex = 0;
			this.labelAllWords.Text = "All words";
			//
			//labelAllSymbols
			//
			this.labelAllSymbols.Location = new System.Drawing.Point(8, 16);
			this.labelAllSymbols.Name = "labelAllSymbols";
			this.labelAllSymbols.Size = new System.Drawing.Size(256, 23);
			this.labelAllSymbols.TabIndex = 1;
			this.labelAllSymbols.Text = "All symbols";
			//
			//labelNotDictionaryWords
			//
			this.labelNotDictionaryWords.Location = new System.Drawing.Point(8, 110);
			this.labelNotDictionaryWords.Name = "labelNotDictionaryWords";
			this.labelNotDictionaryWords.Size = new System.Drawing.Size(256, 24);
			this.labelNotDictionaryWords.TabIndex = 15;
			this.labelNotDictionaryWords.Text = "Non-dictionary words";
			//
			//labelSuspiciosSymbols
			//
			this.labelSuspiciosSymbols.Location = new System.Drawing.Point(8, 39);
			this.labelSuspiciosSymbols.Name = "labelSuspiciosSymbols";
			this.labelSuspiciosSymbols.Size = new System.Drawing.Size(256, 24);
			this.labelSuspiciosSymbols.TabIndex = 11;
			this.labelSuspiciosSymbols.Text = "Suspicious symbols:";
			//
			//labelUnrecognizedSymbols
			//
			this.labelUnrecognizedSymbols.Location = new System.Drawing.Point(8, 63);
			this.labelUnrecognizedSymbols.Name = "labelUnrecognizedSymbols";
			this.labelUnrecognizedSymbols.Size = new System.Drawing.Size(256, 24);
			this.labelUnrecognizedSymbols.TabIndex = 12;
			this.labelUnrecognizedSymbols.Text = "Unrecognized symbols";
			this.AcceptButton = Go;
			//
			//RecognizedTextProcessingForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 245);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.Go);
			this.Controls.Add(this.Description);
			this.Location = new System.Drawing.Point(5, 25);
			this.Name = "RecognizedTextProcessingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RecognizedTextProcessing";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs one recognition pass and refreshes the statistics. Errors are shown in a message
		/// box here, so they never reach Go_Click, and the document is closed in every case.
		/// </summary>
		private void ProcessImage()
		{
			FREngine.FRDocument document;

			FREngine.Layout layout;
			int i;

			document = FREngineLoader.Engine.CreateFRDocument();
			try
			{
				DisplayMessage(("Loading image..."));
				// The path is the samples folder read from the registry joined with the relative
				// image path.
				document.AddImageFile(System.IO.Path.Combine(VBSamplesConfig.GetSamplesFolder(), "SampleImages\\Demo.tif"), null, null);

				DisplayMessage(("Recognizing..."));
				document.Process(null);

				DisplayMessage(("Calculating statistics..."));
				// Counters are reset once before the page loop because each page adds to them;
				// e.g. two pages give i = 0 and 1, and the totals cover both.
				ClearStatistics();

				for (i = 0; i <= document.Pages.Count - 1; i++)
				{
					layout = document.Pages[i].Layout;

					CalculateStatisticsForLayout(layout);
				}

				displayStatistics();
			}
			catch (Exception e)
			{
				Microsoft.VisualBasic.Interaction.MsgBox(e.Message);
			}
			finally
			{
				document.Close();
			}
		}

		/// <summary>
		/// Go stays disabled while a run is in progress so a second click cannot start another. The
		/// profile and window settings need Engine, so they come after LoadFREngine.
		/// </summary>
		private void Go_Click(Object eventSender, EventArgs eventArgs)
		{
			Go.Enabled = false;

			try
			{
				this.DisplayMessage("Initializing Engine...");
				FREngineLoader.LoadFREngine();
				this.DisplayMessage("Loading predefined profile for Engine...");
				FREngineLoader.Engine.LoadPredefinedProfile("Default");
				FREngineLoader.Engine.ParentWindow = this.Handle.ToInt64();
				FREngineLoader.Engine.ApplicationTitle = Text;
				this.ProcessImage();
			}
			catch (Exception ex)
			{
				Microsoft.VisualBasic.Interaction.MsgBox(ex.Message);
			}
			finally
			{
				this.DisplayMessage("Deinitializing Engine...");
				// Runs even when loading failed; UnloadFREngine returns at once when Engine is
				// null.
				FREngineLoader.UnloadFREngine();
				this.DisplayMessage("");
			}
			this.Go.Enabled = true;
		}

		private void DisplayMessage(string text)
		{
			Status.Text = text;
			// Refresh repaints the status bar immediately, because this work keeps the UI thread
			// busy and no paint message is handled until the handler returns.
			Status.Refresh();
		}

		private void Close_Click(System.Object sender, System.EventArgs e)
		{
			// Ends the whole application through the Visual Basic runtime rather than closing only
			// this form.
			Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
		}

		/// <summary>
		/// Running totals for the current pass, written by the CalculateStatistics methods and read
		/// by displayStatistics.
		/// </summary>
		int SuspiciousSymbolsCount;
		int UnrecognizedSymbolsCount;
		int AllSymbolsCount;
		int AllWordsCount;
		int NotDictionaryWordsCount;

		private void ClearStatistics()
		{
			SuspiciousSymbolsCount = 0;
			UnrecognizedSymbolsCount = 0;
			AllSymbolsCount = 0;
			AllWordsCount = 0;
			NotDictionaryWordsCount = 0;
		}

		private void CalculateStatisticsForLayout(FREngine.Layout Layout)
		{
			FREngine.LayoutBlocks blocks;
			int i;
			FREngine.Block block;

			blocks = Layout.Blocks;

			for (i = 0; i <= blocks.Count - 1; i++)
			{
				// Each block is dispatched by its type; blocks that are neither text nor table add
				// nothing.
				block = (FREngine.Block)blocks[i];
					CalculateStatisticsForBlock(block);
			}
		}

		private void CalculateStatisticsForBlock(FREngine.Block Block)
		{
			if (Block.Type == FREngine.BlockTypeEnum.BT_Text)
				CalculateStatisticsForTextBlock(Block.GetAsTextBlock());
			else if (Block.Type == FREngine.BlockTypeEnum.BT_Table)
				CalculateStatisticsForTableBlock(Block.GetAsTableBlock());
		}

		private void CalculateStatisticsForTextBlock(FREngine.TextBlock TextBlockProperties)
		{
			CalculateStatisticsForText(TextBlockProperties.Text);
		}

		private void CalculateStatisticsForTableBlock(FREngine.TableBlock TableBlockProperties)
		{
			int i;

			// Each cell holds its own block, which goes back through CalculateStatisticsForBlock,
			// so text inside cells and nested tables is counted too.
			for (i = 0; i <= TableBlockProperties.Cells.Count - 1; i++)
				CalculateStatisticsForBlock(TableBlockProperties.Cells[i].Block);
		}

		private void CalculateStatisticsForText(FREngine.Text Text)
		{
			FREngine.Paragraphs paragraphs;
			int i;

			paragraphs = Text.Paragraphs;
			for (i = 0; i <= paragraphs.Count - 1; i++)
				CalculateStatisticsForParagraph(paragraphs[i]);
		}

		private void CalculateStatisticsForParagraph(FREngine.Paragraph Paragraph)
		{
                CalculateCharStatisticsForParagraph(Paragraph);
                CalculateWordStatisticsForParagraph(Paragraph);
		}

		private void CalculateCharStatisticsForParagraph(FREngine.Paragraph Paragraph)
		{
			int charIndex;

			for (charIndex = 0; charIndex <= Paragraph.Text.Length - 1; charIndex++)
				CalculateStatisticsForChar(Paragraph, charIndex);
		}

		private void CalculateStatisticsForChar(FREngine.Paragraph Paragraph, int CharIndex)
		{
			FREngine.CharParams CharParams;

			// A new CharParams is created for every character and filled by GetCharParams for that
			// index.
			CharParams = FREngineLoader.Engine.CreateCharParams();
			Paragraph.GetCharParams(CharIndex, CharParams);
			if (CharParams.IsSuspicious)
				SuspiciousSymbolsCount++;

			// The three tests are independent, so one character can count as suspicious,
			// unrecognized and as a symbol at once.
			if (IsUnrecognizedSymbol(Paragraph.Text[CharIndex]))
				UnrecognizedSymbolsCount ++;

			// Mid is 1-based, so CharIndex + 1 reads the same character as Text[CharIndex]. Spaces
			// are left out of the symbol total, e.g. "a b" adds 2.
			if (Microsoft.VisualBasic.Strings.Mid(Paragraph.Text, CharIndex + 1, 1) != " ")
				AllSymbolsCount ++;
		}

		private void CalculateWordStatisticsForParagraph(FREngine.Paragraph Paragraph)
		{
			int i;

			// Every word adds to the total, and words not found in the dictionary are also counted
			// separately below.
			AllWordsCount += Paragraph.Words.Count;

			for (i = 0; i <= Paragraph.Words.Count - 1; i++)
			{
				if (!Paragraph.Words[i].IsWordFromDictionary)
					NotDictionaryWordsCount ++;
			}
		}

        private bool IsUnrecognizedSymbol(char symbol)
        {
            // Compares against the character with code 94.
            return symbol == Microsoft.VisualBasic.Strings.ChrW(94);
        }

		private void displayStatistics()
		{
			// Counts are formatted with the current culture.
			labelAllSymbols.Text = "All symbols: " + AllSymbolsCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
			labelSuspiciosSymbols.Text = "Suspicious symbols: " + SuspiciousSymbolsCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
			labelUnrecognizedSymbols.Text = "Unrecognized symbols: " + UnrecognizedSymbolsCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
			labelAllWords.Text = "All words: " + AllWordsCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
			labelNotDictionaryWords.Text = "Non-dictionary words: " + NotDictionaryWordsCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}
	}
}
