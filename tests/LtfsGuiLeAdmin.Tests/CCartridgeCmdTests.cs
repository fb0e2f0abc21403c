/*
 * Runs the cartridge commands format, unformat, check, rollback and listing of rollback points
 * against the stub server, each with the options object its dialog fills. Each test opens its own
 * session, sends commands through Command, which hands back the finished command object, and
 * checks its Status, Message and Output. After a command the test picks the cartridge again by
 * label through Cartridge to see its new status. Refusals come back as an error status with the
 * server's reason in Output, not as exceptions.
 */
using System;
using System.Linq;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// Format, unformat, check and roll back with the options their dialogs set.
    /// </summary>
    public class CCartridgeCmdTests
    {
        [Fact]
        public void Format_WithVolumeNameAndPolicy_GivesAnEmptyLtfsCartridge()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                // The options carry a volume name, a size and name filter and a block size, and
                // the format must succeed with all of them set.
                CFormatOptions roOptions = new CFormatOptions { TapeVolumeName = "Backup 1", SizeFilter = "100", SizeFilterUnit = "KiB", NameFilter = "*.mp4 *.mov", BlockSize = "512KB" };
                // Commands take an array, so the single cartridge is wrapped in one.
                CCartridge[] aroCarts = { roSession.Cartridge("LTO004L6") };
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.FormatCartridgeAsync(roCb, aroCarts, roOptions));

                Assert.Equal(new[] { "success", "Cartridge LTO004L6 is successfully formatted" }, new[] { roCmd.Status, roCmd.Message });
                CCartridge roCart = roSession.Cartridge("LTO004L6");
                // A fresh format leaves the cartridge valid with nothing used.
                Assert.Equal(new[] { "Valid LTFS", "0%" }, new[] { roCart.Status, roCart.DisplayPercentUsed });
            }
        }

        [Fact]
        public void Format_OfACartridgeHoldingLtfs_IsRefusedWithoutForce()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO001L6") };
                // Without options the format runs with the dialog's defaults.
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.FormatCartridgeAsync(roCb, aroCarts));
                // LTO001L6 already holds LTFS, so without ForceFormat the server refuses and gives
                // its reason in Output.
                Assert.Equal(new[] { "error", "Failed to format cartridge LTO001L6", "Cartridge holds LTFS; format it with force" },
                             new[] { roCmd.Status, roCmd.Message, roCmd.Output });

                roCmd = roSession.Command(roCb => roServer.FormatCartridgeAsync(roCb, aroCarts, new CFormatOptions { ForceFormat = true }));
                Assert.Equal("success", roCmd.Status);
                // ListRollbackPointsAsync writes the points into the cartridge objects passed to
                // it; after the forced format aroCarts[0] holds just one.
                roSession.Command(roCb => roServer.ListRollbackPointsAsync(roCb, aroCarts));
                Assert.Single(aroCarts[0].RollbackPointList);
            }
        }

        [Fact]
        public void Unformat_WithLongErase_ThenRollbackPointsAreRefused()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO002L6") };
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.UnformatCartridgeAsync(roCb, aroCarts, new CUnformatOptions { LongErase = true }));
                Assert.Equal("success", roCmd.Status);

                // The unformat changes the server's record, so the cartridge is picked again by
                // label to see the Unformatted status.
                aroCarts[0] = roSession.Cartridge("LTO002L6");
                Assert.Equal("Unformatted", aroCarts[0].Status);
                // With no LTFS left on the tape, listing its rollback points fails.
                roCmd = roSession.Command(roCb => roServer.ListRollbackPointsAsync(roCb, aroCarts));
                Assert.Equal(new[] { "error", "Failed to list roll back points on cartridge LTO002L6", "Cartridge holds no LTFS" },
                             new[] { roCmd.Status, roCmd.Message, roCmd.Output });
            }
        }

        [Fact]
        public void Check_WithDeepRecovery_MakesTheCartridgeValid()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO005L6") };
                // DeepRecovery lets the check recover LTO005L6, which then reads Valid LTFS.
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.CheckCartridgeAsync(roCb, aroCarts, new CLtfsckOptions { DeepRecovery = true }));

                Assert.Equal(new[] { "success", "Cartridge LTO005L6 is successfully recovered" }, new[] { roCmd.Status, roCmd.Message });
                Assert.Equal("Valid LTFS", roSession.Cartridge("LTO005L6").Status);
            }
        }

        [Fact]
        public void Rollback_WithEraseHistory_LeavesFewerPoints()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                CAdminServer roServer = roSession.AdminServer;
                CCartridge[] aroCarts = { roSession.Cartridge("LTO001L6") };
                Assert.Equal("success", roSession.Command(roCb => roServer.ListRollbackPointsAsync(roCb, aroCarts)).Status);
                // LTO001L6 starts with three rollback points, generations 1 to 3 in that order.
                Assert.Equal(new[] { 1, 2, 3 }, aroCarts[0].RollbackPointList.Select(roPoint => roPoint.Generation));
                Assert.Equal("2026-11-20 14:30:00", aroCarts[0].RollbackPointList[1].LocalDateTime);

                // Index 1 is generation 2; with EraseHistory the later generation is dropped, so
                // the next listing has two points.
                CLtfsckOptions roOptions = new CLtfsckOptions { RollbackPoint = aroCarts[0].RollbackPointList[1], EraseHistory = true };
                Assert.Equal("success", roSession.Command(roCb => roServer.RollbackCartridgeAsync(roCb, aroCarts, roOptions)).Status);
                Assert.Equal("Valid LTFS", roSession.Cartridge("LTO001L6").Status);

                // The cartridge is picked again so the listing fills the object read after the
                // rollback.
                aroCarts[0] = roSession.Cartridge("LTO001L6");
                roSession.Command(roCb => roServer.ListRollbackPointsAsync(roCb, aroCarts));
                Assert.Equal(new[] { 1, 2 }, aroCarts[0].RollbackPointList.Select(roPoint => roPoint.Generation));

                // Without options no generation is sent, and the server's refusal is reported.
                aroCarts[0] = roSession.Cartridge("LTO001L6");
                CAdminCmdBase roCmd = roSession.Command(roCb => roServer.RollbackCartridgeAsync(roCb, aroCarts, null));
                Assert.Equal(new[] { "error", "Failed to rollback cartridge LTO001L6" }, new[] { roCmd.Status, roCmd.Message });
            }
        }
    }
}
