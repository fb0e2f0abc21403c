/*
 * Connects the window to one admin server and fills a drive list and a filtered, sorted cartridge
 * list from asynchronous inventory calls. Connecting goes from On_Load or Connect... to
 * ConnectAdminServer, then RefreshInventory. The drive inventory callback starts the cartridge
 * inventory, whose callback calls FillCartridgeList. Command buttons, enabled by
 * UpdateCommandButtons from the current selection, go through RunAdminCmd: a confirmation dialog,
 * then WaitForAdminCmd's modal wait form until the completion callback closes it, then
 * ShowCompletion and a fresh inventory. The handlers share the server, the connection flag, and
 * the filter and sort fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// Main window: the LTFS node of one admin server, its drives and its cartridges.
	/// </summary>
	public partial class CForm_Main : Form
	{
		#region Variables

		/// <summary>
		/// Stays null until a server is chosen. ConnectAdminServer sets it even when Connect
		/// throws, so it can hold a server that is not connected.
		/// </summary>
		private CAdminServer m_roAdminServer;
		/// <summary>
		/// True only after Connect returned without throwing. It gates Disconnect, the inventory
		/// refresh, the node text and the Refresh button.
		/// </summary>
		private bool m_isConnected = false;

		/// <summary>
		/// Starts as the same CCartFilterNone instance that becomes combo entry 0, so the combo can
		/// be set back to it by reference.
		/// </summary>
		private CCartridgeFilter m_roCartFilter = new CCartFilterNone();
		/// <summary>
		/// Holds the settings the detailed dialog starts from. It is replaced by the dialog's
		/// NewFilter only when the dialog is accepted.
		/// </summary>
		private CCartFilterDetailed m_roDetailedFilter = new CCartFilterDetailed();
		/// <summary>
		/// Used with m_nSortOrder by FillCartridgeList. The default sorts by label, ascending.
		/// </summary>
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
			// Must come first: the combo, lists and text boxes used below are created here.
			InitializeComponent();

			// The last entry stands for the detailed filter that its dialog edits.
			m_roComboFilter.Items.AddRange( new object[] { m_roCartFilter, new CCartFilterAvailable(), new CCartFilterUnavailable(),
			                                               new CCartFilterFailed(), new CCartFilterNonLtfs(), new CCartFilterDrive(),
			                                               new CCartFilterIEslot(), new CCartFilterDetailed() } );
			// If this raises SelectedIndexChanged, the handler finds m_roAdminServer still null
			// and skips filling the list, which is why the server is assigned only afterwards.
			m_roComboFilter.SelectedIndex = 0;

			m_roAdminServer = roAdminServer;
			// With m_isConnected still false, the title gets " (not connected)" after a given
			// server's name, the node box stays empty and Refresh is disabled.
			UpdateServerDisplay();
		}

		#endregion

		#region Connection

		private void On_Load( object sender, EventArgs e )
		{
			if( m_roAdminServer == null )
			{
				// With no server given, the Connect dialog opens at once; cancelling it leaves the
				// window unconnected.
				On_ButtConnect_Click( sender, e );
			}
			else
			{
				ConnectAdminServer( m_roAdminServer );
			}
		}

		private void On_ButtConnect_Click( object sender, EventArgs e )
		{
			// The dialog gets a copy: the server in use keeps its host and port until the new one connects.
			CAdminServer roAdminServer = ( m_roAdminServer == null ) ? new CAdminServer() : new CAdminServer( m_roAdminServer );
			CForm_GetAdminServer roForm = new CForm_GetAdminServer( roAdminServer );
			// On cancel nothing changes, and any current connection is kept.
			if( IsDialogAccepted( roForm ) )
			{
				ConnectAdminServer( roAdminServer );
			}
		}

		/// <summary>
		/// A server that can't be reached is reported, and Connect... lets the user try again.
		/// </summary>
		private void ConnectAdminServer( CAdminServer roAdminServer )
		{
			// The old server is disconnected before the attempt, so a failed connect leaves no
			// server connected at all.
			DisconnectAdminServer();
			// Assigned before Connect so that the error message and the title name the server that
			// was tried.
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

			// Runs after success and failure alike; when not connected, RefreshInventory only
			// empties both lists.
			UpdateServerDisplay();
			RefreshInventory();
		}

		private void DisconnectAdminServer()
		{
			if( m_isConnected )
			{
				// Cleared before Disconnect so the flag is false even if Disconnect throws, and a
				// second call, as from On_FormClosed, does nothing.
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
			// The title is rebuilt from the base text each time, so the server suffixes never pile
			// up.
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
			// Both lists are emptied at once, even when not connected, so stale rows never stay on
			// screen.
			m_roListDrives.Items.Clear();
			m_roListCartridges.Items.Clear();
			if( m_isConnected )
			{
				// The Force checkbox is passed to both inventories, which are started one after
				// the other.
				m_roAdminServer.RefreshDriveInventoryAsync( new CAdminServer.CAsyncCallbacks( On_DriveInventoryCompleted ),
				                                            m_roCheckForce.Checked );
			}
		}

		private void On_DriveInventoryCompleted( object roSender, CAdminServer.CAsyncCompletedArgs roArgs )
		{
			// The drives the server holds are listed even when roArgs.Error is set, and the error
			// is reported afterwards.
			foreach( CDrive roDrive in m_roAdminServer.DriveInventory )
			{
				ListViewItem roItem = new ListViewItem( new string[] { roDrive.Serial, roDrive.Device,
				                                                       roDrive.LibraryAddress.ToString(), roDrive.DisplayStatus } );
				// The Tag keeps the CDrive so that GetSelectedDrives and the details box can get
				// it back.
				roItem.Tag = roDrive;
				m_roListDrives.Items.Add( roItem );
			}
			UpdateCommandButtons();
			ShowInventoryError( "drive", roArgs.Error );

			// The cartridge inventory starts even if the drive inventory failed.
			m_roAdminServer.RefreshCartridgeInventoryAsync( new CAdminServer.CAsyncCallbacks( On_CartridgeInventoryCompleted ),
			                                                m_roCheckForce.Checked );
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
			// The filtered result is copied into a new list, so sorting it leaves the server's
			// inventory order untouched.
			List<CCartridge> roCartList = new List<CCartridge>( m_roCartFilter.Filter( m_roAdminServer.CartridgeInventory ) );
			// Multiplying by m_nSortOrder reverses the order: with -1, a comparison of 1 (A after
			// B) becomes -1, so A comes first.
			roCartList.Sort( ( roA, roB ) => m_nSortOrder * CCartridge.Compare( roA, roB, m_eSortKey ) );

			// BeginUpdate and EndUpdate hold off redrawing while every row is added.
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
			// Clearing the items drops the selection, so the buttons have to follow it.
			UpdateCommandButtons();
		}

		/// <summary>
		/// The columns stand in the order of CCartridge.EProperty; a second click reverses the order.
		/// </summary>
		private void On_ListCartridges_ColumnClick( object sender, ColumnClickEventArgs e )
		{
			// The column index is cast straight to the enum, so column 0 maps to the first member
			// and so on.
			CCartridge.EProperty eKey = (CCartridge.EProperty)e.Column;
			// Example: with key Label and order 1, clicking the Label column gives -1, descending;
			// then clicking Location gives key Location with order 1.
			m_nSortOrder = ( eKey == m_eSortKey ) ? -m_nSortOrder : 1;
			m_eSortKey = eKey;
			FillCartridgeList();
		}

		private void On_ComboFilter_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Choosing the detailed entry opens its dialog every time, even when it is chosen
			// again.
			if( m_roComboFilter.SelectedItem is CCartFilterDetailed )
			{
				CForm_SetCartFilter roForm = new CForm_SetCartFilter( m_roDetailedFilter );
				if( !IsDialogAccepted( roForm ) )
				{
					// Back to the filter in force before
					m_roComboFilter.SelectedItem = m_roCartFilter;
					return;
				}
				// The accepted filter is kept as the start for the next dialog and is also put in
				// force.
				m_roDetailedFilter = roForm.NewFilter;
				m_roCartFilter = m_roDetailedFilter;
			}
			else
			{
				m_roCartFilter = (CCartridgeFilter)m_roComboFilter.SelectedItem;
			}

			// Before any server is chosen there is no inventory to filter.
			if( m_roAdminServer != null )
			{
				FillCartridgeList();
			}
		}

		private void ShowInventoryError( string strWhat, Exception roExc )
		{
			// A null error means the inventory succeeded, and nothing is shown.
			if( roExc != null )
			{
				MessageBox.Show( this, "The " + strWhat + " inventory failed:" + Environment.NewLine + roExc.Message,
				                 "Refresh", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Both lists: the selected drive or cartridge is shown in the details box.
		/// </summary>
		private void On_List_SelectedIndexChanged( object sender, EventArgs e )
		{
			ListView roList = (ListView)sender;
			// With nothing selected, the details box keeps its last text, but the buttons are
			// still updated.
			if( roList.SelectedItems.Count > 0 )
			{
				// The text comes from ToString of the CDrive or CCartridge stored in the Tag.
				m_roTextDetails.Text = roList.SelectedItems[ 0 ].Tag.ToString();
			}
			UpdateCommandButtons();
		}

		#endregion

		#region Commands

		/// <summary>
		/// Starts an asynchronous command with the given callbacks and returns the command object,
		/// whose Status, Message and Output ShowCompletion reads later.
		/// </summary>
		private delegate CAdminCmdBase DStartAdminCmd( CAdminServer.CAsyncCallbacks roAsyncCallbacks );

		/// <summary>
		/// Shows a dialog and disposes of it; true when the user pressed OK.
		/// </summary>
		private bool IsDialogAccepted( Form roForm )
		{
			// ShowDialog blocks until the dialog closes; the form is then disposed, since a modal
			// form is not disposed when it closes.
			DialogResult eResult = roForm.ShowDialog( this );
			roForm.Dispose();
			return ( eResult == DialogResult.OK );
		}

		private List<CDrive> GetSelectedDrives()
		{
			// Each Tag was set to a CDrive when the row was added.
			return m_roListDrives.SelectedItems.Cast<ListViewItem>().Select( roItem => (CDrive)roItem.Tag ).ToList();
		}

		private List<CCartridge> GetSelectedCartridges()
		{
			return m_roListCartridges.SelectedItems.Cast<ListViewItem>().Select( roItem => (CCartridge)roItem.Tag ).ToList();
		}

		private void UpdateCommandButtons()
		{
			List<CCartridge> roCartList = GetSelectedCartridges();

			// Both drive commands take any number of selected drives, from one upward.
			m_roButtAddDrive.Enabled = m_roButtRemoveDrive.Enabled = ( m_roListDrives.SelectedItems.Count > 0 );
			m_roButtAddCart.Enabled = m_roButtImportCart.Enabled = m_roButtExportCart.Enabled = ( roCartList.Count > 0 );
			// All() is true for an empty list, so the count check is what keeps Remove off when
			// nothing is selected.
			m_roButtRemoveCart.Enabled = ( roCartList.Count > 0 ) && roCartList.All( roCart => roCart.IsRemoveAllowed );
			// These commands work on one cartridge.
			m_roButtFormatCart.Enabled = m_roButtUnformatCart.Enabled = m_roButtCheckCart.Enabled
				= m_roButtRollbackCart.Enabled = ( roCartList.Count == 1 );
		}

		/// <summary>
		/// Asks first, shows the wait form while the command runs, then its outcome, and refreshes the lists.
		/// </summary>
		private void RunAdminCmd( string strTitle, string strMessage, string strItems, Icon roIcon, DStartAdminCmd dlgStart )
		{
			CConfirmationForm roConfirmationForm = new CConfirmationForm( new CConfirmationFormState( strTitle, strMessage, strItems, roIcon ) );
			// On cancel no command runs and the lists are not refreshed.
			if( IsDialogAccepted( roConfirmationForm ) )
			{
				Exception roExc;
				CAdminCmdBase roAdminCmd = WaitForAdminCmd( strTitle, strItems, dlgStart, out roExc );
				ShowCompletion( strTitle, roAdminCmd, roExc );
				// The refresh runs after a failure too, so the lists show the server's state after
				// the command.
				RefreshInventory();
			}
		}

		/// <summary>
		/// Starts the command and shows the wait form until its completion callback closes it.
		/// </summary>
		/// <param name="roExc">What the command threw, else null</param>
		private CAdminCmdBase WaitForAdminCmd( string strTitle, string strItems, DStartAdminCmd dlgStart, out Exception roExc )
		{
			CWaitForm roWaitForm = new CWaitForm( new CWaitFormState( strTitle, "Please wait...", strItems ) );
			CAdminServer.CAsyncCompletedArgs roCompletedArgs = null;

			// The completion is posted to this thread, so it arrives within the wait form's ShowDialog.
			CAdminCmdBase roAdminCmd = dlgStart( new CAdminServer.CAsyncCallbacks( ( roSender, roArgs ) =>
			{
				// The lambda writes the local that is read after ShowDialog returns.
				roCompletedArgs = roArgs;
				roWaitForm.Close();
			} ) );
			// ShowDialog pumps messages and returns when the callback closes the form.
			roWaitForm.ShowDialog( this );
			roWaitForm.Dispose();

			// Error is null when the command completed without throwing.
			roExc = roCompletedArgs.Error;
			return roAdminCmd;
		}

		/// <summary>
		/// Shows the command's Status, Message and Output lines, or what it threw.
		/// </summary>
		private void ShowCompletion( string strTitle, CAdminCmdBase roAdminCmd, Exception roExc )
		{
			CCompletionFormState roState;
			if( roExc != null )
			{
				// Only the exception's message is shown; the command object is not read.
				roState = new CCompletionFormState( strTitle, "The command failed", SystemIcons.Error, new string[] { roExc.Message }, "OK" );
			}
			else
			{
				List<string> roLines = new List<string>();
				roLines.Add( "Status: " + roAdminCmd.Status );
				// Removing carriage returns first means "a\r\nb" splits into "a" and "b"; a null
				// Output adds one empty line.
				roLines.AddRange( ( roAdminCmd.Output ?? "" ).Replace( "\r", "" ).Split( '\n' ) );
				// The information icon appears only for the exact status "success"; any other
				// status gets the error icon.
				roState = new CCompletionFormState( strTitle, roAdminCmd.Message,
				                                    ( roAdminCmd.Status == "success" ) ? SystemIcons.Information : SystemIcons.Error,
				                                    roLines.ToArray(), "OK" );
			}

			CCompletionForm roCompletionForm = new CCompletionForm( roState );
			roCompletionForm.ShowDialog( this );
			roCompletionForm.Dispose();
		}

		private void On_ButtAddDrive_Click( object sender, EventArgs e )
		{
			List<CDrive> roDriveList = GetSelectedDrives();
			// The lambda captures this selection list; the command starts inside WaitForAdminCmd,
			// only after the user confirms.
			RunAdminCmd( "Add Drive", "Add the selected drives?", CDrive.GetSerialCsv( roDriveList ), SystemIcons.Question,
			             roCb => m_roAdminServer.AddDriveAsync( roCb, roDriveList ) );
		}

		private void On_ButtRemoveDrive_Click( object sender, EventArgs e )
		{
			List<CDrive> roDriveList = GetSelectedDrives();
			RunAdminCmd( "Remove Drive", "Remove the selected drives?", CDrive.GetSerialCsv( roDriveList ), SystemIcons.Warning,
			             roCb => m_roAdminServer.RemoveDriveAsync( roCb, roDriveList ) );
		}

		private void On_ButtAddCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			RunAdminCmd( "Add Cartridge", "Add the selected cartridges?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Question,
			             roCb => m_roAdminServer.AddCartridgeAsync( roCb, roCartList ) );
		}

		private void On_ButtRemoveCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			RunAdminCmd( "Remove Cartridge", "Remove the selected cartridges?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Warning,
			             roCb => m_roAdminServer.RemoveCartridgeAsync( roCb, roCartList ) );
		}

		private void On_ButtImportCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			RunAdminCmd( "Import Cartridge", "Import the selected cartridges?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Question,
			             roCb => m_roAdminServer.ImportCartridgeAsync( roCb, roCartList ) );
		}

		private void On_ButtExportCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			RunAdminCmd( "Export Cartridge", "Export the selected cartridges?", CCartridge.GetLabelCsv( roCartList ),
			             SystemIcons.Warning, roCb => m_roAdminServer.ExportCartridgeAsync( roCb, roCartList ) );
		}

		private void On_ButtFormatCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			// The options dialog comes before the confirmation; cancelling either one runs
			// nothing. The button is enabled only when exactly one cartridge is selected.
			CForm_FormatOptions roForm = new CForm_FormatOptions();
			if( IsDialogAccepted( roForm ) )
			{
				RunAdminCmd( "Format Cartridge", "Format the selected cartridge?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Warning,
				             roCb => m_roAdminServer.FormatCartridgeAsync( roCb, roCartList, roForm.Options ) );
			}
		}

		private void On_ButtUnformatCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			// Same sequence as Format: options first, then confirmation, then the command with the
			// chosen options.
			CForm_UnformatOptions roForm = new CForm_UnformatOptions();
			if( IsDialogAccepted( roForm ) )
			{
				RunAdminCmd( "Unformat Cartridge", "Unformat the selected cartridge?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Warning,
				             roCb => m_roAdminServer.UnformatCartridgeAsync( roCb, roCartList, roForm.Options ) );
			}
		}

		private void On_ButtCheckCart_Click( object sender, EventArgs e )
		{
			List<CCartridge> roCartList = GetSelectedCartridges();
			// Check uses the same options-then-confirm sequence, with a question icon.
			CForm_CheckOptions roForm = new CForm_CheckOptions();
			if( IsDialogAccepted( roForm ) )
			{
				RunAdminCmd( "Check Cartridge", "Check the selected cartridge?", CCartridge.GetLabelCsv( roCartList ), SystemIcons.Question,
				             roCb => m_roAdminServer.CheckCartridgeAsync( roCb, roCartList, roForm.Options ) );
			}
		}

		/// <summary>
		/// Lists the rollback points first; CAdminServer keeps them in the cartridge for the options dialog.
		/// </summary>
		private void On_ButtRollbackCart_Click( object sender, EventArgs e )
		{
			const string strTitle = "Roll Back Cartridge";
			List<CCartridge> roCartList = GetSelectedCartridges();
			Exception roExc;
			// The listing runs with no confirmation, behind the same wait form the other commands
			// use.
			CAdminCmdBase roListCmd = WaitForAdminCmd( strTitle, CCartridge.GetLabelCsv( roCartList ),
			                                           roCb => m_roAdminServer.ListRollbackPointsAsync( roCb, roCartList ), out roExc );
			// If the listing threw or did not report "success", its outcome is shown, the lists
			// are refreshed and no options dialog opens.
			if( roExc != null || roListCmd.Status != "success" )
			{
				ShowCompletion( strTitle, roListCmd, roExc );
				RefreshInventory();
				return;
			}

			// Index 0 is the single cartridge, since Roll Back is enabled only with exactly one
			// selected.
			CForm_RollbackOptions roForm = new CForm_RollbackOptions( roCartList[ 0 ] );
			// With no point selected the dialog shows its error and closes as cancelled.
			if( IsDialogAccepted( roForm ) )
			{
				// The confirmation names the generation of the point chosen in the options dialog.
				RunAdminCmd( strTitle, "Roll back the selected cartridge to generation " + roForm.Options.RollbackPoint.Generation + "?",
				             CCartridge.GetLabelCsv( roCartList ), SystemIcons.Warning,
				             roCb => m_roAdminServer.RollbackCartridgeAsync( roCb, roCartList, roForm.Options ) );
			}
			else
			{
				// Listing took the cartridge out of use.
				RefreshInventory();
			}
		}

		#endregion
	}
}
