// Stand-in for the LTFS admin server and the tape library it commands (stubs/LtfsAdminServerStub).
// It keeps the node, the drives and the cartridges in memory, read from a plain-text library file
// (see sample-library.txt), and changes them by plain rules; it moves no real tape.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ltfsadminlib;

namespace LtfsAdminServerStub
{
    public class CTapeLibrary
    {
        private const string IEslot = "Import/Export slot";
        private const string StorageSlot = "Medium storage element";
        private const int FirstIEslotAddress = 768;

        private static readonly Dictionary<string, string[]> s_roAllowedOptions = new Dictionary<string, string[]>
        {
            { "hello", new[] { "version" } },
            { "login", new[] { "user", "password" } },
            { "logout", new string[0] },
            { "inventory", new[] { "force" } },
            { "add", new string[0] },
            { "remove", new[] { "keep_cache" } },
            { "move", new[] { "destination" } },
            { "format", new[] { "volume_name", "rules", "blocksize", "compression", "allow_update", "force" } },
            { "unformat", new[] { "long_wipe" } },
            { "recovery", new[] { "deep_recovery", "full_recovery" } },
            { "rollback", new[] { "generation", "traverse", "erase_history" } },
            { "rollback_points", new string[0] },
        };

        private readonly string m_strLibraryFile;
        private Dictionary<string, string> m_roNode;
        private List<Dictionary<string, string>> m_roDrives;
        private List<Dictionary<string, string>> m_roCartridges;
        /// <summary>Rollback generations of each cartridge: "yyyy-mm-dd hh:mm:ss", oldest first.</summary>
        private Dictionary<string, List<string>> m_roGenerations;

        public CTapeLibrary(string strLibraryFile)
        {
            m_strLibraryFile = strLibraryFile;
            Load();
        }

        /// <summary>
        /// Reads the library file: lines of '|'-separated fields, '#' starts a comment.
        /// </summary>
        private void Load()
        {
            m_roDrives = new List<Dictionary<string, string>>();
            m_roCartridges = new List<Dictionary<string, string>>();
            m_roGenerations = new Dictionary<string, List<string>>();
            foreach (string strLine in File.ReadAllLines(m_strLibraryFile))
            {
                string[] astrField = strLine.Split('|').Select(str => str.Trim()).ToArray();
                switch (astrField[0])
                {
                    case "node":
                        m_roNode = Record(new[] { "node_name", "status", "mount_point", "work_dir" }, astrField);
                        break;
                    case "drive":
                        m_roDrives.Add(Record(new[] { "obj_id", "devname", "slot", "status", "product_id" }, astrField));
                        break;
                    case "cartridge":
                        m_roCartridges.Add(Record(new[] { "obj_id", "slot_type", "slot", "home_slot", "total_cap",
                                                          "remaining_cap", "status", "place_by_operator" }, astrField));
                        m_roGenerations[astrField[1]] = astrField[9].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                                                    .Select(str => str.Trim()).ToList();
                        break;
                }
            }
        }

        private static Dictionary<string, string> Record(string[] astrKeys, string[] astrField)
        {
            Dictionary<string, string> roRecord = new Dictionary<string, string>();
            for (int i = 0; i < astrKeys.Length; i++)
            {
                roRecord[astrKeys[i]] = astrField[i + 1];
            }
            return roRecord;
        }

        /// <summary>
        /// Runs one request; a refusal is thrown as AdminException with a status and a reason.
        /// </summary>
        public List<Dictionary<string, string>> Execute(string strAction, string strType, string strId, Dictionary<string, string> roOptions)
        {
            lock (this)
            {
                string[] astrAllowed;
                if (!s_roAllowedOptions.TryGetValue(strAction, out astrAllowed))
                {
                    throw new AdminException("error", "Unknown action: " + strAction);
                }
                string strUnknown = roOptions.Keys.FirstOrDefault(str => !astrAllowed.Contains(str));
                if (strUnknown != null)
                {
                    throw new AdminException("error", "Unknown option for " + strAction + ": " + strUnknown);
                }

                List<Dictionary<string, string>> roAnswer = new List<Dictionary<string, string>>();
                if (strAction == "inventory")
                {
                    if (Option(roOptions, "force") == "true")
                    {
                        Load();
                    }
                    switch (strType)
                    {
                        case "LTFSNode": roAnswer.Add(m_roNode); break;
                        case "drive": roAnswer.AddRange(m_roDrives); break;
                        case "cartridge": roAnswer.AddRange(m_roCartridges); break;
                        default: throw new AdminException("error", "Unknown object type: " + strType);
                    }
                }
                else if (strType == "drive")
                {
                    ExecuteDrive(strAction, Find(m_roDrives, strId, "Drive"));
                }
                else if (strType == "cartridge")
                {
                    Dictionary<string, string> roCartridge = Find(m_roCartridges, strId, "Cartridge");
                    string strText = ExecuteCartridge(strAction, roCartridge, m_roGenerations[strId], roOptions);
                    if (strText != null)
                    {
                        roAnswer.Add(new Dictionary<string, string> { { "text", strText } });
                    }
                }
                // hello, login and logout need no work here.
                return roAnswer;
            }
        }

        private static Dictionary<string, string> Find(List<Dictionary<string, string>> roList, string strId, string strWhat)
        {
            Dictionary<string, string> roFound = roList.FirstOrDefault(roItem => roItem["obj_id"] == strId);
            if (roFound == null)
            {
                throw new AdminException("not_found", strWhat + " " + strId + " is not in the library");
            }
            return roFound;
        }

        private static string Option(Dictionary<string, string> roOptions, string strKey)
        {
            string strValue;
            return roOptions.TryGetValue(strKey, out strValue) ? strValue : null;
        }

        private static void ExecuteDrive(string strAction, Dictionary<string, string> roDrive)
        {
            switch (strAction)
            {
                case "add":
                    if (roDrive["status"] == "Available")
                        throw new AdminException("error", "Drive is already added");
                    roDrive["status"] = "Available";
                    break;
                case "remove":
                    if (roDrive["status"] == "Not installed")
                        throw new AdminException("error", "Drive is not added");
                    roDrive["status"] = "Not installed";
                    break;
                default:
                    throw new AdminException("error", "Drives take no " + strAction);
            }
        }

        /// <returns>The text answer of rollback_points, else null.</returns>
        private string ExecuteCartridge(string strAction, Dictionary<string, string> roCart, List<string> roGenerations,
                                        Dictionary<string, string> roOptions)
        {
            bool isInUse = (roCart["status"] == "Valid LTFS" || roCart["status"] == "Unknown");
            if (isInUse && strAction != "add" && strAction != "remove")
                throw new AdminException("busy", "Cartridge is in use; remove it first");
            if (roCart["slot_type"] == IEslot && strAction != "move")
                throw new AdminException("error", "Cartridge is in the I/E slot; import it first");

            switch (strAction)
            {
                case "add":
                    if (isInUse)
                        throw new AdminException("error", "Cartridge is already added");
                    roCart["status"] = (roGenerations.Count > 0) ? "Valid LTFS" : "Unformatted";
                    break;

                case "remove":
                    roCart["status"] = "Unavailable";
                    break;

                case "move":
                    switch (Option(roOptions, "destination"))
                    {
                        case "ieslot":
                            if (roCart["slot_type"] == IEslot)
                                throw new AdminException("error", "Cartridge is already in the I/E slot");
                            int nAddress = FirstIEslotAddress;
                            while (m_roCartridges.Any(roOther => roOther["slot_type"] == IEslot && roOther["slot"] == nAddress.ToString()))
                                nAddress++;
                            roCart["slot_type"] = IEslot;
                            roCart["slot"] = nAddress.ToString();
                            break;
                        case "homeslot":
                            roCart["slot_type"] = StorageSlot;
                            roCart["slot"] = roCart["home_slot"];
                            break;
                        default:
                            throw new AdminException("error", "Unknown destination: " + Option(roOptions, "destination"));
                    }
                    break;

                case "format":
                    if (roGenerations.Count > 0 && Option(roOptions, "force") != "true")
                        throw new AdminException("error", "Cartridge holds LTFS; format it with force");
                    roGenerations.Clear();
                    roGenerations.Add(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                    roCart["remaining_cap"] = roCart["total_cap"];
                    roCart["status"] = "Valid LTFS";
                    break;

                case "unformat":
                    roGenerations.Clear();
                    roCart["status"] = "Unformatted";
                    break;

                case "recovery":
                    if (roGenerations.Count == 0)
                        throw new AdminException("error", "Cartridge holds no LTFS");
                    roCart["status"] = "Valid LTFS";
                    break;

                case "rollback":
                    int nGeneration;
                    if (!int.TryParse(Option(roOptions, "generation"), out nGeneration) || nGeneration < 1 || nGeneration > roGenerations.Count)
                        throw new AdminException("error", "No such rollback generation: " + Option(roOptions, "generation"));
                    if (Option(roOptions, "erase_history") == "true")
                        roGenerations.RemoveRange(nGeneration, roGenerations.Count - nGeneration);
                    roCart["status"] = "Valid LTFS";
                    break;

                case "rollback_points":
                    if (roGenerations.Count == 0)
                        throw new AdminException("error", "Cartridge holds no LTFS");
                    List<string> roLines = new List<string> { "Time zone: UTC" };
                    for (int i = 0; i < roGenerations.Count; i++)
                        roLines.Add(String.Format("{0} : {1}", i + 1, roGenerations[i]));
                    return String.Join("\n", roLines);
            }
            return null;
        }
    }
}
