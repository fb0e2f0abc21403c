namespace LtfsGuiLeAdmin
{
	partial class CForm_SetCartFilter
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_roTBLabelContains = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_roTBLabelEnds = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_roTBLabelStarts = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_roButtSelectAllLocation = new System.Windows.Forms.Button();
			this.m_roCLBLocation = new System.Windows.Forms.CheckedListBox();
			this.m_roButtDeselectAllLocation = new System.Windows.Forms.Button();
			this.m_roTBAddress = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.m_roButtRevert = new System.Windows.Forms.Button();
			this.m_roButtCancel = new System.Windows.Forms.Button();
			this.m_roButtClear = new System.Windows.Forms.Button();
			this.m_roButtOK = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.m_roCBUsedOpe = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.m_roCBRemUnit = new System.Windows.Forms.ComboBox();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.m_roCBRemOpe = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.m_roButtSelectAllStatus = new System.Windows.Forms.Button();
			this.m_roDeselectAllStatus = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.m_roCLBStatus = new System.Windows.Forms.CheckedListBox();
			this.m_roCartFilterDetailedBindingSource = new System.Windows.Forms.BindingSource( this.components );
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDown2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDown1 ) ).BeginInit();
			this.groupBox4.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.m_roCartFilterDetailedBindingSource ) ).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.m_roTBLabelContains );
			this.groupBox1.Controls.Add( this.label3 );
			this.groupBox1.Controls.Add( this.m_roTBLabelEnds );
			this.groupBox1.Controls.Add( this.label2 );
			this.groupBox1.Controls.Add( this.m_roTBLabelStarts );
			this.groupBox1.Controls.Add( this.label1 );
			this.groupBox1.Location = new System.Drawing.Point( 27, 22 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 413, 105 );
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bar Code Label";
			// 
			// m_roTBLabelContains
			// 
			this.m_roTBLabelContains.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "LabelContains", true ) );
			this.m_roTBLabelContains.Location = new System.Drawing.Point( 159, 70 );
			this.m_roTBLabelContains.Name = "m_roTBLabelContains";
			this.m_roTBLabelContains.Size = new System.Drawing.Size( 240, 20 );
			this.m_roTBLabelContains.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 12, 73 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 133, 13 );
			this.label3.TabIndex = 4;
			this.label3.Text = "Contains one of the words:";
			// 
			// m_roTBLabelEnds
			// 
			this.m_roTBLabelEnds.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "LabelEndsWith", true ) );
			this.m_roTBLabelEnds.Location = new System.Drawing.Point( 159, 44 );
			this.m_roTBLabelEnds.Name = "m_roTBLabelEnds";
			this.m_roTBLabelEnds.Size = new System.Drawing.Size( 240, 20 );
			this.m_roTBLabelEnds.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 12, 47 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 138, 13 );
			this.label2.TabIndex = 2;
			this.label2.Text = "Ends with one of the words:";
			// 
			// m_roTBLabelStarts
			// 
			this.m_roTBLabelStarts.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "LabelStartsWith", true ) );
			this.m_roTBLabelStarts.Location = new System.Drawing.Point( 159, 19 );
			this.m_roTBLabelStarts.Name = "m_roTBLabelStarts";
			this.m_roTBLabelStarts.Size = new System.Drawing.Size( 240, 20 );
			this.m_roTBLabelStarts.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 12, 22 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 141, 13 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Starts with one of the words:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.m_roButtSelectAllLocation );
			this.groupBox2.Controls.Add( this.m_roCLBLocation );
			this.groupBox2.Controls.Add( this.m_roButtDeselectAllLocation );
			this.groupBox2.Controls.Add( this.m_roTBAddress );
			this.groupBox2.Controls.Add( this.label5 );
			this.groupBox2.Controls.Add( this.label6 );
			this.groupBox2.Location = new System.Drawing.Point( 27, 234 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 193, 198 );
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Location";
			// 
			// m_roButtSelectAllLocation
			// 
			this.m_roButtSelectAllLocation.Location = new System.Drawing.Point( 107, 164 );
			this.m_roButtSelectAllLocation.Name = "m_roButtSelectAllLocation";
			this.m_roButtSelectAllLocation.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtSelectAllLocation.TabIndex = 20;
			this.m_roButtSelectAllLocation.Text = "Select All";
			this.m_roButtSelectAllLocation.UseVisualStyleBackColor = true;
			this.m_roButtSelectAllLocation.Click += new System.EventHandler( this.On_ButtSelectAllLocation_Click );
			// 
			// m_roCLBLocation
			// 
			this.m_roCLBLocation.FormattingEnabled = true;
			this.m_roCLBLocation.Location = new System.Drawing.Point( 15, 77 );
			this.m_roCLBLocation.Name = "m_roCLBLocation";
			this.m_roCLBLocation.Size = new System.Drawing.Size( 167, 79 );
			this.m_roCLBLocation.TabIndex = 18;
			// 
			// m_roButtDeselectAllLocation
			// 
			this.m_roButtDeselectAllLocation.Location = new System.Drawing.Point( 15, 164 );
			this.m_roButtDeselectAllLocation.Name = "m_roButtDeselectAllLocation";
			this.m_roButtDeselectAllLocation.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtDeselectAllLocation.TabIndex = 19;
			this.m_roButtDeselectAllLocation.Text = "Deselect All";
			this.m_roButtDeselectAllLocation.UseVisualStyleBackColor = true;
			this.m_roButtDeselectAllLocation.Click += new System.EventHandler( this.On_ButtDeselectAllLocation_Click );
			// 
			// m_roTBAddress
			// 
			this.m_roTBAddress.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "Address", true ) );
			this.m_roTBAddress.Location = new System.Drawing.Point( 15, 32 );
			this.m_roTBAddress.Name = "m_roTBAddress";
			this.m_roTBAddress.Size = new System.Drawing.Size( 167, 20 );
			this.m_roTBAddress.TabIndex = 16;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 12, 16 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 134, 17 );
			this.label5.TabIndex = 15;
			this.label5.Text = "Address# is one of words:";
			this.label5.UseCompatibleTextRendering = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 12, 61 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 93, 13 );
			this.label6.TabIndex = 17;
			this.label6.Text = "Location is any of:";
			// 
			// m_roButtRevert
			// 
			this.m_roButtRevert.Location = new System.Drawing.Point( 203, 450 );
			this.m_roButtRevert.Name = "m_roButtRevert";
			this.m_roButtRevert.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtRevert.TabIndex = 27;
			this.m_roButtRevert.Text = "Revert";
			this.m_roButtRevert.UseVisualStyleBackColor = true;
			this.m_roButtRevert.Click += new System.EventHandler( this.On_ButtRevert_Click );
			// 
			// m_roButtCancel
			// 
			this.m_roButtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_roButtCancel.Location = new System.Drawing.Point( 365, 450 );
			this.m_roButtCancel.Name = "m_roButtCancel";
			this.m_roButtCancel.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtCancel.TabIndex = 29;
			this.m_roButtCancel.Text = "Cancel";
			this.m_roButtCancel.UseVisualStyleBackColor = true;
			this.m_roButtCancel.Click += new System.EventHandler( this.m_roButtCancel_Click );
			// 
			// m_roButtClear
			// 
			this.m_roButtClear.Location = new System.Drawing.Point( 284, 450 );
			this.m_roButtClear.Name = "m_roButtClear";
			this.m_roButtClear.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtClear.TabIndex = 28;
			this.m_roButtClear.Text = "Clear";
			this.m_roButtClear.UseVisualStyleBackColor = true;
			this.m_roButtClear.Click += new System.EventHandler( this.On_ButtClear_Click );
			// 
			// m_roButtOK
			// 
			this.m_roButtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_roButtOK.Location = new System.Drawing.Point( 122, 450 );
			this.m_roButtOK.Name = "m_roButtOK";
			this.m_roButtOK.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtOK.TabIndex = 26;
			this.m_roButtOK.Text = "OK";
			this.m_roButtOK.UseVisualStyleBackColor = true;
			this.m_roButtOK.Click += new System.EventHandler( this.On_ButtOK_Click );
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.label8 );
			this.groupBox3.Controls.Add( this.numericUpDown2 );
			this.groupBox3.Controls.Add( this.m_roCBUsedOpe );
			this.groupBox3.Controls.Add( this.label7 );
			this.groupBox3.Controls.Add( this.m_roCBRemUnit );
			this.groupBox3.Controls.Add( this.numericUpDown1 );
			this.groupBox3.Controls.Add( this.m_roCBRemOpe );
			this.groupBox3.Controls.Add( this.label4 );
			this.groupBox3.Location = new System.Drawing.Point( 27, 133 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 413, 95 );
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Capacity";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 239, 60 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 15, 13 );
			this.label8.TabIndex = 15;
			this.label8.Text = "%";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.m_roCartFilterDetailedBindingSource, "PercentUsed", true ) );
			this.numericUpDown2.Location = new System.Drawing.Point( 159, 57 );
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size( 77, 20 );
			this.numericUpDown2.TabIndex = 13;
			// 
			// m_roCBUsedOpe
			// 
			this.m_roCBUsedOpe.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "PercentUsedCondition", true ) );
			this.m_roCBUsedOpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_roCBUsedOpe.FormattingEnabled = true;
			this.m_roCBUsedOpe.Items.AddRange( new object[] {
            "",
            "<",
            ">"} );
			this.m_roCBUsedOpe.Location = new System.Drawing.Point( 86, 57 );
			this.m_roCBUsedOpe.Name = "m_roCBUsedOpe";
			this.m_roCBUsedOpe.Size = new System.Drawing.Size( 67, 21 );
			this.m_roCBUsedOpe.TabIndex = 12;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 20, 60 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 35, 13 );
			this.label7.TabIndex = 11;
			this.label7.Text = "Used:";
			// 
			// m_roCBRemUnit
			// 
			this.m_roCBRemUnit.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "RemainingUnit", true ) );
			this.m_roCBRemUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_roCBRemUnit.FormattingEnabled = true;
			this.m_roCBRemUnit.Items.AddRange( new object[] {
            "KiB",
            "MiB",
            "GiB"} );
			this.m_roCBRemUnit.Location = new System.Drawing.Point( 242, 24 );
			this.m_roCBRemUnit.Name = "m_roCBRemUnit";
			this.m_roCBRemUnit.Size = new System.Drawing.Size( 67, 21 );
			this.m_roCBRemUnit.TabIndex = 10;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.m_roCartFilterDetailedBindingSource, "Remaining", true ) );
			this.numericUpDown1.Location = new System.Drawing.Point( 159, 25 );
			this.numericUpDown1.Maximum = new decimal( new int[] {
            999,
            0,
            0,
            0} );
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size( 77, 20 );
			this.numericUpDown1.TabIndex = 9;
			// 
			// m_roCBRemOpe
			// 
			this.m_roCBRemOpe.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.m_roCartFilterDetailedBindingSource, "RemainingCondition", true ) );
			this.m_roCBRemOpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_roCBRemOpe.FormattingEnabled = true;
			this.m_roCBRemOpe.Items.AddRange( new object[] {
            "",
            "<",
            ">"} );
			this.m_roCBRemOpe.Location = new System.Drawing.Point( 86, 25 );
			this.m_roCBRemOpe.Name = "m_roCBRemOpe";
			this.m_roCBRemOpe.Size = new System.Drawing.Size( 67, 21 );
			this.m_roCBRemOpe.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 20, 28 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 60, 13 );
			this.label4.TabIndex = 7;
			this.label4.Text = "Remaining:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.m_roButtSelectAllStatus );
			this.groupBox4.Controls.Add( this.m_roDeselectAllStatus );
			this.groupBox4.Controls.Add( this.label9 );
			this.groupBox4.Controls.Add( this.m_roCLBStatus );
			this.groupBox4.Location = new System.Drawing.Point( 239, 234 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 201, 198 );
			this.groupBox4.TabIndex = 21;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Status";
			// 
			// m_roButtSelectAllStatus
			// 
			this.m_roButtSelectAllStatus.Location = new System.Drawing.Point( 112, 164 );
			this.m_roButtSelectAllStatus.Name = "m_roButtSelectAllStatus";
			this.m_roButtSelectAllStatus.Size = new System.Drawing.Size( 75, 23 );
			this.m_roButtSelectAllStatus.TabIndex = 25;
			this.m_roButtSelectAllStatus.Text = "Select All";
			this.m_roButtSelectAllStatus.UseVisualStyleBackColor = true;
			this.m_roButtSelectAllStatus.Click += new System.EventHandler( this.On_ButtSelectAllStatus_Click );
			// 
			// m_roDeselectAllStatus
			// 
			this.m_roDeselectAllStatus.Location = new System.Drawing.Point( 18, 164 );
			this.m_roDeselectAllStatus.Name = "m_roDeselectAllStatus";
			this.m_roDeselectAllStatus.Size = new System.Drawing.Size( 75, 23 );
			this.m_roDeselectAllStatus.TabIndex = 24;
			this.m_roDeselectAllStatus.Text = "Deselect All";
			this.m_roDeselectAllStatus.UseVisualStyleBackColor = true;
			this.m_roDeselectAllStatus.Click += new System.EventHandler( this.On_ButtDeselectAllStatus_Click );
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 15, 16 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 83, 13 );
			this.label9.TabIndex = 22;
			this.label9.Text = "Status in any of:";
			// 
			// m_roCLBStatus
			// 
			this.m_roCLBStatus.FormattingEnabled = true;
			this.m_roCLBStatus.Location = new System.Drawing.Point( 18, 32 );
			this.m_roCLBStatus.Name = "m_roCLBStatus";
			this.m_roCLBStatus.Size = new System.Drawing.Size( 169, 124 );
			this.m_roCLBStatus.Sorted = true;
			this.m_roCLBStatus.TabIndex = 23;
			// 
			// CForm_SetCartFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 467, 486 );
			this.Controls.Add( this.groupBox4 );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.m_roButtOK );
			this.Controls.Add( this.m_roButtClear );
			this.Controls.Add( this.m_roButtCancel );
			this.Controls.Add( this.m_roButtRevert );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.groupBox2 );
			this.Name = "CForm_SetCartFilter";
			this.Text = "Cartridge Property Filter";
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDown2 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDown1 ) ).EndInit();
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.m_roCartFilterDetailedBindingSource ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox m_roTBLabelContains;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox m_roTBLabelEnds;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_roTBLabelStarts;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox m_roTBAddress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button m_roButtRevert;
		private System.Windows.Forms.Button m_roButtCancel;
		private System.Windows.Forms.Button m_roButtClear;
		private System.Windows.Forms.Button m_roButtOK;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.ComboBox m_roCBUsedOpe;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox m_roCBRemUnit;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.ComboBox m_roCBRemOpe;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckedListBox m_roCLBLocation;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckedListBox m_roCLBStatus;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.BindingSource m_roCartFilterDetailedBindingSource;
		private System.Windows.Forms.Button m_roButtSelectAllLocation;
		private System.Windows.Forms.Button m_roButtDeselectAllLocation;
		private System.Windows.Forms.Button m_roButtSelectAllStatus;
		private System.Windows.Forms.Button m_roDeselectAllStatus;
	}
}
