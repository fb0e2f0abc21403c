using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Main window: the LTFS node of one admin server, its drives and its cartridges.
	/// </summary>
	public partial class CForm_Main : Form
	{
		#region Variables

		private CAdminServer m_roAdminServer;
		private bool m_isConnected = false;

		private CCartridgeFilter m_roCartFilter = new CCartFilterNone();
		private CCartFilterDetailed m_roDetailedFilter = new CCartFilterDetailed();
		private CCartridge.EProperty m_eSortKey = CCartridge.EProperty.Label;
		// 1: ascending, -1: descending
		private int m_nSortOrder = 1;

		#endregion

		#region Constructor

		/// <summary>
		/// The window connects to roAdminServer when it loads; null asks for a server first.
		/// </summary>
		public CForm_Main( CAdminServer roAdminServer )
		{
			InitializeComponent();

			// The last entry stands for the detailed filter that its dialog edits.
			m_roComboFilter.Items.AddRange( new object[] { m_roCartFilter, new CCartFilterAvailable(), new CCartFilterUnavailable(),
			                                               new CCartFilterFailed(), new CCartFilterNonLtfs(), new CCartFilterDrive(),
			                                               new CCartFilterIEslot(), new CCartFilterDetailed() } );
			m_roComboFilter.SelectedIndex = 0;

			m_roAdminServer = roAdminServer;
			UpdateServerDisplay();
		}

		#endregion

		#region Connection

		private void On_Load( object sender, EventArgs e )
		{
			if( m_roAdminServer == null )
			{
				On_ButtConnect_Click( sender, e );
			}
			else
			{
				ConnectAdminServer( m_roAdminServer );
			}
		}

		private void On_ButtConnect_Click( object sender, EventArgs e )
		{
			// The dialog edits its server as the user types, so it gets a copy.
			CAdminServer roAdminServer = ( m_roAdminServer == null ) ? new CAdminServer() : new CAdminServer( m_roAdminServer );
			CForm_GetAdminServer roForm = new CForm_GetAdminServer( roAdminServer );
			DialogResult eResult = roForm.ShowDialog( this );
			roForm.Dispose();

			if( eResult == DialogResult.OK )
			{
				ConnectAdminServer( roAdminServer );
			}
		}

		/// <summary>
		/// A server that can't be reached is reported, and Connect... lets the user try again.
		/// </summary>
		private void ConnectAdminServer( CAdminServer roAdminServer )
		{
			DisconnectAdminServer();
			m_roAdminServer = roAdminServer;

			try
			{
				Cursor = Cursors.WaitCursor;
				m_roAdminServer.Connect();
				m_isConnected = true;
			}
			catch( Exception roEx )
			{
				MessageBox.Show( this, "Could not connect to the LTFS admin server " + m_roAdminServer.FriendlyServerName
				                 + ":" + Environment.NewLine + roEx.Message, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			UpdateServerDisplay();
			RefreshInventory();
		}

		private void DisconnectAdminServer()
		{
			if( m_isConnected )
			{
				m_isConnected = false;
				try
				{
					m_roAdminServer.Disconnect();
				}
				catch( Exception )
				{
					// The server may be gone already.
				}
			}
		}

		private void On_FormClosed( object sender, FormClosedEventArgs e )
		{
			DisconnectAdminServer();
		}

		private void UpdateServerDisplay()
		{
			Text = "LTFS Administration";
			if( m_roAdminServer != null )
			{
				Text += " - " + m_roAdminServer.FriendlyServerName + ( m_isConnected ? "" : " (not connected)" );
			}
			m_roTextNode.Text = m_isConnected ? m_roAdminServer.ToString() : "";
			m_roButtRefresh.Enabled = m_isConnected;
		}

		#endregion

		#region Inventory

		private void On_ButtRefresh_Click( object sender, EventArgs e )
		{
			RefreshInventory();
		}

		/// <summary>
		/// Drives first, then cartridges: the server runs one set of callbacks a command at a time.
		/// </summary>
		private void RefreshInventory()
		{
			m_roListDrives.Items.Clear();
			m_roListCartridges.Items.Clear();
			if( m_isConnected )
			{
				m_roAdminServer.RefreshDriveInventoryAsync( new CAdminServer.CAsyncCallbacks( On_DriveInventoryCompleted ),
				                                            m_roCheckForce.Checked );
			}
		}

		private void On_DriveInventoryCompleted( object roSender, CAdminServer.CAsyncCompletedArgs roArgs )
		{
			foreach( CDrive roDrive in m_roAdminServer.DriveInventory )
			{
				ListViewItem roItem = new ListViewItem( new string[] { roDrive.Serial, roDrive.Device,
				                                                       roDrive.LibraryAddress.ToString(), roDrive.DisplayStatus } );
				roItem.Tag = roDrive;
				m_roListDrives.Items.Add( roItem );
			}
			ShowInventoryError( "drive", roArgs.Error );

			// The server drops its completed callbacks after this one returns, so the next
			// command starts once it has.
			BeginInvoke( new MethodInvoker( () =>
				m_roAdminServer.RefreshCartridgeInventoryAsync( new CAdminServer.CAsyncCallbacks( On_CartridgeInventoryCompleted ),
				                                                m_roCheckForce.Checked ) ) );
		}

		private void On_CartridgeInventoryCompleted( object roSender, CAdminServer.CAsyncCompletedArgs roArgs )
		{
			FillCartridgeList();
			ShowInventoryError( "cartridge", roArgs.Error );
		}

		/// <summary>
		/// Shows the cartridges that pass the current filter, in the current sort order.
		/// </summary>
		private void FillCartridgeList()
		{
			List<CCartridge> roCartList = new List<CCartridge>( m_roCartFilter.Filter( m_roAdminServer.CartridgeInventory ) );
			roCartList.Sort( ( roA, roB ) => m_nSortOrder * CCartridge.Compare( roA, roB, m_eSortKey ) );

			m_roListCartridges.BeginUpdate();
			m_roListCartridges.Items.Clear();
			foreach( CCartridge roCart in roCartList )
			{
				ListViewItem roItem = new ListViewItem( new string[] { roCart.DisplayLabel, roCart.DisplayLocation,
				                                                       roCart.SlotAddress.ToString(), roCart.DisplayCapacity,
				                                                       roCart.DisplayRemaining, roCart.DisplayPercentUsed,
				                                                       roCart.DisplayStatus } );
				roItem.Tag = roCart;
				m_roListCartridges.Items.Add( roItem );
			}
			m_roListCartridges.EndUpdate();
		}

		/// <summary>
		/// The columns stand in the order of CCartridge.EProperty; a second click reverses the order.
		/// </summary>
		private void On_ListCartridges_ColumnClick( object sender, ColumnClickEventArgs e )
		{
			CCartridge.EProperty eKey = (CCartridge.EProperty)e.Column;
			m_nSortOrder = ( eKey == m_eSortKey ) ? -m_nSortOrder : 1;
			m_eSortKey = eKey;
			FillCartridgeList();
		}

		private void On_ComboFilter_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( m_roComboFilter.SelectedItem is CCartFilterDetailed )
			{
				CForm_SetCartFilter roForm = new CForm_SetCartFilter( m_roDetailedFilter );
				DialogResult eResult = roForm.ShowDialog( this );
				roForm.Dispose();

				if( eResult != DialogResult.OK )
				{
					// Back to the filter in force before
					m_roComboFilter.SelectedItem = m_roCartFilter;
					return;
				}
				m_roDetailedFilter = roForm.NewFilter;
				m_roCartFilter = m_roDetailedFilter;
			}
			else
			{
				m_roCartFilter = (CCartridgeFilter)m_roComboFilter.SelectedItem;
			}

			if( m_roAdminServer != null )
			{
				FillCartridgeList();
			}
		}

		private void ShowInventoryError( string strWhat, Exception roExc )
		{
			if( roExc != null )
			{
				MessageBox.Show( this, "The " + strWhat + " inventory failed:" + Environment.NewLine + roExc.Message,
				                 "Refresh", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void On_ListDrives_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( m_roListDrives.SelectedItems.Count > 0 )
			{
				m_roTextDetails.Text = m_roListDrives.SelectedItems[ 0 ].Tag.ToString();
			}
		}

		private void On_ListCartridges_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( m_roListCartridges.SelectedItems.Count > 0 )
			{
				m_roTextDetails.Text = m_roListCartridges.SelectedItems[ 0 ].Tag.ToString();
			}
		}

		#endregion
	}
}
