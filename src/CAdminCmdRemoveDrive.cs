using System;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The command that removes drives
    /// </summary>
    public class CAdminCmdRemoveDrive : CAdminCmdBase
    {
        /// <summary>
        /// The list of drive objects associated with the command
        /// </summary>
        public System.Collections.Generic.IList<CDrive> m_roDriveList;
        /// <summary>
        /// Creates the CAdminCmdRemoveDrive class
        /// </summary>
        /// <param name="roServer">Server to operate on</param>
        /// <param name="dlgOnStatusUpdate">Delegate to handle status updates</param>
        /// <param name="roDriveList">The drive objects to remove</param>
        public CAdminCmdRemoveDrive(CAdminServer roServer, CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate, System.Collections.Generic.IList<CDrive> roDriveList) : base(roServer, dlgOnStatusUpdate)
        {
            m_roDriveList = roDriveList;
        }

        /// <summary>
        /// Runs the command, executes it, and collects the output and status of the command
        /// </summary>
        /// <param name="nTimeout">In milliseconds, the time to wait on the server to respond before moving on.</param>
        public override void RunCmd(int nTimeout = -1)
        {
            // Status starts as "success" and is overwritten only by a failed removal, so the later
            // check tells whether every drive was removed.
            Status = "success";
            Output = "";
            // A failure on one drive does not stop the loop; the remaining drives are still
            // attempted and each failure adds its own line.
            foreach (CDrive roDrive in m_roDriveList)
            {
                try
                {
                    roDrive.obj_drive.Remove();

                }
                catch (ltfsadminlib.AdminException e)
                {
                    // With several failures, Status and Message hold the values from the last
                    // failing drive only.
                    Status = e.Status;
                    Message = "Failed to remove drive";
                    // Output starts empty, so the first failure is written without a leading
                    // newline and later ones are joined with Environment.NewLine, e.g. "D1:reason"
                    // then "D1:reason\r\nD2:reason".
                    if (Output == "")
                    {
                        Output = roDrive.obj_drive.obj_id + ":" + e.Reason;
                    }
                    else
                    {
                        Output = Output + System.Environment.NewLine + roDrive.obj_drive.obj_id + ":" + e.Reason;
                    }
                }

            }

            // On full success Output is replaced by the removed drive IDs, one per line; an empty
            // list yields success with empty Output.
            if (Status == "success")
            {
                string drivelist = "";
                foreach (CDrive roDrive in m_roDriveList)
                {
                    if (drivelist == "")
                    {
                        drivelist = roDrive.obj_drive.obj_id;
                    }
                    else
                    {
                        drivelist = drivelist + System.Environment.NewLine + roDrive.obj_drive.obj_id;
                    }
                }
                Message = "Drive is successfully removed";
                Output = drivelist;
            }
        }
    }
}
