using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFExportProfiles
{
	/// <summary>
	/// The plain window the main form shows over itself while it loads the engine and initializes.
	/// </summary>
	public class LoadingForm : System.Windows.Forms.Form
	{
		public LoadingForm()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Font = new Font("Arial", 10F);
			label.Text = "Loading the engine, please wait...";
			label.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(label);
			ClientSize = new Size(280, 60);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "  PDF Export Profiles";
		}
	}
}
