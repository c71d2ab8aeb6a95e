/*
 * A modal dialog that collects a class name. The OK path checks the text, stores the trimmed value
 * and closes the window. A caller that reads ClassName after ShowDialog gets null when the user
 * pressed Escape or closed the window without a valid entry.
 */
using System.Windows;
using System.Windows.Input;

namespace Classification
{
	/// <summary>
	/// Interaction logic for ClassNameWindow.xaml
	/// </summary>
	public partial class ClassNameWindow : Window
	{
		private string name;

		public string ClassName
		{
			get { return name; }
		}

		public ClassNameWindow()
		{
			InitializeComponent();
			theClassName.Focus();
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			// These are characters that Windows forbids in file names. The check runs on the
			// untrimmed text, so spaces inside the name are allowed.
			char[] illegalSymbols = new char[] { '\\', '/', ':', '*', '?', '<', '>', '|' };
			if (theClassName.Text.Trim().Length == 0)
			{
				MessageBox.Show("Class name can not be empty", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				theClassName.Focus();
				return;
			}
			else if (theClassName.Text.IndexOfAny(illegalSymbols) != -1)
			{
				MessageBox.Show("Class name contains one of the illegal symbols", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				theClassName.Focus();
				return;
			}
			// Trimming here means "  Invoices " is stored as "Invoices".
			name = theClassName.Text.Trim();
			this.Close();
		}

		private void theClassName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Enter reuses the OK handler, so keyboard submits get the same checks.
				okButton_Click(sender, e);
			}
			if (e.Key == Key.Escape)
			{
				this.Close();
			}
		}
	}
}
