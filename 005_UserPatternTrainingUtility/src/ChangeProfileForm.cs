/*
 * Edits three recognition settings held in Settings.Default. Load copies them into the controls,
 * the check box turns the file path controls on or off, and OK writes the controls back before
 * closing. Cancel writes nothing back.
 */
using System;
using System.Windows.Forms;
using UserPatternTrainingUtility.Properties;

namespace UserPatternTrainingUtility {
    /// <summary>
    /// Recognition settings: the predefined profile and an optional user profile file that
    /// MainForm.loadProfile loads before each recognition.
    /// </summary>
    public partial class ChangeProfileForm : Form {

        public ChangeProfileForm() {
            InitializeComponent();
        }

        private void ChangeProfileForm_Load(object sender, EventArgs e) {
            predefinedProfileComboBox.Text = Settings.Default.PredefinedProfile;
            useProfileFileCheckBox.Checked = Settings.Default.UseUserProfileFile;
            profileFileTextBox.Text = Settings.Default.ProfileLocation;
            // Called directly because setting Checked raises CheckedChanged only on a change. If
            // the saved value is false, the path box and button would otherwise stay enabled.
            useProfileFileCheckBox_CheckedChanged(this, EventArgs.Empty);
        }

        private void useProfileFileCheckBox_CheckedChanged(object sender, EventArgs e) {
            profileFileTextBox.Enabled = useProfileFileCheckBox.Checked;
            browseProfileFileButton.Enabled = useProfileFileCheckBox.Checked;
        }

        private void browseProfileFileButton_Click(object sender, EventArgs e) {
            if (openProfileFileDialog.ShowDialog() == DialogResult.OK) {
                profileFileTextBox.Text = openProfileFileDialog.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e) {
            Settings.Default.PredefinedProfile = predefinedProfileComboBox.Text;
            Settings.Default.UseUserProfileFile = useProfileFileCheckBox.Checked;
            // The path is kept even when the box is cleared, so it is still there when the box is
            // checked again.
            Settings.Default.ProfileLocation = profileFileTextBox.Text;
            this.Close();
        }
    }
}
