/*
 * Shows the progress of engine work on a document for one of four export profiles. The caller
 * attaches an FRDocument with SetCurrentDocument and announces each step with SetCurrentAction and
 * SetOpeningImageDocument. The document's OnProgress and OnPageProcessed events then update shared
 * fields for the stage, the recognised-page count and the percentage. Label text is rebuilt by
 * updateStageLabel and posted to the form's thread. The timer copies the percentage into the bar
 * and refreshes the elapsed time. Pressing Cancel sets a flag that is handed back to the engine on
 * its next progress callback.
 */
using System;
using FREngine;

namespace PDFExportProfiles
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ProgressBarForm.
	/// </summary>
	public partial class ProgressBarForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label timerLabel;
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
		private int testIndex;
		private FREngine.PageProcessingStageEnum stage;
		private bool cancel;
		private int recognisedPagesCount;
		private System.Windows.Forms.TextBox stageLabel;
		private FREngine.FRDocument document;
		private FREngine.DIFRDocumentEvents_OnProgressEventHandler onProgressHandler;
		private FREngine.DIFRDocumentEvents_OnPageProcessedEventHandler onPageProcessedEventHandler;
		/// <summary>
		/// Name shown in the "Opening ..." text. Null or empty falls back to plain "Opening.".
		/// </summary>
		private string openingImageDocument = "";
		private int progressPercentage;

		/// <summary>
		/// Set again in ProgressBarForm_Load, so elapsed time counts from when the form loads, not
		/// from when it was constructed.
		/// </summary>
		DateTime timeStart = DateTime.Now;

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
			this.timerLabel.Size = new System.Drawing.Size(168, 23);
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

		/// <summary>
		/// Detaches from the previous document before switching, so that document's events stop
		/// reaching this form. Passing null only detaches.
		/// </summary>
		public void SetCurrentDocument (FRDocument document_)
		{
			if (document != null)
				unsubscribeDocument();

			document = document_;
			if (document != null)
				subscribeDocument();
		}

		private void subscribeDocument()
		{
			// The delegates are kept in fields so unsubscribeDocument can remove exactly these
			// instances with -=.
			onProgressHandler = new FREngine.DIFRDocumentEvents_OnProgressEventHandler(document_OnProgress);
			onPageProcessedEventHandler = new FREngine.DIFRDocumentEvents_OnPageProcessedEventHandler(document_OnPageProcessed);
			document.OnProgress += onProgressHandler;
			document.OnPageProcessed += onPageProcessedEventHandler;
		}

		private void unsubscribeDocument()
		{
			if (document != null) 
			{
				document.OnProgress -= onProgressHandler;
				document.OnPageProcessed -= onPageProcessedEventHandler;
				document = null;
			}
		}

		/// <summary>
		/// testIndex selects the profile prefix in updateStageLabel (0 to 3). stage drives both the
		/// label text and the progress estimate.
		/// </summary>
		public void SetCurrentAction (int _testIndex, FREngine.PageProcessingStageEnum _stage)
		{
			stage = _stage;
			testIndex = _testIndex;
			updateStageLabel();
		}

		public void SetOpeningImageDocument (string openingDocumentName_)
		{
			openingImageDocument = openingDocumentName_;
			updateStageLabel();
		}

		private void document_OnProgress (FRDocument sender, Int32 Percentage, ref System.Boolean _cancel)
		{
			// Hands the Cancel button's flag back through the ref parameter, so the engine learns
			// of a cancel on its next progress report.
			_cancel = cancel;
			
			int coef = 0;
			switch(stage)
			{
				case FREngine.PageProcessingStageEnum.PPS_Opening:
					coef = 1;
					break;
				case FREngine.PageProcessingStageEnum.PPS_Analysis:
				case FREngine.PageProcessingStageEnum.PPS_Recognition:
					coef = 2;
					break;
				case FREngine.PageProcessingStageEnum.PPS_Synthesis:
					coef = 3;
					break;
				case FREngine.PageProcessingStageEnum.PPS_Export:
					coef = 4;
					break;
			}
			
			// The bar shows a fixed value per stage, and the engine's Percentage is not used.
			// Integer division gives Opening 100-100=0, Analysis/Recognition 100-50=50, Synthesis
			// 100-33=67, Export 100-25=75.
			progressPercentage = 100 - 100/coef;
			updateStageLabel();
		}

		private void updateTimerLabel ()
		{
			TimeSpan elapsed = DateTime.Now - timeStart;
			timerLabel.Text = "Time elapsed: " + formatTimeSpan(elapsed);
		}

		private void updateStageLabel()
		{
			string stageString = "";
			switch (stage)
			{
				case FREngine.PageProcessingStageEnum.PPS_Opening:
					// For the Recognition stage the text reads the current document's page count.
					// Analysis matches no case, so only the profile prefix is shown.
					stageString = openingImageDocument != null && openingImageDocument != "" ? "Opening " + openingImageDocument + "." : "Opening.";
					break;
				case FREngine.PageProcessingStageEnum.PPS_Recognition:
					stageString = "Recognized " + recognisedPagesCount + " of " 
						+ document.Pages.Count + " pages.";
					break;
				case FREngine.PageProcessingStageEnum.PPS_Synthesis:
					stageString = "Synthesis.";
					break;
				case FREngine.PageProcessingStageEnum.PPS_Export:
					stageString = "Export.";
					break;
			}

			string textToShow = "";
			// Index 0 to 3 maps to the four profile names. Any other index leaves the prefix
			// empty.
			switch (testIndex)
			{
				case 0:
					textToShow = "MaxQuality: ";
					break;
				case 1:
					textToShow = "MaxSpeed: ";
					break;
				case 2:
					textToShow = "MinSize: ";
					break;
				case 3:
					textToShow = "Balanced: ";
					break;
			}
			textToShow += stageString;

			// BeginInvoke queues setStageLabelText on the thread that owns the form's handle. The
			// label is then changed there whichever thread raised the event, and the caller does
			// not wait.
			this.BeginInvoke (new showStringDelegate(this.setStageLabelText), new object[] { textToShow });
		}

		private delegate void showStringDelegate (string textToShow);
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			// Only sets the flag that the next OnProgress passes to the engine. Disabling the form
			// blocks a second press.
			cancel = true;
			this.Enabled = false;
		}

		private void ProgressBarForm_Load(object sender, System.EventArgs e)
		{
			timeStart = DateTime.Now;
			CenterToParent();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			updateTimerLabel ();
			// The Windows Forms timer ticks every 100 ms by default. Here it is the only place
			// progressPercentage reaches the bar.
			progressBar.Value = progressPercentage;
		}

		private void document_OnPageProcessed(FRDocument sender, Int32 index, FREngine.PageProcessingStageEnum stage)
		{
			// The parameter stage shadows the field. Recognition adds one page, Analysis leaves
			// the count alone, and any other stage resets it to 0 for the next run.
			if (stage == FREngine.PageProcessingStageEnum.PPS_Recognition) 
				recognisedPagesCount++;
			else if (stage != FREngine.PageProcessingStageEnum.PPS_Analysis) 
				recognisedPagesCount = 0;

			updateStageLabel();
		}

		private void setStageLabelText (string textToShow)
		{
			stageLabel.Text = textToShow;
		}

		private string formatTimeSpan (TimeSpan time)
		{
			// Pads each part to two digits. For example, 1 h 5 min 9 s gives "01:05:09". Hours use
			// TotalHours, so 25 hours shows as "25", not "01".
			return ((int)time.TotalHours < 10 ? "0" : "") + (int)time.TotalHours
				+ ":" + (time.Minutes < 10 ? "0" : "") + time.Minutes
				+ ":" + (time.Seconds < 10 ? "0" : "") + time.Seconds;
		}
	}
}
