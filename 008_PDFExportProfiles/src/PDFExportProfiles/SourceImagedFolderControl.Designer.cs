namespace PDFExportProfiles
{
	partial class SourceImagedFolderControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Component Designer generated code

		private System.Windows.Forms.TextBox fileTextBox;
		private System.Windows.Forms.Button chooseFileButton;
		private System.Windows.Forms.OpenFileDialog fileDialog;

		#endregion
	}
}
