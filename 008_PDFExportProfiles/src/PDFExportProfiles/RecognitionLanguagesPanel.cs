/*
 * Lets the user pick recognition languages by moving items between two sorted lists: the combo box
 * holds the available languages and the list box holds the chosen ones. Add and Remove move the
 * selected item from one side to the other and then raise ValueChanged. CheckedLanguages reads the
 * chosen side, or replaces it and returns the previous choices to the combo box. Each button is
 * enabled by a selection and disabled again after it is used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDFExportProfiles
{
	/// <summary>
	/// Summary description for RecognitionLanguagesPanel.
	/// </summary>
	public partial class RecognitionLanguagesPanel : System.Windows.Forms.UserControl
	{
		public RecognitionLanguagesPanel()
		{
			// This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.languagesComboBox = new System.Windows.Forms.ComboBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.languageListBox = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.languagesListBox = new System.Windows.Forms.ListBox();
			this.languageListBox.SuspendLayout();
			this.panel2.SuspendLayout();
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
			this.languagesComboBox.TabIndex = 1;
			this.languagesComboBox.SelectedIndexChanged += new System.EventHandler(this.languagesComboBox_SelectedIndexChanged);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addButton.Enabled = false;
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(8, 8);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(72, 24);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.Enabled = false;
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(8, 48);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(72, 24);
			this.removeButton.TabIndex = 4;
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
			this.languageListBox.TabIndex = 13;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.languagesListBox);
			this.panel2.Controls.Add(this.languagesComboBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 104);
			this.panel2.TabIndex = 14;
			// 
			// languagesListBox
			// 
			this.languagesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.languagesListBox.Location = new System.Drawing.Point(0, 21);
			this.languagesListBox.Name = "languagesListBox";
			this.languagesListBox.Size = new System.Drawing.Size(200, 82);
			this.languagesListBox.Sorted = true;
			this.languagesListBox.TabIndex = 2;
			this.languagesListBox.SelectedIndexChanged += new System.EventHandler(this.languagesListBox_SelectedIndexChanged);
			// 
			// RecognitionLanguagesPanel
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.languageListBox);
			this.Name = "RecognitionLanguagesPanel";
			this.Size = new System.Drawing.Size(288, 104);
			this.languageListBox.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Replaces only the available side and leaves the chosen list untouched. Call it before
		/// assigning CheckedLanguages so those items can be taken out of the combo box.
		/// </summary>
		public void SetLanguages (RecognitionLanguagesItem[] languages)
		{
			languagesComboBox.Items.Clear();
			addButton.Enabled = false;
			for (int i=0; i<languages.Length ;i++)
				languagesComboBox.Items.Add (languages[i]);
		}

		private void languagesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (languagesListBox.SelectedIndex > -1)
				removeButton.Enabled = true;
		}

		public event EventHandler ValueChanged;

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			// The item goes back to the available side before it is removed from the chosen one.
			// SelectedIndex is read after the add, but the add changes only the combo box.
			languagesComboBox.Items.Add (languagesListBox.SelectedItem);
			languagesListBox.Items.RemoveAt (languagesListBox.SelectedIndex);
			removeButton.Enabled = false;
			if (ValueChanged != null)
				ValueChanged(this, null);
		}

		private void languagesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (languagesComboBox.SelectedIndex > -1)
				addButton.Enabled = true;
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			// After RemoveAt the combo box has no selection, so Add stays disabled until the user
			// picks another language.
			languagesListBox.Items.Add (languagesComboBox.SelectedItem);
			languagesComboBox.Items.RemoveAt (languagesComboBox.SelectedIndex);
			addButton.Enabled = false;
			if (ValueChanged != null)
				ValueChanged(this, null);
		}

		public RecognitionLanguagesItem[] CheckedLanguages
		{
			get
			{
				RecognitionLanguagesItem[] values = new RecognitionLanguagesItem[languagesListBox.Items.Count];
				languagesListBox.Items.CopyTo (values, 0);
				return values;
			}
			set
			{
				// Every currently chosen item is first returned to the available side, so none is
				// lost when the choice is replaced.
				Object[] items = new Object[languagesListBox.Items.Count];
				languagesListBox.Items.CopyTo (items, 0);
				languagesComboBox.Items.AddRange (items);

				languagesListBox.Items.Clear();
				removeButton.Enabled = false;
				languagesListBox.Items.AddRange (value);

				// Items.Remove matches with Equals, which RecognitionLanguagesItem compares by
				// InternalName. An equal but distinct instance in the combo box is therefore
				// removed too.
				foreach (RecognitionLanguagesItem language in value)
					languagesComboBox.Items.Remove (language);

				if (ValueChanged != null)
					ValueChanged (this, null);
			}
		}
	}
}
