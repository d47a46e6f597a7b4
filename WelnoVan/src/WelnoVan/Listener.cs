/*
 * Relays each event from a subscribed Publisher through Response, rebuilding the message and
 * address as new RaiseArgs sent with the listener as sender.
 */
using System;
using Crestron.SimplSharp;

namespace WelnoVan
{
    public class Listener
    {
        public event EventHandler<RaiseArgs> Response;

        public void Subscribe(Publisher publisher)
        {
            publisher.Event += HeardEvent;
        }

        public void Unsubscribe(Publisher publisher)
        {
            publisher.Event -= HeardEvent;
        }

        private void HeardEvent(object sender, RaiseArgs e)
        {
            ResponseEvent(e.Message, e.IPAddress);
        }

        void ResponseEvent(string sData, IPAddress sIPAddress)
        {
            // Copying the delegate first stops a concurrent unsubscribe from nulling it between
            // check and call.
            var handler = Response;
            if (handler != null)
            {
                RaiseArgs args = new RaiseArgs(sData, sIPAddress);
                handler(this, args);
            }
        }
    }
}
