/*
 * Runs the cartridge filters and the property comparer over one inventory of ten cartridges, read
 * once from the stub server. Preset filters, the detailed filter's label, capacity, slot, status
 * and address rules, and the sort orders are each checked by the labels they keep, written as
 * their three-digit numbers. The sort test works on a copy, so the shared list keeps its order for
 * the other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// The filter and sort rules, on the sample library's cartridges as the server lists them.
    /// </summary>
    public class CCartFilterTests
    {
        /// <summary>
        /// Static, so the session is opened and the inventory read only once for all tests of the
        /// class; the list is kept after the session is disposed.
        /// </summary>
        private static readonly List<CCartridge> s_roInventory = ReadInventory();

        private static List<CCartridge> ReadInventory()
        {
            using (CStubServerSession roSession = new CStubServerSession())
            {
                roSession.Run(roCb => roSession.AdminServer.RefreshCartridgeInventoryAsync(roCb));
                return roSession.AdminServer.CartridgeInventory;
            }
        }

        private static string[] Labels(IEnumerable<CCartridge> roCartridges)
        {
            return roCartridges.Select(roCart => roCart.Label).ToArray();
        }

        private static string Numbers(IEnumerable<CCartridge> roCartridges)
        {
            // Keeps characters 3 to 5 of each label, so LTO001L6 becomes 001; the numbers are
            // joined by single spaces, and an empty result gives an empty string.
            return String.Join(" ", roCartridges.Select(roCart => roCart.Label.Substring(3, 3)));
        }

        [Theory]
        [InlineData(typeof(CCartFilterAvailable), "001 002 003 006 008")]
        [InlineData(typeof(CCartFilterUnavailable), "004 005 009 010")]
        [InlineData(typeof(CCartFilterFailed), "004 006 007 010")]
        [InlineData(typeof(CCartFilterNonLtfs), "007")]
        [InlineData(typeof(CCartFilterDrive), "003")]
        [InlineData(typeof(CCartFilterNone), "001 002 003 004 005 006 007 008 009 010")]
        public void PresetFilter_KeepsTheCartridgesOfItsRule(Type roFilterType, string strExpected)
        {
            // Each preset filter is built through its parameterless constructor.
            CCartridgeFilter roFilter = (CCartridgeFilter)Activator.CreateInstance(roFilterType);
            Assert.Equal(strExpected, Numbers(roFilter.Filter(s_roInventory)));
        }

        /// <summary>
        /// Each field holds space-separated keywords; a label matches a field if it matches any of
        /// its keywords, and every non-empty field must match. For example LTO010L6 starts with
        /// LTO01 though not with XX, and only LTO007L5 ends with L5. Position counts: TO starts no
        /// label and no label ends with LTO.
        /// </summary>
        [Theory]
        [InlineData("XX LTO01", "", "", "010")]
        [InlineData("", "L5 XX", "", "007")]
        [InlineData("", "6", "", "001 002 003 004 005 006 008 009 010")]
        [InlineData("", "", "O01 08", "008 010")]
        [InlineData("LTO", "L6", "0", "001 002 003 004 005 006 008 009 010")]
        [InlineData("TO", "", "", "")]
        [InlineData("", "LTO", "", "")]
        public void DetailedFilter_LabelKeywords_StartEndAndContain(string strStarts, string strEnds, string strContains, string strExpected)
        {
            CCartFilterDetailed roFilter = new CCartFilterDetailed { LabelStartsWith = strStarts, LabelEndsWith = strEnds, LabelContains = strContains };
            Assert.Equal(strExpected, Numbers(roFilter.Filter(s_roInventory)));
        }

        /// <summary>
        /// An empty condition leaves that rule out. Once a capacity rule is set, cartridges without
        /// valid capacity are dropped, so &gt; 0 GiB keeps only the four with valid capacity: 001,
        /// 002, 003 and 008. With both conditions set a cartridge must meet both, as &gt; 900 GiB
        /// and &lt; 30% keep 001 and 003.
        /// </summary>
        [Theory]
        [InlineData(">", 0UL, "GiB", "", 0, "001 002 003 008")]
        [InlineData("<", 1UL, "TiB", "", 0, "002 008")]
        [InlineData(">", 900UL, "GiB", "<", 30, "001 003")]
        [InlineData("", 0UL, "MiB", ">", 50, "002 008")]
        [InlineData("", 0UL, "MiB", "<", 10, "003")]
        public void DetailedFilter_RemainingAndPercentUsed_DropInvalidCapacity(string strRemCond, ulong nRemaining, string strUnit,
                                                                              string strUsedCond, int nPercentUsed, string strExpected)
        {
            CCartFilterDetailed roFilter = new CCartFilterDetailed
            {
                RemainingCondition = strRemCond, Remaining = nRemaining, RemainingUnit = strUnit,
                PercentUsedCondition = strUsedCond, PercentUsed = nPercentUsed
            };
            Assert.Equal(strExpected, Numbers(roFilter.Filter(s_roInventory)));
        }

        [Fact]
        public void DetailedFilter_SlotAndStatusCheckLists_AndAddress()
        {
            // A new detailed filter has every slot type and status checked, and the checks below
            // narrow it step by step.
            CCartFilterDetailed roFilter = new CCartFilterDetailed();
            roFilter.SetChecked(CCartridge.ESlotType.ImportExportSlot, false);
            roFilter.SetChecked(CCartridge.ESlotType.DataTransferElement, false);
            // Unchecking the import/export and drive slots drops 003, 009 and 010.
            Assert.Equal("001 002 004 005 006 007 008", Numbers(roFilter.Filter(s_roInventory)));

            foreach (CCartridge.EStatus eStatus in Enum.GetValues(typeof(CCartridge.EStatus)))
                roFilter.SetChecked(eStatus, eStatus == CCartridge.EStatus.NonSupported || eStatus == CCartridge.EStatus.Error);
            // The slot checks carry over, so of those seven only 006 and 007 have the Not
            // Supported or Error status.
            Assert.Equal("006 007", Numbers(roFilter.Filter(s_roInventory)));

            // Address keywords are separated by spaces; of the two left, only 007's address
            // matches one of them.
            roFilter.Address = "31 99";
            Assert.Equal("007", Numbers(roFilter.Filter(s_roInventory)));
        }

        [Fact]
        public void Compare_PutsInvalidCapacityFirst_ThenOrdersByValue()
        {
            List<CCartridge> roSorted = new List<CCartridge>(s_roInventory);
            roSorted.Sort((roA, roB) => CCartridge.Compare(roA, roB, CCartridge.EProperty.Remaining));
            // Skip(6) keeps the last four of ten; cartridges with invalid capacity sort first, so
            // these are the four with valid capacity in ascending remaining space.
            Assert.Equal("002 008 001 003", Numbers(roSorted.Skip(6)));

            roSorted.Sort((roA, roB) => CCartridge.Compare(roA, roB, CCartridge.EProperty.PercentUsed));
            // Percent used orders the same four differently: 003 has the least used and 002 the
            // most.
            Assert.Equal("003 001 008 002", Numbers(roSorted.Skip(6)));

            // Negating the comparer sorts by address descending, so the last three are the ones
            // Compare ranks lowest.
            roSorted.Sort((roA, roB) => -CCartridge.Compare(roA, roB, CCartridge.EProperty.Address));
            Assert.Equal("010 009 003", Numbers(roSorted.Skip(7)));
        }
    }
}
