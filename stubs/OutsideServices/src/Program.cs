// Stand-in for the outside servers that the program calls by address (WeChat Pay, the app push
// service, the SIM-card platform, the coin system and its token server, the address lookup, the
// notification center's SMS sender, the card service, the YueXiang IoT card platform, the
// violation query, the file server): one HTTP server on 127.0.0.1, which the address settings point at.
// Usage: OutsideServices.exe [port [files-folder]]   (default 8090, or the OUTSIDE_PORT variable;
// files-folder: the folder that the file server hands out, the site's App_Data/files/GoFileStore)
using System;
using System.Threading;

namespace OutsideServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("OUTSIDE_PORT") ?? "8090";
            using (var server = new OutsideServer("http://127.0.0.1:" + port + "/") { FilesFolder = args.Length > 1 ? args[1] : null })
            {
                server.Start();
                Console.WriteLine("Outside services stand-in on http://127.0.0.1:{0}/", port);
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
