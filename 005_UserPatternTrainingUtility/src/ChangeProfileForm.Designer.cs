namespace UserPatternTrainingUtility {
    partial class ChangeProfileForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.predefinedProfileLabel = new System.Windows.Forms.Label();
            this.predefinedProfileComboBox = new System.Windows.Forms.ComboBox();
            this.useProfileFileCheckBox = new System.Windows.Forms.CheckBox();
            this.profileFileTextBox = new System.Windows.Forms.TextBox();
            this.browseProfileFileButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.openProfileFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // predefinedProfileLabel
            // 
            this.predefinedProfileLabel.AutoSize = true;
            this.predefinedProfileLabel.Location = new System.Drawing.Point(12, 15);
            this.predefinedProfileLabel.Name = "predefinedProfileLabel";
            this.predefinedProfileLabel.Size = new System.Drawing.Size(93, 13);
            this.predefinedProfileLabel.TabIndex = 0;
            this.predefinedProfileLabel.Text = "Predefined profile:";
            // 
            // predefinedProfileComboBox
            // 
            this.predefinedProfileComboBox.Items.AddRange(new object[] {
            "Default",
            "DocumentConversion_Accuracy",
            "DocumentArchiving_Speed"});
            this.predefinedProfileComboBox.Location = new System.Drawing.Point(120, 12);
            this.predefinedProfileComboBox.Name = "predefinedProfileComboBox";
            this.predefinedProfileComboBox.Size = new System.Drawing.Size(250, 21);
            this.predefinedProfileComboBox.TabIndex = 1;
            // 
            // useProfileFileCheckBox
            // 
            this.useProfileFileCheckBox.AutoSize = true;
            this.useProfileFileCheckBox.Location = new System.Drawing.Point(12, 45);
            this.useProfileFileCheckBox.Name = "useProfileFileCheckBox";
            this.useProfileFileCheckBox.Size = new System.Drawing.Size(130, 17);
            this.useProfileFileCheckBox.TabIndex = 2;
            this.useProfileFileCheckBox.Text = "Load user profile file:";
            this.useProfileFileCheckBox.CheckedChanged += new System.EventHandler(this.useProfileFileCheckBox_CheckedChanged);
            // 
            // profileFileTextBox
            // 
            this.profileFileTextBox.Location = new System.Drawing.Point(12, 68);
            this.profileFileTextBox.Name = "profileFileTextBox";
            this.profileFileTextBox.Size = new System.Drawing.Size(320, 20);
            this.profileFileTextBox.TabIndex = 3;
            // 
            // browseProfileFileButton
            // 
            this.browseProfileFileButton.Location = new System.Drawing.Point(338, 66);
            this.browseProfileFileButton.Name = "browseProfileFileButton";
            this.browseProfileFileButton.Size = new System.Drawing.Size(32, 22);
            this.browseProfileFileButton.TabIndex = 4;
            this.browseProfileFileButton.Text = "...";
            this.browseProfileFileButton.Click += new System.EventHandler(this.browseProfileFileButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(214, 104);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(295, 104);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // openProfileFileDialog
            // 
            this.openProfileFileDialog.Filter = "All files (*.*)|*.*";
            // 
            // ChangeProfileForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 139);
            this.Controls.Add(this.predefinedProfileLabel);
            this.Controls.Add(this.predefinedProfileComboBox);
            this.Controls.Add(this.useProfileFileCheckBox);
            this.Controls.Add(this.profileFileTextBox);
            this.Controls.Add(this.browseProfileFileButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeProfileForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recognition settings";
            this.Load += new System.EventHandler(this.ChangeProfileForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label predefinedProfileLabel;
        private System.Windows.Forms.ComboBox predefinedProfileComboBox;
        private System.Windows.Forms.CheckBox useProfileFileCheckBox;
        private System.Windows.Forms.TextBox profileFileTextBox;
        private System.Windows.Forms.Button browseProfileFileButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.OpenFileDialog openProfileFileDialog;
    }
}
