/*
 * Shows the trainer's error strings in a dialog. Several errors are numbered under a plural title;
 * a single error is shown bare under a singular title.
 */
using System.Collections.Generic;
using System.Windows;

namespace Classification
{
	/// <summary>
	/// Interaction logic for TrainerErrorsWindow.xaml
	/// </summary>
	public partial class TrainerErrorsWindow : Window
	{
		public TrainerErrorsWindow()
		{
			InitializeComponent();
		}

		public void SetErrors(List<string> errors)
		{
			TrainerErrors.Text = "";
			// The list needs at least one entry, because with zero the else branch reads
			// errors[0]. Two errors "a" and "b" produce "1. a\n\n2. b\n\n".
			if (errors.Count > 1)
			{
				TrainerErrorsTitle.Text = "This errors occurred during classification training:";
				for (int i = 0; i < errors.Count; i++)
				{
					TrainerErrors.Text += (i + 1) + ". " + errors[i] + "\n\n";
				}
			}
			else
			{
				TrainerErrorsTitle.Text = "This error occurred during classification training:";
				TrainerErrors.Text = errors[0];
			}
		}
	}
}
