/*
 * Runs the main window's admin commands through CAdminServer against its own CStubServerSession,
 * one per test. Each test checks what the finished command reports (Status, Message, Output), then
 * the drive or cartridge state that a fresh lookup through the session shows.
 */
using System;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// Each command as the main window starts it, and the state that the next inventory shows.
    /// </summary>
    public class CAdminCmdTests
    {
        [Fact]
        public void RemoveDrive_ThenAddDrive()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CDrive[] aroDrives = { roSession.Drive("1013000101") };
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.RemoveDriveAsync(roCb, aroDrives));
                Assert.Equal(new[] { "success", "1013000101" }, new[] { roCmd.Status, roCmd.Output });
                Assert.Equal("Not installed", roSession.Drive("1013000101").Status);

                roSession.Command(roCb => roServer.AddDriveAsync(roCb, aroDrives));
                Assert.Equal("Available", roSession.Drive("1013000101").Status);
            }
        }

        [Fact]
        public void AddDrive_WithOneRefusedDrive_GoesOnAndReportsItsReason()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CDrive[] aroDrives = { roSession.Drive("1013000101"), roSession.Drive("1013000103") };
                // 1013000101 is expected to be Available already, so its add is refused, yet
                // 1013000103 is still added after it.
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.AddDriveAsync(roCb, aroDrives));

                Assert.Equal("error", roCmd.Status);
                Assert.Equal("Failed to add drive", roCmd.Message);
                // The reason is the text CTapeLibrary.ExecuteDrive throws for a drive whose status
                // is already Available.
                Assert.Equal("1013000101:Drive is already added", roCmd.Output);
                Assert.Equal("Available", roSession.Drive("1013000103").Status);
            }
        }

        [Fact]
        public void RemoveCartridge_ThenAddCartridge()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO001L6"), roSession.Cartridge("LTO004L6") };
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.RemoveCartridgeAsync(roCb, aroCarts));
                // Output gives one id per cartridge, joined with Environment.NewLine.
                Assert.Equal("LTO001L6" + Environment.NewLine + "LTO004L6", roCmd.Output);
                Assert.Equal("Unavailable", roSession.Cartridge("LTO001L6").Status);

                roSession.Command(roCb => roServer.AddCartridgeAsync(roCb, aroCarts));
                // CTapeLibrary's add gives Valid LTFS only to a cartridge with at least one
                // rollback generation, else Unformatted, so this expects LTO001L6 to have
                // generations and LTO004L6 none.
                Assert.Equal("Valid LTFS", roSession.Cartridge("LTO001L6").Status);
                Assert.Equal("Unformatted", roSession.Cartridge("LTO004L6").Status);
            }
        }

        [Fact]
        public void ImportCartridge_MovesItHomeAndAddsIt()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO009L6") };
                // CTapeLibrary lets a cartridge in the I/E slot take only a move, so the import
                // must move it home before adding it.
                Assert.Equal("success", roSession.Command(roCb => roServer.ImportCartridgeAsync(roCb, aroCarts)).Status);

                CCartridge roCart = roSession.Cartridge("LTO009L6");
                Assert.Equal(new[] { "Storage Slot", "1033", "Valid LTFS" }, new[] { roCart.DisplayLocation, roCart.SlotAddress.ToString(), roCart.Status });
            }
        }

        [Fact]
        public void ExportCartridge_RemovesItAndMovesItToAFreeIEslot()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO001L6") };
                // A Valid LTFS or Unknown cartridge is refused every action but add and remove, so
                // the export has to remove it before the move.
                Assert.Equal("success", roSession.Command(roCb => roServer.ExportCartridgeAsync(roCb, aroCarts)).Status);

                CCartridge roCart = roSession.Cartridge("LTO001L6");
                // The move to ieslot takes the lowest free I/E address from 768 up, so 770 means
                // 768 and 769 are expected to be taken.
                Assert.Equal(new[] { "Import/Export slot", "770", "Unavailable" }, new[] { roCart.DisplayLocation, roCart.SlotAddress.ToString(), roCart.Status });
            }
        }
    }
}
