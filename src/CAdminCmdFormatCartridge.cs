using System;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The command that formats a cartridge
    /// </summary>
    public class CAdminCmdFormatCartridge : CAdminCmdBase
    {
        /// <summary>
        /// The cartridge on which the format command operates
        /// </summary>
        private CCartridge m_roTargetCartridge;
        
        /// <summary>
        /// The format command options
        /// </summary>
        private CFormatOptions m_roFormatOptions = null;

        /// <summary>
        /// Creates a CAdminCmdFormatCartridge object
        /// </summary>
        /// <param name="roServer">Server to operate on</param>
        /// <param name="dlgOnStatusUpdate">Delegate to handle status updates</param>
        /// <param name="roCartridgeList">The cartridge objects to operate on</param>
        /// <param name="roFormatOptions">The additional options for the format action</param>
        public CAdminCmdFormatCartridge(CAdminServer roServer, 
                                        CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate, 
                                        IList<CCartridge>roCartridgeList,
                                        CFormatOptions roFormatOptions=null) : base(roServer, dlgOnStatusUpdate)
        {
            // Only the first cartridge in the list is used; an empty list throws here.
            m_roTargetCartridge = roCartridgeList[0];
            // Without options the format runs with the defaults that the dialog starts with.
            m_roFormatOptions = (roFormatOptions == null) ? new CFormatOptions() : roFormatOptions;
        }
        
        /// <summary>
        /// Runs the command, executes it, and collects the output and status of the command
        /// </summary>
        /// <param name="nTimeout">In milliseconds, the time to wait on the server to respond before moving on</param>
        public override void RunCmd(int nTimeout = -1)
        {
            //Convert from gui options to argument dictionary.
            Dictionary<string, string> ActionArgs = new Dictionary<string, string>();

            // An empty volume name sends no volume_name argument.
            if (m_roFormatOptions.TapeVolumeName != "")
            {
                ActionArgs.Add("volume_name", m_roFormatOptions.TapeVolumeName);
            }

            // The policy is sent only when filters are marked valid, so an invalid policy string
            // is dropped rather than sent.
            if(m_roFormatOptions.IsFiltersValid && m_roFormatOptions.Policy != "")
            {
                ActionArgs.Add("rules", m_roFormatOptions.Policy);
            }

            // "Default" sends no blocksize argument; any other text goes through
            // ParsePrefixMultiplier and is sent as a byte count.
            if (m_roFormatOptions.BlockSize != "Default")
            {
                long lBlockSize = CFormatOptions.ParsePrefixMultiplier(m_roFormatOptions.BlockSize);
                ActionArgs.Add("blocksize", lBlockSize.ToString());
            }

            // Compression and allow_update are always sent, either on/off or true/false, whereas
            // force is sent only when true.
            if (m_roFormatOptions.DisableCompression)
            {
                ActionArgs.Add("compression", "off");
            }
            else
            {
                ActionArgs.Add("compression", "on");
            }

            if (m_roFormatOptions.PreventPolicyUpdate)
            {
                ActionArgs.Add("allow_update", "false" );
            }
            else
            {
                ActionArgs.Add("allow_update", "true");
            }

            if (m_roFormatOptions.ForceFormat)
            {
                ActionArgs.Add("force", "true");
            }

            //Must remove cartridge before proceeding with the format action
            string strCartridgeId = m_roTargetCartridge.obj_cart.obj_id;

            // Only a cartridge in the "Valid LTFS" or "Unknown" state is removed first; any other
            // status goes straight to the format.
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
                    Message = "Failed to remove cartridge " + strCartridgeId + " for format operation";
                    Output = ex.Reason;
                    // A failed removal returns before the format is attempted, so the reported
                    // reason belongs to the removal step.
                    return;
                }
            }

            try
            {
                m_roTargetCartridge.obj_cart.Format(ActionArgs);
            }
            catch (ltfsadminlib.AdminException ex)
            {
                Status = ex.Status;
                Message = "Failed to format cartridge " + strCartridgeId;
                Output = ex.Reason;
                return;
            }

            // Output is cleared on success, so only a failure leaves the server's reason in it.
            Status = "success";
            Message = "Cartridge " + strCartridgeId + " is successfully formatted";
            Output = "";
        }
    }
}
