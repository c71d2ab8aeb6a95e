/*
 * Shows a progress window for recognition runs, driven by events from an FREngine document. A
 * caller attaches a document with SetCurrentDocument and reports the current run and stage with
 * SetCurrentAction. The document's OnProgress and OnPageProcessed handlers then turn engine
 * progress into a percentage and a stage text. The percentage is only stored in a field, and the
 * timer copies it into the bar on each tick; stage text is posted to the form through BeginInvoke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading; 

namespace MultiProcessingRecognition
{
	public partial class ProgressBarForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label timerLabel;
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Run number set by SetCurrentAction; each run takes a 50-point slice of the bar, and any
		/// value above 0 makes the label show the recognition process count.
		/// </summary>
		private int testIndex = 0;
		private FREngine.PageProcessingStageEnum stage = FREngine.PageProcessingStageEnum.PPS_Loading;
		/// <summary>
		/// Set by the Cancel button and copied into the engine's ref flag on the next OnProgress
		/// call.
		/// </summary>
		private bool cancel = false;
		private int progressPercentage = 0;
		private int recognisedPagesCount = 0;

		private string openingImageDocument = "";
		private System.Windows.Forms.TextBox stageLabel;

		private System.DateTime timeStart = System.DateTime.Now;

	
		public ProgressBarForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.timerLabel = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.stageLabel = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 24);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(248, 23);
			this.progressBar.TabIndex = 0;
			// 
			// CancelBtn
			// 
			this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			
			this.CancelBtn.Location = new System.Drawing.Point(181, 56);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// timerLabel
			// 
			this.timerLabel.Location = new System.Drawing.Point(8, 56);
			this.timerLabel.Name = "timerLabel";
			this.timerLabel.Size = new System.Drawing.Size(167, 23);
			this.timerLabel.TabIndex = 3;
			this.timerLabel.Text = "timer";
			this.timerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// stageLabel
			// 
			this.stageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.stageLabel.Location = new System.Drawing.Point(8, 8);
			this.stageLabel.Name = "stageLabel";
			this.stageLabel.ReadOnly = true;
			this.stageLabel.Size = new System.Drawing.Size(248, 13);
			this.stageLabel.TabIndex = 4;
			this.stageLabel.Text = "stage";
			// 
			// ProgressBarForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 93);
			this.Controls.Add(this.stageLabel);
			this.Controls.Add(this.timerLabel);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressBarForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "   Performing measurements";
			this.Load += new System.EventHandler(this.ProgressBarForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private FREngine.FRDocument document = null;
		/// <summary>
		/// Kept so the same delegate instances can be removed again in unsubscribeDocument.
		/// </summary>
		private FREngine.DIFRDocumentEvents_OnProgressEventHandler onProgressHandler;
		private FREngine.DIFRDocumentEvents_OnPageProcessedEventHandler onPageProcessedEventHandler;

		/// <summary>
		/// Clears the page counter and moves both event subscriptions from the old document to the
		/// new one; passing null only detaches.
		/// </summary>
		public void SetCurrentDocument( FREngine.FRDocument document_ )
		{
			recognisedPagesCount = 0;

			if( document != null )
			{
				unsubscribeDocument();
			}
			document = document_;
			if( document != null )
			{
				subscribeDocument();
			}

		}

		private void subscribeDocument()
		{
			onProgressHandler = new FREngine.DIFRDocumentEvents_OnProgressEventHandler( document_OnProgress );
			document.OnProgress += onProgressHandler;
			onPageProcessedEventHandler = new FREngine.DIFRDocumentEvents_OnPageProcessedEventHandler( document_OnPageProcessed );
			document.OnPageProcessed += onPageProcessedEventHandler;
		}

		private void unsubscribeDocument()
		{
			if( document != null )
			{
				document.OnProgress -= onProgressHandler;
				document.OnPageProcessed -= onPageProcessedEventHandler;
				document = null;
			}
		}

		public void SetCurrentAction( int _testIndex, FREngine.PageProcessingStageEnum _stage )
		{
			stage = _stage;
			testIndex = _testIndex;
			updateStageLabel();
		}

		public void SetOpeningImageDocument( string openingDocumentName_ )
		{
			openingImageDocument = openingDocumentName_;
			updateStageLabel();
		}

		private void document_OnProgress( FREngine.FRDocument sender, int Percentage, ref bool _cancel)
		{
			_cancel = cancel; 

			// PrepareForRecognition and Recognition share slot 2, so slot 1 is never used; stages
			// not listed stay at 0.
			int stageIndex = 0;
			switch( stage )
			{
				case FREngine.PageProcessingStageEnum.PPS_Loading:
					stageIndex = 0;
					break;
				case FREngine.PageProcessingStageEnum.PPS_PrepareForRecognition:
				case FREngine.PageProcessingStageEnum.PPS_Recognition:
					stageIndex = 2;
					break;
				case FREngine.PageProcessingStageEnum.PPS_Synthesis:
					stageIndex = 3;
					break;
				case FREngine.PageProcessingStageEnum.PPS_Export:
					stageIndex = 4;
					break;
			}

			// Each run covers 50 points split into five stage slots of 10; e.g. run 1, Synthesis
			// (3), 40%: 50 + (150 + 20) / 5 = 84. Run 0 spans 0 to 50 and run 1 spans 50 to 100.
			progressPercentage = ( testIndex * 50 + ( stageIndex * 50 + Percentage * 50 / 100 ) / 5 ); 
			updateStageLabel();
			
		}



		private void updateTimerLabel()
		{
			TimeSpan ts = DateTime.Now - timeStart; 
			timerLabel.Text = "Time elapsed: " + formatTimeSpan( ts );
		}

		/// <summary>
		/// The Recognition case and any testIndex above 0 read the document, so a document must be
		/// attached by then.
		/// </summary>
		private void updateStageLabel()
		{
			string stageText = "";

			switch( this.stage )
			{
				case FREngine.PageProcessingStageEnum.PPS_Loading:
					stageText = openingImageDocument != null && openingImageDocument != ""  ? "Opening " + openingImageDocument + "." : "Opening."; 
					break;
				case FREngine.PageProcessingStageEnum.PPS_PrepareForRecognition:
					break;
				case FREngine.PageProcessingStageEnum.PPS_Recognition:
					stageText = "Recognized " + recognisedPagesCount + " of " + document.Pages.Count + " pages.";
					break;
				case FREngine.PageProcessingStageEnum.PPS_Synthesis:
					stageText = "Synthesis.";
					break;
				case FREngine.PageProcessingStageEnum.PPS_Export:
					stageText = "Export.";
					break;
				default:
					break;
			}

			string processCountStr = "Cores: 1. ";

			if( testIndex > 0 )
			{
				int processCount = document.Application.MultiProcessingParams.RecognitionProcessesCount;
				if( processCount == 0 )
				{
					processCountStr = "Cores: auto. ";
				}
				else
				{
					processCountStr = "Cores: " + processCount + ". ";
				}
			}

			stageText = processCountStr + stageText;

			// BeginInvoke queues the update onto the thread that owns the form's handle, so this
			// method can be called from the document's event handlers.
			this.BeginInvoke( new showStringDelegate( setStageLabelText ), new object[] { stageText } );
		}

		private delegate void showStringDelegate( string textToShow );


		/// <summary>
		/// Disabling the whole form blocks further clicks; the flag reaches the engine only on its
		/// next OnProgress call.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			cancel = true;
			Enabled = false;
		}

		private void ProgressBarForm_Load(object sender, System.EventArgs e)
		{
			timeStart = System.DateTime.Now;
			CenterToParent();
		}

		/// <summary>
		/// Moves the last computed percentage into the bar and refreshes the elapsed time.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			updateTimerLabel();
			progressBar.Value = progressPercentage;
		}

		/// <summary>
		/// The stage parameter hides the field, so only pages finishing the Recognition stage add
		/// to the "Recognized N of M" count.
		/// </summary>
		private void document_OnPageProcessed( FREngine.FRDocument sender, int index, FREngine.PageProcessingStageEnum stage )
		{
			if( stage == FREngine.PageProcessingStageEnum.PPS_Recognition )
			{
				recognisedPagesCount++;
			}
			updateStageLabel();
		}

		private void setStageLabelText( string textToShow )
		{
			this.stageLabel.Text = textToShow;
		}

		/// <summary>
		/// Pads each part to two digits; hours come from TotalHours so spans past a day keep
		/// counting, e.g. 25h 3m 7s gives 25:03:07.
		/// </summary>
		private string formatTimeSpan( TimeSpan time )
		{
			string sec = ( time.Seconds < 10 ? "0" : "" ) + time.Seconds;
			string min = ( time.Minutes < 10 ? "0" : "" ) + time.Minutes;
			string hour = ( time.TotalHours < 10 ? "0" : "" ) + (int)time.TotalHours;

			return hour + ":" + min + ":" + sec;
		}

	}


}
