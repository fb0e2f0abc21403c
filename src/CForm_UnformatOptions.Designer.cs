namespace LtfsGuiLeAdmin
{
    partial class CForm_UnformatOptions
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
            this.m_roLongEraseCheckBox = new System.Windows.Forms.CheckBox();
            this.m_roOKButton = new System.Windows.Forms.Button();
            this.m_roCancelButton = new System.Windows.Forms.Button();
            this.m_roUnformatFormOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_roUnformatFormOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // m_roLongEraseCheckBox
            //
            this.m_roLongEraseCheckBox.AutoSize = true;
            this.m_roLongEraseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roUnformatFormOptionsBindingSource, "LongErase", true));
            this.m_roLongEraseCheckBox.Location = new System.Drawing.Point(12, 12);
            this.m_roLongEraseCheckBox.Name = "m_roLongEraseCheckBox";
            this.m_roLongEraseCheckBox.Size = new System.Drawing.Size(211, 17);
            this.m_roLongEraseCheckBox.TabIndex = 0;
            this.m_roLongEraseCheckBox.Text = "Use long erase (It will take a few hours)";
            this.m_roLongEraseCheckBox.UseVisualStyleBackColor = true;
            //
            // m_roOKButton
            //
            this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_roOKButton.Location = new System.Drawing.Point(83, 39);
            this.m_roOKButton.Name = "m_roOKButton";
            this.m_roOKButton.Size = new System.Drawing.Size(75, 23);
            this.m_roOKButton.TabIndex = 1;
            this.m_roOKButton.Text = "OK";
            this.m_roOKButton.UseVisualStyleBackColor = true;
            this.m_roOKButton.Click += new System.EventHandler(this.m_roOKButton_Click);
            //
            // m_roCancelButton
            //
            this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_roCancelButton.Location = new System.Drawing.Point(164, 39);
            this.m_roCancelButton.Name = "m_roCancelButton";
            this.m_roCancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_roCancelButton.TabIndex = 2;
            this.m_roCancelButton.Text = "Cancel";
            this.m_roCancelButton.UseVisualStyleBackColor = true;
            this.m_roCancelButton.Click += new System.EventHandler(this.m_roCancelButton_Click);
            //
            // m_roUnformatFormOptionsBindingSource
            //
            this.m_roUnformatFormOptionsBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CUnformatOptions);
            //
            // CForm_UnformatOptions
            //
            this.AcceptButton = this.m_roOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_roCancelButton;
            this.ClientSize = new System.Drawing.Size(251, 74);
            this.Controls.Add(this.m_roCancelButton);
            this.Controls.Add(this.m_roOKButton);
            this.Controls.Add(this.m_roLongEraseCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CForm_UnformatOptions";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_roUnformatFormOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox m_roLongEraseCheckBox;
        private System.Windows.Forms.Button m_roOKButton;
        private System.Windows.Forms.Button m_roCancelButton;
        private System.Windows.Forms.BindingSource m_roUnformatFormOptionsBindingSource;
    }
}
