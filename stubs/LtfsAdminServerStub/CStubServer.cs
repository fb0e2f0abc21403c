// Stand-in admin server (stubs/LtfsAdminServerStub): accepts clients on 127.0.0.1 and hands
// each request line to the tape library (see LineProtocol.cs for the format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ltfsadminlib;

namespace LtfsAdminServerStub
{
    public class CStubServer
    {
        private readonly CTapeLibrary m_roLibrary;
        private readonly TcpListener m_roListener;

        /// <param name="nPort">The port on 127.0.0.1; 0 picks a free one (see Port).</param>
        public CStubServer(CTapeLibrary roLibrary, int nPort)
        {
            m_roLibrary = roLibrary;
            m_roListener = new TcpListener(IPAddress.Loopback, nPort);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_roListener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            m_roListener.Start();
            new Thread(AcceptClients) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_roListener.Stop();
        }

        private void AcceptClients()
        {
            try
            {
                while (true)
                {
                    TcpClient roClient = m_roListener.AcceptTcpClient();
                    new Thread(() => ServeClient(roClient)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stop() closes the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ServeClient(TcpClient roClient)
        {
            using (roClient)
            {
                try
                {
                    NetworkStream roStream = roClient.GetStream();
                    StreamReader roReader = new StreamReader(roStream, new UTF8Encoding(false));
                    StreamWriter roWriter = new StreamWriter(roStream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                    string strLine;
                    while ((strLine = roReader.ReadLine()) != null)
                    {
                        roWriter.Write(Answer(LineProtocol.Parse(strLine)));
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>
        /// Request tokens: action, type, id, then key=value options.
        /// </summary>
        private string Answer(string[] astrRequest)
        {
            StringBuilder roAnswer = new StringBuilder();
            try
            {
                if (astrRequest.Length < 3)
                {
                    throw new AdminException("error", "Malformed request");
                }
                List<Dictionary<string, string>> roRecords = m_roLibrary.Execute(
                    astrRequest[0], astrRequest[1], astrRequest[2], LineProtocol.ParsePairs(astrRequest.Skip(3)));
                roAnswer.Append("OK " + roRecords.Count + "\n");
                foreach (Dictionary<string, string> roRecord in roRecords)
                {
                    roAnswer.Append(LineProtocol.Format(LineProtocol.FormatPairs(roRecord)) + "\n");
                }
            }
            catch (AdminException roEx)
            {
                roAnswer.Clear();
                roAnswer.Append(LineProtocol.Format(new string[] { "ERR", roEx.Status, roEx.Reason }) + "\n");
            }
            return roAnswer.ToString();
        }
    }
}
