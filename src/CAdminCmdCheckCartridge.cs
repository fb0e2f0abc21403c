/*
 * Runs a recovery on one cartridge through the admin library and records the outcome in Status,
 * Message and Output. The constructor keeps the target cartridge and the ltfsck options. RunCmd
 * builds an option map from those options. It first removes the cartridge when its status is
 * "Valid LTFS" or "Unknown", then calls Recovery, and stops at the first AdminException.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// リカバリを要求するコマンド
	/// </summary>
	public class CAdminCmdCheckCartridge : CAdminCmdBase
	{
		private CCartridge 		m_roTargetCartridge;
		private CLtfsckOptions	m_roRecoveryOptions;

		public CAdminCmdCheckCartridge(CAdminServer roServer, DOnStatusUpdate dlgOnStatusUpdate, IList<CCartridge> roCartridgeList, CLtfsckOptions roLtfsckOptions = null) : base(roServer, dlgOnStatusUpdate)
		{
			// Only element 0 is kept; any further cartridges in the list are ignored by this
			// command.
			m_roTargetCartridge = roCartridgeList[0];
			// May be null; RunCmd then sends an empty option map to Recovery.
			m_roRecoveryOptions = roLtfsckOptions;
		}

		public override void RunCmd(int nTimeout=-1)
		{
			// Each flag set in the options adds its key with the text "true"; a flag left false
			// adds no key at all rather than a "false" entry.
			Dictionary<string, string> roOption = new Dictionary<string, string>();
			if( null != m_roRecoveryOptions && m_roRecoveryOptions.DeepRecovery )
			{
				roOption.Add("deep_recovery", "true");
			}
			
			if( null != m_roRecoveryOptions && m_roRecoveryOptions.FullRecovery )
			{
				roOption.Add("full_recovery", "true");
			}
			
			string strCartridgeId = m_roTargetCartridge.obj_cart.obj_id;
			// The status is compared as display text; for any other status the removal step is
			// skipped and recovery starts directly.
			if(m_roTargetCartridge.Status == "Valid LTFS" || m_roTargetCartridge.Status == "Unknown")
			{
				try {
					// LtfsckRecovery checks media is inserted
					m_roTargetCartridge.obj_cart.Remove(null);
				} catch (ltfsadminlib.AdminException ae) {
					// catch exception
					Status = ae.Status;
					Message = "Failed to remove cartridge " + strCartridgeId + " for recovery operation";
					Output = ae.Reason;
					return;
				}
			}
			
				// Reached after a successful removal or when no removal was needed; an exception
				// here reports the failure and returns before the success values are set.
				try {
					// run ltfsck recovery
					m_roTargetCartridge.obj_cart.Recovery(roOption);
				} catch (ltfsadminlib.AdminException ae) {
					// catch exception
					Status = ae.Status;
					Message = "Failed to recover cartridge " + strCartridgeId;
					Output = ae.Reason;
					return;
				}

				Status = "success";
				Message = "Cartridge " + strCartridgeId + " is successfully recovered";
				Output = "";
		}
	}
}
