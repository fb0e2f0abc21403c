/*
 * Adds each drive in the list and records the combined result in Status, Message and Output; each
 * failure adds an "id:reason" line, and if Status stays "success" Output lists every drive id
 * instead.
 */
using System;
using System.Collections.Generic;
using ltfsadminlib;

namespace LtfsGuiLeAdmin
{
	#region State object

	/// <summary>
	/// Adds every drive of the given list and reports the result.
	/// </summary>

	public class CAdminCmdAddDrive
		:CAdminCmdBase
	{
		public CAdminCmdAddDrive(CAdminServer roServer, DOnStatusUpdate dlgOnStatusUpdate, IList<CDrive> roDriveList)
			: base(roServer, dlgOnStatusUpdate)
		{
			this.m_roDriveList = roDriveList;
		}

		public IList<CDrive>		m_roDriveList;


		#region Overrides

		public override void RunCmd(int nTimeout = -1)
		{
			this.Status		= "success";
			this.Output		= "";

			// A failure does not stop the loop, so later drives are still tried and Status ends up
			// holding the last failure's status.
			foreach (CDrive itm in this.m_roDriveList)
			{
				try
				{
					itm.obj_drive.Add();
				}
				catch (AdminException ex)
				{
					this.Status		= ex.Status;
					this.Message	= "Failed to add drive";

					// Empty Output means no earlier failure line, so no leading newline is added;
					// failures on drives A then B give "A:reason", a newline, then "B:reason".
					if (this.Output == "")
					{
						this.Output = itm.obj_drive.obj_id + ":" + ex.Reason;
					}
					else
					{
						this.Output = this.Output + Environment.NewLine + itm.obj_drive.obj_id + ":" + ex.Reason;
					}
				}
			}

			if (this.Status == "success")
			{
				// All success
				string roOutput	= "";

				foreach (CDrive itm in this.m_roDriveList)
				{
					if (roOutput == "")
					{
						roOutput = itm.obj_drive.obj_id;
					}
					else
					{
						roOutput = roOutput + Environment.NewLine + itm.obj_drive.obj_id;
					}
				}

				this.Message	= "Drive is successfully add";
				this.Output		= roOutput;
			}
		}

		#endregion Overrides
	}

	#endregion State object
}
