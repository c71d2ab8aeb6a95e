/*
 * Lets the user move languages between an available set in the drop-down and a chosen set in the
 * list box, moving items rather than copying them. Add and Remove each move the selected item
 * across, disable their button until a new selection is made, and raise ValueChanged. SetLanguages
 * fills the available side, and CheckedLanguages reads or replaces the chosen side.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiProcessingRecognition
{
	/// <summary>
	/// Summary description for RecognitionLanguagesPanel.
	/// </summary>
	public class RecognitionLanguagesPanel : System.Windows.Forms.UserControl
	{
		
		private System.Windows.Forms.ComboBox languagesComboBox;
		private System.Windows.Forms.Panel languageListBox;
		private System.Windows.Forms.ListBox languagesListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Panel panelRight;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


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

		/// <summary>
		/// Replaces only the drop-down contents; items already in the list box stay where they are.
		/// </summary>
		public void SetLanguages( RecognitionLanguagesItem[] languages )
		{
			languagesComboBox.Items.Clear();
			addButton.Enabled = false;
			for( int i = 0; i < languages.Length; i++ )
			{
				this.languagesComboBox.Items.Add( languages[i] );
			}
		}
		
		private void languagesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( languagesListBox.SelectedIndex > -1 )
			{
				removeButton.Enabled = true;
			}
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			// The item is copied back to the drop-down before RemoveAt drops it, and its
			// selection, from the list.
			this.languagesComboBox.Items.Add( this.languagesListBox.SelectedItem );
			this.languagesListBox.Items.RemoveAt( this.languagesListBox.SelectedIndex );
			removeButton.Enabled = false;
			if( ValueChanged != null )
			{
				ValueChanged( this, null );
			}
		}

		private void languagesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( this.languagesComboBox.SelectedIndex > -1 )
			{
				addButton.Enabled = true;
			}
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			languagesListBox.Items.Add( languagesComboBox.SelectedItem );
			languagesComboBox.Items.RemoveAt( languagesComboBox.SelectedIndex );
			addButton.Enabled = false;
			if( ValueChanged != null )
			{
				ValueChanged( this, null );
			}
		}



		public event EventHandler ValueChanged;

		public RecognitionLanguagesItem[] CheckedLanguages
		{
			get
			{
				// The returned array is a fresh copy; changing it does not change the list box.
				RecognitionLanguagesItem[] array = new RecognitionLanguagesItem[ languagesListBox.Items.Count ];
				languagesListBox.Items.CopyTo( array, 0 );

				return array;
			}
			// Returns every chosen item to the drop-down, then installs value and removes its
			// items from the drop-down; Remove matches through RecognitionLanguagesItem.Equals, so
			// a different instance with the same InternalName is removed. ValueChanged fires even
			// when the set is unchanged.
			set
			{
				object[] checkedArray = new Object[ languagesListBox.Items.Count ];
				languagesListBox.Items.CopyTo( checkedArray, 0 );
				languagesComboBox.Items.AddRange( checkedArray );
				languagesListBox.Items.Clear();
				removeButton.Enabled = false;
				this.languagesListBox.Items.AddRange( value );
				foreach( RecognitionLanguagesItem item in value )
				{
					this.languagesComboBox.Items.Remove( item );
				}
				if( ValueChanged != null )
				{
					ValueChanged( this, null );
				}
			}
		}
	}
	
}
