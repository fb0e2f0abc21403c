/*
 * Exports every cartridge in a caller-supplied list by removing it first when IsRemoveAllowed is
 * set, then moving it to the "ieslot" destination. Failures do not stop the loop, and each one
 * appends an "id:reason" line to Output. Only when every cartridge went through without an
 * AdminException is Output replaced by the newline-joined ids.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    public class CAdminCmdExportCartridge : CAdminCmdBase
    {
        public IList<CCartridge> m_roCartridgeList;

        public CAdminCmdExportCartridge(CAdminServer roServer, DOnStatusUpdate dlgOnStatusUpdate, IList<CCartridge> roCartridgeList) : base(roServer, dlgOnStatusUpdate)
        {
            m_roCartridgeList = roCartridgeList;
        }

        public override void RunCmd(int nTimeout = -1)
        {
            Status = "success";
            Output = "";
            foreach (CCartridge roCart in m_roCartridgeList)
            {
                try
                {
                    // If Remove throws, control jumps to the catch, so that cartridge's Move is
                    // skipped and the loop goes on with the next one.
                    if( roCart.IsRemoveAllowed)
                    {
                        roCart.obj_cart.Remove();
                    }

                    Dictionary<string, string> roMoveOptions = new Dictionary<string, string>();
                    // A new options dictionary is built for each cartridge, and "destination" is
                    // the only option given to Move.
                    roMoveOptions.Add("destination", "ieslot");
                    roCart.obj_cart.Move(roMoveOptions);
                }
                catch (ltfsadminlib.AdminException roEx)
                {
                    Status = roEx.Status;
                    Message = "Failed to export cartridge";
                    if(Output == "")
                    {
                        Output = roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                    else
                    {
                        Output = Output + System.Environment.NewLine + roCart.obj_cart.obj_id + ":" + roEx.Reason;
                    }
                }
            }
            // Both Remove and Move must have passed for every cartridge, because any caught
            // failure overwrites Status.
            if (Status == "success")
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
                Message = "Cartridge is successfully exported";
                Output = roBarcodeList;
            }
        }
    }
}
