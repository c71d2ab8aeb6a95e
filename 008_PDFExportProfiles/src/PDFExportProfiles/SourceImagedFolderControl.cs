/*
 * Lets the user enter or browse for one image file. A text box holds the path and a "..." button
 * opens a file dialog that writes the chosen file back into it. Value reads or sets that text.
 * ValueChanged is raised on every text change, whether the change comes from typing, the dialog or
 * the Value setter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFExportProfiles
{
	/// <summary>
	/// Summary description for SourceImagedFolderControl.
	/// </summary>
	public partial class SourceImagedFolderControl : System.Windows.Forms.UserControl
	{
		public SourceImagedFolderControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fileTextBox = new System.Windows.Forms.TextBox();
			this.chooseFileButton = new System.Windows.Forms.Button();
			this.fileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// fileTextBox
			// 
			this.fileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.fileTextBox.Location = new System.Drawing.Point(0, 0);
			this.fileTextBox.Name = "fileTextBox";
			this.fileTextBox.Size = new System.Drawing.Size(280, 20);
			this.fileTextBox.TabIndex = 1;
			this.fileTextBox.TextChanged += new System.EventHandler(this.folderTextBox_TextChanged);
			// 
			// chooseFileButton
			// 
			this.chooseFileButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.chooseFileButton.BackColor = System.Drawing.SystemColors.Window;
			this.chooseFileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chooseFileButton.Location = new System.Drawing.Point(288, 0);
			this.chooseFileButton.Name = "chooseFileButton";
			this.chooseFileButton.Size = new System.Drawing.Size(32, 23);
			this.chooseFileButton.TabIndex = 2;
			this.chooseFileButton.Text = "...";
			this.chooseFileButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chooseFileButton.UseVisualStyleBackColor = false;
			this.chooseFileButton.Click += new System.EventHandler(this.chooseFolderButton_Click);
			// 
			// SourceImagedFolderControl
			// 
			this.Controls.Add(this.fileTextBox);
			this.Controls.Add(this.chooseFileButton);
			this.Name = "SourceImagedFolderControl";
			this.Size = new System.Drawing.Size(328, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void chooseFolderButton_Click(object sender, System.EventArgs e)
		{
			// Seeds the dialog with the current text. If the dialog is cancelled, the text is left
			// as it was.
			fileDialog.FileName = fileTextBox.Text;
			if (fileDialog.ShowDialog() != DialogResult.OK) return;
			fileTextBox.Text = fileDialog.FileName;
		}

		public string Value
		{
			set
			{
				if (this.fileTextBox.Text == value) return;
				// Assigning null disables the whole control and keeps the current text, so no
				// ValueChanged is raised.
				if (value == null)
				{
					this.Enabled = false;
					return;
				}
				this.fileTextBox.Text = value;
			}
			get
			{
				return fileTextBox.Text;
			}
		}

		public event EventHandler ValueChanged;
		private void folderTextBox_TextChanged(object sender, EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, null);
		}
	}
}
