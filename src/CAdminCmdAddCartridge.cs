/*
 * Adds every cartridge in a caller-supplied list through the admin library and reports the outcome
 * through the inherited Status, Message and Output. A failing cartridge does not stop the loop,
 * and each failure adds an "id:reason" line to Output. Only when no Add threw is Output replaced
 * by the newline-joined cartridge ids. The list reference is stored, so it is read when RunCmd
 * runs, not at construction.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    public class CAdminCmdAddCartridge : CAdminCmdBase
    {
        public IList<CCartridge> m_roCartridgeList;

        public CAdminCmdAddCartridge(CAdminServer roServer, DOnStatusUpdate dlgOnStatusUpdate, IList<CCartridge> roCartridgeList ) : base( roServer, dlgOnStatusUpdate ) 
        {
            m_roCartridgeList = roCartridgeList;
        }

        public override void RunCmd(int nTimeout = -1)
        {
            // Reset before the loop so a reused command does not carry over old results; with an
            // empty list the command reports success with empty Output.
            Status = "success";
            Output = "";
            foreach (CCartridge roCart in m_roCartridgeList)
            {
                try
                {
                    roCart.obj_cart.Add();
                }
                catch (ltfsadminlib.AdminException roEx)
                {
                    Status = roEx.Status;
                    Message = "Failed to add cartridge";
                    // The first failure is written without a leading newline, so failures on A and
                    // B give "A:r1", a newline, then "B:r2".
                    if (Output == "")
                    {
                        Output = roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                    else
                    {
                        Output = Output + System.Environment.NewLine + roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                }
            }
            // Status keeps "success" only if no AdminException was caught, since each caught
            // failure overwrites Status with that exception's status.
            if( Status == "success" )
            {
                string roBarcodeList = "";
                foreach (CCartridge roCart in m_roCartridgeList)
                {
                    if (roBarcodeList == "")
                    {
                        roBarcodeList = roCart.obj_cart.obj_id;
                    }
                    else
                    {
                        roBarcodeList = roBarcodeList + System.Environment.NewLine + roCart.obj_cart.obj_id;
                    }
                }
                Message = "Cartridge is successfully added";
                Output = roBarcodeList;
            }
        }
    }
}
