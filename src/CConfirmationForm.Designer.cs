namespace LtfsGuiLeAdmin
{
    partial class CConfirmationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CConfirmationForm));
            this.m_roConfirmationFormStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_roStatusLabel = new System.Windows.Forms.Label();
            this.m_roOKButton = new System.Windows.Forms.Button();
            this.m_roCancelButton = new System.Windows.Forms.Button();
            this.m_roPictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_roPanel1 = new System.Windows.Forms.Panel();
            this.m_roMessageLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_roConfirmationFormStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).BeginInit();
            this.m_roPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_roConfirmationFormStateBindingSource
            // 
            this.m_roConfirmationFormStateBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CConfirmationFormState);
            // 
            // m_roStatusLabel
            // 
            this.m_roStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.m_roStatusLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roConfirmationFormStateBindingSource, "StatusField", true));
            resources.ApplyResources(this.m_roStatusLabel, "m_roStatusLabel");
            this.m_roStatusLabel.Name = "m_roStatusLabel";
            // 
            // m_roOKButton
            // 
            resources.ApplyResources(this.m_roOKButton, "m_roOKButton");
            this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_roOKButton.Name = "m_roOKButton";
            this.m_roOKButton.UseVisualStyleBackColor = true;
            this.m_roOKButton.Click += new System.EventHandler(this.m_roOKButton_Click);
            // 
            // m_roCancelButton
            // 
            resources.ApplyResources(this.m_roCancelButton, "m_roCancelButton");
            this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_roCancelButton.Name = "m_roCancelButton";
            this.m_roCancelButton.UseVisualStyleBackColor = true;
            this.m_roCancelButton.Click += new System.EventHandler(this.m_roCancelButton_Click);
            // 
            // m_roPictureBox1
            // 
            this.m_roPictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.m_roPictureBox1.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.m_roConfirmationFormStateBindingSource, "Bitmap1", true));
            resources.ApplyResources(this.m_roPictureBox1, "m_roPictureBox1");
            this.m_roPictureBox1.Name = "m_roPictureBox1";
            this.m_roPictureBox1.TabStop = false;
            // 
            // m_roPanel1
            // 
            resources.ApplyResources(this.m_roPanel1, "m_roPanel1");
            this.m_roPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.m_roPanel1.Controls.Add(this.m_roMessageLabel);
            this.m_roPanel1.Controls.Add(this.m_roStatusLabel);
            this.m_roPanel1.Controls.Add(this.m_roPictureBox1);
            this.m_roPanel1.Name = "m_roPanel1";
            // 
            // m_roMessageLabel
            // 
            this.m_roMessageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.m_roMessageLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roConfirmationFormStateBindingSource, "MessageField", true));
            this.m_roMessageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.m_roMessageLabel, "m_roMessageLabel");
            this.m_roMessageLabel.Name = "m_roMessageLabel";
            // 
            // CConfirmationForm
            // 
            this.AcceptButton = this.m_roOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_roCancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.m_roOKButton);
            this.Controls.Add(this.m_roCancelButton);
            this.Controls.Add(this.m_roPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roConfirmationFormStateBindingSource, "FormTitle", true));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CConfirmationForm1";
            ((System.ComponentModel.ISupportInitialize)(this.m_roConfirmationFormStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).EndInit();
            this.m_roPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_roStatusLabel;
        private System.Windows.Forms.Button m_roOKButton;
        private System.Windows.Forms.Button m_roCancelButton;
        private System.Windows.Forms.PictureBox m_roPictureBox1;
        private System.Windows.Forms.Panel m_roPanel1;
        private System.Windows.Forms.BindingSource m_roConfirmationFormStateBindingSource;
        private System.Windows.Forms.Label m_roMessageLabel;
    }
}
