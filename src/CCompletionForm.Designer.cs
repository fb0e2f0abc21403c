using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	public partial class CCompletionForm : System.Windows.Forms.Form
	{
		private const int WM_VSCROLL = 277;
		private const int SB_BOTTOM = 7;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.PictureBox m_roPictureBox1;

		private System.Windows.Forms.Button m_roButton1;

		private System.Windows.Forms.Label m_roMessageLabel;

		private System.Windows.Forms.Panel m_roPanel1;

		private System.Windows.Forms.TextBox m_roStatusTextBox;

		private System.Windows.Forms.BindingSource m_roCompletionFormStateBindingSource;

		/// <summary>
		/// フォームの上で行うライフサイクル操作を実行しているクリーンアップ
		/// リソースで使用されています。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCompletionForm));
			this.m_roPictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_roButton1 = new System.Windows.Forms.Button();
			this.m_roMessageLabel = new System.Windows.Forms.Label();
			this.m_roPanel1 = new System.Windows.Forms.Panel();
			this.m_roStatusTextBox = new System.Windows.Forms.TextBox();
			this.m_roCompletionFormStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).BeginInit();
			this.m_roPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_roCompletionFormStateBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// m_roPictureBox1
			// 
			this.m_roPictureBox1.BackColor = System.Drawing.SystemColors.Control;
			this.m_roPictureBox1.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.m_roCompletionFormStateBindingSource, "Bitmap1", true));
			resources.ApplyResources(this.m_roPictureBox1, "m_roPictureBox1");
			this.m_roPictureBox1.Name = "m_roPictureBox1";
			this.m_roPictureBox1.TabStop = false;
			// 
			// m_roButton1
			// 
			this.m_roButton1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roCompletionFormStateBindingSource, "Button1", true));
			this.m_roButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_roButton1, "m_roButton1");
			this.m_roButton1.Name = "m_roButton1";
			this.m_roButton1.UseVisualStyleBackColor = true;
			this.m_roButton1.Click += new System.EventHandler(this.m_roCloseButton_Click);
			// 
			// m_roMessageLabel
			// 
			this.m_roMessageLabel.BackColor = System.Drawing.SystemColors.Control;
			this.m_roMessageLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roCompletionFormStateBindingSource, "MessageField", true));
			this.m_roMessageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.m_roMessageLabel, "m_roMessageLabel");
			this.m_roMessageLabel.Name = "m_roMessageLabel";
			// 
			// m_roPanel1
			// 
			resources.ApplyResources(this.m_roPanel1, "m_roPanel1");
			this.m_roPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.m_roPanel1.Controls.Add(this.m_roStatusTextBox);
			this.m_roPanel1.Controls.Add(this.m_roMessageLabel);
			this.m_roPanel1.Controls.Add(this.m_roPictureBox1);
			this.m_roPanel1.Name = "m_roPanel1";
			// 
			// m_roStatusTextBox
			// 
			this.m_roStatusTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Lines", this.m_roCompletionFormStateBindingSource, "StatusLines", true));
			resources.ApplyResources(this.m_roStatusTextBox, "m_roStatusTextBox");
			this.m_roStatusTextBox.Name = "m_roStatusTextBox";
			this.m_roStatusTextBox.ReadOnly = true;
			this.m_roStatusTextBox.TextChanged += new System.EventHandler(this.OnStatusTextChanged);
			// 
			// m_roCompletionFormStateBindingSource
			// 
			this.m_roCompletionFormStateBindingSource.DataSource = typeof(LtfsGuiLeAdmin.CCompletionFormState);
			// 
			// CCompletionForm
			// 
			this.AcceptButton = this.m_roButton1;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.m_roButton1);
			this.Controls.Add(this.m_roPanel1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_roCompletionFormStateBindingSource, "FormTitle", true));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "CCompletionForm1";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.m_roPictureBox1)).EndInit();
			this.m_roPanel1.ResumeLayout(false);
			this.m_roPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_roCompletionFormStateBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		private void AdjustComponent()
		{
			Font font = new Font(SystemFonts.DialogFont.Name, 12.0f, FontStyle.Bold);
			m_roMessageLabel.Font = font;
		}
	}
}
