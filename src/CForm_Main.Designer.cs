namespace LtfsGuiLeAdmin
{
	partial class CForm_Main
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
			this.m_roButtConnect = new System.Windows.Forms.Button();
			this.m_roButtRefresh = new System.Windows.Forms.Button();
			this.m_roCheckForce = new System.Windows.Forms.CheckBox();
			this.m_roLabelFilter = new System.Windows.Forms.Label();
			this.m_roComboFilter = new System.Windows.Forms.ComboBox();
			this.m_roLabelDrives = new System.Windows.Forms.Label();
			this.m_roListDrives = new System.Windows.Forms.ListView();
			this.m_roColDriveSerial = new System.Windows.Forms.ColumnHeader();
			this.m_roColDriveDevice = new System.Windows.Forms.ColumnHeader();
			this.m_roColDriveAddress = new System.Windows.Forms.ColumnHeader();
			this.m_roColDriveStatus = new System.Windows.Forms.ColumnHeader();
			this.m_roLabelCartridges = new System.Windows.Forms.Label();
			this.m_roListCartridges = new System.Windows.Forms.ListView();
			this.m_roColCartLabel = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartLocation = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartAddress = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartCapacity = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartRemaining = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartPercentUsed = new System.Windows.Forms.ColumnHeader();
			this.m_roColCartStatus = new System.Windows.Forms.ColumnHeader();
			this.m_roButtAddDrive = new System.Windows.Forms.Button();
			this.m_roButtRemoveDrive = new System.Windows.Forms.Button();
			this.m_roButtAddCart = new System.Windows.Forms.Button();
			this.m_roButtRemoveCart = new System.Windows.Forms.Button();
			this.m_roButtImportCart = new System.Windows.Forms.Button();
			this.m_roButtExportCart = new System.Windows.Forms.Button();
			this.m_roButtFormatCart = new System.Windows.Forms.Button();
			this.m_roButtUnformatCart = new System.Windows.Forms.Button();
			this.m_roButtCheckCart = new System.Windows.Forms.Button();
			this.m_roButtRollbackCart = new System.Windows.Forms.Button();
			this.m_roLabelNode = new System.Windows.Forms.Label();
			this.m_roTextNode = new System.Windows.Forms.TextBox();
			this.m_roLabelDetails = new System.Windows.Forms.Label();
			this.m_roTextDetails = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_roButtConnect
			// 
			this.m_roButtConnect.Location = new System.Drawing.Point( 12, 12 );
			this.m_roButtConnect.Name = "m_roButtConnect";
			this.m_roButtConnect.Size = new System.Drawing.Size( 90, 25 );
			this.m_roButtConnect.TabIndex = 0;
			this.m_roButtConnect.Text = "Connect...";
			this.m_roButtConnect.UseVisualStyleBackColor = true;
			this.m_roButtConnect.Click += new System.EventHandler( this.On_ButtConnect_Click );
			// 
			// m_roButtRefresh
			// 
			this.m_roButtRefresh.Location = new System.Drawing.Point( 108, 12 );
			this.m_roButtRefresh.Name = "m_roButtRefresh";
			this.m_roButtRefresh.Size = new System.Drawing.Size( 90, 25 );
			this.m_roButtRefresh.TabIndex = 1;
			this.m_roButtRefresh.Text = "Refresh";
			this.m_roButtRefresh.UseVisualStyleBackColor = true;
			this.m_roButtRefresh.Click += new System.EventHandler( this.On_ButtRefresh_Click );
			// 
			// m_roCheckForce
			// 
			this.m_roCheckForce.AutoSize = true;
			this.m_roCheckForce.Location = new System.Drawing.Point( 210, 16 );
			this.m_roCheckForce.Name = "m_roCheckForce";
			this.m_roCheckForce.Size = new System.Drawing.Size( 140, 17 );
			this.m_roCheckForce.TabIndex = 2;
			this.m_roCheckForce.Text = "Force library inventory";
			this.m_roCheckForce.UseVisualStyleBackColor = true;
			// 
			// m_roLabelFilter
			// 
			this.m_roLabelFilter.AutoSize = true;
			this.m_roLabelFilter.Location = new System.Drawing.Point( 400, 17 );
			this.m_roLabelFilter.Name = "m_roLabelFilter";
			this.m_roLabelFilter.Size = new System.Drawing.Size( 32, 13 );
			this.m_roLabelFilter.TabIndex = 11;
			this.m_roLabelFilter.Text = "Filter:";
			// 
			// m_roComboFilter
			// 
			this.m_roComboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_roComboFilter.FormattingEnabled = true;
			this.m_roComboFilter.Location = new System.Drawing.Point( 440, 14 );
			this.m_roComboFilter.Name = "m_roComboFilter";
			this.m_roComboFilter.Size = new System.Drawing.Size( 212, 21 );
			this.m_roComboFilter.TabIndex = 12;
			this.m_roComboFilter.SelectedIndexChanged += new System.EventHandler( this.On_ComboFilter_SelectedIndexChanged );
			// 
			// m_roLabelDrives
			// 
			this.m_roLabelDrives.AutoSize = true;
			this.m_roLabelDrives.Location = new System.Drawing.Point( 12, 48 );
			this.m_roLabelDrives.Name = "m_roLabelDrives";
			this.m_roLabelDrives.Size = new System.Drawing.Size( 37, 13 );
			this.m_roLabelDrives.TabIndex = 3;
			this.m_roLabelDrives.Text = "Drives";
			// 
			// m_roListDrives
			// 
			this.m_roListDrives.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.m_roColDriveSerial,
            this.m_roColDriveDevice,
            this.m_roColDriveAddress,
            this.m_roColDriveStatus} );
			this.m_roListDrives.FullRowSelect = true;
			this.m_roListDrives.HideSelection = false;
			this.m_roListDrives.Location = new System.Drawing.Point( 12, 66 );
			this.m_roListDrives.Name = "m_roListDrives";
			this.m_roListDrives.Size = new System.Drawing.Size( 640, 130 );
			this.m_roListDrives.TabIndex = 4;
			this.m_roListDrives.UseCompatibleStateImageBehavior = false;
			this.m_roListDrives.View = System.Windows.Forms.View.Details;
			this.m_roListDrives.SelectedIndexChanged += new System.EventHandler( this.On_List_SelectedIndexChanged );
			// 
			// m_roColDriveSerial
			// 
			this.m_roColDriveSerial.Text = "Serial";
			this.m_roColDriveSerial.Width = 140;
			// 
			// m_roColDriveDevice
			// 
			this.m_roColDriveDevice.Text = "Device";
			this.m_roColDriveDevice.Width = 160;
			// 
			// m_roColDriveAddress
			// 
			this.m_roColDriveAddress.Text = "Address";
			this.m_roColDriveAddress.Width = 80;
			// 
			// m_roColDriveStatus
			// 
			this.m_roColDriveStatus.Text = "Status";
			this.m_roColDriveStatus.Width = 150;
			// 
			// m_roLabelCartridges
			// 
			this.m_roLabelCartridges.AutoSize = true;
			this.m_roLabelCartridges.Location = new System.Drawing.Point( 12, 210 );
			this.m_roLabelCartridges.Name = "m_roLabelCartridges";
			this.m_roLabelCartridges.Size = new System.Drawing.Size( 54, 13 );
			this.m_roLabelCartridges.TabIndex = 5;
			this.m_roLabelCartridges.Text = "Cartridges";
			// 
			// m_roListCartridges
			// 
			this.m_roListCartridges.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.m_roColCartLabel,
            this.m_roColCartLocation,
            this.m_roColCartAddress,
            this.m_roColCartCapacity,
            this.m_roColCartRemaining,
            this.m_roColCartPercentUsed,
            this.m_roColCartStatus} );
			this.m_roListCartridges.FullRowSelect = true;
			this.m_roListCartridges.HideSelection = false;
			this.m_roListCartridges.Location = new System.Drawing.Point( 12, 228 );
			this.m_roListCartridges.Name = "m_roListCartridges";
			this.m_roListCartridges.Size = new System.Drawing.Size( 640, 300 );
			this.m_roListCartridges.TabIndex = 6;
			this.m_roListCartridges.UseCompatibleStateImageBehavior = false;
			this.m_roListCartridges.View = System.Windows.Forms.View.Details;
			this.m_roListCartridges.SelectedIndexChanged += new System.EventHandler( this.On_List_SelectedIndexChanged );
			this.m_roListCartridges.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.On_ListCartridges_ColumnClick );
			// 
			// m_roColCartLabel
			// 
			this.m_roColCartLabel.Text = "Label";
			this.m_roColCartLabel.Width = 90;
			// 
			// m_roColCartLocation
			// 
			this.m_roColCartLocation.Text = "Location";
			this.m_roColCartLocation.Width = 110;
			// 
			// m_roColCartAddress
			// 
			this.m_roColCartAddress.Text = "Address";
			this.m_roColCartAddress.Width = 60;
			// 
			// m_roColCartCapacity
			// 
			this.m_roColCartCapacity.Text = "Capacity";
			this.m_roColCartCapacity.Width = 85;
			// 
			// m_roColCartRemaining
			// 
			this.m_roColCartRemaining.Text = "Remaining";
			this.m_roColCartRemaining.Width = 85;
			// 
			// m_roColCartPercentUsed
			// 
			this.m_roColCartPercentUsed.Text = "% Used";
			this.m_roColCartPercentUsed.Width = 60;
			// 
			// m_roColCartStatus
			// 
			this.m_roColCartStatus.Text = "Status";
			this.m_roColCartStatus.Width = 120;
			// 
			// m_roButtAddDrive
			// 
			this.m_roButtAddDrive.Enabled = false;
			this.m_roButtAddDrive.Location = new System.Drawing.Point( 660, 66 );
			this.m_roButtAddDrive.Name = "m_roButtAddDrive";
			this.m_roButtAddDrive.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtAddDrive.TabIndex = 13;
			this.m_roButtAddDrive.Text = "Add Drive";
			this.m_roButtAddDrive.UseVisualStyleBackColor = true;
			this.m_roButtAddDrive.Click += new System.EventHandler( this.On_ButtAddDrive_Click );
			// 
			// m_roButtRemoveDrive
			// 
			this.m_roButtRemoveDrive.Enabled = false;
			this.m_roButtRemoveDrive.Location = new System.Drawing.Point( 660, 96 );
			this.m_roButtRemoveDrive.Name = "m_roButtRemoveDrive";
			this.m_roButtRemoveDrive.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtRemoveDrive.TabIndex = 14;
			this.m_roButtRemoveDrive.Text = "Remove Drive";
			this.m_roButtRemoveDrive.UseVisualStyleBackColor = true;
			this.m_roButtRemoveDrive.Click += new System.EventHandler( this.On_ButtRemoveDrive_Click );
			// 
			// m_roButtAddCart
			// 
			this.m_roButtAddCart.Enabled = false;
			this.m_roButtAddCart.Location = new System.Drawing.Point( 660, 228 );
			this.m_roButtAddCart.Name = "m_roButtAddCart";
			this.m_roButtAddCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtAddCart.TabIndex = 15;
			this.m_roButtAddCart.Text = "Add";
			this.m_roButtAddCart.UseVisualStyleBackColor = true;
			this.m_roButtAddCart.Click += new System.EventHandler( this.On_ButtAddCart_Click );
			// 
			// m_roButtRemoveCart
			// 
			this.m_roButtRemoveCart.Enabled = false;
			this.m_roButtRemoveCart.Location = new System.Drawing.Point( 660, 258 );
			this.m_roButtRemoveCart.Name = "m_roButtRemoveCart";
			this.m_roButtRemoveCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtRemoveCart.TabIndex = 16;
			this.m_roButtRemoveCart.Text = "Remove";
			this.m_roButtRemoveCart.UseVisualStyleBackColor = true;
			this.m_roButtRemoveCart.Click += new System.EventHandler( this.On_ButtRemoveCart_Click );
			// 
			// m_roButtImportCart
			// 
			this.m_roButtImportCart.Enabled = false;
			this.m_roButtImportCart.Location = new System.Drawing.Point( 660, 288 );
			this.m_roButtImportCart.Name = "m_roButtImportCart";
			this.m_roButtImportCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtImportCart.TabIndex = 17;
			this.m_roButtImportCart.Text = "Import";
			this.m_roButtImportCart.UseVisualStyleBackColor = true;
			this.m_roButtImportCart.Click += new System.EventHandler( this.On_ButtImportCart_Click );
			// 
			// m_roButtExportCart
			// 
			this.m_roButtExportCart.Enabled = false;
			this.m_roButtExportCart.Location = new System.Drawing.Point( 660, 318 );
			this.m_roButtExportCart.Name = "m_roButtExportCart";
			this.m_roButtExportCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtExportCart.TabIndex = 18;
			this.m_roButtExportCart.Text = "Export";
			this.m_roButtExportCart.UseVisualStyleBackColor = true;
			this.m_roButtExportCart.Click += new System.EventHandler( this.On_ButtExportCart_Click );
			// 
			// m_roButtFormatCart
			// 
			this.m_roButtFormatCart.Enabled = false;
			this.m_roButtFormatCart.Location = new System.Drawing.Point( 660, 358 );
			this.m_roButtFormatCart.Name = "m_roButtFormatCart";
			this.m_roButtFormatCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtFormatCart.TabIndex = 19;
			this.m_roButtFormatCart.Text = "Format...";
			this.m_roButtFormatCart.UseVisualStyleBackColor = true;
			this.m_roButtFormatCart.Click += new System.EventHandler( this.On_ButtFormatCart_Click );
			// 
			// m_roButtUnformatCart
			// 
			this.m_roButtUnformatCart.Enabled = false;
			this.m_roButtUnformatCart.Location = new System.Drawing.Point( 660, 388 );
			this.m_roButtUnformatCart.Name = "m_roButtUnformatCart";
			this.m_roButtUnformatCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtUnformatCart.TabIndex = 20;
			this.m_roButtUnformatCart.Text = "Unformat...";
			this.m_roButtUnformatCart.UseVisualStyleBackColor = true;
			this.m_roButtUnformatCart.Click += new System.EventHandler( this.On_ButtUnformatCart_Click );
			// 
			// m_roButtCheckCart
			// 
			this.m_roButtCheckCart.Enabled = false;
			this.m_roButtCheckCart.Location = new System.Drawing.Point( 660, 418 );
			this.m_roButtCheckCart.Name = "m_roButtCheckCart";
			this.m_roButtCheckCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtCheckCart.TabIndex = 21;
			this.m_roButtCheckCart.Text = "Check...";
			this.m_roButtCheckCart.UseVisualStyleBackColor = true;
			this.m_roButtCheckCart.Click += new System.EventHandler( this.On_ButtCheckCart_Click );
			// 
			// m_roButtRollbackCart
			// 
			this.m_roButtRollbackCart.Enabled = false;
			this.m_roButtRollbackCart.Location = new System.Drawing.Point( 660, 448 );
			this.m_roButtRollbackCart.Name = "m_roButtRollbackCart";
			this.m_roButtRollbackCart.Size = new System.Drawing.Size( 100, 25 );
			this.m_roButtRollbackCart.TabIndex = 22;
			this.m_roButtRollbackCart.Text = "Roll Back...";
			this.m_roButtRollbackCart.UseVisualStyleBackColor = true;
			this.m_roButtRollbackCart.Click += new System.EventHandler( this.On_ButtRollbackCart_Click );
			// 
			// m_roLabelNode
			// 
			this.m_roLabelNode.AutoSize = true;
			this.m_roLabelNode.Location = new System.Drawing.Point( 770, 48 );
			this.m_roLabelNode.Name = "m_roLabelNode";
			this.m_roLabelNode.Size = new System.Drawing.Size( 58, 13 );
			this.m_roLabelNode.TabIndex = 7;
			this.m_roLabelNode.Text = "LTFS Node";
			// 
			// m_roTextNode
			// 
			this.m_roTextNode.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericMonospace, 8.25F );
			this.m_roTextNode.Location = new System.Drawing.Point( 770, 66 );
			this.m_roTextNode.Multiline = true;
			this.m_roTextNode.Name = "m_roTextNode";
			this.m_roTextNode.ReadOnly = true;
			this.m_roTextNode.Size = new System.Drawing.Size( 350, 130 );
			this.m_roTextNode.TabIndex = 8;
			// 
			// m_roLabelDetails
			// 
			this.m_roLabelDetails.AutoSize = true;
			this.m_roLabelDetails.Location = new System.Drawing.Point( 770, 210 );
			this.m_roLabelDetails.Name = "m_roLabelDetails";
			this.m_roLabelDetails.Size = new System.Drawing.Size( 39, 13 );
			this.m_roLabelDetails.TabIndex = 9;
			this.m_roLabelDetails.Text = "Details";
			// 
			// m_roTextDetails
			// 
			this.m_roTextDetails.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericMonospace, 8.25F );
			this.m_roTextDetails.Location = new System.Drawing.Point( 770, 228 );
			this.m_roTextDetails.Multiline = true;
			this.m_roTextDetails.Name = "m_roTextDetails";
			this.m_roTextDetails.ReadOnly = true;
			this.m_roTextDetails.Size = new System.Drawing.Size( 350, 300 );
			this.m_roTextDetails.TabIndex = 10;
			// 
			// CForm_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1132, 540 );
			this.Controls.Add( this.m_roTextDetails );
			this.Controls.Add( this.m_roLabelDetails );
			this.Controls.Add( this.m_roTextNode );
			this.Controls.Add( this.m_roLabelNode );
			this.Controls.Add( this.m_roButtFormatCart );
			this.Controls.Add( this.m_roButtUnformatCart );
			this.Controls.Add( this.m_roButtCheckCart );
			this.Controls.Add( this.m_roButtRollbackCart );
			this.Controls.Add( this.m_roButtAddDrive );
			this.Controls.Add( this.m_roButtRemoveDrive );
			this.Controls.Add( this.m_roButtAddCart );
			this.Controls.Add( this.m_roButtRemoveCart );
			this.Controls.Add( this.m_roButtImportCart );
			this.Controls.Add( this.m_roButtExportCart );
			this.Controls.Add( this.m_roListCartridges );
			this.Controls.Add( this.m_roLabelCartridges );
			this.Controls.Add( this.m_roListDrives );
			this.Controls.Add( this.m_roLabelDrives );
			this.Controls.Add( this.m_roComboFilter );
			this.Controls.Add( this.m_roLabelFilter );
			this.Controls.Add( this.m_roCheckForce );
			this.Controls.Add( this.m_roButtRefresh );
			this.Controls.Add( this.m_roButtConnect );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "CForm_Main";
			this.Text = "LTFS Administration";
			this.Load += new System.EventHandler( this.On_Load );
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.On_FormClosed );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button m_roButtConnect;
		private System.Windows.Forms.Button m_roButtRefresh;
		private System.Windows.Forms.CheckBox m_roCheckForce;
		private System.Windows.Forms.Label m_roLabelFilter;
		internal System.Windows.Forms.ComboBox m_roComboFilter;
		private System.Windows.Forms.Label m_roLabelDrives;
		private System.Windows.Forms.ListView m_roListDrives;
		private System.Windows.Forms.ColumnHeader m_roColDriveSerial;
		private System.Windows.Forms.ColumnHeader m_roColDriveDevice;
		private System.Windows.Forms.ColumnHeader m_roColDriveAddress;
		private System.Windows.Forms.ColumnHeader m_roColDriveStatus;
		private System.Windows.Forms.Label m_roLabelCartridges;
		internal System.Windows.Forms.ListView m_roListCartridges;
		private System.Windows.Forms.ColumnHeader m_roColCartLabel;
		private System.Windows.Forms.ColumnHeader m_roColCartLocation;
		private System.Windows.Forms.ColumnHeader m_roColCartAddress;
		private System.Windows.Forms.ColumnHeader m_roColCartCapacity;
		private System.Windows.Forms.ColumnHeader m_roColCartRemaining;
		private System.Windows.Forms.ColumnHeader m_roColCartPercentUsed;
		private System.Windows.Forms.ColumnHeader m_roColCartStatus;
		private System.Windows.Forms.Button m_roButtAddDrive;
		private System.Windows.Forms.Button m_roButtRemoveDrive;
		private System.Windows.Forms.Button m_roButtAddCart;
		private System.Windows.Forms.Button m_roButtRemoveCart;
		private System.Windows.Forms.Button m_roButtImportCart;
		private System.Windows.Forms.Button m_roButtExportCart;
		private System.Windows.Forms.Button m_roButtFormatCart;
		private System.Windows.Forms.Button m_roButtUnformatCart;
		private System.Windows.Forms.Button m_roButtCheckCart;
		private System.Windows.Forms.Button m_roButtRollbackCart;
		private System.Windows.Forms.Label m_roLabelNode;
		private System.Windows.Forms.TextBox m_roTextNode;
		private System.Windows.Forms.Label m_roLabelDetails;
		private System.Windows.Forms.TextBox m_roTextDetails;
	}
}
