// Connecting, disconnecting and reconnecting the module, each test with its own device stand-in.
using System.Linq;
using MidaRixDevice;
using Xunit;

namespace Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ReleaseDisconnectsAndPushConnectsAgain()
        {
            int nPort = Wait.FreePort();
            new Device(nPort).Start();
            var module = new Module(nPort);

            module.Set("TCP_CONNECT", "1");
            module.WaitFor("ISCOMMUNICATING", "1", 15);
            module.Set("TCP_CONNECT", "0");
            module.WaitFor("ISCOMMUNICATING", "0");
            module.Set("TCP_CONNECT", "1");
            module.WaitFor("ISCOMMUNICATING", "1", 15);
        }

        /// <summary>
        /// The device goes away once the first resubscribe poll has begun and comes back: the
        /// module reconnects, subscribes again, and a change on the device reaches its output.
        /// </summary>
        [Fact]
        public void DeviceThatComesBackIsSubscribedAgain()
        {
            int nPort = Wait.FreePort();
            var device = new Device(nPort);
            device.Start();
            var module = new Module(nPort);
            string sVisual = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""identification"":{""visual"":null}}}]}}}";

            module.Set("TCP_CONNECT", "1");
            Assert.True(Wait.Until(() => device.Received().Contains(@"{""device"":{""identity"":{""version"":null}}}"), 45));
            device.Stop();
            module.WaitFor("ISCOMMUNICATING", "0");

            Wait.Sends(() => string.Join("\n", device.Received()), sVisual, device.Start, 60);
            module.WaitFor("ISCOMMUNICATING", "1");
            device.Change(@"{""device"":{""identification"":{""visual"":true}}}");
            module.WaitFor("IDENTIFY_FB", "1");
        }
    }
}
