// The module's jobs and the rules they rest on, on one module connected to the device stand-in.
using System;
using System.Linq;
using MidaRixDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One device stand-in and one module that has connected to it and finished its first
    /// resubscribe poll, which ends with the voice lift subscription.
    /// </summary>
    public class ConnectedModule
    {
        public readonly Device Device;
        public readonly Module Module;

        /// <summary>
        /// Connects and then waits up to 90 seconds for a received line that mentions voice_lift.
        /// The result of that wait is not asserted; each test's own WaitFor checks whether the
        /// module got that far.
        /// </summary>
        public ConnectedModule()
        {
            int nPort = Wait.FreePort();
            Device = new Device(nPort);
            Device.Start();
            Module = new Module(nPort);
            Module.Set("TCP_CONNECT", "1");
            Wait.Until(() => Device.Received().Any(sLine => sLine.Contains("voice_lift")), 90);
        }

        public string Received()
        {
            // Joins the lines with "\n" so that Wait.Count can search them as one text.
            return string.Join("\n", Device.Received());
        }
    }

    /// <summary>
    /// IClassFixture shares one ConnectedModule across every test in the class. Mute, toggles, LED
    /// and equalizer values set by one test are still there for the next.
    /// </summary>
    public class ModuleJobsTests : IClassFixture<ConnectedModule>
    {
        private readonly ConnectedModule connected;
        private readonly Module module;

        public ModuleJobsTests(ConnectedModule connected)
        {
            this.connected = connected;
            module = connected.Module;
        }

        [Fact]
        public void ConnectFillsTheDeviceValues()
        {
            module.WaitFor("ISCOMMUNICATING", "1");
            module.WaitFor("DEVICE_NAME", "Meeting Room Mic");
            module.WaitFor("DEVICE_LOCATION", "Room 1");
            module.WaitFor("DEVICE_POSITION", "Above the table");
            module.WaitFor("DEVICE_IDENTITY_PRODUCT", "MidaRix stand-in");
            module.WaitFor("DEVICE_SERIAL_NUMBER", "SN0001");
            module.WaitFor("DEVICE_FIRMWARE", "1.0.0");
            module.WaitFor("AUDIO_ATTENUATION", "6");
            module.WaitFor("AUDIO_SOURCE_DETECTION", "NORMAL");
        }

        [Fact]
        public void IdentifyTurnsIdentificationOn()
        {
            module.Push("IDENTIFY");
            module.WaitFor("IDENTIFY_FB", "1");
        }

        [Fact]
        public void PositionTrackingSubscribesToTheBeam()
        {
            module.Set("POSITION_TRACKING", "1");
            module.WaitFor("POSITION_TRACKING_FB", "1");
            // The elevation of 30 arrives once tracking subscribes to the beam. A later change on
            // the device reaches BEAM_AZIMUTH through that same subscription. Turning tracking off
            // sends a subscribe with cancel for the azimuth.
            module.WaitFor("BEAM_ELEVATION", "30");
            connected.Device.Change(@"{""m"":{""beam"":{""azimuth"":200}}}");
            module.WaitFor("BEAM_AZIMUTH", "200");

            Wait.Sends(connected.Received, @"{""osc"":{""state"":{""subscribe"":[{""#"":{""cancel"":true},""m"":{""beam"":{""azimuth"":null}}}]}}}",
                () => module.Set("POSITION_TRACKING", "0"));
            module.WaitFor("POSITION_TRACKING_FB", "0");
        }

        /// <summary>
        /// Each toggle follows the feedback the device sends back.
        /// </summary>
        [Theory]
        [InlineData("PRIORITY_ZONE_ACTIVE", "PRIORITY_ZONE_INACTIVE", "PRIORITY_ZONE_TOGGLE", "PRIORITY_ZONE_ACTIVE_FB")]
        [InlineData("CUSTOM_COLOR_ACTIVE", "CUSTOM_COLOR_INACTIVE", "CUSTOM_COLOR_TOGGLE", "CUSTOM_COLOR_ACTIVE_FB")]
        [InlineData("AUDIO_MUTE_ON", "AUDIO_MUTE_OFF", "AUDIO_MUTE_TOGGLE", "AUDIO_MUTE")]
        [InlineData("VOICELIFT_ACTIVE", "VOICELIFT_INACTIVE", "VOICELIFT_TOGGLE", "VOICELIFT_ACTIVE_FB")]
        [InlineData("EXCLUSION_ZONE_ACTIVE[4]", "EXCLUSION_ZONE_INACTIVE[4]", "EXCLUSION_ZONE_TOGGLE[4]", "EXCLUSION_ZONE_ACTIVE_FB[4]")]
        public void SwitchOnToggleTwiceAndOff(string sActive, string sInactive, string sToggle, string sFeedback)
        {
            // Each push waits for its feedback before the next one, so both toggles flip the state
            // the device reported. The four pushes end in the inactive state, which the shared
            // fixture keeps.
            module.Push(sActive);
            module.WaitFor(sFeedback, "1");
            module.Push(sToggle);
            module.WaitFor(sFeedback, "0");
            module.Push(sToggle);
            module.WaitFor(sFeedback, "1");
            module.Push(sInactive);
            module.WaitFor(sFeedback, "0");
        }

        [Fact]
        public void ExclusionZoneCommandNamesOnlyItsZone()
        {
            // Index 3 of the signal is the third of the five array entries. The other four stay
            // null, so only that zone is changed. The trailing comma is part of the line the
            // module sends.
            Wait.Sends(connected.Received, @"{""audio"":{""exclusion"":{""active"":[null,null,true,null,null,]}}}",
                () => module.Push("EXCLUSION_ZONE_ACTIVE[3]"));
            module.WaitFor("EXCLUSION_ZONE_ACTIVE_FB[3]", "1");
            Wait.Sends(connected.Received, @"{""audio"":{""exclusion"":{""active"":[null,null,false,null,null,]}}}",
                () => module.Push("EXCLUSION_ZONE_INACTIVE[3]"));
        }

        [Fact]
        public void LedBrightnessReachesItsFeedback()
        {
            module.Set("LED_BRIGHTNESS", "1");
            module.WaitFor("LED_BRIGHTNESS_FB", "1");
        }

        [Fact]
        public void LedBrightnessAboveFiveIsSentAsFive()
        {
            // 9 is sent as 5. The feedback also reads 5 because it comes from the device's reply,
            // not from the value that was set.
            Wait.Sends(connected.Received, @"{""device"":{""led"":{""brightness"":5}}}", () => module.Set("LED_BRIGHTNESS", "9"));
            module.WaitFor("LED_BRIGHTNESS_FB", "5");
        }

        [Fact]
        public void LedColorsAreSentByNameAndReachTheirFeedback()
        {
            // Value 4 is sent as "RED". The mic-mute color reports on LED_MIC_ACTIVE_COLOR_FB, not
            // on a feedback named after mute.
            Wait.Sends(connected.Received, @"{""device"":{""led"":{""custom"":{""color"":""RED""}}}}", () => module.Set("LED_CUSTOM_COLOR", "4"));
            module.WaitFor("LED_CUSTOM_COLOR_FB", "4");
            module.Set("LED_MIC_ON_COLOR", "7");
            module.WaitFor("LED_MIC_ON_COLOR_FB", "7");
            module.Set("LED_MIC_MUTE_COLOR", "5");
            module.WaitFor("LED_MIC_ACTIVE_COLOR_FB", "5");
        }

        [Fact]
        public void LedColorsAboveEightAreSentAsPink()
        {
            Wait.Sends(connected.Received, @"{""device"":{""led"":{""custom"":{""color"":""PINK""}}}}", () => module.Set("LED_CUSTOM_COLOR", "12"));
            Wait.Sends(connected.Received, @"{""device"":{""led"":{""mic_on"":{""color"":""PINK""}}}}", () => module.Set("LED_MIC_ON_COLOR", "12"));
            Wait.Sends(connected.Received, @"{""device"":{""led"":{""mic_mute"":{""color"":""PINK""}}}}", () => module.Set("LED_MIC_MUTE_COLOR", "12"));
            // 12 is sent as PINK, and PINK comes back as 8.
            module.WaitFor("LED_MIC_ACTIVE_COLOR_FB", "8");
        }

        [Fact]
        public void AudioLevelTrackingFollowsThePeak()
        {
            module.Set("AUDIO_LEVEL_TRACKING", "1");
            module.WaitFor("AUDIO_LEVEL_TRACKING_FB", "1");
            connected.Device.Change(@"{""m"":{""in1"":{""peak"":-20}}}");
            // A peak of -20 reads 65516, which is 65536 - 20: the negative value shown as an
            // unsigned 16-bit number.
            module.WaitFor("AUDIO_LEVELDB", "65516");

            Wait.Sends(connected.Received, @"{""osc"":{""state"":{""subscribe"":[{""#"":{""cancel"":true},""m"":{""in1"":{""peak"":null}}}]}}}",
                () => module.Set("AUDIO_LEVEL_TRACKING", "0"));
            module.WaitFor("AUDIO_LEVEL_TRACKING_FB", "0");
        }

        [Fact]
        public void AudioResetBringsTheDefaultsThroughTheSubscriptions()
        {
            module.Push("AUDIO_MUTE_ON");
            module.WaitFor("AUDIO_MUTE", "1");
            module.Push("AUDIO_RESET");
            // The reset does not clear the mute locally. AUDIO_MUTE returns to 0 only when the
            // device's update arrives through the subscription.
            module.WaitFor("AUDIO_MUTE", "0");
        }

        [Fact]
        public void EqualizerPresetIsSentByName()
        {
            module.Set("AUDIO_EQU_PRESET", "2");
            module.WaitFor("AUDIO_EQU_PRESET_FB", "2");
            Wait.Sends(connected.Received, @"{""audio"":{""equalizer"":{""preset"":""OFF""}}}", () => module.Set("AUDIO_EQU_PRESET", "0"));
            // Setting 0 sends "OFF", but the feedback built from the device's reply reads 1.
            module.WaitFor("AUDIO_EQU_PRESET_FB", "1");
        }

        [Fact]
        public void EqualizerPresetAboveTwoIsSentAsCustom()
        {
            // 7 is above the named presets, so it is sent as "CUSTOM".
            Wait.Sends(connected.Received, @"{""audio"":{""equalizer"":{""preset"":""CUSTOM""}}}", () => module.Set("AUDIO_EQU_PRESET", "7"));
        }

        /// <summary>
        /// Each command carries all seven bands: the ones set before keep their values.
        /// </summary>
        [Fact]
        public void EqualizerLevelsAreSentAsAllSevenBands()
        {
            // Every command carries all seven bands from the values the module holds, so the
            // second command keeps the 4 in band 2. A band of -3 reads back as 65533.
            Wait.Sends(connected.Received, @"{""audio"":{""equalizer"":{""custom"":[0,4,0,0,0,0,0,]}}}", () => module.Set("AUDIO_EQ_LEVEL[2]", "4"));
            module.WaitFor("AUDIO_EQ_LEVEL_FB[2]", "4");
            Wait.Sends(connected.Received, @"{""audio"":{""equalizer"":{""custom"":[0,4,0,0,-3,0,0,]}}}", () => module.Set("AUDIO_EQ_LEVEL[5]", "-3"));
            module.WaitFor("AUDIO_EQ_LEVEL_FB[5]", "65533");
        }

        [Fact]
        public void PassThruSendsTheLineAndShowsAnUnknownReply()
        {
            Wait.Sends(connected.Received, @"{""foo"":{""bar"":null}}", () => module.Set("PASS_THRU_IN", @"{""foo"":{""bar"":null}}"));
            module.WaitFor("PASS_THRU_OUT", @"{""osc"":{""error"":[{""foo"":{""bar"":[404]}}]}}");
        }
    }
}
