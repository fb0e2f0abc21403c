namespace LtfsGuiLeAdmin
{
    partial class CForm_FormatOptions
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
            this.components = new System.ComponentModel.Container();
            this.m_roWarnVolumeTextBox = new System.Windows.Forms.TextBox();
            this.m_roEjectCheckBox = new System.Windows.Forms.CheckBox();
            this.m_roPolicyTextBox = new System.Windows.Forms.TextBox();
            this.m_roWarnSerialLabel = new System.Windows.Forms.Label();
            this.m_roPolicyLabel = new System.Windows.Forms.Label();
            this.m_roOptionsButton = new System.Windows.Forms.Button();
            this.m_roOKButton = new System.Windows.Forms.Button();
            this.m_roCancelButton = new System.Windows.Forms.Button();
            this.m_roVolumeTextBox = new System.Windows.Forms.TextBox();
            this.m_roSerialTextBox = new System.Windows.Forms.TextBox();
            this.m_roLabel5 = new System.Windows.Forms.Label();
            this.m_roLabelSerialNumber = new System.Windows.Forms.Label();
            this.m_roLabel3 = new System.Windows.Forms.Label();
            this.m_roLabel2 = new System.Windows.Forms.Label();
            this.m_roLabel1 = new System.Windows.Forms.Label();
            this.m_roFormatFormOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_roFormatFormOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // m_roWarnVolumeTextBox
            // 
            this.m_roWarnVolumeTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_roWarnVolumeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_roWarnVolumeTextBox.ForeColor = System.Drawing.Color.Red;
            this.m_roWarnVolumeTextBox.Location = new System.Drawing.Point(172, 207);
            this.m_roWarnVolumeTextBox.Multiline = true;
            this.m_roWarnVolumeTextBox.Name = "m_roWarnVolumeTextBox";
            this.m_roWarnVolumeTextBox.ReadOnly = true;
            this.m_roWarnVolumeTextBox.Size = new System.Drawing.Size(273, 44);
            this.m_roWarnVolumeTextBox.TabIndex = 41;
            this.m_roWarnVolumeTextBox.TabStop = false;
            this.m_roWarnVolumeTextBox.Text = "Field must be less than 256 characters and cannot contain any of the following c" +
                "haracters:\r\roCheckedItem    \\ / : * ? \" < > |";
            this.m_roWarnVolumeTextBox.Visible = false;
            // 
            // m_roEjectCheckBox
            // 
            this.m_roEjectCheckBox.AutoSize = true;
            this.m_roEjectCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roFormatFormOptionsBindingSource, "EjectAfterFormat", true));
            this.m_roEjectCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roEjectCheckBox.Location = new System.Drawing.Point(40, 317);
            this.m_roEjectCheckBox.Name = "m_roEjectCheckBox";
            this.m_roEjectCheckBox.Size = new System.Drawing.Size(234, 17);
            this.m_roEjectCheckBox.TabIndex = 40;
            this.m_roEjectCheckBox.Text = "Eject the medium after formatting completes.";
            this.m_roEjectCheckBox.UseVisualStyleBackColor = true;
            this.m_roEjectCheckBox.Visible = false;
            // 
            // m_roPolicyTextBox
            // 
            this.m_roPolicyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_roPolicyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "Policy", true));
            this.m_roPolicyTextBox.Location = new System.Drawing.Point(97, 277);
            this.m_roPolicyTextBox.Multiline = true;
            this.m_roPolicyTextBox.Name = "m_roPolicyTextBox";
            this.m_roPolicyTextBox.ReadOnly = true;
            this.m_roPolicyTextBox.Size = new System.Drawing.Size(329, 26);
            this.m_roPolicyTextBox.TabIndex = 39;
            this.m_roPolicyTextBox.TabStop = false;
            // 
            // m_roWarnSerialLabel
            // 
            this.m_roWarnSerialLabel.AutoSize = true;
            this.m_roWarnSerialLabel.ForeColor = System.Drawing.Color.Red;
            this.m_roWarnSerialLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roWarnSerialLabel.Location = new System.Drawing.Point(173, 158);
            this.m_roWarnSerialLabel.Name = "m_roWarnSerialLabel";
            this.m_roWarnSerialLabel.Size = new System.Drawing.Size(253, 13);
            this.m_roWarnSerialLabel.TabIndex = 38;
            this.m_roWarnSerialLabel.Text = "Field must be 6 uppercase alphanumeric characters.";
            this.m_roWarnSerialLabel.Visible = false;
            // 
            // m_roPolicyLabel
            // 
            this.m_roPolicyLabel.AutoSize = true;
            this.m_roPolicyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roPolicyLabel.Location = new System.Drawing.Point(55, 277);
            this.m_roPolicyLabel.Name = "m_roPolicyLabel";
            this.m_roPolicyLabel.Size = new System.Drawing.Size(38, 13);
            this.m_roPolicyLabel.TabIndex = 37;
            this.m_roPolicyLabel.Text = "Policy:";
            this.m_roPolicyLabel.Visible = false;
            // 
            // m_roOptionsButton
            // 
            this.m_roOptionsButton.AutoSize = true;
            this.m_roOptionsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roOptionsButton.Location = new System.Drawing.Point(46, 246);
            this.m_roOptionsButton.Name = "m_roOptionsButton";
            this.m_roOptionsButton.Size = new System.Drawing.Size(112, 25);
            this.m_roOptionsButton.TabIndex = 31;
            this.m_roOptionsButton.Text = "Advanced options...";
            this.m_roOptionsButton.UseVisualStyleBackColor = true;
            this.m_roOptionsButton.Click += new System.EventHandler(this.On_OptionsButton_Click);
            // 
            // m_roOKButton
            // 
            this.m_roOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_roOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roOKButton.Location = new System.Drawing.Point(282, 309);
            this.m_roOKButton.Name = "m_roOKButton";
            this.m_roOKButton.Size = new System.Drawing.Size(75, 25);
            this.m_roOKButton.TabIndex = 33;
            this.m_roOKButton.Text = "OK";
            this.m_roOKButton.UseVisualStyleBackColor = true;
            this.m_roOKButton.Click += new System.EventHandler(this.On_OKButton_Click);
            // 
            // m_roCancelButton
            // 
            this.m_roCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_roCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roCancelButton.Location = new System.Drawing.Point(376, 309);
            this.m_roCancelButton.Name = "m_roCancelButton";
            this.m_roCancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_roCancelButton.TabIndex = 36;
            this.m_roCancelButton.Text = "Cancel";
            this.m_roCancelButton.UseVisualStyleBackColor = true;
            this.m_roCancelButton.Click += new System.EventHandler(this.On_CancelButton_Click);
            // 
            // m_roVolumeTextBox
            // 
            this.m_roVolumeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "TapeVolumeName", true));
            this.m_roVolumeTextBox.Location = new System.Drawing.Point(172, 180);
            this.m_roVolumeTextBox.MaxLength = 255;
            this.m_roVolumeTextBox.Name = "m_roVolumeTextBox";
            this.m_roVolumeTextBox.Size = new System.Drawing.Size(231, 20);
            this.m_roVolumeTextBox.TabIndex = 29;
            this.m_roVolumeTextBox.TextChanged += new System.EventHandler(this.On_VolumeTextBox_TextChanged);
            // 
            // m_roSerialTextBox
            // 
            this.m_roSerialTextBox.Location = new System.Drawing.Point(172, 132);
            this.m_roSerialTextBox.MaxLength = 6;
            this.m_roSerialTextBox.Name = "m_roSerialTextBox";
            this.m_roSerialTextBox.Size = new System.Drawing.Size(62, 20);
            this.m_roSerialTextBox.TabIndex = 27;
            this.m_roSerialTextBox.TextChanged += new System.EventHandler(this.On_SerialTextBox_TextChanged);
            // 
            // m_roLabel5
            // 
            this.m_roLabel5.AutoSize = true;
            this.m_roLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabel5.Location = new System.Drawing.Point(44, 183);
            this.m_roLabel5.Name = "m_roLabel5";
            this.m_roLabel5.Size = new System.Drawing.Size(104, 13);
            this.m_roLabel5.TabIndex = 35;
            this.m_roLabel5.Text = "Tape Volume Name:";
            // 
            // m_roLabelSerialNumber
            // 
            this.m_roLabelSerialNumber.AutoSize = true;
            this.m_roLabelSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabelSerialNumber.Location = new System.Drawing.Point(44, 135);
            this.m_roLabelSerialNumber.Name = "m_roLabelSerialNumber";
            this.m_roLabelSerialNumber.Size = new System.Drawing.Size(104, 13);
            this.m_roLabelSerialNumber.TabIndex = 34;
            this.m_roLabelSerialNumber.Text = "Tape Serial Number:";
            // 
            // m_roLabel3
            // 
            this.m_roLabel3.AutoSize = true;
            this.m_roLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabel3.Location = new System.Drawing.Point(13, 76);
            this.m_roLabel3.Name = "m_roLabel3";
            this.m_roLabel3.Size = new System.Drawing.Size(285, 13);
            this.m_roLabel3.TabIndex = 32;
            this.m_roLabel3.Text = "To assign data placement policy, select Advanced options.";
            // 
            // m_roLabel2
            // 
            this.m_roLabel2.AutoSize = true;
            this.m_roLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabel2.Location = new System.Drawing.Point(12, 51);
            this.m_roLabel2.Name = "m_roLabel2";
            this.m_roLabel2.Size = new System.Drawing.Size(229, 13);
            this.m_roLabel2.TabIndex = 30;
            this.m_roLabel2.Text = "Enter the tape serial number and volume name.";
            // 
            // m_roLabel1
            // 
            this.m_roLabel1.AutoSize = true;
            this.m_roLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_roLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabel1.Location = new System.Drawing.Point(11, 11);
            this.m_roLabel1.Name = "m_roLabel1";
            this.m_roLabel1.Size = new System.Drawing.Size(78, 13);
            this.m_roLabel1.TabIndex = 28;
            this.m_roLabel1.Text = "Format Options";
            // 
            // m_roFormatFormOptionsBindingSource
            // 
            this.m_roFormatFormOptionsBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CFormatOptions);
            // 
            // CForm_FormatOptions
            // 
            this.AcceptButton = this.m_roOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_roCancelButton;
            this.ClientSize = new System.Drawing.Size(462, 344);
            this.Controls.Add(this.m_roWarnVolumeTextBox);
            this.Controls.Add(this.m_roEjectCheckBox);
            this.Controls.Add(this.m_roPolicyTextBox);
            this.Controls.Add(this.m_roWarnSerialLabel);
            this.Controls.Add(this.m_roPolicyLabel);
            this.Controls.Add(this.m_roOptionsButton);
            this.Controls.Add(this.m_roOKButton);
            this.Controls.Add(this.m_roCancelButton);
            this.Controls.Add(this.m_roVolumeTextBox);
            this.Controls.Add(this.m_roSerialTextBox);
            this.Controls.Add(this.m_roLabel5);
            this.Controls.Add(this.m_roLabelSerialNumber);
            this.Controls.Add(this.m_roLabel3);
            this.Controls.Add(this.m_roLabel2);
            this.Controls.Add(this.m_roLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CForm_FormatOptions";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_roFormatFormOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void AdjustComponent()
        {
            System.Drawing.Font roTitleFont = new System.Drawing.Font(System.Drawing.SystemFonts.DialogFont.Name, 12, System.Drawing.FontStyle.Bold);
            m_roLabel1.Font = roTitleFont;
        }
        private System.Windows.Forms.TextBox m_roWarnVolumeTextBox;
        private System.Windows.Forms.CheckBox m_roEjectCheckBox;
        private System.Windows.Forms.TextBox m_roPolicyTextBox;
        private System.Windows.Forms.Label m_roWarnSerialLabel;
        private System.Windows.Forms.Label m_roPolicyLabel;
        private System.Windows.Forms.Button m_roOptionsButton;
        private System.Windows.Forms.Button m_roOKButton;
        private System.Windows.Forms.Button m_roCancelButton;
        private System.Windows.Forms.TextBox m_roVolumeTextBox;
        private System.Windows.Forms.TextBox m_roSerialTextBox;
        private System.Windows.Forms.Label m_roLabel5;
        private System.Windows.Forms.Label m_roLabelSerialNumber;
        private System.Windows.Forms.Label m_roLabel3;
        private System.Windows.Forms.Label m_roLabel2;
        private System.Windows.Forms.Label m_roLabel1;
        private System.Windows.Forms.BindingSource m_roFormatFormOptionsBindingSource;
    
    }
}
