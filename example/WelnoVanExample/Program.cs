// The WelnoVan example: a Listener relays what a Publisher publishes. dotnet run --project example/WelnoVanExample -- [ADDRESS]
using System;
using Crestron.SimplSharp;
using WelnoVan;

namespace WelnoVanExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no argument the loopback address is used; text that is not an address makes
            // Parse throw.
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            var publisher = new Publisher();
            var listener = new Listener();
            listener.Response += (sender, e) => Console.WriteLine("Response: " + e.Message + " from " + e.IPAddress);

            listener.Subscribe(publisher);
            // Publish calls Event's handlers on this thread before it returns, so both messages
            // are handled, in order, before Unsubscribe runs.
            publisher.Publish("first message", address);
            publisher.Publish("second message", address);

            listener.Unsubscribe(publisher);
            publisher.Publish("third message, after Unsubscribe", address);
            Console.WriteLine("Unsubscribed: the third message reached no Response.");
        }
    }
}
