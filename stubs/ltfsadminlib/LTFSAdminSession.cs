// Stand-in for the outside LTFS admin client library "ltfsadminlib", which is not available
// here. It holds only the members that LtfsGuiLeAdmin calls. Each call is a request over TCP to
// the admin server at host:port (see LineProtocol.cs); a refusal comes back as AdminException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace ltfsadminlib
{
    public class LTFSAdminSession
    {
        private readonly string m_strHost;
        private readonly ushort m_nPort;
        private readonly string m_strVersion;
        private TcpClient m_roClient;
        private StreamReader m_roReader;
        private StreamWriter m_roWriter;

        public LTFSAdminSession(string strHost, ushort nPort, string strVersion)
        {
            m_strHost = strHost;
            m_nPort = nPort;
            m_strVersion = strVersion;
        }

        /// <summary>
        /// Opens the connection; throws SocketException when nothing answers at host:port.
        /// </summary>
        public void Connect()
        {
            m_roClient = new TcpClient(m_strHost, m_nPort);
            NetworkStream roStream = m_roClient.GetStream();
            m_roReader = new StreamReader(roStream, new UTF8Encoding(false));
            m_roWriter = new StreamWriter(roStream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            Request("hello", "", "", new Dictionary<string, string> { { "version", m_strVersion } });
        }

        public void Login(string strUser, string strPassword)
        {
            Request("login", "", "", new Dictionary<string, string> { { "user", strUser }, { "password", strPassword } });
        }

        public void Logout()
        {
            Request("logout", "", "", null);
        }

        public void Disconnect()
        {
            if (m_roClient != null)
            {
                m_roClient.Close();
                m_roClient = null;
            }
        }

        public Result Inventory(string strType)
        {
            return Inventory(strType, null);
        }

        public Result Inventory(string strType, Dictionary<string, string> roOptions)
        {
            Result roResult = new Result();
            foreach (Dictionary<string, string> roRecord in Request("inventory", strType, "", roOptions))
            {
                switch (strType)
                {
                    case "LTFSNode":
                        roResult.objects.Add(new LTFSNode(roRecord));
                        break;
                    case "drive":
                        roResult.objects.Add(new Drive(this, roRecord));
                        break;
                    default:
                        roResult.objects.Add(new Cartridge(this, roRecord));
                        break;
                }
            }
            return roResult;
        }

        /// <summary>
        /// Sends one request and reads its answer. Commands of one session may run on several
        /// threads, so a request and its answer are kept together under a lock.
        /// </summary>
        internal List<Dictionary<string, string>> Request(string strAction, string strType, string strId, IDictionary<string, string> roOptions)
        {
            List<string> roTokens = new List<string> { strAction, strType, strId };
            roTokens.AddRange(LineProtocol.FormatPairs(roOptions));

            List<Dictionary<string, string>> roRecords = new List<Dictionary<string, string>>();
            lock (this)
            {
                if (m_roClient == null)
                {
                    throw new AdminException("error", "Not connected to the admin server");
                }
                m_roWriter.WriteLine(LineProtocol.Format(roTokens));
                string[] astrAnswer = LineProtocol.Parse(ReadLine());
                if (astrAnswer.Length != 2 || astrAnswer[0] != "OK")
                {
                    throw new AdminException(astrAnswer.Length > 1 ? astrAnswer[1] : "error",
                                             astrAnswer.Length > 2 ? astrAnswer[2] : "Malformed answer from the admin server");
                }
                for (int n = int.Parse(astrAnswer[1]); n > 0; n--)
                {
                    roRecords.Add(LineProtocol.ParsePairs(LineProtocol.Parse(ReadLine())));
                }
            }
            return roRecords;
        }

        private string ReadLine()
        {
            string strLine = m_roReader.ReadLine();
            if (strLine == null)
            {
                throw new IOException("The admin server closed the connection");
            }
            return strLine;
        }
    }

    public class Result
    {
        public List<object> objects = new List<object>();
    }

    public class AdminException : Exception
    {
        public AdminException(string strStatus, string strReason)
            : base(strStatus + ": " + strReason)
        {
            Status = strStatus;
            Reason = strReason;
        }

        public string Status { get; private set; }
        public string Reason { get; private set; }
    }

    public class LTFSNode
    {
        internal LTFSNode(Dictionary<string, string> roRecord)
        {
            node_name = roRecord["node_name"];
            status = roRecord["status"];
            mount_point = roRecord["mount_point"];
            work_dir = roRecord["work_dir"];
        }

        public string node_name { get; set; }
        public string status { get; set; }
        public string mount_point { get; set; }
        public string work_dir { get; set; }
    }

    public class Drive
    {
        private readonly LTFSAdminSession m_roSession;

        internal Drive(LTFSAdminSession roSession, Dictionary<string, string> roRecord)
        {
            m_roSession = roSession;
            obj_id = roRecord["obj_id"];
            devname = roRecord["devname"];
            slot = int.Parse(roRecord["slot"]);
            status = roRecord["status"];
            product_id = roRecord["product_id"];
        }

        public string obj_id { get; set; }
        public string devname { get; set; }
        public int slot { get; set; }
        public string status { get; set; }
        public string product_id { get; set; }

        public void Add()
        {
            m_roSession.Request("add", "drive", obj_id, null);
        }

        public void Remove()
        {
            m_roSession.Request("remove", "drive", obj_id, null);
        }
    }

    public class Cartridge
    {
        private readonly LTFSAdminSession m_roSession;

        internal Cartridge(LTFSAdminSession roSession, Dictionary<string, string> roRecord)
        {
            m_roSession = roSession;
            obj_id = roRecord["obj_id"];
            slot_type = roRecord["slot_type"];
            slot = int.Parse(roRecord["slot"]);
            home_slot = int.Parse(roRecord["home_slot"]);
            total_cap = long.Parse(roRecord["total_cap"]);
            remaining_cap = long.Parse(roRecord["remaining_cap"]);
            status = roRecord["status"];
            place_by_operator = bool.Parse(roRecord["place_by_operator"]);
        }

        public string obj_id { get; set; }
        public string slot_type { get; set; }
        public int slot { get; set; }
        public int home_slot { get; set; }
        /// <summary>Capacity in MiB.</summary>
        public long total_cap { get; set; }
        /// <summary>Remaining capacity in MiB.</summary>
        public long remaining_cap { get; set; }
        public string status { get; set; }
        public bool place_by_operator { get; set; }

        public void Add()
        {
            m_roSession.Request("add", "cartridge", obj_id, null);
        }

        public void Remove(Dictionary<string, string> roOptions = null)
        {
            m_roSession.Request("remove", "cartridge", obj_id, roOptions);
        }

        public void Move(Dictionary<string, string> roOptions)
        {
            m_roSession.Request("move", "cartridge", obj_id, roOptions);
        }

        public void Recovery(Dictionary<string, string> roOptions)
        {
            m_roSession.Request("recovery", "cartridge", obj_id, roOptions);
        }

        public void Format(Dictionary<string, string> roOptions)
        {
            m_roSession.Request("format", "cartridge", obj_id, roOptions);
        }

        public void Unformat(Dictionary<string, string> roOptions)
        {
            m_roSession.Request("unformat", "cartridge", obj_id, roOptions);
        }

        public void Rollback(Dictionary<string, string> roOptions)
        {
            m_roSession.Request("rollback", "cartridge", obj_id, roOptions);
        }

        /// <summary>
        /// Returns the server's text: a "Time zone" line, then one "N : date time" line a point.
        /// </summary>
        public string ListRollbackPoints()
        {
            return m_roSession.Request("rollback_points", "cartridge", obj_id, null)[0]["text"];
        }
    }
}
