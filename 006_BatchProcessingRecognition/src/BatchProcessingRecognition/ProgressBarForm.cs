/*
 * A small dialog that shows the processing stage, the elapsed time and a percentage bar while
 * batch tests run. Callers push the stage and counts through the Set methods. Stage text goes to
 * the UI thread through BeginInvoke, while the percentage is only stored and copied into the bar
 * on each timer tick. The Cancel button sets a locked flag that the processing side polls through
 * IsCanceled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FREngine;

namespace BatchProcessingRecognition
{
	public class ProgressBarForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label timerLabel;
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox stageLabel;
		private System.DateTime timeStart = System.DateTime.Now;
		private int testIndex;
		PageProcessingStageEnum stage;
		int recognisedPagesCount;
		int totalPagesCount;
		int progressPercentage;
		int processesCount;
		bool cancel;
		object lockCancel = new object();
		
		public ProgressBarForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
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

		private delegate void showStringDelegate(string textToShow);
		public void Deinitialize()
		{
			this.BeginInvoke(new showStringDelegate(this.setStageLabelText), new object[]{ "Deinitializing" });
		}
		public void SetCurrentAction(PageProcessingStageEnum _stage)
		{
			stage = _stage;
			updateStageLabel();
		}
		public void SetTestIndex(int _testIndex)
		{
			testIndex = _testIndex;
		}
		/// <summary>
		/// Set this before SetRecognisedPagesCount, since it is the divisor there.
		/// </summary>
		public void SetTotalPagesCount(int _totalPagesCount)
		{
			totalPagesCount = _totalPagesCount;
		}
		public void SetProcessesCount(int _processesCount)
		{
			processesCount = _processesCount;
			updateStageLabel();
		}
		public void SetRecognisedPagesCount(int _recognisedPagesCount)
		{
			recognisedPagesCount = _recognisedPagesCount;
			// Each test fills half of the bar: with testIndex 1 and 30 of 60 pages done, progress
			// is 0.5 * 50 = 25, so the bar reads 50 + 25 = 75.
			double progress = (double)recognisedPagesCount / (double)totalPagesCount * 50.0;
			progressPercentage = testIndex * 50 + Convert.ToInt32(progress);
			updateStageLabel();
		}
		private void updateTimerLabel ()
		{
			TimeSpan delta = System.DateTime.Now - timeStart;
			timerLabel.Text = "Time elapsed: " + formatTimeSpan(delta);
		}
		
		private void updateStageLabel()
		{
			string newText = "";
			switch (stage)
			{
				case PageProcessingStageEnum.PPS_OPEN:
					newText = "Opening.";
					break;
				case PageProcessingStageEnum.PPS_RECOGNITION:
					// A count of zero is shown as automatic core selection.
					if (processesCount == 0)
						newText = "Cores: auto. ";
					else
						newText += "Cores: " + processesCount.ToString() + ". ";
					newText += "Processed " + recognisedPagesCount.ToString() + " pages.";
					break;
			}
			
			// BeginInvoke posts the update to the UI thread without waiting, so this can be called
			// from a worker thread.
			this.BeginInvoke(new showStringDelegate(this.setStageLabelText), new object[]{ newText });
		}
		
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			lock (lockCancel) {
                cancel = true;
				// Disabling the whole form keeps the button from being pressed again once
				// cancelled.
				this.Enabled = false;
			}
		}

		public bool IsCanceled()
		{
			lock (lockCancel)
			{
				return cancel;
			}
		}

		private void ProgressBarForm_Load(object sender, System.EventArgs e)
		{
			// The start time is reset on Load so that elapsed time counts from when the dialog
			// appears, not from when it was constructed.
			timeStart = System.DateTime.Now;
			CenterToParent();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			updateTimerLabel();
			// The bar is only assigned here, on the UI thread's timer tick, so workers just update
			// the field.
			progressBar.Value = progressPercentage;
		}
		private void setStageLabelText(string textToShow)
		{
			stageLabel.Text = textToShow;
		}
		
		private string formatTimeSpan(TimeSpan time)
		{
			string seconds = (time.Seconds < 10 ? "0" : "") + time.Seconds.ToString();
			string minutes = (time.Minutes < 10 ? "0" : "") + time.Minutes.ToString();
			// TotalHours is used so that runs longer than a day keep counting: 26 h 5 min 3 s
			// formats as 26:05:03.
			string hours = ((int)time.TotalHours < 10 ? "0" : "") + ((int)time.TotalHours).ToString();
			return hours + ":" + minutes + ":" + seconds;
		}
	}
}
