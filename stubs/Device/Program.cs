// Stand-in for the phone: console program that starts the app and reads one command a line.
using System;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] Args)
        {
            string oDataFolder = "device-data";
            for (int i = 0; i < Args.Length; i++)
            {
                if (Args[i] == "--data" && i + 1 < Args.Length)
                {
                    oDataFolder = Args[++i];
                }
                else
                {
                    Console.Error.WriteLine("usage: Device [--data DIR]");
                    return 2;
                }
            }

            using (Phone oPhone = new Phone(oDataFolder))
            {
                Console.WriteLine(oPhone.Start());
                string oLine;
                while ((oLine = Console.ReadLine()) != null)
                {
                    if (oLine.Trim() == "quit")
                    {
                        break;
                    }
                    Console.WriteLine("> " + oLine.Trim());
                    Console.WriteLine(oPhone.Execute(oLine));
                }
            }
            return 0;
        }
    }
}
