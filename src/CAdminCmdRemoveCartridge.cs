/*
 * Removes every cartridge in a caller-supplied list through the admin library, continuing past
 * failures. Each failure sets Status to that exception's status and appends an "id:reason" line to
 * Output. If none failed, Output becomes the newline-joined cartridge ids and Message reports
 * success.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    public class CAdminCmdRemoveCartridge : CAdminCmdBase
    {
        public IList<CCartridge> m_roCartridgeList;

        public CAdminCmdRemoveCartridge(CAdminServer roServer, DOnStatusUpdate dlgOnStatusUpdate, IList<CCartridge> roCartridgeList) : base(roServer, dlgOnStatusUpdate)
        {
            m_roCartridgeList = roCartridgeList;
        }

        public override void RunCmd(int nTimeout = -1)
        {
            // With an empty list nothing runs, so the command ends with Status "success" and an
            // empty Output.
            Status = "success";
            Output = "";
            foreach (CCartridge roCart in m_roCartridgeList)
            {
                try
                {
                    roCart.obj_cart.Remove();
                }
                catch (ltfsadminlib.AdminException roEx)
                {
                    // When several cartridges fail, the last failure's status is the one left in
                    // Status.
                    Status = roEx.Status;
                    Message = "Failed to remove cartridge";
                    if( Output == "")
                    {
                        Output = roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                    else
                    {
                        Output = Output + System.Environment.NewLine + roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                }
            }
            if( Status == "success" )
            {
                // The ids are rebuilt from the whole list here, so they come out in list order,
                // one per line.
                string roBarcodeList = "";
                foreach (CCartridge roCart in m_roCartridgeList)
                {
                    if(roBarcodeList == "")
                    {
                        roBarcodeList = roCart.obj_cart.obj_id;
                    }
                    else
                    {
                        roBarcodeList = roBarcodeList + System.Environment.NewLine + roCart.obj_cart.obj_id;
                    }
                }
                Message = "Cartridge is successfully removed";
                Output = roBarcodeList;
            }
        }
    }
}
