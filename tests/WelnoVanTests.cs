// The WelnoVan library's job: a Listener relays what a Publisher publishes, until it unsubscribes.
using System.Collections.Generic;
using Crestron.SimplSharp;
using WelnoVan;
using Xunit;

namespace Tests
{
    public class WelnoVanTests
    {
        [Fact]
        public void ListenerRelaysMessagesUntilUnsubscribed()
        {
            var publisher = new Publisher();
            var listener = new Listener();
            var responses = new List<string>();
            // Each relayed message becomes one entry of the form "message from address".
            listener.Response += (sender, e) => responses.Add(e.Message + " from " + e.IPAddress);

            listener.Subscribe(publisher);
            publisher.Publish("hello", IPAddress.Parse("127.0.0.1"));
            // After Unsubscribe the "after" message must not reach the handler, so exactly one
            // entry is expected.
            listener.Unsubscribe(publisher);
            publisher.Publish("after", IPAddress.Parse("127.0.0.1"));

            Assert.Equal(new[] { "hello from 127.0.0.1" }, responses);
        }
    }
}
