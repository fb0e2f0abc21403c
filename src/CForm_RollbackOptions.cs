/*
 * Shows a fixed-size dialog that lists a cartridge's rollback points and collects the user's
 * choices into a CLtfsckOptions object. The constructor adds one list row per point and keeps each
 * CRollbackPoint in its row's Tag. OK copies the erase-history checkbox and the selected point
 * into Options, which the caller reads after the dialog closes. With no row selected, OK reports
 * an error and the dialog closes as cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Rollback Options dialog
	/// </summary>
    public class CForm_RollbackOptions : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox m_roTextBox1;
        private System.Windows.Forms.Button m_roOKButton;
        private System.Windows.Forms.Label m_roLabel1;
        private System.Windows.Forms.CheckBox m_roEraseHistoryCheckBox;
        private System.Windows.Forms.Button m_roCancelButton;
        private System.Windows.Forms.ListView m_roRollbackPointListView;
        private System.Windows.Forms.ColumnHeader m_roColHead1;
        private System.Windows.Forms.ColumnHeader m_roColHead2;
        private LtfsGuiLeAdmin.CCartridge m_roCartridge;

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if( disposing && components != null )
				{
				components.Dispose();
				}
			base.Dispose( disposing );
	        }
        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
			this.m_roTextBox1 = new System.Windows.Forms.TextBox();
			this.m_roOKButton = new System.Windows.Forms.Button();
			this.m_roLabel1 = new System.Windows.Forms.Label();
			this.m_roEraseHistoryCheckBox = new System.Windows.Forms.CheckBox();
			this.m_roCancelButton = new System.Windows.Forms.Button();
			this.m_roRollbackPointListView = new System.Windows.Forms.ListView();
			this.m_roColHead1 = new System.Windows.Forms.ColumnHeader();
			this.m_roColHead2 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_roTextBox1
			// 
			this.m_roTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_roTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.m_roTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_roTextBox1.Location = new System.Drawing.Point(36, 220);
			this.m_roTextBox1.Multiline = true;
			this.m_roTextBox1.Name = "m_roTextBox1";
			this.m_roTextBox1.Size = new System.Drawing.Size(351, 35);
			this.m_roTextBox1.TabIndex = 17;
			this.m_roTextBox1.Text = "Erase all rollback generations with a date and time later than the selected rollba" +
				"ck generation.";
			// 
			// m_roOKButton
			// 
			this.m_roOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_roOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_roOKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roOKButton.Location = new System.Drawing.Point(212, 258);
			this.m_roOKButton.Name = "m_roOKButton";
			this.m_roOKButton.Size = new System.Drawing.Size(75, 25);
			this.m_roOKButton.TabIndex = 13;
			this.m_roOKButton.Text = "OK";
			this.m_roOKButton.UseVisualStyleBackColor = true;
			this.m_roOKButton.Click += new System.EventHandler( this.On_OKButton_Click );
			// 
			// m_roLabel1
			// 
			this.m_roLabel1.AutoSize = true;
			this.m_roLabel1.BackColor = System.Drawing.SystemColors.Control;
			this.m_roLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_roLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roLabel1.Location = new System.Drawing.Point(12, 11);
			this.m_roLabel1.Name = "m_roLabel1";
			this.m_roLabel1.Size = new System.Drawing.Size(109, 13);
			this.m_roLabel1.TabIndex = 14;
			this.m_roLabel1.Text = "Rollback Generations";
			// 
			// m_roEraseHistoryCheckBox
			// 
			this.m_roEraseHistoryCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_roEraseHistoryCheckBox.AutoSize = true;
			this.m_roEraseHistoryCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roEraseHistoryCheckBox.Location = new System.Drawing.Point(15, 221);
			this.m_roEraseHistoryCheckBox.Name = "m_roEraseHistoryCheckBox";
			this.m_roEraseHistoryCheckBox.Size = new System.Drawing.Size(15, 14);
			this.m_roEraseHistoryCheckBox.TabIndex = 16;
			this.m_roEraseHistoryCheckBox.TabStop = false;
			this.m_roEraseHistoryCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_roCancelButton
			// 
			this.m_roCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_roCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_roCancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_roCancelButton.Location = new System.Drawing.Point(312, 258);
			this.m_roCancelButton.Name = "m_roCancelButton";
			this.m_roCancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_roCancelButton.TabIndex = 12;
			this.m_roCancelButton.Text = "Cancel";
			this.m_roCancelButton.UseVisualStyleBackColor = true;
			this.m_roCancelButton.Click += new System.EventHandler( this.On_CancelButton_Click );
			// 
			// m_roRollbackPointListView
			// 
			this.m_roRollbackPointListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.m_roColHead1,
            this.m_roColHead2} );
			this.m_roRollbackPointListView.FullRowSelect = true;
			this.m_roRollbackPointListView.Location = new System.Drawing.Point(36, 40);
			this.m_roRollbackPointListView.MultiSelect = false;
			this.m_roRollbackPointListView.Name = "m_roRollbackPointListView";
			this.m_roRollbackPointListView.Size = new System.Drawing.Size(336, 174);
			this.m_roRollbackPointListView.TabIndex = 18;
			this.m_roRollbackPointListView.UseCompatibleStateImageBehavior = false;
			this.m_roRollbackPointListView.View = System.Windows.Forms.View.Details;
			// 
			// m_roColHead1
			// 
			this.m_roColHead1.Text = "Generation";
			this.m_roColHead1.Width = 77;
			// 
			// m_roColHead2
			// 
			this.m_roColHead2.Text = "Date & Time";
			this.m_roColHead2.Width = 231;
			// 
			// CForm_RollbackOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 295);
			this.Controls.Add(this.m_roRollbackPointListView);
			this.Controls.Add(this.m_roTextBox1);
			this.Controls.Add(this.m_roOKButton);
			this.Controls.Add(this.m_roLabel1);
			this.Controls.Add(this.m_roEraseHistoryCheckBox);
			this.Controls.Add(this.m_roCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CForm_RollbackOptions";
			this.ShowIcon = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		    }
        #endregion

        /// <summary>
        /// Adjust look & feel of componnet
        /// </summary>
        private void AdjustComponent()
        {
            // The Disposed handler below releases this bold 12-point font together with the form.
            System.Drawing.Font roFont = new System.Drawing.Font( System.Drawing.SystemFonts.DialogFont.Name, 12, System.Drawing.FontStyle.Bold );
            m_roLabel1.Font = roFont;
            this.Disposed += ( roSender, roArgs ) => roFont.Dispose();
        }

        /// <summary>
        /// One instance is made per dialog, and Options returns this same object, whose fields are
        /// set only by the OK handler.
        /// </summary>
        private LtfsGuiLeAdmin.CLtfsckOptions m_roOptions = new LtfsGuiLeAdmin.CLtfsckOptions();
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roCartridge"></param>
        public CForm_RollbackOptions( CCartridge roCartridge )
        {
            m_roCartridge = roCartridge;

            // The controls must exist before AdjustComponent and the list fill below use them.
            InitializeComponent();

            // Adjust look & feel
            AdjustComponent();

            // Add rollback points to the list view
            foreach (CRollbackPoint roPoint in m_roCartridge.RollbackPointList)
            {
                // The first column shows the generation number, and the Tag keeps the point itself
                // so OK can return the object instead of parsing the row text.
                ListViewItem roItem = new ListViewItem(roPoint.Generation.ToString());
                roItem.Tag = roPoint;
                roItem.SubItems.Add(roPoint.LocalDateTime);
                m_roRollbackPointListView.Items.Add(roItem);
            }
        }

        /// <summary>
        /// Readonly Option property
        /// </summary>
        public CLtfsckOptions Options
        {
            get
            {
                return m_roOptions;
            }
        }

		/// <summary>
		/// OK button
		/// </summary>
        private void On_OKButton_Click(object sender, EventArgs e)
        {
            // EraseHistory is stored even when no row is selected and the selection step below
            // fails.
            m_roOptions.EraseHistory = m_roEraseHistoryCheckBox.Checked;

            try
            {
                // MultiSelect is off, so index 0 is the only selected row; with no row selected,
                // the empty collection throws ArgumentOutOfRangeException.
                m_roOptions.RollbackPoint = m_roRollbackPointListView.SelectedItems[0].Tag as CRollbackPoint;
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show( "No rollback point is selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                // The dialog then closes as cancelled, so no rollback runs without a point.
                this.DialogResult = DialogResult.Cancel;
            }
            finally
            {
                // Closes in both cases.
                this.Close();
            }
        }

		/// <summary>
		/// Cancel button
		/// </summary>
		private void On_CancelButton_Click(object sender, EventArgs e)
			{
			// The Cancel result comes from the button's DialogResult property set in
			// InitializeComponent.
			this.Close();
			}
        }
    }
