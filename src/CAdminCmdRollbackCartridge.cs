using System;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The command that rolls a cartridge back
    /// </summary>
    public class CAdminCmdRollbackCartridge : CAdminCmdBase
    {
        /// <summary>
        /// The cartridge on which the rollback command operates
        /// </summary>
        private CCartridge m_roTargetCartridge;

        /// <summary>
        /// The rollback command options
        /// </summary>
        private CLtfsckOptions m_roRollbackOptions = null;

        /// <summary>
        /// Creates a CAdminCmdRollbackCartridge object
        /// </summary>
        /// <param name="roServer">Server to operate on</param>
        /// <param name="dlgOnStatusUpdate">Delegate to handle status updates</param>
        /// <param name="roCartridgeList">The cartridge objects to operate on</param>
        /// <param name="roOptions">The additional options for the rollback action</param>
        public CAdminCmdRollbackCartridge(CAdminServer roServer,
                                        CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate,
                                        IList<CCartridge> roCartridgeList,
                                        CLtfsckOptions roOptions = null) : base(roServer, dlgOnStatusUpdate)
        {
            // Only the first cartridge in the list is used; an empty list throws here when the
            // command is built.
            m_roTargetCartridge = roCartridgeList[0];
            // Without options no generation is sent, as with options that hold no rollback point.
            m_roRollbackOptions = (roOptions == null) ? new CLtfsckOptions() : roOptions;
        }

        /// <summary>
        /// Runs the command, executes it, and collects the output and status of the command
        /// </summary>
        /// <param name="nTimeout">In milliseconds, the time to wait on the server to respond before moving on</param>
        public override void RunCmd(int nTimeout = -1)
        {
            //Convert from gui options to argument dictionary.
            Dictionary<string, string> ActionArgs = new Dictionary<string, string>();

            if (m_roRollbackOptions.RollbackPoint != null)
            {
                // Without a rollback point no generation argument is sent, and the rollback action
                // then goes by its own default.
                ActionArgs.Add("generation", m_roRollbackOptions.RollbackPoint.Generation.ToString());
            }

            ActionArgs.Add("traverse", "forward");

            if (m_roRollbackOptions.EraseHistory)
            {
                ActionArgs.Add("erase_history", "true");
            }

            //Must remove cartridge before proceeding with the rollback action
            string strCartridgeId = m_roTargetCartridge.obj_cart.obj_id;

            // Only a cartridge in the "Valid LTFS" or "Unknown" state is removed first; any other
            // status goes straight to the rollback.
            if ((m_roTargetCartridge.Status == "Valid LTFS") ||
                (m_roTargetCartridge.Status == "Unknown"))
            {
                try
                {
                    m_roTargetCartridge.obj_cart.Remove();
                }
                catch (ltfsadminlib.AdminException ex)
                {
                    Status = ex.Status;
                    Message = "Failed to remove cartridge " + strCartridgeId + " for rollback operation";
                    Output = ex.Reason;
                    // A failed removal returns before the rollback is attempted, so Status and
                    // Message describe the removal step.
                    return;
                }
            }

            try
            {
                m_roTargetCartridge.obj_cart.Rollback(ActionArgs);
            }
            catch (ltfsadminlib.AdminException ex)
            {
                Status = ex.Status;
                Message = "Failed to rollback cartridge " + strCartridgeId;
                Output = ex.Reason;
                return;
            }

            // Output is cleared on success, so only a failure leaves the server's reason in it.
            Status = "success";
            Message = "Cartridge " + strCartridgeId + " is successfully rolled back";
            Output = "";
        }
    }
}
