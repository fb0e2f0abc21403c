/*
 * Edits a cartridge filter in a dialog, working on a copy of the caller's filter while a second
 * copy is kept for Revert. Text, number and combo fields follow the working copy through the
 * binding source. The two checked lists are synced by hand: item flags are pushed to the boxes on
 * each rebind, and ticks are read back on OK.
 */
using System;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
	public partial class CForm_SetCartFilter : Form
	{
		#region Properties

		/// <summary>
		/// PreviousFilter is the copy left untouched since construction; NewFilter is the working
		/// copy, which Clear and Revert replace.
		/// </summary>
		public CCartFilterDetailed PreviousFilter {  get { return m_roFilterOrg;  } }
		public CCartFilterDetailed NewFilter { get { return m_roFilter; } }

		#endregion

		#region Variables

		CCartFilterDetailed m_roFilter;
		CCartFilterDetailed m_roFilterOrg;

		#endregion

		#region Constructor/Destructor

		public CForm_SetCartFilter( CCartFilterDetailed roFilter )
		{
			InitializeComponent();

			m_roFilter		= new CCartFilterDetailed( roFilter );
			m_roFilterOrg	= new CCartFilterDetailed( roFilter );

			UpdateCartFilterDataBinding();

			// Selects MiB, the second unit, after binding has run; Clear and Revert do not set it
			// again.
			m_roCBRemUnit.SelectedIndex		= 1;
		}

		#endregion

		#region Utility Functions

		/// <summary>
		/// Points each control at the current m_roFilter, so it must run again whenever m_roFilter
		/// is replaced, or the controls keep editing the old object.
		/// </summary>
		private void UpdateCartFilterDataBinding()
		{
			m_roCartFilterDetailedBindingSource.DataSource			= m_roFilter;

			m_roCLBLocation.DataSource								= m_roFilter.SlotTypeItemList;
			m_roCLBLocation.DisplayMember							= "ItemText";
			m_roCLBLocation.ValueMember								= "IsChecked";
			UpdateCheckedListBoxItems( m_roCLBLocation, false );

			m_roCLBStatus.DataSource								= m_roFilter.StatusItemList;
			m_roCLBStatus.DisplayMember								= "ItemText";
			m_roCLBStatus.ValueMember								= "IsChecked";
			UpdateCheckedListBoxItems( m_roCLBStatus, false );
		}

		#endregion

		private void m_roButtCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// When isByClick is true, box ticks are copied into the items; when false, item flags are
		/// copied into the boxes. Entries that are not CCheckedItem are skipped.
		/// </summary>
		private void UpdateCheckedListBoxItems( CheckedListBox roCLB, bool isByClick  )
		{
			for( int i = 0; i < roCLB.Items.Count; i++ )
			{
				CCartFilterDetailed.CCheckedItem roCI	= roCLB.Items[ i ] as CCartFilterDetailed.CCheckedItem;

				if( roCI != null )
				{
					if( isByClick )
					{
						roCI.IsChecked					= roCLB.GetItemChecked( i );
					}
					else
					{
						roCLB.SetItemChecked( i, roCI.IsChecked );
					}
				}
			}
		}

		private void CheckAllItems( CheckedListBox roCLB, bool isChecked = true  )
		{
			for( int i = 0; i < roCLB.Items.Count; i++ )
			{
				CCartFilterDetailed.CCheckedItem roCI	= roCLB.Items[ i ] as CCartFilterDetailed.CCheckedItem;

				if( roCI != null )
				{
					// The assignment sets the item flag and passes that same value to the box, so
					// both stay in step.
					roCLB.SetItemChecked( i, roCI.IsChecked = isChecked );
				}
			}
		}

		private void On_ButtDeselectAllLocation_Click(object sender, EventArgs e)
		{
			CheckAllItems( m_roCLBLocation, false );
		}

		private void On_ButtSelectAllLocation_Click(object sender, EventArgs e)
		{
			CheckAllItems( m_roCLBLocation, true );
		}

		private void On_ButtDeselectAllStatus_Click(object sender, EventArgs e)
		{
			CheckAllItems( m_roCLBStatus, false );
		}

		private void On_ButtSelectAllStatus_Click(object sender, EventArgs e)
		{
			CheckAllItems( m_roCLBStatus, true );	
		}

		private void On_ButtOK_Click(object sender, EventArgs e)
		{
			// Ticks made by hand reach the items only here, so Cancel leaves the items with their
			// earlier flags.
			UpdateCheckedListBoxItems( m_roCLBLocation, true );
			UpdateCheckedListBoxItems( m_roCLBStatus, true );

			Close();
		}

		private void On_ButtClear_Click(object sender, EventArgs e)
		{
			m_roFilter		= new CCartFilterDetailed();
			UpdateCartFilterDataBinding();
		}

		private void On_ButtRevert_Click(object sender, EventArgs e)
		{
			// Copies again so later edits cannot change the kept original, which lets Revert work
			// more than once.
			m_roFilter		= new CCartFilterDetailed( m_roFilterOrg );
			UpdateCartFilterDataBinding();
		}
	}
}
