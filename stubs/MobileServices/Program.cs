// Stand-in for the HR service: the console program. Usage:
//   dotnet run --project stubs/MobileServices -- [--port 8080] [--client-version 1.0.0.0]
using System;
using System.Globalization;
using System.Threading;

namespace MobileServices
{
    public static class Program
    {
        public static int Main(string[] Arguments)
        {
            int Port = 8080;
            string ClientVersion = string.Empty;
            for (int i = 0; i < Arguments.Length; i++)
            {
                if (Arguments[i] == "--port" && i + 1 < Arguments.Length && int.TryParse(Arguments[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out Port))
                {
                    i++;
                }
                else if (Arguments[i] == "--client-version" && i + 1 < Arguments.Length)
                {
                    ClientVersion = Arguments[++i];
                }
                else
                {
                    Console.Error.WriteLine("Usage: MobileServices [--port 8080] [--client-version 1.0.0.0]");
                    return 2;
                }
            }

            using (Server oServer = new Server(Port, ClientVersion))
            {
                oServer.Start();
                Console.WriteLine("HR service stand-in listening on http://127.0.0.1:" + Port + "/MobileServices.svc");
                Console.WriteLine("At login type the server address http://127.0.0.1:" + Port + ". Accounts: andi/andi123, budi/budi123, citra/citra123.");
                Console.WriteLine("Press Ctrl+C to stop.");
                ManualResetEvent oStopped = new ManualResetEvent(false);
                Console.CancelKeyPress += (oSender, oEvent) =>
                {
                    oEvent.Cancel = true;
                    oStopped.Set();
                };
                oStopped.WaitOne();
            }
            return 0;
        }
    }
}
