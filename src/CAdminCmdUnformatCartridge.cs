/*
 * Unformats the first cartridge in the given list through the admin library, first removing it
 * when its status is valid LTFS or unknown. The outcome goes into Status, Message and Output.
 */
using ltfsadminlib;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	internal class CAdminCmdUnformatCartridge : CAdminCmdBase
	{
		private CCartridge m_roTargetCartridge = null;
		private CUnformatOptions m_roUnformatOptions = null;

		public CAdminCmdUnformatCartridge(CAdminServer roServer,
			DOnStatusUpdate dlgOnStatusUpdate,
			IList<CCartridge> roCartridgeList,
			CUnformatOptions roUnformatOptions = null) : base(roServer, dlgOnStatusUpdate)
		{
			// Only the first cartridge is used, and an empty list throws here.
			m_roTargetCartridge = roCartridgeList[0];
			m_roUnformatOptions = roUnformatOptions;
		}

		public override void RunCmd(int nTimeout = -1)
		{
			Dictionary<string, string> roOption = new Dictionary<string, string>();
			// With null options, or with LongErase off, Unformat receives an empty option map.
			if (m_roUnformatOptions != null && m_roUnformatOptions.LongErase)
			{
				roOption.Add("long_wipe", "true");
			}

			string strBarcode = m_roTargetCartridge.obj_cart.obj_id;

			// A failed removal returns early, so Unformat is never attempted.
			if (m_roTargetCartridge.Status == "Valid LTFS"
				|| m_roTargetCartridge.Status == "Unknown")
			{
				try
				{
					m_roTargetCartridge.obj_cart.Remove(null);
				}
				catch (AdminException exception)
				{
					Status = exception.Status;
					Message = "Failed to remove cartridge " + strBarcode + " for unformat operation";
					Output = exception.Reason;
					return;
				}
			}

			try
			{
				m_roTargetCartridge.obj_cart.Unformat(roOption);
			}
			catch (AdminException exception)
			{
				Status = exception.Status;
				Message = "Failed to unformat cartridge " + strBarcode;
				Output = exception.Reason;
				return;
			}

			// This is reached only when neither call threw.
			Status = "success";
			Message = "Cartridge " + strBarcode + " is successfully unformatted";
			Output = "";

			return;
		}
	}
}
