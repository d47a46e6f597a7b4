// The arguments a Publisher's Event and a Listener's Response carry: a message and the address it came from.
using System;
using Crestron.SimplSharp;

namespace WelnoVan
{
    public class RaiseArgs : EventArgs
    {
        public string Message { get; private set; }
        public IPAddress IPAddress { get; private set; }

        public RaiseArgs(string sData, IPAddress sIPAddress)
        {
            Message = sData;
            IPAddress = sIPAddress;
        }
    }
}
