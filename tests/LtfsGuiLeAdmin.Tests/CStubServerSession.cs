using System;
using System.IO;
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
        /// Starts an async command of CAdminServer as the main window does and waits for its
        /// completion callback. Without a UI thread the callbacks run on the thread pool.
        /// </summary>
        public CAdminServer.CAsyncCompletedArgs Run(Action<CAdminServer.CAsyncCallbacks> dlgStart)
        {
            CAdminServer.CAsyncCompletedArgs roResult = null;
            ManualResetEvent roDone = new ManualResetEvent(false);
            SynchronizationContext roSaved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                dlgStart(new CAdminServer.CAsyncCallbacks((roSender, roArgs) => { roResult = roArgs; roDone.Set(); }));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(roSaved);
            }
            Assert.True(roDone.WaitOne(10000), "the command did not complete");
            return roResult;
        }

        public void Dispose()
        {
            AdminServer.Disconnect();
            m_roServer.Stop();
        }
    }
}
