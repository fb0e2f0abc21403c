namespace LtfsGuiLeAdmin
{
    partial class CWaitForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CWaitForm));
            this.m_roStatusLabel = new System.Windows.Forms.Label();
            this.m_roWaitFormStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_roMessageLabel = new System.Windows.Forms.Label();
            this.m_roPictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_roPanel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_roWaitFormStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).BeginInit();
            this.m_roPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_roStatusLabel
            // 
            this.m_roStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.m_roStatusLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roWaitFormStateBindingSource, "StatusField", true));
            this.m_roStatusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roStatusLabel.Location = new System.Drawing.Point(61, 83);
            this.m_roStatusLabel.Name = "m_roStatusLabel";
            this.m_roStatusLabel.Size = new System.Drawing.Size(369, 48);
            this.m_roStatusLabel.TabIndex = 4;
            this.m_roStatusLabel.Text = "Bound to CWaitFormState.StatusField";
            // 
            // m_roWaitFormStateBindingSource
            // 
            this.m_roWaitFormStateBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CWaitFormState);
            // 
            // m_roMessageLabel
            // 
            this.m_roMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_roMessageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.m_roMessageLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roWaitFormStateBindingSource, "MesssageField", true));
            this.m_roMessageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_roMessageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roMessageLabel.Location = new System.Drawing.Point(60, 13);
            this.m_roMessageLabel.Name = "m_roMessageLabel";
            this.m_roMessageLabel.Size = new System.Drawing.Size(371, 55);
            this.m_roMessageLabel.TabIndex = 0;
            this.m_roMessageLabel.Text = "Bound to CWaitFormState.MesssageField";
            // 
            // m_roPictureBox1
            // 
            this.m_roPictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.m_roPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("m_roPictureBox1.Image")));
            this.m_roPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roPictureBox1.Location = new System.Drawing.Point(11, 24);
            this.m_roPictureBox1.Name = "m_roPictureBox1";
            this.m_roPictureBox1.Size = new System.Drawing.Size(32, 35);
            this.m_roPictureBox1.TabIndex = 3;
            this.m_roPictureBox1.TabStop = false;
            // 
            // m_roPanel1
            // 
            this.m_roPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_roPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.m_roPanel1.Controls.Add(this.m_roMessageLabel);
            this.m_roPanel1.Location = new System.Drawing.Point(-1, 0);
            this.m_roPanel1.Name = "m_roPanel1";
            this.m_roPanel1.Size = new System.Drawing.Size(444, 139);
            this.m_roPanel1.TabIndex = 5;
            // 
            // CWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 161);
            this.ControlBox = false;
            this.Controls.Add(this.m_roStatusLabel);
            this.Controls.Add(this.m_roPictureBox1);
            this.Controls.Add(this.m_roPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roWaitFormStateBindingSource, "FormTitle", true));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CWaitForm1";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Bound to CWaitFormState.Title";
            ((System.ComponentModel.ISupportInitialize)(this.m_roWaitFormStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).EndInit();
            this.m_roPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_roStatusLabel;
        private System.Windows.Forms.Label m_roMessageLabel;
        private System.Windows.Forms.PictureBox m_roPictureBox1;
        private System.Windows.Forms.Panel m_roPanel1;
        private System.Windows.Forms.BindingSource m_roWaitFormStateBindingSource;
    }
}
