/*
 * Holds the options for formatting a tape with mkltfs, checks them and turns them into one
 * command-line argument string. The string and flag properties are plain auto-properties. The
 * Is*Valid getters recompute their checks on every read, and IsValid combines the filter, volume
 * name and serial number checks. Policy builds the rules text from the size and name filters.
 * GetMkltfsArgs adds that text to the serial, volume, flag and block-size arguments, using
 * ParsePrefixMultiplier to turn the block size into bytes. GetMkltfsArgs does not consult IsValid
 * itself; only Policy checks IsFiltersValid.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
    public class CFormatOptions
    {
        #region constructor/destructor

        /// <summary>
        /// Strings start empty because the validators and GetMkltfsArgs read Length and would throw
        /// on null. BlockSize starts as "Default", which ParsePrefixMultiplier cannot parse, so no
        /// --blocksize argument is emitted until another size is chosen.
        /// </summary>
        public CFormatOptions()
        {
            TapeSerialNumber = "";
            TapeVolumeName = "";
            SizeFilter = "";
            SizeFilterUnit = "B";
            NameFilter = "";
            BlockSize = DefaultBlockSize;
            EjectAfterFormat = false;
            PreventPolicyUpdate = false;
            DisableCompression = false;
            ForceFormat = false;
        }

        /// <summary>
        /// Every string property of the source must be non-null, because string.Copy throws
        /// ArgumentNullException on null.
        /// </summary>
        public CFormatOptions(CFormatOptions roSrc)
        {
            TapeSerialNumber = string.Copy(roSrc.TapeSerialNumber);
            TapeVolumeName = string.Copy(roSrc.TapeVolumeName);
            SizeFilter = string.Copy(roSrc.SizeFilter);
            SizeFilterUnit = string.Copy(roSrc.SizeFilterUnit);
            NameFilter = string.Copy(roSrc.NameFilter);
            BlockSize = string.Copy(roSrc.BlockSize);
            EjectAfterFormat = roSrc.EjectAfterFormat;
            PreventPolicyUpdate = roSrc.PreventPolicyUpdate;
            DisableCompression = roSrc.DisableCompression;
            ForceFormat = roSrc.ForceFormat;
        }

        #endregion


        #region public method

        public string TapeSerialNumber
        {
            get;set;
        }

        public string TapeVolumeName
        {
            get;set;
        }

        public string SizeFilter
        {
            get;set;
        }

        public string SizeFilterUnit
        {
            get;set;
        }

        public string NameFilter
        {
            get;set;
        }

        public string BlockSize
        {
            get;set;
        }

        public bool EjectAfterFormat
        {
            get;set;
        }

        public bool PreventPolicyUpdate
        {
            get;set;
        }

        public bool DisableCompression
        {
            get;set;
        }

        public bool ForceFormat
        {
            get;set;
        }

        /// <summary>
        /// An empty value is accepted; otherwise exactly six uppercase letters or digits are
        /// required with no case folding, so "ABC123" passes and "abc123" or "ABC12" fail.
        /// </summary>
        public bool IsTapeSerialNumberValid
        {
            get
            {
                if (TapeSerialNumber.Length == 0) {
                    // Use specified by mkltfs side
                    return true;
                }

                if (Regex.IsMatch(TapeSerialNumber, @"^[A-Z0-9]{6}$"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsTapeVolumeNameValid
        {
            get
            {
                if (TapeVolumeName.Length == 0) {
                    // Use specified by mkltfs side
                    return true;
                }

                // Invalid charactors according to mkltfs.
                char[] disallow_chars = {':',  '/',  '\\', '*',  '?',  '"',  '<',  '>',  '|'};
                // At most 255 characters with none of the listed ones, so a 256-character name or
                // "a:b" is rejected.
                if ( TapeVolumeName.Length <= 255 &&
                    -1 == TapeVolumeName.IndexOfAny(disallow_chars))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// An empty unit is accepted, as are one letter B, K, M or G, or K/M/G followed by "B" or
        /// "iB", in any case; "kib" and "b" pass, while "T" and "BB" fail.
        /// </summary>
        public bool IsSizeFilterUnitValid
        {
            get
            {
                bool bResult = true;
                if (SizeFilterUnit.Length != 0)
                {
                    if (!Regex.IsMatch(SizeFilterUnit, @"^[BKMG]$", RegexOptions.IgnoreCase) &&
                        !Regex.IsMatch(SizeFilterUnit, @"^[KMG]B$", RegexOptions.IgnoreCase) &&
                        !Regex.IsMatch(SizeFilterUnit, @"^[KMG]iB$", RegexOptions.IgnoreCase))
                    {
                        bResult = false;
                    }
                }

                return bResult;
            }
        }

        public bool IsSizeFilterValid
        {
            get
            {
                bool bResult = true;
                if( 0 < SizeFilter.Length )
                {
                    try
                    {
                        // long.Parse rejects decimals and text and throws OverflowException past
                        // long's range; the catch turns every such failure into false. Zero,
                        // negatives and exactly long.MaxValue are also rejected by the explicit
                        // throw.
                        long size = long.Parse(SizeFilter);
                        if( size <= 0 || long.MaxValue <= size ) throw new OverflowException();
                    }
                    catch
                    {
                        bResult = false;
                    }
                }

                return bResult;
            }
        }

        public bool IsNameFilterValid
        {
            get
            {
                // Only the out length is used here; the policy string that is built is discarded.
                int nMaxNameLength;
                GetNameFilterPolicy( out nMaxNameLength );

                // The longest single name, after splitting on spaces and slashes, must be shorter
                // than 256 characters.
                return (nMaxNameLength < 256);
            }
        }

        public bool IsFiltersValid
        {
            get
            {
                // A name filter is allowed only when the size filter is non-empty and valid;
                // otherwise the result is true only if NameFilter is empty. For example,
                // SizeFilter "" with NameFilter "*.mp4" gives false.
                if( IsSizeFilterValid && 0 < SizeFilter.Length )
                {
                    return ( IsSizeFilterUnitValid && IsNameFilterValid );
                }
                else
                {
                    return ( NameFilter.Length == 0 );
                }
            }
        }

        public bool IsValid
        {
            get
            {
                // The size unit is checked only indirectly, through IsFiltersValid when a size
                // filter is present.
                return (IsFiltersValid && IsTapeVolumeNameValid && IsTapeSerialNumberValid);
            }
        }

        public string Policy
        {
            get
            {
                // Invalid filters yield an empty policy, which GetMkltfsArgs treats as no --rules
                // argument.
                if (IsFiltersValid == false)
                {
                    return "";
                }
                else
                {
                    var builder = new System.Text.StringBuilder();
                    if (0 < SizeFilter.Length)
                    {
                        // If GetSizeFilterPolicy returns null, StringBuilder.Append adds nothing.
                        builder.Append(GetSizeFilterPolicy());
                    }
                    if (0 < NameFilter.Length)
                    {
                        // Size "100", unit "MB" and names "*.mp4 *.mov" produce
                        // "size=100M/name=*.mp4:*.mov".
                        builder.Append("/");
                        int nMaxNameLength;
                        builder.Append(GetNameFilterPolicy(out nMaxNameLength));
                    }

                    return builder.ToString();
                }
            }
        }

        public string[] AvailableBlockSizes
        {
            get
            {
                // A new array is returned on each call; index 0 is the value DefaultBlockSize
                // reports.
                string[] sizes = { "Default", "512KB", "1MB" };
                return sizes;
            }
        }
        public string DefaultBlockSize
        {
            get
            {
                return AvailableBlockSizes[0];      // first element of blocksize lists
            }
        }
         
        public string MkltfsArgs
        {
            get
            {
                return GetMkltfsArgs();
            }
        }

        /// <summary>
        /// Null strings print as "null"; DisableCompression and ForceFormat are not included in the
        /// output.
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            builder.Append(this.GetType().Name);
            builder.Append("{");
            builder.AppendFormat("{0}={1},", "TapeSerialNumber", (TapeSerialNumber == null) ? "null" : TapeSerialNumber);
            builder.AppendFormat("{0}={1},", "TapeVolumeName", (TapeVolumeName == null) ? "null" : TapeVolumeName);
            builder.AppendFormat("{0}={1},", "SizeFilter", (SizeFilter == null) ? "null" : SizeFilter);
            builder.AppendFormat("{0}={1},", "SizeFilterUnit", (SizeFilterUnit == null) ? "null" : SizeFilterUnit);
            builder.AppendFormat("{0}={1},", "NameFilter", (NameFilter == null) ? "null" : NameFilter);
            builder.AppendFormat("{0}={1},", "BlockSize", (BlockSize == null) ? "null" : BlockSize);
            builder.AppendFormat("{0}={1},", "EjectAfterFormat", EjectAfterFormat);
            builder.AppendFormat("{0}={1}", "PreventPolicyUpdate", PreventPolicyUpdate);
            builder.Append("}");

            return builder.ToString();
        }

        /// <summary>
        /// Does the same copying as the copy constructor, but into an existing instance, with the
        /// same non-null requirement.
        /// </summary>
        public void CopyValuesFrom(CFormatOptions roSrc)
        {
            TapeSerialNumber = string.Copy(roSrc.TapeSerialNumber);
            TapeVolumeName = string.Copy(roSrc.TapeVolumeName);
            SizeFilter = string.Copy(roSrc.SizeFilter);
            SizeFilterUnit = string.Copy(roSrc.SizeFilterUnit);
            NameFilter = string.Copy(roSrc.NameFilter);
            BlockSize = string.Copy(roSrc.BlockSize);
            EjectAfterFormat = roSrc.EjectAfterFormat;
            PreventPolicyUpdate = roSrc.PreventPolicyUpdate;
            DisableCompression = roSrc.DisableCompression;
            ForceFormat = roSrc.ForceFormat;
        }

        /// <summary>
        /// Returns null unless both the size and the unit are valid. An empty unit or "B" adds no
        /// suffix; any other unit keeps only its uppercased first letter, so "100" with "kib" gives
        /// "size=100K".
        /// </summary>
        public string GetSizeFilterPolicy()
        {
            string strPolicy = null;
            if (IsSizeFilterValid && IsSizeFilterUnitValid)
            {
                string unitstr;
                if ( string.IsNullOrEmpty(SizeFilterUnit) )
                {
                   unitstr = "";
                }
                else if( SizeFilterUnit.ToUpper().Equals("B") )
                {
                    unitstr = "";
                }
                else
                {
                    unitstr = SizeFilterUnit.Substring(0,1).ToUpper();
                }

                strPolicy = string.Format( "size={0}{1}", long.Parse(SizeFilter) , unitstr);
            }
            return strPolicy;
        }

        /// <summary>
        /// Splitting on space and '/' leaves empty entries for repeated delimiters, so "a  b" gives
        /// "name=a::b". An empty NameFilter gives "name=" with a length of 0. The out value is the
        /// length of the longest piece.
        /// </summary>
        public string GetNameFilterPolicy(out int nMaxNameLength)
        {
            string strPolicy = "";
            nMaxNameLength = 0;

            char[] delimiterChars = { ' ', '/' };
            string[] names = NameFilter.Split(delimiterChars);
            strPolicy = string.Format( "name={0}", string.Join(":", names) );
            foreach (var nm in names)
            {
                if (nMaxNameLength < nm.Length)
                {
                    nMaxNameLength = nm.Length;
                }
            }

            return strPolicy;
        }

        /// <summary>
        /// Reads leading digits and one K/M/G/T prefix in any case and ignores anything after it.
        /// "512KB" gives 512*1024 = 524288 and "1MB" gives 1048576. "Default" or a bare "1024"
        /// fails the match with FormatException, and null raises ArgumentException.
        /// </summary>
        public static long ParsePrefixMultiplier(string strValue)
        {
            if (strValue == null)
            {
                throw new ArgumentException();
            }

            var re = new System.Text.RegularExpressions.Regex(
                @"^\s*(?<num>\d+)(?<prefix>[KMGT])(?<unit>\w*)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var m = re.Match(strValue);
            if (m.Success == false)
            {
                throw new FormatException();
            }
            System.Text.RegularExpressions.GroupCollection g = m.Groups;
            Int64 value = Convert.ToInt64(g["num"].Value, 10);
            string prefix = g["prefix"].Value;
            string unitstr = g["unit"].Value;  // unused for now.

            // The regex admits only these four letters, so one case always matches.
            switch (prefix.ToUpper())
            {
                case "K":
                    value *= 1024;
                    break;
                case "M":
                    value *= (1024 * 1024);
                    break;
                case "G":
                    value *= (1024 * 1024 * 1024);
                    break;
                case "T":
                    value *= ((Int64)1024 * 1024 * 1024 * 1024);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Arguments are appended in a fixed order: serial, volume name, rules, no-override,
        /// no-compression, force, then block size. Quoted values have each inner double quote
        /// escaped with a backslash.
        /// </summary>
        public string GetMkltfsArgs()
        {
            var args = new System.Collections.Generic.List<string>();
            if (0 < TapeSerialNumber.Length)
            {
                args.Add(string.Format("--tape-serial={0}", TapeSerialNumber));
            }

            if (0 < TapeVolumeName.Length)
            {
                args.Add(string.Format("--volume-name=\"{0}\"", 
                    TapeVolumeName.Replace("\"","\\\"")));
            }

            // Policy is recomputed on each read, and is empty when the filters are invalid or both
            // are blank.
            if (0 < Policy.Length)
            {
                args.Add(string.Format("--rules=\"{0}\"",
                    Policy.Replace("\"","\\\"")));
            }

            if (PreventPolicyUpdate)
            {
                args.Add(string.Format("--no-override"));
            }

            if (DisableCompression)
            {
                args.Add(string.Format("--no-compression"));
            }

            if (ForceFormat)
            {
                args.Add(string.Format("--force"));
            }

            // An empty BlockSize falls back to "Default".
            string blockLength = (0 < BlockSize.Length) ? BlockSize : DefaultBlockSize;
            try
            {
                // "Default" or any unparsable text throws here and is swallowed, so --blocksize is
                // left out and mkltfs picks its own size. "1MB" adds "--blocksize=1048576".
                long indexpart_blocksize = CFormatOptions.ParsePrefixMultiplier(blockLength);
                if (0 < indexpart_blocksize)
                {
                    args.Add(string.Format("--blocksize={0}", indexpart_blocksize));
                }
            }
            catch (Exception)
            {
                // Use default value.
            }

            // Arguments are separated by single spaces; with nothing set, the result is an empty
            // string.
            string strArgs = string.Join(" ", args);

            return strArgs;
        }
        #endregion
    }
}
