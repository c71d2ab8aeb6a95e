/*
 * A folder path field with a browse button. The dialog opens at whatever path is typed, and a
 * confirmed choice is written back into the text box. Any text change, typed or browsed, raises
 * ValueChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BatchProcessingRecognition
{
	public class SourceImagesFolderControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox folderTextBox;
		private System.Windows.Forms.Button chooseFolderButton;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.ComponentModel.Container components;

		public SourceImagesFolderControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.folderTextBox = new System.Windows.Forms.TextBox();
			this.chooseFolderButton = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// folderTextBox
			// 
			this.folderTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.folderTextBox.Location = new System.Drawing.Point(0, 0);
			this.folderTextBox.Name = "folderTextBox";
			this.folderTextBox.TabIndex = 0;
			this.folderTextBox.Size = new System.Drawing.Size(280, 20);
			this.folderTextBox.TextChanged += new System.EventHandler(this.folderTextBox_TextChanged);
			// 
			// chooseFolderButton
			// 
			this.chooseFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.chooseFolderButton.BackColor = System.Drawing.SystemColors.Window;
			this.chooseFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chooseFolderButton.Location = new System.Drawing.Point(288, 0);
			this.chooseFolderButton.Name = "chooseFolderButton";
			this.chooseFolderButton.TabIndex = 0;
			this.chooseFolderButton.Size = new System.Drawing.Size(32, 23);
			this.chooseFolderButton.Text = "...";
			this.chooseFolderButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chooseFolderButton.UseVisualStyleBackColor = false;
			this.chooseFolderButton.Click += new System.EventHandler(this.chooseFolderButton_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.Description = "Choose folder with images";
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// SourceImagesFolderControl
			// 
			this.Controls.Add(this.folderTextBox);
			this.Controls.Add(this.chooseFolderButton);
			this.Name = "SourceImagesFolderControl";
			this.Size = new System.Drawing.Size(328, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void chooseFolderButton_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog.SelectedPath = folderTextBox.Text;

			// Cancelling the dialog leaves the typed path as it was.
			if (folderBrowserDialog.ShowDialog() != DialogResult.OK) {
				return;
			}

			folderTextBox.Text = folderBrowserDialog.SelectedPath;
		}

		private void folderTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (ValueChanged != null) {
				ValueChanged(this, null);
			}
		}

		public void SetDescription(string description)
		{
			folderBrowserDialog.Description = description;
		}

		public string Value
		{
			get {
				return folderTextBox.Text;
			}

			set {
				// An unchanged value returns early, so the text box is left untouched.
				if (folderTextBox.Text == value) {
					return;
				}

				// Null does not clear the text; it disables the control and keeps the old text.
				if (value == null) {
					Enabled = false;
					return;
				}

				folderTextBox.Text = value;
			}
		}

		public event EventHandler ValueChanged;
	}
}
