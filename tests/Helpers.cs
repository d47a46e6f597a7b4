// Test helpers: the module loaded as ModuleHost loads it, bounded waits, a free port, and a scripted TCP peer.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    public static class Wait
    {
        /// <summary>
        /// Checks the condition before it looks at the clock, so the condition runs at least once
        /// even when nSeconds is 0. After that it polls every 50 ms until the condition holds or
        /// the deadline passes, so 5 seconds gives roughly a hundred checks.
        /// </summary>
        public static bool Until(Func<bool> condition, int nSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(nSeconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return nPort;
        }

        public static int Count(string sText, string sLine)
        {
            int nCount = 0;
            // Each search starts one character after the last match, so overlapping matches all
            // count. For example, "aa" in "aaaa" counts 3.
            for (int i = sText.IndexOf(sLine); i >= 0; i = sText.IndexOf(sLine, i + 1)) nCount++;
            return nCount;
        }

        /// <summary>
        /// Runs the action and waits until the peer has received sLine once more.
        /// </summary>
        public static void Sends(Func<string> received, string sLine, Action action, int nSeconds = 5)
        {
            // Counting before the action means a line already received earlier cannot satisfy the
            // wait. Only one more copy of it does.
            int nBefore = Count(received(), sLine);
            action();
            Assert.True(Until(() => Count(received(), sLine) > nBefore, nSeconds), "not received: " + sLine);
        }
    }

    /// <summary>
    /// The MIDARIX_TCP module, created and initialised by ModuleHost, pointed at 127.0.0.1.
    /// </summary>
    public class Module
    {
        /// <summary>
        /// Maps signal names to the module's signal objects. Indexed signals have names like
        /// "EXCLUSION_ZONE_ACTIVE[4]". Set casts to SplusInput, so it throws InvalidCastException
        /// for any signal that is not an input. Get relies on ToString.
        /// </summary>
        public readonly Dictionary<string, object> Signals;

        public Module(int nPort)
        {
            Signals = ModuleHost.Program.Load("127.0.0.1", nPort.ToString()).Signals();
        }

        public void Set(string sName, string sValue)
        {
            ((SplusInput)Signals[sName]).Set(sValue);
        }

        public void Push(string sName)
        {
            // A rising then a falling edge, as a button press would give. The input is left at 0
            // afterwards.
            Set(sName, "1");
            Set(sName, "0");
        }

        public string Get(string sName)
        {
            return Signals[sName].ToString();
        }

        public void WaitFor(string sName, string sValue, int nSeconds = 5)
        {
            // The failure message reads the value again after the wait, so it shows the last value
            // the signal had.
            Assert.True(Wait.Until(() => Get(sName) == sValue, nSeconds), sName + " is " + Get(sName) + ", not " + sValue);
        }
    }

    /// <summary>
    /// A peer on 127.0.0.1 that keeps all it receives and sends the lines a test gives it.
    /// </summary>
    public class FakeDevice
    {
        /// <summary>
        /// Port 0 lets the system choose. The Port property reads the chosen number back once the
        /// constructor has started the listener.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly StringBuilder received = new StringBuilder();
        private TcpClient client;

        public FakeDevice()
        {
            listener.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Accept()
        {
            // Waits up to 15 seconds for one connection and keeps only that client. A second call
            // would replace it.
            Task<TcpClient> accepting = listener.AcceptTcpClientAsync();
            Assert.True(accepting.Wait(15000), "no connection");
            client = accepting.Result;
            // Reads on a pool thread until the peer closes or a read throws. Any exception just
            // ends the loop. Bytes are decoded as ASCII, so non-ASCII bytes show up as '?'.
            Task.Run(() =>
            {
                var buffer = new byte[4096];
                try
                {
                    int nRead;
                    while ((nRead = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // The lock is needed because this thread appends while the test thread
                        // reads through Received.
                        lock (received) received.Append(Encoding.ASCII.GetString(buffer, 0, nRead));
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        public string Received()
        {
            lock (received) return received.ToString();
        }

        public void Send(string sLine)
        {
            // ASCII encoding turns non-ASCII characters into '?'. Text such as "Küche" therefore
            // has to go through Write with its UTF-8 bytes.
            byte[] bytes = Encoding.ASCII.GetBytes(sLine + "\r\n");
            Write(bytes, 0, bytes.Length);
        }

        public void Write(byte[] bytes, int nOffset, int nCount)
        {
            // Needs Accept to have run first, otherwise client is still null.
            client.GetStream().Write(bytes, nOffset, nCount);
        }
    }
}
