// Stand-in admin server (stubs/LtfsAdminServerStub): the console entry point.
// Usage: LtfsAdminServerStub.exe LIBRARY_FILE [PORT]   (listens on 127.0.0.1, port 7600 by default)
using System;

namespace LtfsAdminServerStub
{
    static class Program
    {
        static int Main(string[] astrArgs)
        {
            if (astrArgs.Length < 1)
            {
                Console.Error.WriteLine("usage: LtfsAdminServerStub.exe LIBRARY_FILE [PORT]");
                return 2;
            }

            CStubServer roServer = new CStubServer(new CTapeLibrary(astrArgs[0]),
                                                   astrArgs.Length > 1 ? int.Parse(astrArgs[1]) : 7600);
            roServer.Start();
            Console.WriteLine("LTFS admin server stand-in listening on 127.0.0.1:{0}", roServer.Port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
