/*
 * Holds one admin endpoint, identified by host and port, and runs admin commands against it.
 * Connect opens and logs in a session and caches the first LTFSNode inventory object. Each public
 * Async method builds a command object, adds the caller's callbacks to private events and runs the
 * command on a thread-pool thread. Status messages and completion are posted back through an
 * AsyncOperation created on the calling thread. On completion, inventory results are copied into
 * this server before the completed handlers run. The callback delegates and the AsyncOperation are
 * single fields, and each new command replaces the AsyncOperation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Threading;

namespace LtfsGuiLeAdmin
{
    public class CAdminServer : System.IComparable<CAdminServer>
    {
        /// <summary>
        /// These static, writable defaults are read only by the parameterless constructor, so
        /// changing them affects only servers created afterwards.
        /// </summary>
        public static ushort DefaultPort = 7600;
        public static String DefaultHost = "localhost";

        public CAdminServer()
        {
            this.HostName = DefaultHost;
            this.Port = DefaultPort;
            // Every constructor binds the status delegate to this instance, so commands report
            // progress through this server's current AsyncOperation.
            this.m_dlgOnAdminCmdStatusUpdate = this.OnAdminCmdStatusUpdate;
        }

        public CAdminServer(string strHost, ushort nPort)
        {
            this.HostName = strHost;
            this.Port = nPort;
            this.m_dlgOnAdminCmdStatusUpdate = this.OnAdminCmdStatusUpdate;
        }

        /// <summary>
        /// Only host and port are copied; the session, node, inventories and callbacks are not, so
        /// the copy needs its own Connect.
        /// </summary>
        public CAdminServer(CAdminServer roSrc)
        {
            this.HostName = roSrc.HostName;
            this.Port = roSrc.Port;
            this.m_dlgOnAdminCmdStatusUpdate = this.OnAdminCmdStatusUpdate;
        }

        public string HostName { get; set; }
        public ushort Port { get; set; }
        /// <summary>
        /// Null until Connect runs; Disconnect checks for null so it can be called on a server that
        /// never connected.
        /// </summary>
        public ltfsadminlib.LTFSAdminSession m_roAdminSession;

        private ltfsadminlib.LTFSNode m_roLTFSNodeInventory;
        public ltfsadminlib.LTFSNode NodeInventory
        {
            get { return m_roLTFSNodeInventory; }
        }

        private List<CDrive> m_roDriveInventory = new List<CDrive>();
        public List<CDrive> DriveInventory
        {
            get { return m_roDriveInventory; }
        }

        private List<CCartridge> m_roCartridgeInventory = new List<CCartridge>();
        public List<CCartridge> CartridgeInventory
        {
            get { return m_roCartridgeInventory; }
        }

        private List<String> m_roLastAdminCmdStatus = new List<string>();
        /// <summary>
        /// Returns a copy of the messages gathered since the current command started;
        /// RunAdminCmdAsync clears the list.
        /// </summary>
        public String[] LastAdminCmdStatus
        {
            get { return m_roLastAdminCmdStatus.ToArray();  }
        }

        public string FriendlyServerName
        {
            get { return String.Format("{0}:{1}", this.HostName, this.Port); }
        }

        #region Object Overrides
        public override int GetHashCode()
        {
            return this.FriendlyServerName.GetHashCode();
        }

        /// <summary>
        /// Two servers are equal when their "host:port" strings match exactly, so the check is
        /// case-sensitive on the host name. GetHashCode hashes the same string.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool flgEqual = false;

            // A null obj or an object of another type gives false; an instance of a subclass of
            // this object's type passes.
            if (this.GetType().IsInstanceOfType(obj))
            {
                CAdminServer roOther = (obj as CAdminServer);
                flgEqual = this.FriendlyServerName.Equals(roOther.FriendlyServerName);
            }

            return flgEqual;
        }
        #endregion

        #region Class specific stuff
        /// <summary>
        /// Orders by host name first and by port only on a tie, and ports compare numerically, e.g.
        /// "host:80" sorts before "host:7600".
        /// </summary>
        public int CompareTo(CAdminServer roOther)
        {
            int nCompare;

            if ((nCompare = this.HostName.CompareTo(roOther.HostName)) == 0)
            {
                nCompare = this.Port.CompareTo(roOther.Port);
            }

            return nCompare;
        }

        public void Connect()
        {
            // The steps must run in this order: create the session, connect, log in with null
            // credentials, then query the inventory, whose first object is cached as the LTFSNode.
            this.m_roAdminSession = new ltfsadminlib.LTFSAdminSession(this.HostName, this.Port, "2.0.0");
            this.m_roAdminSession.Connect();
            this.m_roAdminSession.Login(null, null);

            this.m_roLTFSNodeInventory = (ltfsadminlib.LTFSNode)this.m_roAdminSession.Inventory("LTFSNode")
                                                              .objects[0];
        }
        public void Disconnect()
        {
            if (this.m_roAdminSession != null)
            {
                this.m_roAdminSession.Logout();
                this.m_roAdminSession.Disconnect();
            }
        }

        #region RefreshInventoryAsync
        public delegate void DOnAsyncCompleted(object roSender, CAsyncCompletedArgs roArgs);
        public delegate void DOnAsyncProgress(object roSender, CAsyncProgressArgs roArgs);
        /// <summary>
        /// UserState of these args is the command object that ran, and Error holds any exception
        /// RunCmd threw.
        /// </summary>
        public class CAsyncCompletedArgs : AsyncCompletedEventArgs
        {
            public CAsyncCompletedArgs(Exception roExc, Boolean isCanceled, Object roState)
                : base(roExc, isCanceled, roState) { }
        }

        public class CAsyncProgressArgs : ProgressChangedEventArgs
        {
            public CAsyncProgressArgs(int nProgressPercentage, Object roState)
                : base(nProgressPercentage, roState) { }
        }

        /// <summary>
        /// Either callback may be null; RunAdminCmdAsync skips null ones.
        /// </summary>
        public class CAsyncCallbacks
        {
            public CAsyncCallbacks(DOnAsyncCompleted dlgOnAsyncCompleted = null, DOnAsyncProgress dlgOnAsyncProgress = null)
            {
                this.OnAsyncCompleted = dlgOnAsyncCompleted;
                this.OnAsyncProgress = dlgOnAsyncProgress;
            }
            public DOnAsyncCompleted OnAsyncCompleted { get; set; }
            public DOnAsyncProgress OnAsyncProgress { get; set; }
        }
        #endregion
        private DOnAsyncCompleted m_dlgOnAsyncCompleted;
        /// <summary>
        /// Lock-free accessors: each reads the current delegate, builds the combined or reduced
        /// one, and swaps it in only if the field still holds what was read. If another thread
        /// changed it in between, the loop retries with the new value, so no subscription is lost.
        /// </summary>
        private event DOnAsyncCompleted m_evtOnAsyncCompleted
        {
            add
            {
                DOnAsyncCompleted evtOnAsyncCompletedOrig;
                DOnAsyncCompleted evtOnAsyncCompletedNew;

                do
                {
                    evtOnAsyncCompletedOrig = this.m_dlgOnAsyncCompleted;
                    evtOnAsyncCompletedNew = (DOnAsyncCompleted)Delegate.Combine(evtOnAsyncCompletedOrig, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.m_dlgOnAsyncCompleted, evtOnAsyncCompletedNew, evtOnAsyncCompletedOrig) != evtOnAsyncCompletedOrig);
            }
            remove
            {
                DOnAsyncCompleted evtOnAsyncCompletedOrig;
                DOnAsyncCompleted evtOnAsyncCompletedNew;

                do
                {
                    evtOnAsyncCompletedOrig = this.m_dlgOnAsyncCompleted;
                    evtOnAsyncCompletedNew = (DOnAsyncCompleted)Delegate.Remove(evtOnAsyncCompletedOrig, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.m_dlgOnAsyncCompleted, evtOnAsyncCompletedNew, evtOnAsyncCompletedOrig) != evtOnAsyncCompletedOrig);
            }
        }

        private DOnAsyncProgress m_dlgOnAsyncProgress;
        /// <summary>
        /// Same compare-and-swap pattern as the completed event above, applied to progress
        /// handlers.
        /// </summary>
        private event DOnAsyncProgress m_evtOnAsyncProgress
        {
            add
            {
                DOnAsyncProgress evtOnAsyncProgressOrig;
                DOnAsyncProgress evtOnAsyncProgressNew;

                do
                {
                    evtOnAsyncProgressOrig = this.m_dlgOnAsyncProgress;
                    evtOnAsyncProgressNew = (DOnAsyncProgress)Delegate.Combine(evtOnAsyncProgressOrig, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.m_dlgOnAsyncProgress, evtOnAsyncProgressNew, evtOnAsyncProgressOrig) != evtOnAsyncProgressOrig);
            }
            remove
            {
                DOnAsyncProgress evtOnAsyncProgressOrig;
                DOnAsyncProgress evtOnAsyncProgressNew;

                do
                {
                    evtOnAsyncProgressOrig = this.m_dlgOnAsyncProgress;
                    evtOnAsyncProgressNew = (DOnAsyncProgress)Delegate.Remove(evtOnAsyncProgressOrig, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.m_dlgOnAsyncProgress, evtOnAsyncProgressNew, evtOnAsyncProgressOrig) != evtOnAsyncProgressOrig);
            }
        }

        private CAdminCmdBase.DOnStatusUpdate m_dlgOnAdminCmdStatusUpdate;
        /// <summary>
        /// Created per command on the starting thread; progress and completion are posted through
        /// it to that thread's synchronization context.
        /// </summary>
        private AsyncOperation m_roAsyncOperation;
        private delegate void DAdminCmdThread(CAdminCmdBase roAdminCmd);
        /// <summary>
        /// These hold the exception each inventory command saved; only the async completion path
        /// sets them.
        /// </summary>
        public Exception m_roCartridgeInventoryException;
        public Exception m_roDriveInventoryException;
        public Exception m_roLTFSNodeInventoryException;

        #region Inventory
        /// <summary>
        /// Inventory refreshes return no command; their results land in CartridgeInventory or
        /// DriveInventory before the completed callback runs.
        /// </summary>
        public void RefreshCartridgeInventoryAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, bool flgForceLibraryInventory = false)
        {
            CAdminCmdCartridgeInventory roAdminCmd = new CAdminCmdCartridgeInventory(this, this.m_dlgOnAdminCmdStatusUpdate, flgForceLibraryInventory);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
        }
        public void RefreshDriveInventoryAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, bool flgForceLibraryInventory = false)
        {
            CAdminCmdDriveInventory roAdminCmd = new CAdminCmdDriveInventory(this, this.m_dlgOnAdminCmdStatusUpdate, flgForceLibraryInventory);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
        }
        #endregion

        #region Config
        /// <summary>
        /// The config and cartridge methods return the command so the caller can read its Status,
        /// Message and Output once completion fires.
        /// </summary>
        public CAdminCmdBase AddDriveAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CDrive> roDriveList)
        {
            CAdminCmdAddDrive roAdminCmd = new CAdminCmdAddDrive(this, this.m_dlgOnAdminCmdStatusUpdate, roDriveList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase RemoveDriveAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CDrive> roDriveList)
        {
            CAdminCmdRemoveDrive roAdminCmd = new CAdminCmdRemoveDrive(this, this.m_dlgOnAdminCmdStatusUpdate, roDriveList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        #endregion

        #region Cartridge
        public CAdminCmdBase AddCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CCartridge> roCartridgeList)
        {
            CAdminCmdAddCartridge roAdminCmd = new CAdminCmdAddCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase RemoveCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CCartridge> roCartridgeList)
        {
            CAdminCmdRemoveCartridge roAdminCmd = new CAdminCmdRemoveCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase ExportCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CCartridge> roCartridgeList)
        {
            CAdminCmdExportCartridge roAdminCmd = new CAdminCmdExportCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase ImportCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, IList<CCartridge> roCartridgeList)
        {
            CAdminCmdImportCartridge roAdminCmd = new CAdminCmdImportCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase CheckCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks,
                                                 IList<CCartridge> roCartridgeList,
                                                 CLtfsckOptions roOptions)
        {
            CAdminCmdCheckCartridge roAdminCmd = new CAdminCmdCheckCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList, roOptions);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase RollbackCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks,
                                                    IList<CCartridge> roCartridgeList,
                                                    CLtfsckOptions roOptions)
        {
            CAdminCmdRollbackCartridge roAdminCmd = new CAdminCmdRollbackCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList, roOptions);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase ListRollbackPointsAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks,
                                                     IList<CCartridge> roCartridgeList)
        {
            CAdminCmdListRollbackPoints roAdminCmd = new CAdminCmdListRollbackPoints(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        /// <summary>
        /// A null options object is passed through to the command unchanged.
        /// </summary>
        public CAdminCmdBase FormatCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks,
                                                  IList<CCartridge> roCartridgeList, CFormatOptions roFormatOptions = null)
        {
            CAdminCmdFormatCartridge roAdminCmd = new CAdminCmdFormatCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList, roFormatOptions);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        public CAdminCmdBase UnformatCartridgeAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks,
                                                  IList<CCartridge> roCartridgeList, CUnformatOptions roUnformatOptions = null)
        {
            CAdminCmdUnformatCartridge roAdminCmd = new CAdminCmdUnformatCartridge(this, this.m_dlgOnAdminCmdStatusUpdate, roCartridgeList, roUnformatOptions);
            this.RunAdminCmdAsync(roAsyncCallbacks, roAdminCmd);
            return roAdminCmd;
        }
        #endregion
        #endregion

        #region Object Overrides
        /// <summary>
        /// NodeInventory is only set by Connect, so calling ToString before Connect throws.
        /// </summary>
        public override string ToString()
        {
            StringWriter sw = new StringWriter();
            sw.Write("Object Type:        LTFS Node"); sw.WriteLine();
            sw.Write("Node Name:          " + this.NodeInventory.node_name); sw.WriteLine();
            sw.Write("Status:             " + this.NodeInventory.status); sw.WriteLine();
            sw.Write("Mount Point:        " + this.NodeInventory.mount_point); sw.WriteLine(); 
            sw.Write("Work Directory:     " + this.NodeInventory.work_dir); sw.WriteLine(); 

            return sw.ToString();
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Runs the command on the caller's thread. It still creates an AsyncOperation so status
        /// updates from the command have somewhere to post, and it copies inventory results but not
        /// their saved exceptions.
        /// </summary>
        private void RunAdminCmd(CAdminCmdBase roAdminCmd)
        {
            this.m_roAsyncOperation = AsyncOperationManager.CreateOperation(this);
            this.m_roLastAdminCmdStatus.Clear();
            roAdminCmd.RunCmd();

            if (typeof(CAdminCmdDriveInventory).IsInstanceOfType(roAdminCmd))
            {
                CAdminCmdDriveInventory roDriveInventoryCmd = (roAdminCmd as CAdminCmdDriveInventory);
                m_roDriveInventory = roDriveInventoryCmd.DriveInventory;
            }
            else if (typeof(CAdminCmdCartridgeInventory).IsInstanceOfType(roAdminCmd))
            {
                CAdminCmdCartridgeInventory roCartridgeInventoryCmd = (roAdminCmd as CAdminCmdCartridgeInventory);
                m_roCartridgeInventory = roCartridgeInventoryCmd.CartridgeInventory;
            }
        }

        private void RunAdminCmdAsync(CAdminServer.CAsyncCallbacks roAsyncCallbacks, CAdminCmdBase roAdminCmd)
        {
            // Callbacks are added to any handlers already registered; they are removed only when a
            // command completes.
            m_roLastAdminCmdStatus.Clear();
            if (!Object.ReferenceEquals(roAsyncCallbacks, null))
            {
                if (!Object.ReferenceEquals(roAsyncCallbacks.OnAsyncCompleted, null))
                    this.m_evtOnAsyncCompleted += roAsyncCallbacks.OnAsyncCompleted;

                if (!Object.ReferenceEquals(roAsyncCallbacks.OnAsyncProgress, null))
                    this.m_evtOnAsyncProgress += roAsyncCallbacks.OnAsyncProgress;
            }

            // Must be created here, on the calling thread, so posts run on that thread's
            // synchronization context (for example a UI thread) and not on the worker.
            this.m_roAsyncOperation = AsyncOperationManager.CreateOperation(this);
            DAdminCmdThread roAdminThread = new DAdminCmdThread(this.BeginAsyncAdminCmd);
            // BeginInvoke runs BeginAsyncAdminCmd on a thread-pool thread and returns at once;
            // nothing waits on the result, so errors must be caught inside.
            roAdminThread.BeginInvoke(roAdminCmd, null, null);
        }

        private void BeginAsyncAdminCmd(CAdminCmdBase roAdminCmd)
        {
            Exception roExc = null;
            try
            {
                roAdminCmd.RunCmd();
            }
            catch (Exception roEx)
            {
                // Any exception from RunCmd is caught here and delivered as the Error of the
                // completed args rather than escaping the worker thread.
                roExc = roEx;
            }

            // Canceled is always false; the command is passed as UserState so the completion
            // handler can pick its results.
            CAsyncCompletedArgs roCompletedEvt = new CAsyncCompletedArgs(roExc, false, roAdminCmd);
            SendOrPostCallback delCompList = new SendOrPostCallback(OnAsyncAdminCmdCompleted);
            // PostOperationCompleted posts to the captured context and ends the operation.
            this.m_roAsyncOperation.PostOperationCompleted(delCompList, roCompletedEvt);
        }

        private void OnAsyncAdminCmdCompleted(Object roState)
        {
            CAsyncCompletedArgs roCompletedArgs = roState as CAsyncCompletedArgs;
            // If the state is not the expected type, this returns before clearing the handlers, so
            // they stay registered.
            if (Object.ReferenceEquals(roCompletedArgs, null))
                return;

            CAdminCmdBase roAdminCmd = roCompletedArgs.UserState as CAdminCmdBase;
            if (Object.ReferenceEquals(roAdminCmd, null))
                return;

            // Results are copied on the caller's context before the handlers run, so a completed
            // handler reading the inventories sees the new lists and their saved exceptions.
            if (typeof(CAdminCmdDriveInventory).IsInstanceOfType(roAdminCmd))
            {
                CAdminCmdDriveInventory roInventoryCmd = roAdminCmd as CAdminCmdDriveInventory;
                this.m_roDriveInventory = roInventoryCmd.DriveInventory;
                this.m_roDriveInventoryException = roInventoryCmd.m_roSaveException;
            }
            else if (typeof(CAdminCmdCartridgeInventory).IsInstanceOfType(roAdminCmd))
            {
                CAdminCmdCartridgeInventory roInventoryCmd = roAdminCmd as CAdminCmdCartridgeInventory;
                this.m_roCartridgeInventory = roInventoryCmd.CartridgeInventory;
                this.m_roCartridgeInventoryException = roInventoryCmd.m_roSaveException;
            }
            else if (typeof(CAdminCmdListRollbackPoints).IsInstanceOfType(roAdminCmd))
            {
                CAdminCmdListRollbackPoints roRollbackPointsCmd = roAdminCmd as CAdminCmdListRollbackPoints;
                // The listed points are stored on the command's target cartridge, where the caller
                // reads them.
                roRollbackPointsCmd.TargetCartridge.RollbackPointList = roRollbackPointsCmd.RollbackPointList;
            }


            // Completed handlers are cleared and then called once, so each set of callbacks
            // registered in RunAdminCmdAsync fires for only one command, and a handler may start
            // the next command with callbacks of its own.
            DOnAsyncCompleted dlgOnAsyncCompleted = this.m_dlgOnAsyncCompleted;
            this.m_dlgOnAsyncCompleted = null;
            this.m_dlgOnAsyncProgress = null;
            if (!Object.ReferenceEquals(dlgOnAsyncCompleted, null))
            {
                dlgOnAsyncCompleted(this, roCompletedArgs);
            }
        }

        private void OnAdminCmdStatusUpdate(String strStatusMessage)
        {
            // Called from the worker thread; progress percentage is always 0 and the message
            // travels as UserState, and Post marshals it to the captured context.
            CAsyncProgressArgs roProgressArgs = new CAsyncProgressArgs(0, strStatusMessage);
            SendOrPostCallback delProgressList = new SendOrPostCallback(OnAsyncAdminCmdProgress);
            this.m_roAsyncOperation.Post(delProgressList, roProgressArgs);
        }

        private void OnAsyncAdminCmdProgress(Object roState)
        {
            CAsyncProgressArgs roProgressArgs = roState as CAsyncProgressArgs;
            if (Object.ReferenceEquals(roProgressArgs, null))
                return;

            String strStatusMessage = roProgressArgs.UserState as String;
            if (Object.ReferenceEquals(strStatusMessage, null))
                return;

            // The message is stored before the progress handler runs, so LastAdminCmdStatus
            // already includes it when the handler reads it.
            this.m_roLastAdminCmdStatus.Add(strStatusMessage);

            if (!Object.ReferenceEquals(this.m_dlgOnAsyncProgress, null))
                this.m_dlgOnAsyncProgress(this, roProgressArgs);
        }
        #endregion

    }
}
