namespace UserPatternTrainingUtility
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chooseLicenseAndParamsLabel = new System.Windows.Forms.Label();
            this.engineLocationTextBox = new System.Windows.Forms.TextBox();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.engineLocationLabel = new System.Windows.Forms.Label();
            this.browseEngineButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.projectIdTextBox6 = new System.Windows.Forms.TextBox();
            this.projectIdTextBox5 = new System.Windows.Forms.TextBox();
            this.projectIdTextBox4 = new System.Windows.Forms.TextBox();
            this.projectIdTextBox3 = new System.Windows.Forms.TextBox();
            this.projectIdTextBox2 = new System.Windows.Forms.TextBox();
            this.getLicensesButton = new System.Windows.Forms.Button();
            this.projectIdTextBox1 = new System.Windows.Forms.TextBox();
            this.projectIDLabel = new System.Windows.Forms.Label();
            this.licenseComboBox = new System.Windows.Forms.ComboBox();
            this.showDialogCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chooseLicenseAndParamsLabel
            // 
            this.chooseLicenseAndParamsLabel.AutoSize = true;
            this.chooseLicenseAndParamsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chooseLicenseAndParamsLabel.Location = new System.Drawing.Point(10, 18);
            this.chooseLicenseAndParamsLabel.Name = "chooseLicenseAndParamsLabel";
            this.chooseLicenseAndParamsLabel.Size = new System.Drawing.Size(243, 13);
            this.chooseLicenseAndParamsLabel.TabIndex = 0;
            this.chooseLicenseAndParamsLabel.Text = "Set up ABBYY FineReader Engine 11 parameters:";
            // 
            // engineLocationTextBox
            // 
            this.engineLocationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.engineLocationTextBox.Location = new System.Drawing.Point(126, 45);
            this.engineLocationTextBox.Name = "engineLocationTextBox";
            this.engineLocationTextBox.ReadOnly = true;
            this.engineLocationTextBox.Size = new System.Drawing.Size(336, 20);
            this.engineLocationTextBox.TabIndex = 2;
            this.engineLocationTextBox.TextChanged += new System.EventHandler(this.engineLocationTextBox_TextChanged);
            // 
            // licenseLabel
            // 
            this.licenseLabel.AutoSize = true;
            this.licenseLabel.Location = new System.Drawing.Point(10, 100);
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Size = new System.Drawing.Size(47, 13);
            this.licenseLabel.TabIndex = 12;
            this.licenseLabel.Text = "License:";
            // 
            // engineLocationLabel
            // 
            this.engineLocationLabel.AutoSize = true;
            this.engineLocationLabel.Location = new System.Drawing.Point(10, 48);
            this.engineLocationLabel.Name = "engineLocationLabel";
            this.engineLocationLabel.Size = new System.Drawing.Size(110, 13);
            this.engineLocationLabel.TabIndex = 1;
            this.engineLocationLabel.Text = "FREngine.dll location:";
            // 
            // browseEngineButton
            // 
            this.browseEngineButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.browseEngineButton.BackColor = System.Drawing.SystemColors.Control;
            this.browseEngineButton.Location = new System.Drawing.Point(468, 45);
            this.browseEngineButton.Name = "browseEngineButton";
            this.browseEngineButton.Size = new System.Drawing.Size(79, 20);
            this.browseEngineButton.TabIndex = 3;
            this.browseEngineButton.Text = "Browse...";
            this.browseEngineButton.UseVisualStyleBackColor = false;
            this.browseEngineButton.Click += new System.EventHandler(this.browseEngineButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.projectIdTextBox6);
            this.panel1.Controls.Add(this.projectIdTextBox5);
            this.panel1.Controls.Add(this.projectIdTextBox4);
            this.panel1.Controls.Add(this.projectIdTextBox3);
            this.panel1.Controls.Add(this.projectIdTextBox2);
            this.panel1.Controls.Add(this.getLicensesButton);
            this.panel1.Controls.Add(this.projectIdTextBox1);
            this.panel1.Controls.Add(this.projectIDLabel);
            this.panel1.Controls.Add(this.licenseComboBox);
            this.panel1.Controls.Add(this.chooseLicenseAndParamsLabel);
            this.panel1.Controls.Add(this.licenseLabel);
            this.panel1.Controls.Add(this.browseEngineButton);
            this.panel1.Controls.Add(this.engineLocationLabel);
            this.panel1.Controls.Add(this.engineLocationTextBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 137);
            this.panel1.TabIndex = 9;
            // 
            // projectIdTextBox6
            // 
            this.projectIdTextBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox6.Location = new System.Drawing.Point(411, 71);
            this.projectIdTextBox6.MaxLength = 4;
            this.projectIdTextBox6.Name = "projectIdTextBox6";
            this.projectIdTextBox6.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox6.TabIndex = 10;
            this.projectIdTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox6.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // projectIdTextBox5
            // 
            this.projectIdTextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox5.Location = new System.Drawing.Point(354, 71);
            this.projectIdTextBox5.MaxLength = 4;
            this.projectIdTextBox5.Name = "projectIdTextBox5";
            this.projectIdTextBox5.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox5.TabIndex = 9;
            this.projectIdTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox5.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // projectIdTextBox4
            // 
            this.projectIdTextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox4.Location = new System.Drawing.Point(297, 71);
            this.projectIdTextBox4.MaxLength = 4;
            this.projectIdTextBox4.Name = "projectIdTextBox4";
            this.projectIdTextBox4.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox4.TabIndex = 8;
            this.projectIdTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox4.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // projectIdTextBox3
            // 
            this.projectIdTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox3.Location = new System.Drawing.Point(240, 71);
            this.projectIdTextBox3.MaxLength = 4;
            this.projectIdTextBox3.Name = "projectIdTextBox3";
            this.projectIdTextBox3.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox3.TabIndex = 7;
            this.projectIdTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox3.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // projectIdTextBox2
            // 
            this.projectIdTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox2.Location = new System.Drawing.Point(183, 71);
            this.projectIdTextBox2.MaxLength = 4;
            this.projectIdTextBox2.Name = "projectIdTextBox2";
            this.projectIdTextBox2.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox2.TabIndex = 6;
            this.projectIdTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox2.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // getLicensesButton
            // 
            this.getLicensesButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.getLicensesButton.BackColor = System.Drawing.SystemColors.Control;
            this.getLicensesButton.Location = new System.Drawing.Point(468, 70);
            this.getLicensesButton.Name = "getLicensesButton";
            this.getLicensesButton.Size = new System.Drawing.Size(79, 20);
            this.getLicensesButton.TabIndex = 11;
            this.getLicensesButton.Text = "Get Licenses";
            this.getLicensesButton.UseVisualStyleBackColor = false;
            this.getLicensesButton.Click += new System.EventHandler(this.getLicensesButton_Click);
            // 
            // projectIdTextBox1
            // 
            this.projectIdTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectIdTextBox1.Location = new System.Drawing.Point(126, 71);
            this.projectIdTextBox1.MaxLength = 4;
            this.projectIdTextBox1.Name = "projectIdTextBox1";
            this.projectIdTextBox1.Size = new System.Drawing.Size(51, 20);
            this.projectIdTextBox1.TabIndex = 5;
            this.projectIdTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.projectIdTextBox1.TextChanged += new System.EventHandler(this.projectIdTextBox_TextChanged);
            // 
            // projectIDLabel
            // 
            this.projectIDLabel.AutoSize = true;
            this.projectIDLabel.Location = new System.Drawing.Point(10, 74);
            this.projectIDLabel.Name = "projectIDLabel";
            this.projectIDLabel.Size = new System.Drawing.Size(57, 13);
            this.projectIDLabel.TabIndex = 4;
            this.projectIDLabel.Text = "Project ID:";
            // 
            // licenseComboBox
            // 
            this.licenseComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.licenseComboBox.Enabled = false;
            this.licenseComboBox.FormattingEnabled = true;
            this.licenseComboBox.Location = new System.Drawing.Point(126, 97);
            this.licenseComboBox.Name = "licenseComboBox";
            this.licenseComboBox.Size = new System.Drawing.Size(336, 21);
            this.licenseComboBox.TabIndex = 13;
            // 
            // showDialogCheckBox
            // 
            this.showDialogCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.showDialogCheckBox.AutoSize = true;
            this.showDialogCheckBox.Checked = true;
            this.showDialogCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showDialogCheckBox.Location = new System.Drawing.Point(16, 159);
            this.showDialogCheckBox.Name = "showDialogCheckBox";
            this.showDialogCheckBox.Size = new System.Drawing.Size(201, 17);
            this.showDialogCheckBox.TabIndex = 14;
            this.showDialogCheckBox.Text = "Show this dialog at program start time";
            this.showDialogCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(386, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(79, 20);
            this.okButton.TabIndex = 15;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(471, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(79, 20);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(562, 182);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.showDialogCheckBox);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(600, 220);
            this.MinimumSize = new System.Drawing.Size(430, 220);
            this.Name = "SettingsForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Engine settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label chooseLicenseAndParamsLabel;
        private System.Windows.Forms.TextBox engineLocationTextBox;
        private System.Windows.Forms.Label licenseLabel;
        private System.Windows.Forms.Label engineLocationLabel;
        private System.Windows.Forms.Button browseEngineButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox showDialogCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ComboBox licenseComboBox;
        private System.Windows.Forms.Label projectIDLabel;
        private System.Windows.Forms.TextBox projectIdTextBox1;
        private System.Windows.Forms.TextBox projectIdTextBox6;
        private System.Windows.Forms.TextBox projectIdTextBox5;
        private System.Windows.Forms.TextBox projectIdTextBox4;
        private System.Windows.Forms.TextBox projectIdTextBox3;
        private System.Windows.Forms.TextBox projectIdTextBox2;
        private System.Windows.Forms.Button getLicensesButton;
    }
}
