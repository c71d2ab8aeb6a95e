namespace PDFExportProfiles
{
	partial class RecognitionLanguagesPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Component Designer generated code

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox languagesComboBox;
		private System.Windows.Forms.Panel languageListBox;
		private System.Windows.Forms.ListBox languagesListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;

		#endregion
	}
}
