// Hosts the MIDARIX_TCP module as a control-processor program would: dotnet run --project example/ModuleHost -- IPADDRESS IPPORT
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_MIDARIX_TCP_1_01_00;

namespace ModuleHost
{
    public static class Program
    {
        /// <summary>
        /// Creates the module and initialises it in the host's order, with IPADDRESS and IPPORT
        /// set before FunctionMain.
        /// </summary>
        public static UserModuleClass_MIDARIX_TCP_1_01_00 Load(string sIPAddress, string sPort)
        {
            var module = new UserModuleClass_MIDARIX_TCP_1_01_00("MIDARIX_TCP", "1", CrestronStringEncoding.eEncodingASCII);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            Dictionary<string, object> signals = module.Signals();
            ((SplusInput)signals["IPADDRESS"]).Set(sIPAddress);
            ((SplusInput)signals["IPPORT"]).Set(sPort);
            module.FunctionMain(null);
            return module;
        }

        /// <summary>
        /// Reads SIGNAL VALUE lines from standard input, e.g. TCP_CONNECT 1, and prints each
        /// output written as SIGNAL = value.
        /// </summary>
        public static void Main(string[] args)
        {
            Dictionary<string, object> signals = Load(args[0], args[1]).Signals();
            foreach (KeyValuePair<string, object> signal in signals)
            {
                string sName = signal.Key;
                if (signal.Value is SplusOutput output) output.Written += (sender, e) => Console.WriteLine(sName + " = " + sender);
            }
            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                string[] parts = sLine.Trim().Split(new[] { ' ' }, 2);
                try
                {
                    ((SplusInput)signals[parts[0]]).Set(parts[1]);
                }
                catch (Exception)
                {
                    Console.WriteLine("Type an input and its value, e.g. TCP_CONNECT 1, LED_BRIGHTNESS 3, EXCLUSION_ZONE_TOGGLE[2] 1");
                }
            }
        }
    }
}
