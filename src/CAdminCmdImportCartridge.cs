/*
 * Imports each cartridge in the given list: a cartridge in an import/export slot is first moved to
 * its home slot, then added. A failure from the admin library is recorded for that cartridge and
 * the loop goes on with the next one. A run with no caught failure reports the IDs of every
 * cartridge in the list.
 */
using System;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    public class CAdminCmdImportCartridge : CAdminCmdBase
    {
        public IList<CCartridge> m_roCartridgeList;

        public CAdminCmdImportCartridge(CAdminServer roServer, CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate, IList<CCartridge> roCartridgeList) 
            : base(roServer, dlgOnStatusUpdate) 
        {
            this.m_roCartridgeList = roCartridgeList;
        }

        public override void RunCmd(int nTimeout = -1)
        {
            // Status is overwritten only by a caught AdminException, so the summary block below
            // runs only when no cartridge failed, and the last failure's status wins.
            this.Status = "success";
            this.Output = "";

            foreach (CCartridge roCartridge in this.m_roCartridgeList)
            {
                try
                {
                    if(roCartridge.SlotType == "Import/Export slot")
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        dict.Add("destination", "homeslot");
                        // Move comes before Add; if Move throws, Add is skipped for this
                        // cartridge.
                        roCartridge.obj_cart.Move(dict);
                    }
                    roCartridge.obj_cart.Add();
                }
                catch (ltfsadminlib.AdminException e)
                {
                    Status = e.Status;
                    Message = "Failed to import cartridge";
                    if (Output == "")
                    {
                        // Failures are joined as "id:reason" lines, e.g. two failures give "A:r1"
                        // newline "B:r2".
                        Output = roCartridge.obj_cart.obj_id + ":" + e.Reason;
                    }
                    else
                    {
                        Output = Output + System.Environment.NewLine + roCartridge.obj_cart.obj_id + ":" + e.Reason;
                    }
                }
            }
            if (Status == "success")
            {
                string outputs = "";

                foreach (CCartridge roCartridge in this.m_roCartridgeList)
                {
                    if (outputs == "")
                    {
                        outputs = roCartridge.obj_cart.obj_id;
                    }
                    else
                    {
                        outputs = outputs + System.Environment.NewLine + roCartridge.obj_cart.obj_id;
                    }
                }

                this.Message = "Cartridge is successfully imported";
                this.Output = outputs;
            }
        }

    }
}
