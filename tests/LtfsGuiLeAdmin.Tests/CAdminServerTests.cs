/*
 * Checks the admin server client against the stub session: the node details read on connect, a
 * failed connect when nothing listens, and the drive and cartridge inventories. Each test opens
 * its own CStubServerSession in a using block, so server-side changes such as a removal stay
 * inside that test. Asynchronous calls go through the session's Run, whose result carries Error
 * and UserState.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    public class CAdminServerTests
    {
        [Fact]
        public void Connect_ReadsTheLtfsNode()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                string strNode = roSession.AdminServer.ToString();
                Assert.Contains("Node Name:          ltfs-node-01", strNode);
                Assert.Contains("Mount Point:        /ltfs", strNode);
            }
        }

        [Fact]
        public void Connect_WithNothingListening_Throws()
        {
            // Port 0 lets the OS pick a free port, and stopping the listener at once leaves
            // nothing listening there, so Connect to that port should fail.
            TcpListener roListener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            roListener.Start();
            ushort nPort = (ushort)((System.Net.IPEndPoint)roListener.LocalEndpoint).Port;
            roListener.Stop();

            // ThrowsAny also accepts any subclass of SocketException.
            Assert.ThrowsAny<SocketException>(() => new CAdminServer("localhost", nPort).Connect());
        }

        [Fact]
        public void DriveInventory_ListsTheLibraryDrives()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                // A null Error from Run means the refresh finished without error, so the inventory
                // below is the one it read.
                Assert.Null(roSession.Run(roCb => roServer.RefreshDriveInventoryAsync(roCb)).Error);

                Assert.Equal(new[] { "1013000101", "1013000102", "1013000103" }, CDrive.GetSerialList(roServer.DriveInventory));
                // Index 2 is the third drive in the list, serial 1013000103, the one not
                // installed.
                CDrive roDrive = roServer.DriveInventory[2];
                Assert.Equal("/dev/nst2", roDrive.Device);
                Assert.Equal(258, roDrive.LibraryAddress);
                Assert.Equal("Not installed", roDrive.DisplayStatus);
                Assert.Contains("Drive Type:         LTO6-DRIVE", roDrive.ToString());
            }
        }

        [Fact]
        public void CartridgeInventory_ListsTheCartridges_AndForceReadsTheLibraryAgain()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                Assert.Null(roSession.Run(roCb => roServer.RefreshCartridgeInventoryAsync(roCb)).Error);

                Assert.Equal(10, roServer.CartridgeInventory.Count);
                CCartridge roCart = roServer.CartridgeInventory.First(c => c.Label == "LTO001L6");
                Assert.Equal(new[] { "Storage Slot", "1025", "2.28TiB", "1.71TiB", "25%", "Valid LTFS" },
                             new[] { roCart.DisplayLocation, roCart.SlotAddress.ToString(), roCart.DisplayCapacity,
                                     roCart.DisplayRemaining, roCart.DisplayPercentUsed, roCart.DisplayStatus });
                // A cartridge without valid capacity shows a dash in place of a size.
                Assert.Equal("-", roServer.CartridgeInventory.First(c => c.Label == "LTO004L6").DisplayCapacity);

                // A change held by the server is dropped when a forced inventory reads the library again.
                Assert.Equal("success", roSession.Run(roCb => roServer.RemoveCartridgeAsync(roCb, new[] { roCart })).UserState is CAdminCmdBase roCmd ? roCmd.Status : null);
                roSession.Run(roCb => roServer.RefreshCartridgeInventoryAsync(roCb));
                // A plain refresh still reports the removal the server holds.
                Assert.Equal("Unavailable", roServer.CartridgeInventory.First(c => c.Label == "LTO001L6").Status);
                roSession.Run(roCb => roServer.RefreshCartridgeInventoryAsync(roCb, true));
                // Passing true forces the read, which brings the cartridge back to Valid LTFS.
                Assert.Equal("Valid LTFS", roServer.CartridgeInventory.First(c => c.Label == "LTO001L6").Status);
            }
        }
    }
}
