/*
 * Fetches the cartridge inventory from the admin server. It can send a "force" refresh option, and
 * it wraps each returned library object in a CCartridge collected in a list.
 */
using System;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
	public class CAdminCmdCartridgeInventory : CAdminCmdBase
	{
		public List<CCartridge> m_roCartridgeList = new List<CCartridge>();

		public CAdminCmdCartridgeInventory( CAdminServer roServer = null, CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate = null, bool flgForceRefresh = false)
			: base( roServer, dlgOnStatusUpdate )
		{
            if (flgForceRefresh)
            {
                // Added only when a refresh is forced; otherwise the inventory request carries no
                // options.
                options.Add("force", "true");
            }
		}

		public List<CCartridge> CartridgeInventory
		{
			get {
                return m_roCartridgeList;
            }
		}

        public override void RunCmd( int nTimeout=-1 )
        {
			try {
				m_roResult = m_roAdminServer.m_roAdminSession.Inventory( "cartridge", options );
			} catch (Exception e) {
                m_roResult = null;
                m_roSaveException = e;
                throw e;
			}

            // Every returned object is cast to ltfsadminlib.Cartridge; entries are appended, so a
            // second RunCmd adds to those already in the list.
            foreach (ltfsadminlib.Cartridge rsCartridge in m_roResult.objects) {
                CCartridge roCartridge = new CCartridge( rsCartridge );
                m_roCartridgeList.Add(roCartridge);
            }
		}
	}
}
