// Raises Event with each published message and its address, for the Listeners subscribed to it.
using System;
using Crestron.SimplSharp;

namespace WelnoVan
{
    public class Publisher
    {
        public event EventHandler<RaiseArgs> Event;

        public void Publish(string sData, IPAddress sIPAddress)
        {
            var handler = Event;
            if (handler != null)
            {
                RaiseArgs args = new RaiseArgs(sData, sIPAddress);
                handler(this, args);
            }
        }
    }
}
