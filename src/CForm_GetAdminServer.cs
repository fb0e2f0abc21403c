/*
 * Shows a dialog that edits the host name and port of the CAdminServer object passed to the
 * constructor. Every edit to either text box reruns ValidateInputData, which enables OK only when
 * the port parses as 1–65535 and the host is not blank. OK writes both values back into that
 * object, and Cancel leaves it untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// Get Address & port number of administration server dialog
    /// </summary>
    public class CForm_GetAdminServer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox m_roTextBox_Host;
        private System.Windows.Forms.Label m_roLabel_Host;
        private System.Windows.Forms.Label m_roLabel_Port;
        private System.Windows.Forms.TextBox m_roTextBox_Port;
        private System.Windows.Forms.Button m_roButton_OK;
        private System.Windows.Forms.Button m_roButton_Cancel;
        private System.Windows.Forms.Label m_roLabel_InvalidPort;
        private LtfsGuiLeAdmin.CAdminServer m_roAdminServer;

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
            this.m_roTextBox_Host = new System.Windows.Forms.TextBox();
            this.m_roLabel_Host = new System.Windows.Forms.Label();
            this.m_roLabel_Port = new System.Windows.Forms.Label();
            this.m_roTextBox_Port = new System.Windows.Forms.TextBox();
            this.m_roButton_OK = new System.Windows.Forms.Button();
            this.m_roButton_Cancel = new System.Windows.Forms.Button();
            this.m_roLabel_InvalidPort = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_roTextBox_Host
            // 
            this.m_roTextBox_Host.Location = new System.Drawing.Point(151, 13);
            this.m_roTextBox_Host.Name = "m_roTextBox_Host";
            this.m_roTextBox_Host.Size = new System.Drawing.Size(275, 20);
            this.m_roTextBox_Host.TabIndex = 0;
            this.m_roTextBox_Host.TextChanged += new System.EventHandler(this.m_roTextBox_Host_TextChanged);
            // 
            // m_roLabel_Host
            // 
            this.m_roLabel_Host.AutoSize = true;
            this.m_roLabel_Host.Location = new System.Drawing.Point(16, 16);
            this.m_roLabel_Host.Name = "m_roLabel_Host";
            this.m_roLabel_Host.Size = new System.Drawing.Size(129, 13);
            this.m_roLabel_Host.TabIndex = 1;
            this.m_roLabel_Host.Text = "IP Address or Host Name:";
            // 
            // m_roLabel_Port
            // 
            this.m_roLabel_Port.AutoSize = true;
            this.m_roLabel_Port.Location = new System.Drawing.Point(16, 56);
            this.m_roLabel_Port.Name = "m_roLabel_Port";
            this.m_roLabel_Port.Size = new System.Drawing.Size(69, 13);
            this.m_roLabel_Port.TabIndex = 3;
            this.m_roLabel_Port.Text = "Port Number:";
            // 
            // m_roTextBox_Port
            // 
            this.m_roTextBox_Port.Location = new System.Drawing.Point(151, 53);
            this.m_roTextBox_Port.Name = "m_roTextBox_Port";
            this.m_roTextBox_Port.Size = new System.Drawing.Size(62, 20);
            this.m_roTextBox_Port.TabIndex = 2;
            this.m_roTextBox_Port.TextChanged += new System.EventHandler(this.m_roTextBox_Port_TextChanged);
            // 
            // m_roButton_OK
            // 
            this.m_roButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_roButton_OK.Location = new System.Drawing.Point(271, 95);
            this.m_roButton_OK.Name = "m_roButton_OK";
            this.m_roButton_OK.Size = new System.Drawing.Size(70, 24);
            this.m_roButton_OK.TabIndex = 4;
            this.m_roButton_OK.Text = "OK";
            this.m_roButton_OK.UseVisualStyleBackColor = true;
            this.m_roButton_OK.Click += new System.EventHandler(this.m_roButton_OK_Click);
            // 
            // m_roButton_Cancel
            // 
            this.m_roButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_roButton_Cancel.Location = new System.Drawing.Point(356, 95);
            this.m_roButton_Cancel.Name = "m_roButton_Cancel";
            this.m_roButton_Cancel.Size = new System.Drawing.Size(70, 24);
            this.m_roButton_Cancel.TabIndex = 5;
            this.m_roButton_Cancel.Text = "Cancel";
            this.m_roButton_Cancel.UseVisualStyleBackColor = true;
            this.m_roButton_Cancel.Click += new System.EventHandler(this.m_roButton_Cancel_Click);
            // 
            // m_roLabel_InvalidPort
            // 
            this.m_roLabel_InvalidPort.ForeColor = System.Drawing.Color.Red;
            this.m_roLabel_InvalidPort.Location = new System.Drawing.Point(241, 50);
            this.m_roLabel_InvalidPort.Name = "m_roLabel_InvalidPort";
            this.m_roLabel_InvalidPort.Size = new System.Drawing.Size(185, 29);
            this.m_roLabel_InvalidPort.TabIndex = 6;
            this.m_roLabel_InvalidPort.Text = "Port number must be numeric and between 1 and 65535.";
            // 
            // CForm_GetAdminServer
            // 
            this.AcceptButton = this.m_roButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_roButton_Cancel;
            this.ClientSize = new System.Drawing.Size(451, 132);
            this.Controls.Add(this.m_roLabel_InvalidPort);
            this.Controls.Add(this.m_roButton_Cancel);
            this.Controls.Add(this.m_roButton_OK);
            this.Controls.Add(this.m_roLabel_Port);
            this.Controls.Add(this.m_roTextBox_Port);
            this.Controls.Add(this.m_roLabel_Host);
            this.Controls.Add(this.m_roTextBox_Host);
            this.Name = "CForm_GetAdminServer";
            this.Text = "LTFS Administration Server";
            this.ResumeLayout(false);
            this.PerformLayout();

		    }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roAdminServer"></param>
        public CForm_GetAdminServer( CAdminServer roAdminServer )
        {
            // The OK button writes the checked host and port into this object.
            m_roAdminServer = roAdminServer;
            // InitializeComponent creates the text boxes, so it must run before they are filled
            // below.
            InitializeComponent();

            // Setting Text fires TextChanged, so validation already runs here while the port box
            // is still empty: the warning shows and OK stays disabled until the next line fills
            // the port.
            m_roTextBox_Host.Text = m_roAdminServer.HostName;
            m_roTextBox_Port.Text = m_roAdminServer.Port.ToString();
        }

		/// <summary>
		/// OK button
		/// </summary>
        private void m_roButton_OK_Click(object sender, EventArgs e)
        {
            // Only OK hands the checked values to the caller's object; Cancel leaves it as it was.
            m_roAdminServer.Port = Convert.ToUInt16( m_roTextBox_Port.Text );
            // OK is enabled only after ValidateInputData accepted the current port text, so the
            // conversion above sees text that already parsed.
            m_roAdminServer.HostName = m_roTextBox_Host.Text;
            Close();
        }

		/// <summary>
		/// Cancel button
		/// </summary>
        private void m_roButton_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Port text box changed
        /// </summary>
        private void m_roTextBox_Port_TextChanged(object sender, EventArgs e)
        {
            ValidateInputData();
        }

        /// <summary>
        /// Host name text box changed
        /// </summary>
        private void m_roTextBox_Host_TextChanged(object sender, EventArgs e)
        {
            ValidateInputData();
        }

        /// <summary>
        /// Validate input data. Enable/diable buttons if input data is valid/invalid
        /// </summary>
        /// <returns>true : valid, false : invalid</returns>
        private bool ValidateInputData()
        {
            bool fReturn = false;

            try
            {
                // The warning is hidden only after the port passes, so empty text, letters or
                // values above 65535 such as "70000", which overflow UInt16, all leave it visible.
                m_roLabel_InvalidPort.Visible = true;
                UInt16 Port = Convert.ToUInt16( m_roTextBox_Port.Text );
                // Zero parses as a UInt16 but is rejected here, which gives the 1–65535 range
                // stated in the warning.
                if ( Port == 0 )
                {
                    throw new System.FormatException();
                }
                m_roLabel_InvalidPort.Visible = false;

                // The host is checked after the warning is hidden, so port "8080" with a blank
                // host hides the warning yet keeps OK disabled.
                if (string.IsNullOrWhiteSpace(m_roTextBox_Host.Text))
                { 
                    throw new System.FormatException(); 
                }

                fReturn = true;
            }
            catch (System.Exception)
            {
                // Eat
            }

            // Both success and every caught exception reach this line, so OK's state always
            // follows the latest check.
            m_roButton_OK.Enabled = fReturn;

            return fReturn;
        }
    }
}
