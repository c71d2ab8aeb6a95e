/*
 * Lets the user choose the engine folder, enter a 24-character project ID split across six
 * 4-character boxes, load the engine through the owning MainForm, and pick one of the licenses the
 * engine reports. Load restores saved settings and, if no engine is loaded yet but a location is
 * saved, loads it and lists its licenses. Editing the location or any ID box clears the list and
 * disables Ok until "Get Licenses" reloads the engine with the new values. Ok applies the chosen
 * license and stores the values in Settings.Default, and Cancel unloads the engine when it no
 * longer matches them. While the main form has a document open, the location and ID controls are
 * disabled.
 */
using System;
using System.Windows.Forms;

using FREngine;
using UserPatternTrainingUtility.Properties;

namespace UserPatternTrainingUtility
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Each of the six project ID boxes must hold exactly this many characters, so 6 x 4 = 24
        /// is the full length that setProjectID requires.
        /// </summary>
        private const int projectIdPartLength = 4;

        MainForm form;
        /// <summary>
        /// Filled by setAvailableLicenses. okButton_Click indexes it with the combo box's
        /// SelectedIndex, which works because the combo items are added in the same order as
        /// licenses.Item(i).
        /// </summary>
        ILicenses licenses;
        
        public SettingsForm(MainForm _form)
        {
            form = _form;         
            InitializeComponent();
        }

        // Event handlers
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Load saved settings
                this.engineLocationTextBox.Text = Settings.Default.EngineLocation;
                // A saved ID of the wrong length throws here and goes to the catch below, which
                // skips the rest of this setup.
                this.setProjectID(Settings.Default.ProjectID);
                this.showDialogCheckBox.Checked = Settings.Default.ShowDialogNextTime;
                
                this.chooseLicenseAndParamsLabel.Text = 
                    (this.form.HasOpenDocument) ? "To change Engine settings please close current document" : "Set up ABBYY FineReader Engine 11 parameters:";
                this.enableLocationSettings(!this.form.HasOpenDocument);
                
                // With no engine and no saved location there is nothing to load, so the license
                // controls stay disabled. Otherwise the engine is loaded from the saved location
                // and ID, and getProjectID throws if any box is shorter than 4 characters.
                if (form.EngineLoader.Engine == null)
                {
                    if (this.engineLocationTextBox.Text.Length == 0)
                    {
                        this.enableLicenseSettings(false);
                        return;
                    }
                    
                    form.LoadEngine(this.engineLocationTextBox.Text, this.getProjectID());
                }

                this.setAvailableLicenses();
                // Licenses are still listed while a document is open, but this call then disables
                // the combo box and Ok, so the current license can't be changed.
                this.enableLicenseSettings(!this.form.HasOpenDocument);
            }
            catch (System.Exception ex)
            {
                this.showError(ex);
            }
        }
        
        private void engineLocationTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Restoring the saved location in Load also raises this event. Comparing against
                // the saved value keeps that restore from clearing the list.
                if (!Settings.Default.EngineLocation.Equals(this.engineLocationTextBox.Text))
                {
                    this.licenseComboBox.Items.Clear();
                    this.enableLicenseSettings(false);
                }
            }
            catch (System.Exception ex)
            {
                this.showError(ex);
            }
        }

        private void browseEngineButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = this.engineLocationTextBox.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.engineLocationTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Each of the six boxes shares this handler. The edits made by setProjectID during Load
        /// also clear the list, and Load refills it afterward.
        /// </summary>
        private void projectIdTextBox_TextChanged(object sender, EventArgs e)
        {
            this.licenseComboBox.Items.Clear();
            this.enableLicenseSettings(false);
        }

        private void getLicensesButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.licenseComboBox.Items.Clear();
                // Clearing the saved serial means setAvailableLicenses finds no match and
                // preselects the first license.
                Settings.Default.SerialNumber = "";
                // The engine is reloaded so that the license query uses the location and ID
                // currently entered.
                form.UnloadEngine();
                form.LoadEngine(this.engineLocationTextBox.Text, this.getProjectID());
                this.setAvailableLicenses();
            }
            catch (System.Exception ex)
            {
                this.showError(ex);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (form.EngineLoader.Engine == null)
                {
                    throw new Exception("FREngine.dll hasn't been loaded.");
                }

                int selectedIndex = this.licenseComboBox.SelectedIndex;
                // -1 means no serial number is selected in the combo box.
                if (selectedIndex == -1)
                {
                    throw new Exception("Choose serial number.");
                }

                ILicense chosenLicense = licenses.Item(selectedIndex);
                // The license is applied before any setting is stored. If SetCurrentLicense
                // throws, the saved settings stay unchanged and the dialog stays open.
                form.EngineLoader.Engine.SetCurrentLicense(chosenLicense, false);

                Settings.Default.EngineLocation = this.engineLocationTextBox.Text;
                Settings.Default.ProjectID = this.getProjectID();
                Settings.Default.SerialNumber = chosenLicense.SerialNumber;
                Settings.Default.ShowDialogNextTime = this.showDialogCheckBox.Checked;

                this.Close();
            }
            catch (Exception ex)
            {
                showError(ex);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, which also counts as a mismatch. A
            // changed location or serial means the loaded engine doesn't match the saved settings,
            // so it is unloaded.
            if ((Settings.Default.EngineLocation != this.engineLocationTextBox.Text) || 
                (Settings.Default.SerialNumber != (string)this.licenseComboBox.SelectedItem))
            {
                form.UnloadEngine();
            }

            this.Close();
        }

        
        // Service methods
        private void enableLocationSettings(bool enabled)
        {
            this.engineLocationLabel.Enabled = enabled;
            this.engineLocationTextBox.Enabled = enabled;
            this.browseEngineButton.Enabled = enabled;

            this.projectIDLabel.Enabled = enabled;
            this.projectIdTextBox1.Enabled = enabled;
            this.projectIdTextBox2.Enabled = enabled;
            this.projectIdTextBox3.Enabled = enabled;
            this.projectIdTextBox4.Enabled = enabled;
            this.projectIdTextBox5.Enabled = enabled;
            this.projectIdTextBox6.Enabled = enabled;

            this.getLicensesButton.Enabled = enabled;
        }

        private void enableLicenseSettings(bool enabled)
        {
            this.licenseLabel.Enabled = enabled;
            this.licenseComboBox.Enabled = enabled;
            this.okButton.Enabled = enabled;
        }

        private void showError(Exception error)
        {
            // The message box is owned by this form once its window exists, and is shown without
            // an owner before that.
            if (this.IsHandleCreated)
            {
                MessageBox.Show(this, error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(error.Message);
            }
        }

        private void setProjectID(String projectIDString)
        {
            // An empty saved ID leaves the six boxes as they are, so a first run starts with them
            // blank.
            if (projectIDString.Length == 0)
            {
                return;
            }
                        
            if (projectIDString.Length != 24)
            {
                throw new Exception("ProjectID has incorrect format.");
            }

            // Characters 0–3 go to box 1, 4–7 to box 2, and so on up to 20–23 in box 6.
            this.projectIdTextBox1.Text = projectIDString.Substring(0, projectIdPartLength);
            this.projectIdTextBox2.Text = projectIDString.Substring(4, projectIdPartLength);
            this.projectIdTextBox3.Text = projectIDString.Substring(8, projectIdPartLength);
            this.projectIdTextBox4.Text = projectIDString.Substring(12, projectIdPartLength);
            this.projectIdTextBox5.Text = projectIDString.Substring(16, projectIdPartLength);
            this.projectIdTextBox6.Text = projectIDString.Substring(20, projectIdPartLength);
        }

        private String getProjectID()
        {
            // MaxLength is 4 on every box, so this check in practice rejects only shorter entries.
            // A blank box makes the whole ID invalid.
            if ((this.projectIdTextBox1.TextLength == projectIdPartLength) && 
                (this.projectIdTextBox2.TextLength == projectIdPartLength) && 
                (this.projectIdTextBox3.TextLength == projectIdPartLength) &&
                (this.projectIdTextBox4.TextLength == projectIdPartLength) && 
                (this.projectIdTextBox5.TextLength == projectIdPartLength) && 
                (this.projectIdTextBox6.TextLength == projectIdPartLength))
            {
                return this.projectIdTextBox1.Text +
                    this.projectIdTextBox2.Text +
                    this.projectIdTextBox3.Text +
                    this.projectIdTextBox4.Text +
                    this.projectIdTextBox5.Text +
                    this.projectIdTextBox6.Text;
            }
            else
            {
                throw new Exception("ProjectID has incorrect format.");
            }
        }

        private void setAvailableLicenses()
        {
            if (form.EngineLoader.Engine == null)
            {
                throw new Exception("Engine hasn't been loaded.");
            }

            // The ID is read again from the boxes, so it throws if they no longer hold a valid ID.
            this.licenses = form.EngineLoader.Engine.GetAvailableLicenses(this.getProjectID(), null);
            // An empty list throws before the combo box is refilled, which leaves it as the caller
            // left it.
            if (licenses.Count == 0)
            {
                throw new Exception("There are no available licenses.");
            }


            this.licenseComboBox.Items.Clear();
            for (int i = 0; i < licenses.Count; i++)
            {
                this.licenseComboBox.Items.Add(licenses.Item(i).SerialNumber);
            }

            this.enableLicenseSettings(true);

            // The saved serial is preselected when present, and the first license otherwise. Index
            // 0 exists because Count is at least 1 here.
            int serialNumberIndexInList = this.licenseComboBox.Items.IndexOf(Settings.Default.SerialNumber);
            if (serialNumberIndexInList == -1)
            {
                this.licenseComboBox.SelectedIndex = 0;
            }
            else
            {
                this.licenseComboBox.SelectedIndex = serialNumberIndexInList;
            }
                     
            this.licenseComboBox.Enabled = true;
        }
    }
}
