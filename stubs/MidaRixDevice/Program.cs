// Starts the microphone stand-in: dotnet run --project stubs/MidaRixDevice -- PORT
using System;
using System.Threading;
using Newtonsoft.Json;

namespace MidaRixDevice
{
    public static class Program
    {
        /// <summary>
        /// Listens on 127.0.0.1 at the port given first. Each JSON line typed on standard input is
        /// a change made on the device itself.
        /// </summary>
        public static void Main(string[] args)
        {
            var device = new Device(int.Parse(args[0]));
            device.Start();
            Console.WriteLine("MidaRix device stand-in on 127.0.0.1:" + args[0]);
            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                try
                {
                    Console.WriteLine(device.Change(sLine));
                }
                catch (JsonException e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
