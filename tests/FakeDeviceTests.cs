// The communication watchdog and the device's error reports, with a scripted peer in place of the device.
using System;
using System.Text;
using System.Threading;
using MidaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One module connected to one scripted peer.
    /// </summary>
    public class ScriptedModule
    {
        public readonly FakeDevice Device = new FakeDevice();
        public readonly Module Module;

        public ScriptedModule()
        {
            Module = new Module(Device.Port);
            Module.Set("TCP_CONNECT", "1");
            Device.Accept();
            Module.WaitFor("ISCOMMUNICATING", "1");
        }
    }

    public class FakeDeviceTests : IClassFixture<ScriptedModule>
    {
        private readonly FakeDevice device;
        private readonly Module module;

        public FakeDeviceTests(ScriptedModule scripted)
        {
            device = scripted.Device;
            module = scripted.Module;
        }

        /// <summary>
        /// More than ten unanswered sends report not-communicating; the next reply ends that.
        /// </summary>
        [Fact]
        public void UnansweredSendsDropCommunicatingUntilTheNextReply()
        {
            for (int i = 0; i < 11; i++) module.Set("PASS_THRU_IN", @"{""device"":{""name"":null}}");
            module.WaitFor("ISCOMMUNICATING", "0");
            device.Send(@"{""device"":{""name"":""Back""}}");
            module.WaitFor("ISCOMMUNICATING", "1");
        }

        /// <summary>
        /// A line that comes in two reads, cut inside a character, is parsed once it is whole.
        /// </summary>
        [Fact]
        public void LineSplitAcrossTwoReadsIsJoined()
        {
            byte[] bytes = Encoding.UTF8.GetBytes(@"{""device"":{""name"":""Küche""}}" + "\r\n");
            int nCut = Array.IndexOf(bytes, (byte)0xC3) + 1;
            device.Write(bytes, 0, nCut);
            Thread.Sleep(500);
            device.Write(bytes, nCut, bytes.Length - nCut);
            module.WaitFor("DEVICE_NAME", "Küche");
        }

        [Fact]
        public void DeviceErrorsRenewClearOrReport()
        {
            device.Send(@"{""device"":{""location"":""Room 9""}}");
            module.WaitFor("DEVICE_LOCATION", "Room 9");
            device.Send(@"{""osc"":{""error"":[{""device"":{""location"":[404]}}]}}");
            module.WaitFor("DEVICE_LOCATION", "");

            Wait.Sends(device.Received, @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""voice_lift"":{""active"":null}}}]}}}" + "\r\n",
                () => device.Send(@"{""osc"":{""error"":[{""audio"":{""voice_lift"":{""active"":[310]}}}]}}"));

            device.Send(@"{""osc"":{""error"":[{""device"":{""led"":{""mic_mute"":{""color"":[500]}}}}]}}");
            module.WaitFor("ERRORS", "500");
        }

        [Fact]
        public void MeterErrorBehindTheBeamBranchesClearsTheLevel()
        {
            device.Send(@"{""m"":{""in1"":{""peak"":-12}}}");
            module.WaitFor("AUDIO_LEVELDB", "65524");
            device.Send(@"{""osc"":{""error"":[{""m"":{""in1"":{""peak"":[404]}}}]}}");
            module.WaitFor("AUDIO_LEVELDB", "0");
        }

        [Fact]
        public void SubscribeErrorsReachErrorsWithOrWithoutTheCommand()
        {
            device.Send(@"{""osc"":{""error"":[{""osc"":{""state"":{""subscribe"":[404,""x""]}}}]}}");
            module.WaitFor("ERRORS", "Error #404 for command x");
            device.Send(@"{""osc"":{""error"":[{""osc"":{""state"":{""subscribe"":[404]}}}]}}");
            module.WaitFor("ERRORS", "Error #404");
        }

        /// <summary>
        /// MidaRixClass on its own over the TCP client: a command goes out as one CRLF line and
        /// the reply sets the value and raises its event.
        /// </summary>
        [Fact]
        public void LibraryMutesOverTcp()
        {
            var peer = new FakeDevice();
            var library = new MidaRixClass();
            bool bMuteRaised = false;
            library.CustomSocketCommunicating += (sender, e) => { };
            library.CustomSocketAudioMute += (sender, e) => bMuteRaised = true;
            library.Init("127.0.0.1", (ushort)peer.Port);
            peer.Accept();
            Assert.True(Wait.Until(() => library.nCommunicating == 1, 5));

            Wait.Sends(peer.Received, "{\"audio\":{\"mute\":true}}\r\n", () => library.SetAudioMuteSwitch(1));
            peer.Send("{\"audio\":{\"mute\":true}}");
            Assert.True(Wait.Until(() => bMuteRaised, 5));
            Assert.Equal(1, library.gnAudioMute);
        }
    }
}
