using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LtfsGuiLeAdmin
{
    /// <summary>
    /// The command that lists the rollback points of a cartridge
    /// </summary>
    public class CAdminCmdListRollbackPoints : CAdminCmdBase
    {
        /// <summary>
        /// The cartridge on which the rollback-candidate command operates
        /// </summary>
        private CCartridge m_roTargetCartridge;
        /// <summary>
        /// Filled by ParseList and never cleared, so running the command twice appends the same
        /// points again.
        /// </summary>
        private List<CRollbackPoint> m_roRollbackPointList = new List<CRollbackPoint>();

        /// <summary>
        /// A 2-character code representing the timezone in which the dates in
        /// the output of the command are listed.
        /// </summary>
        private string m_strTimeZone = "";

        /// <summary>
        /// Creates a CAdminCmdListRollbackPoints object
        /// </summary>
        /// <param name="roServer">Server to operate on</param>
        /// <param name="dlgOnStatusUpdate">Delegate to handle status updates</param>
        /// <param name="roCartridgeList">The cartridge objects to operate on</param>
        public CAdminCmdListRollbackPoints(  CAdminServer roServer, 
                                        CAdminCmdBase.DOnStatusUpdate dlgOnStatusUpdate, 
                                        IList<CCartridge>roCartridgeList
                                        ) : base(roServer, dlgOnStatusUpdate)
        {
            // Only the first cartridge in the list is used; an empty list throws here.
            m_roTargetCartridge = roCartridgeList[0];
        }
        

        /// <summary>
        /// The list of rollback points
        /// </summary>
        public List<CRollbackPoint> RollbackPointList { get { return m_roRollbackPointList; } }

        /// <summary>
        /// 2-character code representing the timezone in whic the datestamps are listed.
        /// </summary>
        public string TimeZone { get { return m_strTimeZone; } }

        /// <summary>
        /// The cartridge on which the command operates
        /// </summary>
        public CCartridge TargetCartridge { get { return m_roTargetCartridge; } }

        /// <summary>
        /// Runs the command, executes it, and collects the output and status of the command
        /// </summary>
        /// <param name="nTimeout">In milliseconds, the time to wait on the server to respond before moving on</param>
        public override void RunCmd(int nTimeout = -1)
        {
            //Convert from gui options to argument dictionary.
            Dictionary<string, string> ActionArgs = new Dictionary<string, string>();
            ActionArgs.Add("traverse", "forward");

            //Must remove cartridge before proceeding with the list action
            string strCartridgeId = m_roTargetCartridge.obj_cart.obj_id;

            // Only a cartridge in the "Valid LTFS" or "Unknown" state is removed before listing;
            // any other status is listed as it is.
            if ((m_roTargetCartridge.Status == "Valid LTFS") ||
                (m_roTargetCartridge.Status == "Unknown"))
            {
                try
                {
                    Dictionary<string, string> RemoveArgs = new Dictionary<string, string>();
                    // A valid cartridge is removed with keep_cache so listing does not discard its
                    // cache; an unknown one uses the plain removal.
                    if ((m_roTargetCartridge.Status == "Valid LTFS"))
                    {
                        //Don't clear the cache
                        RemoveArgs.Add("keep_cache", "true");
                        m_roTargetCartridge.obj_cart.Remove(RemoveArgs);
                    }
                    else
                    {
                        m_roTargetCartridge.obj_cart.Remove();
                    }
                }
                catch (ltfsadminlib.AdminException ex)
                {
                    Status = ex.Status;
                    Message = "Failed to remove cartridge " + strCartridgeId + " for list roll back points operation";
                    Output = ex.Reason;
                    return;
                }
            }

            try
            {
                Output = m_roTargetCartridge.obj_cart.ListRollbackPoints();
            }
            catch (ltfsadminlib.AdminException ex)
            {
                Status = ex.Status;
                Message = "Failed to list roll back points on cartridge " + strCartridgeId;
                Output = ex.Reason;
                return;
            }

            // ParseList is given the raw server text, which is held in Output until the success
            // path clears it.
            ParseList(Output);

            // Finding no point counts as an error even though the list call succeeded, and Output
            // then still holds the raw text for display.
            if(m_roRollbackPointList.Count < 1)
            {
                Status = "error";
                Message = "No rollback point was found on cartridge " + strCartridgeId;
                return;
            }

            Status = "success";
            Message = "Cartridge " + strCartridgeId + " is successfully list points";
            Output = "";
        }

        /// <summary>
        /// A function that parses a string for a tag : value pair. Null characters are
        /// treated as spaces. The tag is the text up to the first colon, ignoring leading
        /// whitespace, and must begin with a word character. The value is all the text after
        /// that colon. White-space is trimmed at the ends of the tag and value strings.
        /// </summary>
        /// <param name="strLine">The line to parse</param>
        /// <param name="strTag">The parsed tag</param>
        /// <param name="strVal">The parsed value</param>
        /// <returns>True if the line holds a tag : value pair</returns>
        public static bool ParseTagValLine(string strLine, out string strTag, out string strVal)
        {
            bool success = false;
            strTag = "";
            strVal = "";
            // Null characters become spaces so that Trim and \s treat them as whitespace.
            string strInput = strLine.Replace('\u0000', ' ');
            // The tag must start with a word character and cannot contain a colon, so the split is
            // at the first colon, e.g. "Time zone : UTC" gives tag "Time zone" and value "UTC". A
            // line without a colon or with a leading colon does not match.
            Regex regex = new Regex(@"^\s*(?<tag>[\w\d][^:]*)\s*:\s*(?<val>.*)$", RegexOptions.IgnoreCase);
            Match match = regex.Match(strInput);
            if (match.Success)
            {
                System.Text.RegularExpressions.GroupCollection groups = match.Groups;
                strTag = groups["tag"].Value.Trim();
                strVal = groups["val"].Value.Trim();
                success = true;
            }
            return (success);
        }

        /// <summary>
        /// Parse command line output for tag value pairs. A time zone tag sets the time zone,
        /// and each numeric tag whose value holds at least two words adds a rollback point
        /// to the rollback point list.
        /// </summary>
        /// <param name="output">Output to parse</param>
        private void ParseList(string output)
        {
            // Splitting on '\n' alone leaves '\r' at the end of Windows lines, and the value trim
            // removes it.
            string[] lines = output.Split('\n');
            foreach (string line in lines)
            {
                string strTag = "";
                string strValue;
                string generation;
                if (ParseTagValLine(line, out strTag, out strValue))
                {
                    // The time zone tag is matched anywhere in the tag and ignores case; a later
                    // match overwrites an earlier one.
                    if (Regex.IsMatch(strTag, "Time\\s*zone", RegexOptions.IgnoreCase))
                    {
                        m_strTimeZone = strValue;
                    }
                    // Only an all-digit tag is read as a rollback point number.
                    if (Regex.IsMatch(strTag, @"^\d+$"))
                    {
                        int number = -1;
                        try
                        {
                            // Digits that overflow Int32 throw, and the line is then skipped
                            // through the value -1.
                            number = Convert.ToInt32(strTag);
                        }
                        catch (Exception)
                        {
                            number = -1;
                        }
                        if (number >= 0)
                        {
                            generation = "";
                            string[] split1 = strValue.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // A value with fewer than two space-separated words adds no point;
                            // only the first two words are kept, e.g. "12 : 2014-01-02 10:00:00 x"
                            // gives 12 with "2014-01-02 10:00:00".
                            if (2 <= split1.Length)
                            {
                                generation = split1[0] + " " + split1[1];
                                var roRollbackPoint = new CRollbackPoint(number, generation, "", "", "");
                                m_roRollbackPointList.Add(roRollbackPoint);
                            }
                        }   
                    }
                }
            }
        }
    }
}
