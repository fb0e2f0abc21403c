/*
 * Checks the rules behind the format dialogs and the parsing of rollback point lines as plain
 * calls, with no server or window. The cases cover the serial and volume name checks, the policy
 * string built from size and name filters, the block size parser and the split of a listing line
 * into tag and value.
 */
using System;
using LtfsGuiLeAdmin;
using Xunit;

namespace LtfsGuiLeAdmin.Tests
{
    /// <summary>
    /// The rules under the format dialogs and the rollback point list.
    /// </summary>
    public class CFormatOptionsTests
    {
        [Theory]
        [InlineData("", "", true)]
        [InlineData("ABC123", "Backup 1", true)]
        [InlineData("abc123", "", false)]
        [InlineData("ABC12", "", false)]
        [InlineData("", "a:b", false)]
        [InlineData("", "a|b", false)]
        public void SerialAndVolumeName_Validation(string strSerial, string strVolume, bool isValid)
        {
            // An empty serial and ABC123 pass while lower-case abc123 and five-character ABC12
            // fail; a colon or a bar makes a volume name invalid.
            Assert.Equal(isValid, new CFormatOptions { TapeSerialNumber = strSerial, TapeVolumeName = strVolume }.IsValid);
        }

        [Fact]
        public void VolumeName_MayHave255Characters()
        {
            Assert.True(new CFormatOptions { TapeVolumeName = new string('v', 255) }.IsTapeVolumeNameValid);
            Assert.False(new CFormatOptions { TapeVolumeName = new string('v', 256) }.IsTapeVolumeNameValid);
        }

        [Theory]
        [InlineData("100", "MiB", "*.mp4 a/b", "size=100M/name=*.mp4:a:b")]
        [InlineData("100", "B", "", "size=100")]
        [InlineData("+0100", "kb", "", "size=100K")]
        [InlineData("", "B", "", "")]
        [InlineData("", "B", "*.jpg", "")]
        [InlineData("0", "B", "", "")]
        [InlineData("x", "B", "", "")]
        [InlineData("100", "XB", "", "")]
        public void SizeAndNameFilters_GiveThePolicy(string strSize, string strUnit, string strNames, string strPolicy)
        {
            // The size text is normalised and the unit becomes one letter, so +0100 in kb gives
            // size=100K. Names are split at spaces and slashes and joined by colons. An empty,
            // zero or non-numeric size, or an unknown unit, gives no policy, and a name filter
            // without a size gives none either.
            Assert.Equal(strPolicy, new CFormatOptions { SizeFilter = strSize, SizeFilterUnit = strUnit, NameFilter = strNames }.Policy);
        }

        [Fact]
        public void NameFilter_WithANameOf256Characters_IsInvalid()
        {
            // The length limit applies to each name: the second name here has 256 characters.
            CFormatOptions roOptions = new CFormatOptions { SizeFilter = "1", NameFilter = "a " + new string('n', 256) };
            Assert.False(roOptions.IsFiltersValid);
            Assert.False(roOptions.IsValid);
        }

        [Theory]
        [InlineData("512KB", 524288L)]
        [InlineData("1MB", 1048576L)]
        [InlineData("2T", 2199023255552L)]
        public void ParsePrefixMultiplier_ReadsBinaryPrefixes(string strValue, long nExpected)
        {
            // Prefixes are powers of 1024: 512KB is 512 x 1024 = 524288 and 2T is 2 x 1024^4 =
            // 2199023255552.
            Assert.Equal(nExpected, CFormatOptions.ParsePrefixMultiplier(strValue));
        }

        [Fact]
        public void ParsePrefixMultiplier_RefusesAValueWithoutPrefix()
        {
            // A word or a bare number has no prefix to read, and both throw.
            Assert.Throws<FormatException>(() => CFormatOptions.ParsePrefixMultiplier("Default"));
            Assert.Throws<FormatException>(() => CFormatOptions.ParsePrefixMultiplier("512"));
        }

        [Theory]
        [InlineData("Time zone : UTC", true, "Time zone", "UTC")]
        [InlineData("12 : 2014-01-02 10:00:00 x", true, "12", "2014-01-02 10:00:00 x")]
        [InlineData(": 2014-01-02", false, "", "")]
        [InlineData("no pair here", false, "", "")]
        public void RollbackListLines_SplitIntoTagAndValue(string strLine, bool isPair, string strTag, string strValue)
        {
            string strParsedTag, strParsedValue;
            // Only the first separator splits the line, so the later colons of the time stay in
            // the value; an empty tag or no separator returns false with both outputs empty.
            Assert.Equal(isPair, CAdminCmdListRollbackPoints.ParseTagValLine(strLine, out strParsedTag, out strParsedValue));
            Assert.Equal(new[] { strTag, strValue }, new[] { strParsedTag, strParsedValue });
        }
    }
}
