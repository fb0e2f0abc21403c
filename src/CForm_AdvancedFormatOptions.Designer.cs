using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	public partial class CForm_AdvancedFormatOptions : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private TextBox m_roNameTextBox;

        private Label m_roNameWarnLabel;

		private Label label6;

		private CheckBox m_roPreventCheckBox;

        private Label m_roLabel2;

		private Label m_roLabel3;

		private Label m_roBlockLabel;

		private ComboBox m_roUnitComboBox;

		private ComboBox m_roBlockSizeComboBox;

		private Button m_roOKButton;

		private TextBox m_roSizeWarnTextBox;

		private TextBox m_roSizeTextBox;

		private Button m_roCancelButton;

		private Label m_roLabel1;
		private System.Windows.Forms.BindingSource m_roFormatFormOptionsBindingSource;
		private System.Windows.Forms.CheckBox m_roCompressionCheckBox;
		private System.Windows.Forms.CheckBox m_roForceCheckBox;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_roNameTextBox = new System.Windows.Forms.TextBox();
			this.m_roFormatFormOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.m_roNameWarnLabel = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.m_roPreventCheckBox = new System.Windows.Forms.CheckBox();
			this.m_roLabel2 = new System.Windows.Forms.Label();
			this.m_roLabel3 = new System.Windows.Forms.Label();
			this.m_roBlockLabel = new System.Windows.Forms.Label();
			this.m_roUnitComboBox = new System.Windows.Forms.ComboBox();
			this.m_roBlockSizeComboBox = new System.Windows.Forms.ComboBox();
			this.m_roOKButton = new System.Windows.Forms.Button();
			this.m_roSizeWarnTextBox = new System.Windows.Forms.TextBox();
			this.m_roSizeTextBox = new System.Windows.Forms.TextBox();
			this.m_roCancelButton = new System.Windows.Forms.Button();
			this.m_roLabel1 = new System.Windows.Forms.Label();
			this.m_roCompressionCheckBox = new System.Windows.Forms.CheckBox();
			this.m_roForceCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_roFormatFormOptionsBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// m_roNameTextBox
			// 
			this.m_roNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "NameFilter", true));
			this.m_roNameTextBox.Location = new System.Drawing.Point(31, 156);
			this.m_roNameTextBox.Name = "m_roNameTextBox";
			this.m_roNameTextBox.Size = new System.Drawing.Size(397, 20);
			this.m_roNameTextBox.TabIndex = 35;
			this.m_roNameTextBox.TextChanged += new System.EventHandler(this.On_NameTextBox_TextChanged);
			// 
			// m_roFormatFormOptionsBindingSource
			// 
			this.m_roFormatFormOptionsBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CFormatOptions);
			// 
			// m_roNameWarnLabel
			// 
			this.m_roNameWarnLabel.AutoSize = true;
			this.m_roNameWarnLabel.ForeColor = System.Drawing.Color.Red;
			this.m_roNameWarnLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roNameWarnLabel.Location = new System.Drawing.Point(215, 129);
			this.m_roNameWarnLabel.Name = "m_roNameWarnLabel";
			this.m_roNameWarnLabel.Size = new System.Drawing.Size(255, 13);
			this.m_roNameWarnLabel.TabIndex = 41;
			this.m_roNameWarnLabel.Text = "RES_STR.formFormat_WarnNameFilterNoSize_Text";
			this.m_roNameWarnLabel.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(215, 129);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(191, 13);
			this.label6.TabIndex = 44;
			this.label6.Text = "Field must be less than 256 characters.";
			this.label6.Visible = false;
			// 
			// m_roPreventCheckBox
			// 
			this.m_roPreventCheckBox.AutoSize = true;
			this.m_roPreventCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roFormatFormOptionsBindingSource, "PreventPolicyUpdate", true));
			this.m_roPreventCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roPreventCheckBox.Location = new System.Drawing.Point(31, 205);
			this.m_roPreventCheckBox.Name = "m_roPreventCheckBox";
			this.m_roPreventCheckBox.Size = new System.Drawing.Size(129, 17);
			this.m_roPreventCheckBox.TabIndex = 37;
			this.m_roPreventCheckBox.Text = "Prevent policy update";
			this.m_roPreventCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_roLabel2
			// 
			this.m_roLabel2.AutoSize = true;
			this.m_roLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roLabel2.Location = new System.Drawing.Point(29, 53);
			this.m_roLabel2.Name = "m_roLabel2";
			this.m_roLabel2.Size = new System.Drawing.Size(127, 13);
			this.m_roLabel2.TabIndex = 36;
			this.m_roLabel2.Text = "Size Filter (numeric value)";
			// 
			// m_roLabel3
			// 
			this.m_roLabel3.AutoSize = true;
			this.m_roLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roLabel3.Location = new System.Drawing.Point(29, 129);
			this.m_roLabel3.Name = "m_roLabel3";
			this.m_roLabel3.Size = new System.Drawing.Size(142, 13);
			this.m_roLabel3.TabIndex = 39;
			this.m_roLabel3.Text = "Name Filter (e.g., *.jpg *.png)";
			// 
			// m_roBlockLabel
			// 
			this.m_roBlockLabel.AutoSize = true;
			this.m_roBlockLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roBlockLabel.Location = new System.Drawing.Point(29, 266);
			this.m_roBlockLabel.Name = "m_roBlockLabel";
			this.m_roBlockLabel.Size = new System.Drawing.Size(57, 13);
			this.m_roBlockLabel.TabIndex = 42;
			this.m_roBlockLabel.Text = "Block Size";
			this.m_roBlockLabel.Visible = false;
			// 
			// m_roUnitComboBox
			// 
			this.m_roUnitComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "SizeFilterUnit", true));
			this.m_roUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_roUnitComboBox.FormattingEnabled = true;
			this.m_roUnitComboBox.Items.AddRange(new object[] {
            "B",
            "KiB",
            "MiB",
            "GiB"});
			this.m_roUnitComboBox.Location = new System.Drawing.Point(137, 79);
			this.m_roUnitComboBox.Name = "m_roUnitComboBox";
			this.m_roUnitComboBox.Size = new System.Drawing.Size(48, 21);
			this.m_roUnitComboBox.TabIndex = 33;
			// 
			// m_roBlockSizeComboBox
			// 
			this.m_roBlockSizeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "BlockSize", true));
			this.m_roBlockSizeComboBox.FormattingEnabled = true;
			this.m_roBlockSizeComboBox.Location = new System.Drawing.Point(95, 264);
			this.m_roBlockSizeComboBox.Name = "m_roBlockSizeComboBox";
			this.m_roBlockSizeComboBox.Size = new System.Drawing.Size(121, 21);
			this.m_roBlockSizeComboBox.TabIndex = 45;
			// 
			// m_roOKButton
			// 
			this.m_roOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_roOKButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_roOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roOKButton.Location = new System.Drawing.Point(317, 295);
			this.m_roOKButton.Name = "m_roOKButton";
			this.m_roOKButton.Size = new System.Drawing.Size(75, 25);
			this.m_roOKButton.TabIndex = 38;
			this.m_roOKButton.Text = "OK";
			this.m_roOKButton.UseVisualStyleBackColor = false;
			this.m_roOKButton.Click += new System.EventHandler(this.On_OKButton_Click);
			// 
			// m_roSizeWarnTextBox
			// 
			this.m_roSizeWarnTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_roSizeWarnTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_roSizeWarnTextBox.ForeColor = System.Drawing.Color.Red;
			this.m_roSizeWarnTextBox.Location = new System.Drawing.Point(217, 79);
			this.m_roSizeWarnTextBox.Multiline = true;
			this.m_roSizeWarnTextBox.Name = "m_roSizeWarnTextBox";
			this.m_roSizeWarnTextBox.ReadOnly = true;
			this.m_roSizeWarnTextBox.Size = new System.Drawing.Size(246, 37);
			this.m_roSizeWarnTextBox.TabIndex = 43;
			this.m_roSizeWarnTextBox.TabStop = false;
			this.m_roSizeWarnTextBox.Text = "RES_STR.formFormat_WarnInvalidSizeFilter_Text";
			this.m_roSizeWarnTextBox.Visible = false;
			// 
			// m_roSizeTextBox
			// 
			this.m_roSizeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roFormatFormOptionsBindingSource, "SizeFilter", true));
			this.m_roSizeTextBox.Location = new System.Drawing.Point(31, 80);
			this.m_roSizeTextBox.MaxLength = 10;
			this.m_roSizeTextBox.Name = "m_roSizeTextBox";
			this.m_roSizeTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_roSizeTextBox.TabIndex = 32;
			this.m_roSizeTextBox.TextChanged += new System.EventHandler(this.On_SizeTextBox_TextChanged);
			// 
			// m_roCancelButton
			// 
			this.m_roCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_roCancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_roCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roCancelButton.Location = new System.Drawing.Point(416, 295);
			this.m_roCancelButton.Name = "m_roCancelButton";
			this.m_roCancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_roCancelButton.TabIndex = 40;
			this.m_roCancelButton.Text = "Cancel";
			this.m_roCancelButton.UseVisualStyleBackColor = false;
			this.m_roCancelButton.Click += new System.EventHandler(this.On_CancelButton_Click);
			// 
			// m_roLabel1
			// 
			this.m_roLabel1.AutoSize = true;
			this.m_roLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_roLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roLabel1.Location = new System.Drawing.Point(11, 12);
			this.m_roLabel1.Name = "m_roLabel1";
			this.m_roLabel1.Size = new System.Drawing.Size(130, 13);
			this.m_roLabel1.TabIndex = 34;
			this.m_roLabel1.Text = "Advanced Format Options";
			// 
			// m_roCompressionCheckBox
			// 
			this.m_roCompressionCheckBox.AutoSize = true;
			this.m_roCompressionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roFormatFormOptionsBindingSource, "DisableCompression", true));
			this.m_roCompressionCheckBox.Location = new System.Drawing.Point(250, 205);
			this.m_roCompressionCheckBox.Name = "m_roCompressionCheckBox";
			this.m_roCompressionCheckBox.Size = new System.Drawing.Size(123, 17);
			this.m_roCompressionCheckBox.TabIndex = 46;
			this.m_roCompressionCheckBox.Text = "Disable compression";
			this.m_roCompressionCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_roForceCheckBox
			// 
			this.m_roForceCheckBox.AutoSize = true;
			this.m_roForceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roFormatFormOptionsBindingSource, "ForceFormat", true));
			this.m_roForceCheckBox.Location = new System.Drawing.Point(31, 229);
			this.m_roForceCheckBox.Name = "m_roForceCheckBox";
			this.m_roForceCheckBox.Size = new System.Drawing.Size(255, 17);
			this.m_roForceCheckBox.TabIndex = 47;
			this.m_roForceCheckBox.Text = "Force format regardless of current medium format";
			this.m_roForceCheckBox.UseVisualStyleBackColor = true;
			// 
			// CForm_AdvancedFormatOptions
			// 
			this.AcceptButton = this.m_roOKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_roCancelButton;
			this.ClientSize = new System.Drawing.Size(502, 332);
			this.Controls.Add(this.m_roForceCheckBox);
			this.Controls.Add(this.m_roCompressionCheckBox);
			this.Controls.Add(this.m_roNameTextBox);
			this.Controls.Add(this.m_roNameWarnLabel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.m_roPreventCheckBox);
			this.Controls.Add(this.m_roLabel2);
			this.Controls.Add(this.m_roLabel3);
			this.Controls.Add(this.m_roBlockLabel);
			this.Controls.Add(this.m_roUnitComboBox);
			this.Controls.Add(this.m_roBlockSizeComboBox);
			this.Controls.Add(this.m_roOKButton);
			this.Controls.Add(this.m_roSizeWarnTextBox);
			this.Controls.Add(this.m_roSizeTextBox);
			this.Controls.Add(this.m_roCancelButton);
			this.Controls.Add(this.m_roLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CForm_AdvancedFormatOptions";
			this.ShowIcon = false;
			((System.ComponentModel.ISupportInitialize)(this.m_roFormatFormOptionsBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void AdjustComponent()
		{
			Font font = new Font(SystemFonts.DialogFont.Name, 12.0f, FontStyle.Bold);
			this.m_roLabel1.Font = font;
		}
	}
}
