/*
 * Base for admin commands that run against one admin server. A subclass implements RunCmd, calls
 * the server's session, keeps the raw result in m_roResult and exposes what it built from it. The
 * constructor records the server and its "host:port" label and subscribes an optional status
 * callback. Options collected in the dictionary are sent with the session call, and a failure is
 * kept in m_roSaveException.
 */
using System;
using System.Collections.Generic;

namespace LtfsGuiLeAdmin
{
    public abstract class CAdminCmdBase
    {
        /// <summary>
        /// Subclasses set this to the caught exception before rethrowing, so callers can inspect it
        /// after RunCmd fails.
        /// </summary>
        public Exception m_roSaveException;

        protected bool m_isCanceled = false;
        protected CAdminServer m_roAdminServer = null;
        protected ltfsadminlib.Result m_roResult = null;
        protected string m_strServer = "";
        /// <summary>
        /// Key/value options forwarded to the server session; subclasses add entries in their
        /// constructors, before RunCmd runs.
        /// </summary>
        public Dictionary<string, string> options = new Dictionary<string, string>();

        public CAdminCmdBase( CAdminServer roServer = null, DOnStatusUpdate dlgOnStatusUpdate = null )
        {
			if (roServer != null) {
				m_roAdminServer = roServer;
				// For example, a HostName of "srv" and a Port of 7000 give the label "srv:7000";
				// without a server the label stays empty.
				this.Server = String.Format("{0}:{1}", roServer.HostName, roServer.Port);
			}

			if (dlgOnStatusUpdate != null) {
                m_dlgOnstatusUpdate += dlgOnStatusUpdate;
            }
		}

        public delegate void DOnStatusUpdate( string strStatusMessage );
        protected event DOnStatusUpdate m_dlgOnstatusUpdate = null;

		public string Server
		{
			get {
				return m_strServer;
			}

			set {
				m_strServer = value;
			}
		}

        /// <summary>
        /// nTimeout defaults to -1; the cartridge inventory override does not read it.
        /// </summary>
        public abstract void RunCmd( int nTimeout = -1 );

        protected string m_roMessage = null;
        protected string m_roReason = null;
        protected string m_roStatus = null;

        public string Status
        {
            get { return m_roStatus; }
            set { m_roStatus = value; }
        }

        public string Message
        {
            get { return m_roMessage; }
            set { m_roMessage = value; }
        }

        public string Output
        {
            // Output reads and writes the reason field, not a separate output field.
            get { return m_roReason; }
            set { m_roReason = value; }
        }
    }
}
