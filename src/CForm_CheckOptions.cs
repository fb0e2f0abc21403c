/*
 * Dialog with two recovery checkboxes, each data-bound to a property of one CLtfsckOptions object
 * that the form creates and exposes through Options; the caller shows it, then reads Options.
 */
namespace LtfsGuiLeAdmin
{
    using System;
    using System.Windows.Forms;

    public class CForm_CheckOptions : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_roLabel1;
        private System.Windows.Forms.CheckBox m_roFullRecoveryCheckBox;
        private System.Windows.Forms.Button m_roOKButton;
        private System.Windows.Forms.Button m_roCancelButton;
        private System.Windows.Forms.CheckBox m_roDeepRecoveryCheckBox;
        private CLtfsckOptions m_roOptions = new CLtfsckOptions();
        private System.Windows.Forms.BindingSource m_roCheckOptionsBindingSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_roLabel1 = new System.Windows.Forms.Label();
            this.m_roFullRecoveryCheckBox = new System.Windows.Forms.CheckBox();
            this.m_roCheckOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_roOKButton = new System.Windows.Forms.Button();
            this.m_roCancelButton = new System.Windows.Forms.Button();
            this.m_roDeepRecoveryCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_roCheckOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // m_roLabel1
            //
            this.m_roLabel1.AutoSize = true;
            this.m_roLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_roLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roLabel1.Location = new System.Drawing.Point(11, 11);
            this.m_roLabel1.Name = "m_roLabel1";
            this.m_roLabel1.Size = new System.Drawing.Size(77, 13);
            this.m_roLabel1.TabIndex = 29;
            this.m_roLabel1.Text = "Check Options";
            //
            // m_roFullRecoveryCheckBox
            //
            this.m_roFullRecoveryCheckBox.AutoSize = true;
            this.m_roFullRecoveryCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roCheckOptionsBindingSource, "FullRecovery", true));
            this.m_roFullRecoveryCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roFullRecoveryCheckBox.Location = new System.Drawing.Point(14, 45);
            this.m_roFullRecoveryCheckBox.Name = "m_roFullRecoveryCheckBox";
            this.m_roFullRecoveryCheckBox.Size = new System.Drawing.Size(86, 17);
            this.m_roFullRecoveryCheckBox.TabIndex = 43;
            this.m_roFullRecoveryCheckBox.Text = "Full recovery";
            this.m_roFullRecoveryCheckBox.UseVisualStyleBackColor = true;
            //
            // m_roCheckOptionsBindingSource
            //
            this.m_roCheckOptionsBindingSource.DataSource = typeof(CLtfsckOptions);
            //
            // m_roOKButton
            //
            this.m_roOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_roOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roOKButton.Location = new System.Drawing.Point(24, 102);
            this.m_roOKButton.Name = "m_roOKButton";
            this.m_roOKButton.Size = new System.Drawing.Size(75, 25);
            this.m_roOKButton.TabIndex = 41;
            this.m_roOKButton.Text = "OK";
            this.m_roOKButton.UseVisualStyleBackColor = true;
            this.m_roOKButton.Click += new System.EventHandler(this.On_OKButton_Click);
            //
            // m_roCancelButton
            //
            this.m_roCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_roCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_roCancelButton.Location = new System.Drawing.Point(105, 102);
            this.m_roCancelButton.Name = "m_roCancelButton";
            this.m_roCancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_roCancelButton.TabIndex = 42;
            this.m_roCancelButton.Text = "Cancel";
            this.m_roCancelButton.UseVisualStyleBackColor = true;
            this.m_roCancelButton.Click += new System.EventHandler(this.On_CancelButton_Click);
            //
            // m_roDeepRecoveryCheckBox
            //
            this.m_roDeepRecoveryCheckBox.AutoSize = true;
            this.m_roDeepRecoveryCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_roCheckOptionsBindingSource, "DeepRecovery", true));
            this.m_roDeepRecoveryCheckBox.Location = new System.Drawing.Point(14, 68);
            this.m_roDeepRecoveryCheckBox.Name = "m_roDeepRecoveryCheckBox";
            this.m_roDeepRecoveryCheckBox.Size = new System.Drawing.Size(96, 17);
            this.m_roDeepRecoveryCheckBox.TabIndex = 44;
            this.m_roDeepRecoveryCheckBox.Text = "Deep recovery";
            this.m_roDeepRecoveryCheckBox.UseVisualStyleBackColor = true;
            //
            // CForm_CheckOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 139);
            this.Controls.Add(this.m_roDeepRecoveryCheckBox);
            this.Controls.Add(this.m_roFullRecoveryCheckBox);
            this.Controls.Add(this.m_roOKButton);
            this.Controls.Add(this.m_roCancelButton);
            this.Controls.Add(this.m_roLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CForm_CheckOptions";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_roCheckOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AdjustComponent()
        {
            System.Drawing.Font oFont = new System.Drawing.Font(System.Drawing.SystemFonts.DialogFont.Name, 12, System.Drawing.FontStyle.Bold);
            this.m_roLabel1.Font = oFont;
        }

        public CForm_CheckOptions()
        {
            InitializeComponent();
            AdjustComponent();

            // This must run after InitializeComponent, which binds only to the CLtfsckOptions
            // type; setting the instance makes the checkboxes read and write this object.
            this.m_roCheckOptionsBindingSource.DataSource = m_roOptions;
        }

        /// <summary>
        /// Returns the same object the checkboxes are bound to, not a copy.
        /// </summary>
        public CLtfsckOptions Options
        {
            get { return this.m_roOptions; }
        }

        /// <summary>
        /// The button's DialogResult of OK is what the caller receives; Close only dismisses the
        /// form.
        /// </summary>
        private void On_OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void On_CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
