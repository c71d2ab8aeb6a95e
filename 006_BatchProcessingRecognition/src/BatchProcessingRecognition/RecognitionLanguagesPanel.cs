/*
 * Lets the user choose recognition languages by moving items between a drop-down of available ones
 * and a list of chosen ones. Add and Remove move the selected item across, disable their button
 * until a new selection is made, and raise ValueChanged. CheckedLanguages reads the chosen list or
 * replaces it; before replacing, the setter first returns the old choices to the drop-down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BatchProcessingRecognition
{
	public class RecognitionLanguagesPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox languagesComboBox;
		private System.Windows.Forms.Panel languageListBox;
		private System.Windows.Forms.ListBox languagesListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Panel panelRight;
		private System.ComponentModel.Container components = null;

		public RecognitionLanguagesPanel()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing )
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.languagesComboBox = new System.Windows.Forms.ComboBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.languageListBox = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.languagesListBox = new System.Windows.Forms.ListBox();
			this.languageListBox.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// languagesComboBox
			// 
			this.languagesComboBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.languagesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.languagesComboBox.Location = new System.Drawing.Point(0, 0);
			this.languagesComboBox.Name = "languagesComboBox";
			this.languagesComboBox.Size = new System.Drawing.Size(200, 21);
			this.languagesComboBox.Sorted = true;
			this.languagesComboBox.TabIndex = 0;
			this.languagesComboBox.SelectedIndexChanged += new System.EventHandler(this.languagesComboBox_SelectedIndexChanged);
			// 
			// addButton
			// 
			this.addButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.addButton.Enabled = false;
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(8, 8);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(72, 24);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.removeButton.Enabled = false;
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(8, 48);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(72, 24);
			this.removeButton.TabIndex = 0;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// languageListBox
			// 
			this.languageListBox.Controls.Add(this.removeButton);
			this.languageListBox.Controls.Add(this.addButton);
			this.languageListBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.languageListBox.Location = new System.Drawing.Point(200, 0);
			this.languageListBox.Name = "languageListBox";
			this.languageListBox.Size = new System.Drawing.Size(88, 104);
			this.languageListBox.TabIndex = 0;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.languagesListBox);
			this.panelRight.Controls.Add(this.languagesComboBox);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(0, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(200, 104);
			this.panelRight.TabIndex = 0;
			// 
			// languagesListBox
			// 
			this.languagesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.languagesListBox.Location = new System.Drawing.Point(0, 21);
			this.languagesListBox.Name = "languagesListBox";
			this.languagesListBox.Size = new System.Drawing.Size(200, 82);
			this.languagesListBox.Sorted = true;
			this.languagesListBox.TabIndex = 0;
			this.languagesListBox.SelectedIndexChanged += new System.EventHandler(this.languagesListBox_SelectedIndexChanged);
			// 
			// RecognitionLanguagesPanel
			// 
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.languageListBox);
			this.Name = "RecognitionLanguagesPanel";
			this.Size = new System.Drawing.Size(288, 104);
			this.languageListBox.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public void SetLanguages(RecognitionLanguagesItem[] languages)
		{
			// Only the drop-down is cleared, so languages already in the chosen list stay there.
			languagesComboBox.Items.Clear();
			addButton.Enabled = false;

			for (int i = 0; i < languages.Length; ++i) {
				languagesComboBox.Items.Add(languages[i]);
			}
		}

		private void languagesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The button is only enabled here, never disabled on deselection; the click handler
			// disables it after the move.
			if (languagesListBox.SelectedIndex > -1) {
				removeButton.Enabled = true;
			}
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			// Both controls are sorted, so a returned item lands in alphabetical position.
			languagesComboBox.Items.Add(languagesListBox.SelectedItem);
			languagesListBox.Items.RemoveAt(languagesListBox.SelectedIndex);

			removeButton.Enabled = false;

			if (ValueChanged != null) {
				ValueChanged(this, null);
			}
		}

		private void languagesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (languagesComboBox.SelectedIndex > -1) {
				addButton.Enabled = true;
			}
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			languagesListBox.Items.Add(languagesComboBox.SelectedItem);
			languagesComboBox.Items.RemoveAt(languagesComboBox.SelectedIndex);

			addButton.Enabled = false;

			if (ValueChanged != null) {
				ValueChanged(this, null);
			}
		}

		public event EventHandler ValueChanged;

		public RecognitionLanguagesItem[] CheckedLanguages
		{
			get {
				// The typed copy works because the code only puts RecognitionLanguagesItem objects
				// into the list.
				RecognitionLanguagesItem[] languages = new RecognitionLanguagesItem[languagesListBox.Items.Count];
				languagesListBox.Items.CopyTo(languages, 0);
				return languages;
			}

			set {
				object[] curLangArray = new object[languagesListBox.Items.Count];
				languagesListBox.Items.CopyTo(curLangArray, 0);
				languagesComboBox.Items.AddRange(curLangArray);
				languagesListBox.Items.Clear();
				removeButton.Enabled = false;

				languagesListBox.Items.AddRange(value);

				// Removal finds items by equality, which RecognitionLanguagesItem defines by
				// internal name, so the given items need not be the same instances.
				foreach (RecognitionLanguagesItem item in value) {
					languagesComboBox.Items.Remove(item);
				}

				if (ValueChanged != null) {
					ValueChanged(this, null);
				}
			}
		}
	}
}
