using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using LtfsAdminServerStub;
using LtfsGuiLeAdmin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// A stand-in admin server on a free loopback port, holding a fresh copy of the sample
    /// library, and a CAdminServer connected to it.
    /// </summary>
    internal sealed class CStubServerSession : IDisposable
    {
        public static readonly string SampleLibrary = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "sample-library.txt");

        private readonly CStubServer m_roServer;

        public CStubServerSession()
        {
            m_roServer = new CStubServer(new CTapeLibrary(SampleLibrary), 0);
            m_roServer.Start();
            AdminServer = new CAdminServer("localhost", (ushort)m_roServer.Port);
            AdminServer.Connect();
        }

        public CAdminServer AdminServer { get; private set; }

        public ushort Port
        {
            get { return (ushort)m_roServer.Port; }
        }

        /// <summary>
        /// Posts of the commands go to a queue that the test's thread runs, as a UI thread does.
        /// </summary>
        private sealed class CQueueContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback dlgCallback, object roState)
            {
                Queue.Add(() => dlgCallback(roState));
            }
        }

        /// <summary>
        /// Starts an async command of CAdminServer as the main window does and runs the posts
        /// until its completion callback has run.
        /// </summary>
        public CAdminServer.CAsyncCompletedArgs Run(Action<CAdminServer.CAsyncCallbacks> dlgStart)
        {
            CAdminServer.CAsyncCompletedArgs roResult = null;
            CQueueContext roContext = new CQueueContext();
            SynchronizationContext roSaved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(roContext);
            try
            {
                dlgStart(new CAdminServer.CAsyncCallbacks((roSender, roArgs) => roResult = roArgs));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(roSaved);
            }

            Action dlgPost;
            while (roResult == null)
            {
                Assert.True(roContext.Queue.TryTake(out dlgPost, 10000), "the command did not complete");
                dlgPost();
            }
            return roResult;
        }

        /// <summary>
        /// Runs a command that must not throw, and returns it for its Status, Message and Output.
        /// </summary>
        public CAdminCmdBase Command(Func<CAdminServer.CAsyncCallbacks, CAdminCmdBase> dlgStart)
        {
            CAdminCmdBase roAdminCmd = null;
            Assert.Null(Run(roCb => roAdminCmd = dlgStart(roCb)).Error);
            return roAdminCmd;
        }

        /// <summary>
        /// The cartridge as a new inventory lists it.
        /// </summary>
        public CCartridge Cartridge(string strLabel)
        {
            Run(roCb => AdminServer.RefreshCartridgeInventoryAsync(roCb));
            return AdminServer.CartridgeInventory.Single(roCart => roCart.Label == strLabel);
        }

        public CDrive Drive(string strSerial)
        {
            Run(roCb => AdminServer.RefreshDriveInventoryAsync(roCb));
            return AdminServer.DriveInventory.Single(roDrive => roDrive.Serial == strSerial);
        }

        public void Dispose()
        {
            AdminServer.Disconnect();
            m_roServer.Stop();
        }
    }
}
