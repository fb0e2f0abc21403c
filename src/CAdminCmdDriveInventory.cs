/*
 * Fetches the drive inventory from the admin session and wraps each returned Drive in a CDrive,
 * exposed through DriveInventory. The constructor may add a "force" entry to the inherited options
 * before RunCmd sends them with the request. A failed request clears the result, stores the
 * exception and rethrows it.
 */
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    // Gets the list of drives in the library (loaded or empty)
    public class CAdminCmdDriveInventory : CAdminCmdBase
    {
        private List<CDrive> m_roDriveList = new List<CDrive>();

        // Constructor with various overload
        public CAdminCmdDriveInventory(CAdminServer roServer = null, DOnStatusUpdate dlgOnStatusUpdate = null, bool flgForceRefresh=false)
            : base(roServer, dlgOnStatusUpdate)
        {
            if (flgForceRefresh)
            {
                // The "force" entry is passed as-is to Inventory together with the other inherited
                // options.
                options.Add("force", "true");
            }
        }

        public List<CDrive> DriveInventory { get { return m_roDriveList; } }

        public override void RunCmd(int nTimeout=-1)
        {
            try
            {
                m_roResult = m_roAdminServer.m_roAdminSession.Inventory("drive", options);
            }
            catch (System.Exception ex)
            {
                m_roResult = null;
                m_roSaveException = ex;
                throw ex;
            }
 
            // The list is never cleared, so a second RunCmd call appends the drives again after
            // the first set.
            foreach (ltfsadminlib.Drive roDrive in m_roResult.objects)
            {
                m_roDriveList.Add( new CDrive(roDrive) );
            }
        }
    }
}
