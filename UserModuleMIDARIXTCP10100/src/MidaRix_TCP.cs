/*
 * Connects a control program's signals to a microphone device driven through the
 * MidaRix.MidaRixClass library, which holds the TCP connection. Commands flow one way: input
 * handlers clamp or look up values and call setter methods on TCC2FENLANIX. Feedback flows the
 * other way: the library raises events, and each handler copies one library field onto a matching
 * output. Setup needs a fixed order. LogosSplusInitialize registers every signal and input
 * handler, LogosSimplSharpInitialize creates the library object, and FunctionMain then calls INIT
 * to subscribe to the library events. Toggle inputs depend on that feedback, because they read the
 * last reported output state to choose what to send.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDARIX_TCP_1_01_00
{
    /// <summary>
    /// The module class. It owns all signal objects, the library instance TCC2FENLANIX and the two
    /// string buffers. The framework drives it through the overridden initialize methods and
    /// FunctionMain, and after that through the handlers it registers on inputs and library events.
    /// </summary>
    public class UserModuleClass_MIDARIX_TCP_1_01_00 : SplusObject
    {
		
		
        /// <summary>
        /// Digital input join numbers. Each single input takes one slot, so the single inputs take
        /// 0 through 16.
        /// </summary>
        private const uint TCP_CONNECT__DigitalInput__ = 0;
        private const uint IDENTIFY__DigitalInput__ = 1;
        private const uint POSITION_TRACKING__DigitalInput__ = 2;
        private const uint PRIORITY_ZONE_ACTIVE__DigitalInput__ = 3;
        private const uint PRIORITY_ZONE_INACTIVE__DigitalInput__ = 4;
        private const uint PRIORITY_ZONE_TOGGLE__DigitalInput__ = 5;
        private const uint CUSTOM_COLOR_ACTIVE__DigitalInput__ = 6;
        private const uint CUSTOM_COLOR_INACTIVE__DigitalInput__ = 7;
        private const uint CUSTOM_COLOR_TOGGLE__DigitalInput__ = 8;
        private const uint AUDIO_LEVEL_TRACKING__DigitalInput__ = 9;
        private const uint AUDIO_MUTE_ON__DigitalInput__ = 10;
        private const uint AUDIO_MUTE_OFF__DigitalInput__ = 11;
        private const uint AUDIO_MUTE_TOGGLE__DigitalInput__ = 12;
        private const uint AUDIO_RESET__DigitalInput__ = 13;
        private const uint VOICELIFT_ACTIVE__DigitalInput__ = 14;
        private const uint VOICELIFT_INACTIVE__DigitalInput__ = 15;
        private const uint VOICELIFT_TOGGLE__DigitalInput__ = 16;
        /// <summary>
        /// The exclusion-zone input arrays have 5 elements each. ACTIVE starts at 17, so it takes
        /// 17 to 21. That is why INACTIVE starts at 22 (22 to 26) and TOGGLE at 27 (27 to 31).
        /// Changing an array size means shifting the later base numbers by the same amount.
        /// </summary>
        private const uint EXCLUSION_ZONE_ACTIVE__DigitalInput__ = 17;
        private const uint EXCLUSION_ZONE_INACTIVE__DigitalInput__ = 22;
        private const uint EXCLUSION_ZONE_TOGGLE__DigitalInput__ = 27;
        /// <summary>
        /// Analog and serial inputs share one numbering. PASS_THRU_IN is serial join 5.
        /// AUDIO_EQ_LEVEL is an array of 7 that starts at 6, so it takes 6 to 12.
        /// </summary>
        private const uint LED_BRIGHTNESS__AnalogSerialInput__ = 0;
        private const uint LED_CUSTOM_COLOR__AnalogSerialInput__ = 1;
        private const uint LED_MIC_ON_COLOR__AnalogSerialInput__ = 2;
        private const uint LED_MIC_MUTE_COLOR__AnalogSerialInput__ = 3;
        private const uint AUDIO_EQU_PRESET__AnalogSerialInput__ = 4;
        private const uint PASS_THRU_IN__AnalogSerialInput__ = 5;
        private const uint AUDIO_EQ_LEVEL__AnalogSerialInput__ = 6;
        /// <summary>
        /// Digital output joins. EXCLUSION_ZONE_ACTIVE_FB is an array of 5 that starts at 8, so it
        /// takes 8 to 12.
        /// </summary>
        private const uint ISCOMMUNICATING__DigitalOutput__ = 0;
        private const uint IDENTIFY_FB__DigitalOutput__ = 1;
        private const uint POSITION_TRACKING_FB__DigitalOutput__ = 2;
        private const uint PRIORITY_ZONE_ACTIVE_FB__DigitalOutput__ = 3;
        private const uint CUSTOM_COLOR_ACTIVE_FB__DigitalOutput__ = 4;
        private const uint AUDIO_LEVEL_TRACKING_FB__DigitalOutput__ = 5;
        private const uint AUDIO_MUTE__DigitalOutput__ = 6;
        private const uint VOICELIFT_ACTIVE_FB__DigitalOutput__ = 7;
        private const uint EXCLUSION_ZONE_ACTIVE_FB__DigitalOutput__ = 8;
        /// <summary>
        /// Analog and serial outputs share one numbering. AUDIO_EQ_LEVEL_FB is an array of 7 that
        /// starts at 19, so it takes 19 to 25. The other outputs take single slots 0 to 18.
        /// </summary>
        private const uint AUDIO_LEVELDB__AnalogSerialOutput__ = 0;
        private const uint BEAM_ELEVATION__AnalogSerialOutput__ = 1;
        private const uint BEAM_AZIMUTH__AnalogSerialOutput__ = 2;
        private const uint LED_BRIGHTNESS_FB__AnalogSerialOutput__ = 3;
        private const uint LED_CUSTOM_COLOR_FB__AnalogSerialOutput__ = 4;
        private const uint LED_MIC_ON_COLOR_FB__AnalogSerialOutput__ = 5;
        private const uint LED_MIC_ACTIVE_COLOR_FB__AnalogSerialOutput__ = 6;
        private const uint AUDIO_ATTENUATION__AnalogSerialOutput__ = 7;
        private const uint AUDIO_EQU_PRESET_FB__AnalogSerialOutput__ = 8;
        private const uint DEVICE_NAME__AnalogSerialOutput__ = 9;
        private const uint DEVICE_LOCATION__AnalogSerialOutput__ = 10;
        private const uint DEVICE_POSITION__AnalogSerialOutput__ = 11;
        private const uint DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__ = 12;
        private const uint DEVICE_SERIAL_NUMBER__AnalogSerialOutput__ = 13;
        private const uint DEVICE_FIRMWARE__AnalogSerialOutput__ = 14;
        private const uint AUDIO_SOURCE_DETECTION__AnalogSerialOutput__ = 15;
        private const uint WARNINGS__AnalogSerialOutput__ = 16;
        private const uint ERRORS__AnalogSerialOutput__ = 17;
        private const uint PASS_THRU_OUT__AnalogSerialOutput__ = 18;
        private const uint AUDIO_EQ_LEVEL_FB__AnalogSerialOutput__ = 19;
        /// <summary>
        /// Parameter joins are kept in their own list, so 10 and 11 do not collide with signal
        /// joins that use the same numbers.
        /// </summary>
        private const uint IPPORT__Parameter__ = 10;
        private const uint IPADDRESS__Parameter__ = 11;
        /// <summary>
        /// Signal fields. LogosSplusInitialize creates each one and adds it to the framework list
        /// for its join number. The handlers then read inputs or write outputs through these
        /// fields.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput TCP_CONNECT;
        private Crestron.Logos.SplusObjects.DigitalInput IDENTIFY;
        private Crestron.Logos.SplusObjects.DigitalInput POSITION_TRACKING;
        private Crestron.Logos.SplusObjects.DigitalInput PRIORITY_ZONE_ACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput PRIORITY_ZONE_INACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput PRIORITY_ZONE_TOGGLE;
        private Crestron.Logos.SplusObjects.DigitalInput CUSTOM_COLOR_ACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput CUSTOM_COLOR_INACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput CUSTOM_COLOR_TOGGLE;
        private Crestron.Logos.SplusObjects.DigitalInput AUDIO_LEVEL_TRACKING;
        private Crestron.Logos.SplusObjects.DigitalInput AUDIO_MUTE_ON;
        private Crestron.Logos.SplusObjects.DigitalInput AUDIO_MUTE_OFF;
        private Crestron.Logos.SplusObjects.DigitalInput AUDIO_MUTE_TOGGLE;
        private Crestron.Logos.SplusObjects.DigitalInput AUDIO_RESET;
        private Crestron.Logos.SplusObjects.DigitalInput VOICELIFT_ACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput VOICELIFT_INACTIVE;
        private Crestron.Logos.SplusObjects.DigitalInput VOICELIFT_TOGGLE;
        /// <summary>
        /// The exclusion-zone input arrays are indexed 1 to 5. One handler serves every element and
        /// finds the element it was called for from the event arguments.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> EXCLUSION_ZONE_ACTIVE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> EXCLUSION_ZONE_INACTIVE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> EXCLUSION_ZONE_TOGGLE;
        private Crestron.Logos.SplusObjects.AnalogInput LED_BRIGHTNESS;
        private Crestron.Logos.SplusObjects.AnalogInput LED_CUSTOM_COLOR;
        private Crestron.Logos.SplusObjects.AnalogInput LED_MIC_ON_COLOR;
        private Crestron.Logos.SplusObjects.AnalogInput LED_MIC_MUTE_COLOR;
        private Crestron.Logos.SplusObjects.AnalogInput AUDIO_EQU_PRESET;
        private Crestron.Logos.SplusObjects.StringInput PASS_THRU_IN;
        /// <summary>
        /// Per-band EQ inputs, indexed 1 to 7. Each band's array index is sent to the library
        /// together with the level.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> AUDIO_EQ_LEVEL;
        private Crestron.Logos.SplusObjects.DigitalOutput ISCOMMUNICATING;
        private Crestron.Logos.SplusObjects.DigitalOutput IDENTIFY_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput POSITION_TRACKING_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput PRIORITY_ZONE_ACTIVE_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput CUSTOM_COLOR_ACTIVE_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput AUDIO_LEVEL_TRACKING_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput AUDIO_MUTE;
        private Crestron.Logos.SplusObjects.DigitalOutput VOICELIFT_ACTIVE_FB;
        /// <summary>
        /// Per-zone state reported by the device, indexed 1 to 5. FENLANIX_AUDIOEXCLUSIONZONES
        /// fills it, and EXCLUSION_ZONE_TOGGLE_OnPush_17 reads it to choose the new state.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> EXCLUSION_ZONE_ACTIVE_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput AUDIO_LEVELDB;
        private Crestron.Logos.SplusObjects.AnalogOutput BEAM_ELEVATION;
        private Crestron.Logos.SplusObjects.AnalogOutput BEAM_AZIMUTH;
        private Crestron.Logos.SplusObjects.AnalogOutput LED_BRIGHTNESS_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput LED_CUSTOM_COLOR_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput LED_MIC_ON_COLOR_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput LED_MIC_ACTIVE_COLOR_FB;
        private Crestron.Logos.SplusObjects.AnalogOutput AUDIO_ATTENUATION;
        private Crestron.Logos.SplusObjects.AnalogOutput AUDIO_EQU_PRESET_FB;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_NAME;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_LOCATION;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_POSITION;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_IDENTITY_PRODUCT;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_SERIAL_NUMBER;
        private Crestron.Logos.SplusObjects.StringOutput DEVICE_FIRMWARE;
        private Crestron.Logos.SplusObjects.StringOutput AUDIO_SOURCE_DETECTION;
        private Crestron.Logos.SplusObjects.StringOutput WARNINGS;
        private Crestron.Logos.SplusObjects.StringOutput ERRORS;
        private Crestron.Logos.SplusObjects.StringOutput PASS_THRU_OUT;
        /// <summary>
        /// Per-band EQ levels reported by the device, indexed 1 to 7. FENLANIX_AUDIOEQULEVELS fills
        /// it from the library's 0-based array.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> AUDIO_EQ_LEVEL_FB;
        /// <summary>
        /// Connection settings. TCP_CONNECT_OnPush_0 reads them each time it calls Init on the
        /// library, so the values in effect at that push are the ones used.
        /// </summary>
        private Crestron.Logos.SplusObjects.UShortParameter IPPORT;
        private Crestron.Logos.SplusObjects.StringParameter IPADDRESS;
        /// <summary>
        /// Intermediate ASCII string with a capacity of 1024. FENLANIX_SOCKETRECEIVE copies the
        /// library's receive buffer here before it passes the text on to PASS_THRU_OUT.
        /// </summary>
        CrestronString GSRECEIVEBUFFER;
        CrestronString GSSENDBUFFER;
        /// <summary>
        /// Module-level counters. FunctionMain sets GNPROCESSBUFFER to 0 at startup.
        /// </summary>
        ushort GNPROCESSBUFFER = 0;
        ushort GNACTIVECOUNTER = 0;
        /// <summary>
        /// The library instance. It is null until LogosSimplSharpInitialize runs. Every input
        /// handler calls it, and every FENLANIX_ handler reads its public fields.
        /// </summary>
        MidaRix.MidaRixClass TCC2FENLANIX;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// This method attaches every library event to the handler that copies its value to an
        /// output. It has to run after LogosSimplSharpInitialize has created TCC2FENLANIX, or the
        /// subscriptions would fail.
        /// </summary>
        private void INIT ( SplusExecutionContext __context__ )
        {
            // Prints a version banner to the console trace. The three arguments, 1, 1 and 0, are
            // formatted as decimals into the {0:d}.{1:d}.{2:d} slots.
            Trace ( "WelnoVanModule TCC2 ver. {0:d}.{1:d}.{2:d}. \r\n", (ushort) ( 1 ), (ushort) ( 1 ), (ushort) ( 0 ) ) ; 
            
            // Each subscription takes the static g_criticalSection. Because the lock is static,
            // every instance of this module in the program shares it, so only one instance can be
            // attaching handlers at a time.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketReceive += FENLANIX_SOCKETRECEIVE; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketCommunicating += FENLANIX_SOCKETCOMMUNICATING; } finally { g_criticalSection.Leave(); }
            
            // Device identity events. Each one moves a library string or flag onto a device-info
            // output. Note that the version event feeds DEVICE_FIRMWARE.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceName += FENLANIX_DEVICENAME; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceLocation += FENLANIX_DEVICELOCATION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDevicePosition += FENLANIX_DEVICEPOSITION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceIdentityProduct += FENLANIX_DEVICEIDENTITYPRODUCT; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceIdentityVersion += FENLANIX_DEVICEIDENTITYVERSION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceIdentitySerial += FENLANIX_DEVICEIDENTITYSERIAL; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketDeviceIdentify += FENLANIX_DEVICEIDENTIFY; } finally { g_criticalSection.Leave(); }
            
            // Audio events. They cover level, EQ preset and per-band levels, mute, source
            // detection, attenuation, exclusion zones, priority zone and voice lift.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioOutLevelDb += FENLANIX_AUDIOOUT1LEVELDB; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioEquPreset += FENLANIX_AUDIOEQUPRESET; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioEQLevels += FENLANIX_AUDIOEQULEVELS; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioMute += FENLANIX_AUDIOMUTESWITCH; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioSourceDetection += FENLANIX_AUDIOSOURCEDETECTION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioAttenutation += FENLANIX_AUDIOATTENUATION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioExclusionZones += FENLANIX_AUDIOEXCLUSIONZONES; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioPriorityZone += FENLANIX_AUDIOPRIORITYZONE; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketAudioVoiceLift += FENLANIX_AUDIOVOICELIFT; } finally { g_criticalSection.Leave(); }
            
            // Beam direction events. They feed BEAM_ELEVATION and BEAM_AZIMUTH.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketBeamElevation += FENLANIX_BEAMELEVATION; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketBeamAzimuth += FENLANIX_BEAMAZIMUTH; } finally { g_criticalSection.Leave(); }
            
            // LED events. They feed the brightness output and the colour outputs.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketLEDBrightness += FENLANIX_LEDBRIGHTNESS; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketLEDCustomColorActive += FENLANIX_LEDCUSTOMCOLORACTIVE; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketLEDCustomColor += FENLANIX_LEDCUSTOMCOLOR; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketLEDMicOnColor += FENLANIX_LEDMICONCOLOR; } finally { g_criticalSection.Leave(); }
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketLEDMicMuteColor += FENLANIX_LEDMICMUTECOLOR; } finally { g_criticalSection.Leave(); }
            
            // The library's error text goes to the ERRORS output.
            try { g_criticalSection.Enter(); TCC2FENLANIX . CustomSocketOSCError += FENLANIX_OSCERROR; } finally { g_criticalSection.Leave(); }
        }
        
        /// <summary>
        /// Runs on the rising edge of TCP_CONNECT. While the input stays high the connection is
        /// wanted, and the release handler disconnects it.
        /// </summary>
        object TCP_CONNECT_OnPush_0 ( Object __EventInfo__ )
        
            { 
            // The framework passes the signal event as a plain object, so it is cast back to
            // SignalEventArgs. SplusThreadStartCode and ObjectFinallyHandler need it to set up and
            // tear down this handler's execution context.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try 
                { 
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // Waits 75 Delay units before connecting. The IP address and port are read only
                // after the wait, so a parameter change made during the wait is still used.
                Functions.Delay (  (int) ( 75 ) ) ; 
                // Hands the address string and the port number to the library, which then opens
                // the connection. The connection state comes back through the
                // CustomSocketCommunicating event and the ISCOMMUNICATING output.
                TCC2FENLANIX . Init (  (String) ( IPADDRESS.ToString() ) , IPPORT  .Value ) ; 
                }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Runs on the falling edge of TCP_CONNECT and asks the library to close the connection. It
    /// does not reset ISCOMMUNICATING itself; that output changes only when the library reports it.
    /// </summary>
    object TCP_CONNECT_OnRelease_1 ( Object __EventInfo__ )
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try 
        { 
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        TCC2FENLANIX . Disconnect ( ) ; 
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends a new LED brightness to the device, capped at 5. A value from 0 to 5 is sent unchanged: 3
/// is sent as 3. A value above 5 is sent as 5: 7 becomes 5. The value is read as unsigned for the
/// range test, and sent through ShortValue, which equals the unsigned value anywhere from 0 to 5.
/// </summary>
object LED_BRIGHTNESS_OnChange_2 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    // The first test covers 0 through 5, the second covers anything higher, and the remaining
    // branches send 0.
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( LED_BRIGHTNESS  .UshortValue  >= 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LED_BRIGHTNESS  .UshortValue  <= 5 ) ) ) )  ) 
        { 
        TCC2FENLANIX . SetLEDBrigtness ( (short) ( LED_BRIGHTNESS  .ShortValue ) ) ; 
        } 
    
    else 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_BRIGHTNESS  .UshortValue  > 5 ) )  ) ) 
            { 
            TCC2FENLANIX . SetLEDBrigtness ( (short) ( 5 ) ) ; 
            } 
        
        else 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_BRIGHTNESS  .UshortValue  < 0 ) )  ) ) 
                { 
                TCC2FENLANIX . SetLEDBrigtness ( (short) ( 0 ) ) ; 
                } 
            
            else 
                { 
                TCC2FENLANIX . SetLEDBrigtness ( (short) ( 0 ) ) ; 
                } 
            
        
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends the custom LED colour with a cap of 8. Values from 0 to 8 go through as they are, and
/// anything higher is sent as 8. For example, 12 on the input sends 8.
/// </summary>
object LED_CUSTOM_COLOR_OnChange_3 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( LED_CUSTOM_COLOR  .UshortValue  >= 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LED_CUSTOM_COLOR  .UshortValue  <= 8 ) ) ) )  ) 
        { 
        TCC2FENLANIX . SetLEDCustomColor ( (short) ( LED_CUSTOM_COLOR  .ShortValue ) ) ; 
        } 
    
    else 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_CUSTOM_COLOR  .UshortValue  > 8 ) )  ) ) 
            { 
            TCC2FENLANIX . SetLEDCustomColor ( (short) ( 8 ) ) ; 
            } 
        
        else 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_CUSTOM_COLOR  .UshortValue  < 0 ) )  ) ) 
                { 
                TCC2FENLANIX . SetLEDCustomColor ( (short) ( 0 ) ) ; 
                } 
            
            else 
                { 
                TCC2FENLANIX . SetLEDCustomColor ( (short) ( 0 ) ) ; 
                } 
            
        
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends the colour used while the microphone is on, capped at 8 in the same way as the custom
/// colour: 0 to 8 go through unchanged, and 9 or more is sent as 8.
/// </summary>
object LED_MIC_ON_COLOR_OnChange_4 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( LED_MIC_ON_COLOR  .UshortValue  >= 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LED_MIC_ON_COLOR  .UshortValue  <= 8 ) ) ) )  ) 
        { 
        TCC2FENLANIX . SetLEDMicOnColor ( (short) ( LED_MIC_ON_COLOR  .ShortValue ) ) ; 
        } 
    
    else 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_MIC_ON_COLOR  .UshortValue  > 8 ) )  ) ) 
            { 
            TCC2FENLANIX . SetLEDMicOnColor ( (short) ( 8 ) ) ; 
            } 
        
        else 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_MIC_ON_COLOR  .UshortValue  < 0 ) )  ) ) 
                { 
                TCC2FENLANIX . SetLEDMicOnColor ( (short) ( 0 ) ) ; 
                } 
            
            else 
                { 
                TCC2FENLANIX . SetLEDMicOnColor ( (short) ( 0 ) ) ; 
                } 
            
        
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends the colour used while the microphone is muted, with the same cap of 8. Its feedback comes
/// back on LED_MIC_ACTIVE_COLOR_FB, not on an output named for mute.
/// </summary>
object LED_MIC_MUTE_COLOR_OnChange_5 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( LED_MIC_MUTE_COLOR  .UshortValue  >= 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( LED_MIC_MUTE_COLOR  .UshortValue  <= 8 ) ) ) )  ) 
        { 
        TCC2FENLANIX . SetLEDMicMuteColor ( (short) ( LED_MIC_MUTE_COLOR  .ShortValue ) ) ; 
        } 
    
    else 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_MIC_MUTE_COLOR  .UshortValue  > 8 ) )  ) ) 
            { 
            TCC2FENLANIX . SetLEDMicMuteColor ( (short) ( 8 ) ) ; 
            } 
        
        else 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LED_MIC_MUTE_COLOR  .UshortValue  < 0 ) )  ) ) 
                { 
                TCC2FENLANIX . SetLEDMicMuteColor ( (short) ( 0 ) ) ; 
                } 
            
            else 
                { 
                TCC2FENLANIX . SetLEDMicMuteColor ( (short) ( 0 ) ) ; 
                } 
            
        
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Switches the custom LED colour on by calling SetLEDCustomColorSwitch(1). CUSTOM_COLOR_ACTIVE_FB
/// is not set here; it follows once the device reports the change through
/// FENLANIX_LEDCUSTOMCOLORACTIVE.
/// </summary>
object CUSTOM_COLOR_ACTIVE_OnPush_6 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetLEDCustomColorSwitch ( (short) ( 1 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Switches the custom LED colour off by calling SetLEDCustomColorSwitch(0). As with the on
/// command, the feedback output waits for the device to report back.
/// </summary>
object CUSTOM_COLOR_INACTIVE_OnPush_7 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetLEDCustomColorSwitch ( (short) ( 0 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Flips the custom-colour state from the last value the device reported. If nothing has been
/// reported yet the output reads 0, so the first push sends 1. Two quick pushes before any report
/// arrives both send the same value.
/// </summary>
object CUSTOM_COLOR_TOGGLE_OnPush_8 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( CUSTOM_COLOR_ACTIVE_FB  .Value)  ) 
        { 
        TCC2FENLANIX . SetLEDCustomColorSwitch ( (short) ( 0 ) ) ; 
        } 
    
    else 
        { 
        TCC2FENLANIX . SetLEDCustomColorSwitch ( (short) ( 1 ) ) ; 
        } 
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends the identify command. IDENTIFY_FB is driven only by the library's gnDeviceIdentify value,
/// through FENLANIX_DEVICEIDENTIFY.
/// </summary>
object IDENTIFY_OnPush_9 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetIdentify ( ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Turns on elevation and azimuth tracking together while POSITION_TRACKING is high.
/// POSITION_TRACKING_FB is written only in this handler and the release handler, so it shows the
/// last command sent, not a state the device confirmed.
/// </summary>
object POSITION_TRACKING_OnPush_10 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    // Elevation is set first and azimuth second. Both calls use the same flag, so the two axes are
    // always switched on or off together.
    TCC2FENLANIX . SetElevationTracking ( (short) ( 1 ) ) ; 
    TCC2FENLANIX . SetAzimuthTracking ( (short) ( 1 ) ) ; 
    POSITION_TRACKING_FB . Value = (ushort) ( 1 ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// On release, turns both tracking axes off and clears POSITION_TRACKING_FB. Holding the input high
/// is what keeps tracking active.
/// </summary>
object POSITION_TRACKING_OnRelease_11 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetElevationTracking ( (short) ( 0 ) ) ; 
    TCC2FENLANIX . SetAzimuthTracking ( (short) ( 0 ) ) ; 
    POSITION_TRACKING_FB . Value = (ushort) ( 0 ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sets the priority zone active with SetPriorityZone(1). PRIORITY_ZONE_ACTIVE_FB changes only when
/// FENLANIX_AUDIOPRIORITYZONE reports it.
/// </summary>
object PRIORITY_ZONE_ACTIVE_OnPush_12 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetPriorityZone ( (short) ( 1 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sets the priority zone inactive with SetPriorityZone(0). The feedback output changes only once
/// the device reports the new state.
/// </summary>
object PRIORITY_ZONE_INACTIVE_OnPush_13 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetPriorityZone ( (short) ( 0 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Flips the priority zone using PRIORITY_ZONE_ACTIVE_FB. That output mirrors element 0 of the
/// library's gnAudioPriorityZone array. Before any report it reads 0, so the first push activates
/// the zone.
/// </summary>
object PRIORITY_ZONE_TOGGLE_OnPush_14 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( PRIORITY_ZONE_ACTIVE_FB  .Value)  ) 
        { 
        TCC2FENLANIX . SetPriorityZone ( (short) ( 0 ) ) ; 
        } 
    
    else 
        { 
        TCC2FENLANIX . SetPriorityZone ( (short) ( 1 ) ) ; 
        } 
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Every element of EXCLUSION_ZONE_ACTIVE shares this handler. The zone number is the 1-based array
/// index of the element that went high.
/// </summary>
object EXCLUSION_ZONE_ACTIVE_OnPush_15 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    ushort NZONE = 0;
    // GetLastModifiedArrayIndex returns the 1-based index of the element that fired. Pushing the
    // third input, join 19, gives NZONE 3, so SetExclusionZone(3, 1) is sent. The library receives
    // zone numbers 1 to 5, while it reports zones back in a 0-based array.
    NZONE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
    TCC2FENLANIX . SetExclusionZone ( (short) ( NZONE ) , (short) ( 1 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

object EXCLUSION_ZONE_INACTIVE_OnPush_16 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    ushort NZONE = 0;
    // Same lookup as the activate handler. Pushing the fifth input, join 26, gives NZONE 5, so
    // SetExclusionZone(5, 0) is sent.
    NZONE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
    TCC2FENLANIX . SetExclusionZone ( (short) ( NZONE ) , (short) ( 0 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Flips one exclusion zone based on its reported state. NZONE is 1-based, so it indexes
/// EXCLUSION_ZONE_ACTIVE_FB directly. That output is filled from gnExclusionZones[NZONE - 1].
/// </summary>
object EXCLUSION_ZONE_TOGGLE_OnPush_17 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    ushort NZONE = 0;
    NZONE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
    // For zone 2, this reads EXCLUSION_ZONE_ACTIVE_FB[2], which FENLANIX_AUDIOEXCLUSIONZONES set
    // from gnExclusionZones[1]. If that value is nonzero, 0 is sent; otherwise 1 is sent.
    if ( Functions.TestForTrue  ( EXCLUSION_ZONE_ACTIVE_FB [ NZONE]  .Value)  ) 
        { 
        TCC2FENLANIX . SetExclusionZone ( (short) ( NZONE ) , (short) ( 0 ) ) ; 
        } 
    
    else 
        { 
        TCC2FENLANIX . SetExclusionZone ( (short) ( NZONE ) , (short) ( 1 ) ) ; 
        } 
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends mute on with SetAudioMuteSwitch(1). The AUDIO_MUTE output is set only from the library's
/// gnAudioMute value.
/// </summary>
object AUDIO_MUTE_ON_OnPush_18 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetAudioMuteSwitch ( (short) ( 1 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends mute off with SetAudioMuteSwitch(0). AUDIO_MUTE follows once the device reports the
/// change.
/// </summary>
object AUDIO_MUTE_OFF_OnPush_19 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetAudioMuteSwitch ( (short) ( 0 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Flips mute using the AUDIO_MUTE output as the current state. A stale or unreported state makes
/// the flip go in the wrong direction. For example, if the output reads 0 before any report, the
/// push sends mute on.
/// </summary>
object AUDIO_MUTE_TOGGLE_OnPush_20 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( AUDIO_MUTE  .Value)  ) 
        { 
        TCC2FENLANIX . SetAudioMuteSwitch ( (short) ( 0 ) ) ; 
        } 
    
    else 
        { 
        TCC2FENLANIX . SetAudioMuteSwitch ( (short) ( 1 ) ) ; 
        } 
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Turns voice lift on with SetTruVoiceLiftSwitch(1). Its feedback is VOICELIFT_ACTIVE_FB, which
/// comes from gnAudioVoiceLift.
/// </summary>
object VOICELIFT_ACTIVE_OnPush_21 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetTruVoiceLiftSwitch ( (short) ( 1 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Turns voice lift off with SetTruVoiceLiftSwitch(0). The feedback output waits for the device to
/// report the change.
/// </summary>
object VOICELIFT_INACTIVE_OnPush_22 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetTruVoiceLiftSwitch ( (short) ( 0 ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Flips voice lift from the last reported VOICELIFT_ACTIVE_FB value. If that value is nonzero, 0
/// is sent; otherwise 1 is sent.
/// </summary>
object VOICELIFT_TOGGLE_OnPush_23 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( VOICELIFT_ACTIVE_FB  .Value)  ) 
        { 
        TCC2FENLANIX . SetTruVoiceLiftSwitch ( (short) ( 0 ) ) ; 
        } 
    
    else 
        { 
        TCC2FENLANIX . SetTruVoiceLiftSwitch ( (short) ( 1 ) ) ; 
        } 
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Selects the EQ preset, capped at 2. Values 0, 1 and 2 are sent unchanged, and any higher value
/// is sent as 2: 5 on the input sends 2. The value in effect comes back through
/// AUDIO_EQU_PRESET_FB.
/// </summary>
object AUDIO_EQU_PRESET_OnChange_24 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( AUDIO_EQU_PRESET  .UshortValue  >= 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( AUDIO_EQU_PRESET  .UshortValue  <= 2 ) ) ) )  ) 
        { 
        TCC2FENLANIX . SetAudioEqu ( (short) ( AUDIO_EQU_PRESET  .ShortValue ) ) ; 
        } 
    
    else 
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AUDIO_EQU_PRESET  .UshortValue  > 2 ) )  ) ) 
            { 
            TCC2FENLANIX . SetAudioEqu ( (short) ( 2 ) ) ; 
            } 
        
        else 
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AUDIO_EQU_PRESET  .UshortValue  < 0 ) )  ) ) 
                { 
                TCC2FENLANIX . SetAudioEqu ( (short) ( 0 ) ) ; 
                } 
            
            else 
                { 
                TCC2FENLANIX . SetAudioEqu ( (short) ( 0 ) ) ; 
                } 
            
        
    
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Turns on audio level tracking while the input is high. AUDIO_LEVEL_TRACKING_FB is written only
/// here and in the release handler, so it reflects the command, not a report from the device.
/// </summary>
object AUDIO_LEVEL_TRACKING_OnPush_25 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetAudioLevelTracking ( (short) ( 1 ) ) ; 
    AUDIO_LEVEL_TRACKING_FB . Value = (ushort) ( 1 ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// On release, stops level tracking and clears the feedback. Level values still arrive on
/// AUDIO_LEVELDB whenever the library raises its level event.
/// </summary>
object AUDIO_LEVEL_TRACKING_OnRelease_26 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetAudioLevelTracking ( (short) ( 0 ) ) ; 
    AUDIO_LEVEL_TRACKING_FB . Value = (ushort) ( 0 ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Sends the audio reset command. The handler takes no value and sets no output; any change in
/// state comes back through the audio feedback events.
/// </summary>
object AUDIO_RESET_OnPush_27 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . SetAudioReset ( ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Every EQ band input shares this handler. It sends the band's 1-based index and its level read as
/// a signed 16-bit value. For example, band 4 at analog 65526 sends SetAudioEQLevel(4, -10),
/// because ShortValue reads the raw value as signed.
/// </summary>
object AUDIO_EQ_LEVEL_OnChange_28 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    ushort GNLASTMODIFIEDARRAYINDEX = 0;
    GNLASTMODIFIEDARRAYINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
    TCC2FENLANIX . SetAudioEQLevel ( (short) ( GNLASTMODIFIEDARRAYINDEX ) , (short) ( AUDIO_EQ_LEVEL [ GNLASTMODIFIEDARRAYINDEX]  .ShortValue ) ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Forwards the text on PASS_THRU_IN to the library each time it changes. The string input holds up
/// to 256 characters.
/// </summary>
object PASS_THRU_IN_OnChange_29 ( Object __EventInfo__ )
{ 
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try 
    { 
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    TCC2FENLANIX . PassThru ( PASS_THRU_IN .ToString() ) ; 
    }
    
catch(Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(__SignalEventArg__); }
return this;

}

/// <summary>
/// Library event handlers read the data from fields on TCC2FENLANIX, not from E.
/// SplusSimplSharpDelegateThreadStartCode prepares a context for a callback arriving on the
/// library's thread. These handlers have try and finally but no catch, so an exception returns to
/// the code that raised the event.
/// </summary>
public void FENLANIX_SOCKETRECEIVE ( object __sender__, EventArgs E )
{ 
try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    { 
    // Copies the library's receive buffer into the 1024-character GSRECEIVEBUFFER, then publishes
    // that copy on PASS_THRU_OUT. Each event replaces the output text; nothing is appended. The
    // return still runs the finally block.
    GSRECEIVEBUFFER  . UpdateValue ( TCC2FENLANIX . gsReceiveBuffer  ) ; 
    PASS_THRU_OUT  . UpdateValue ( GSRECEIVEBUFFER  ) ; 
    return; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Mirrors the library's nCommunicating value onto ISCOMMUNICATING. FunctionMain also sets this
 /// output to 0 at startup.
 /// </summary>
 public void FENLANIX_SOCKETCOMMUNICATING ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    
    ISCOMMUNICATING  . Value = (ushort) ( TCC2FENLANIX . nCommunicating  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Publishes the device name string the library last stored. This handler and the ones after it
 /// each copy exactly one library field to one output.
 /// </summary>
 public void FENLANIX_DEVICENAME ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_NAME  . UpdateValue ( TCC2FENLANIX . gsDeviceName  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_DEVICELOCATION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_LOCATION  . UpdateValue ( TCC2FENLANIX . gsDeviceLocation  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Publishes the device position string. DEVICE_POSITION is a text output, unlike the beam angle
 /// outputs, which are analog.
 /// </summary>
 public void FENLANIX_DEVICEPOSITION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_POSITION  . UpdateValue ( TCC2FENLANIX . gsDevicePosition  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_DEVICEIDENTITYPRODUCT ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_IDENTITY_PRODUCT  . UpdateValue ( TCC2FENLANIX . gsDeviceIdentityProduct  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// The library's identity version string feeds DEVICE_FIRMWARE.
 /// </summary>
 public void FENLANIX_DEVICEIDENTITYVERSION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_FIRMWARE  . UpdateValue ( TCC2FENLANIX . gsDeviceIdentityVersion  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_DEVICEIDENTITYSERIAL ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    DEVICE_SERIAL_NUMBER  . UpdateValue ( TCC2FENLANIX . gsDeviceIdentitySerial  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Copies gnDeviceIdentify to IDENTIFY_FB, cast to an unsigned 16-bit analog-style value. Any
 /// nonzero value drives the digital output high.
 /// </summary>
 public void FENLANIX_DEVICEIDENTIFY ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    IDENTIFY_FB  . Value = (ushort) ( TCC2FENLANIX . gnDeviceIdentify  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Copies the library's output level, gnAudioOut1LevelDb, to AUDIO_LEVELDB. The value is cast to
 /// ushort to fit the analog join.
 /// </summary>
 public void FENLANIX_AUDIOOUT1LEVELDB ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    AUDIO_LEVELDB  . Value = (ushort) ( TCC2FENLANIX . gnAudioOut1LevelDb  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// AUDIO_MUTE is the only source that AUDIO_MUTE_TOGGLE_OnPush_20 consults, so this copy is what
 /// makes that toggle work correctly.
 /// </summary>
 public void FENLANIX_AUDIOMUTESWITCH ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    AUDIO_MUTE  . Value = (ushort) ( TCC2FENLANIX . gnAudioMute  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_AUDIOEQUPRESET ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    AUDIO_EQU_PRESET_FB  . Value = (ushort) ( TCC2FENLANIX . gnAudioEquPreset  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Maps the library's 0-based EQ array onto the 1-based feedback array: gnAudioEQCustom[0] goes to
 /// join 19 (index 1), and gnAudioEQCustom[6] goes to join 25 (index 7). All seven bands are
 /// rewritten on every event, whichever band changed.
 /// </summary>
 public void FENLANIX_AUDIOEQULEVELS ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    { 
    AUDIO_EQ_LEVEL_FB [ 1]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 0] ) ; 
    AUDIO_EQ_LEVEL_FB [ 2]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 1] ) ; 
    AUDIO_EQ_LEVEL_FB [ 3]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 2] ) ; 
    AUDIO_EQ_LEVEL_FB [ 4]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 3] ) ; 
    AUDIO_EQ_LEVEL_FB [ 5]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 4] ) ; 
    AUDIO_EQ_LEVEL_FB [ 6]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 5] ) ; 
    AUDIO_EQ_LEVEL_FB [ 7]  . Value = (ushort) ( TCC2FENLANIX . gnAudioEQCustom [ 6] ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_AUDIOSOURCEDETECTION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    AUDIO_SOURCE_DETECTION  . UpdateValue ( TCC2FENLANIX . gsAudioSourceDetection  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_AUDIOATTENUATION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    AUDIO_ATTENUATION  . Value = (ushort) ( TCC2FENLANIX . gnAudioAttenuation  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Copies all five exclusion-zone flags. gnExclusionZones[0] lands on EXCLUSION_ZONE_ACTIVE_FB[1]
 /// (join 8), and gnExclusionZones[4] lands on index 5 (join 12). The zone toggle handler reads
 /// these outputs.
 /// </summary>
 public void FENLANIX_AUDIOEXCLUSIONZONES ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    { 
    EXCLUSION_ZONE_ACTIVE_FB [ 1]  . Value = (ushort) ( TCC2FENLANIX . gnExclusionZones [ 0] ) ; 
    EXCLUSION_ZONE_ACTIVE_FB [ 2]  . Value = (ushort) ( TCC2FENLANIX . gnExclusionZones [ 1] ) ; 
    EXCLUSION_ZONE_ACTIVE_FB [ 3]  . Value = (ushort) ( TCC2FENLANIX . gnExclusionZones [ 2] ) ; 
    EXCLUSION_ZONE_ACTIVE_FB [ 4]  . Value = (ushort) ( TCC2FENLANIX . gnExclusionZones [ 3] ) ; 
    EXCLUSION_ZONE_ACTIVE_FB [ 5]  . Value = (ushort) ( TCC2FENLANIX . gnExclusionZones [ 4] ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Only element 0 of gnAudioPriorityZone is used. It drives the single PRIORITY_ZONE_ACTIVE_FB
 /// output that the priority toggle reads.
 /// </summary>
 public void FENLANIX_AUDIOPRIORITYZONE ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    PRIORITY_ZONE_ACTIVE_FB  . Value = (ushort) ( TCC2FENLANIX . gnAudioPriorityZone [ 0] ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_AUDIOVOICELIFT ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    VOICELIFT_ACTIVE_FB  . Value = (ushort) ( TCC2FENLANIX . gnAudioVoiceLift  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Copies the beam elevation value to BEAM_ELEVATION, cast to ushort for the analog join.
 /// </summary>
 public void FENLANIX_BEAMELEVATION ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    BEAM_ELEVATION  . Value = (ushort) ( TCC2FENLANIX . gnBeamElevation  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Copies the beam azimuth value to BEAM_AZIMUTH, cast to ushort for the analog join.
 /// </summary>
 public void FENLANIX_BEAMAZIMUTH ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    BEAM_AZIMUTH  . Value = (ushort) ( TCC2FENLANIX . gnBeamAzimuth  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_LEDBRIGHTNESS ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    LED_BRIGHTNESS_FB  . Value = (ushort) ( TCC2FENLANIX . gnLEDBrightness  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// CUSTOM_COLOR_ACTIVE_FB is what CUSTOM_COLOR_TOGGLE_OnPush_8 reads to decide the direction of
 /// its flip.
 /// </summary>
 public void FENLANIX_LEDCUSTOMCOLORACTIVE ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    CUSTOM_COLOR_ACTIVE_FB  . Value = (ushort) ( TCC2FENLANIX . gnLEDCustomColorActive  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_LEDCUSTOMCOLOR ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    LED_CUSTOM_COLOR_FB  . Value = (ushort) ( TCC2FENLANIX . gnLEDCustomColor  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 public void FENLANIX_LEDMICONCOLOR ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    LED_MIC_ON_COLOR_FB  . Value = (ushort) ( TCC2FENLANIX . gnLEDMicOnColor  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// The mute colour reported by the library lands on LED_MIC_ACTIVE_COLOR_FB, join 6.
 /// </summary>
 public void FENLANIX_LEDMICMUTECOLOR ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    LED_MIC_ACTIVE_COLOR_FB  . Value = (ushort) ( TCC2FENLANIX . gnLEDMicMuteColor  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 /// <summary>
 /// Publishes the library's OSCError text on ERRORS. Each event replaces the previous text.
 /// </summary>
 public void FENLANIX_OSCERROR ( object __sender__, EventArgs E )
 { 
 try { SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    {
    ERRORS  . UpdateValue ( TCC2FENLANIX . OSCError  ) ; 
    } 
    
    
}
    
finally { ObjectFinallyHandler(); } 
}
 
/// <summary>
/// Startup sequence. It waits for framework initialisation, pauses for 50 Delay units, and then
/// subscribes to the library events through INIT. That order matters because INIT dereferences
/// TCC2FENLANIX, which LogosSimplSharpInitialize creates. After subscribing, it clears the process
/// flag and the communicating output.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
        { SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        // Blocks until the framework finishes initialising. Subscribing before then could use
        // TCC2FENLANIX while it is still null.
        WaitForInitializationComplete ( ) ; 
        Functions.Delay (  (int) ( 50 ) ) ; 
        INIT (  __context__  ) ; 
        GNPROCESSBUFFER = (ushort) ( 0 ) ; 
        // Starts ISCOMMUNICATING at 0. After this, only FENLANIX_SOCKETCOMMUNICATING changes it.
        ISCOMMUNICATING  . Value = (ushort) ( 0 ) ; 
        
        }
        
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
  
  /// <summary>
  /// Builds every signal object and registers it under its join number in the framework's lists,
  /// then attaches the input handlers. Each array loop stores element i+1, because InOutArray is
  /// 1-based, under join base+i. For example, AUDIO_EQ_LEVEL[1] is join 6 and AUDIO_EQ_LEVEL[7] is
  /// join 12.
  /// </summary>
  public override void LogosSplusInitialize()
  {
    // Sets up socket info for this module, and uses it to set
    // InitialParametersClass.ResolveHostName.
    SocketInfo __socketinfo__ = new SocketInfo( 1, this );
    InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Both module buffers are ASCII strings with a capacity of 1024 characters.
    GSRECEIVEBUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1024, this );
    GSSENDBUFFER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1024, this );
    
    TCP_CONNECT = new Crestron.Logos.SplusObjects.DigitalInput( TCP_CONNECT__DigitalInput__, this );
    m_DigitalInputList.Add( TCP_CONNECT__DigitalInput__, TCP_CONNECT );
    
    IDENTIFY = new Crestron.Logos.SplusObjects.DigitalInput( IDENTIFY__DigitalInput__, this );
    m_DigitalInputList.Add( IDENTIFY__DigitalInput__, IDENTIFY );
    
    POSITION_TRACKING = new Crestron.Logos.SplusObjects.DigitalInput( POSITION_TRACKING__DigitalInput__, this );
    m_DigitalInputList.Add( POSITION_TRACKING__DigitalInput__, POSITION_TRACKING );
    
    PRIORITY_ZONE_ACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( PRIORITY_ZONE_ACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( PRIORITY_ZONE_ACTIVE__DigitalInput__, PRIORITY_ZONE_ACTIVE );
    
    PRIORITY_ZONE_INACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( PRIORITY_ZONE_INACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( PRIORITY_ZONE_INACTIVE__DigitalInput__, PRIORITY_ZONE_INACTIVE );
    
    PRIORITY_ZONE_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( PRIORITY_ZONE_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( PRIORITY_ZONE_TOGGLE__DigitalInput__, PRIORITY_ZONE_TOGGLE );
    
    CUSTOM_COLOR_ACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( CUSTOM_COLOR_ACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( CUSTOM_COLOR_ACTIVE__DigitalInput__, CUSTOM_COLOR_ACTIVE );
    
    CUSTOM_COLOR_INACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( CUSTOM_COLOR_INACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( CUSTOM_COLOR_INACTIVE__DigitalInput__, CUSTOM_COLOR_INACTIVE );
    
    CUSTOM_COLOR_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( CUSTOM_COLOR_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( CUSTOM_COLOR_TOGGLE__DigitalInput__, CUSTOM_COLOR_TOGGLE );
    
    AUDIO_LEVEL_TRACKING = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_LEVEL_TRACKING__DigitalInput__, this );
    m_DigitalInputList.Add( AUDIO_LEVEL_TRACKING__DigitalInput__, AUDIO_LEVEL_TRACKING );
    
    AUDIO_MUTE_ON = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MUTE_ON__DigitalInput__, this );
    m_DigitalInputList.Add( AUDIO_MUTE_ON__DigitalInput__, AUDIO_MUTE_ON );
    
    AUDIO_MUTE_OFF = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MUTE_OFF__DigitalInput__, this );
    m_DigitalInputList.Add( AUDIO_MUTE_OFF__DigitalInput__, AUDIO_MUTE_OFF );
    
    AUDIO_MUTE_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_MUTE_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( AUDIO_MUTE_TOGGLE__DigitalInput__, AUDIO_MUTE_TOGGLE );
    
    AUDIO_RESET = new Crestron.Logos.SplusObjects.DigitalInput( AUDIO_RESET__DigitalInput__, this );
    m_DigitalInputList.Add( AUDIO_RESET__DigitalInput__, AUDIO_RESET );
    
    VOICELIFT_ACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( VOICELIFT_ACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( VOICELIFT_ACTIVE__DigitalInput__, VOICELIFT_ACTIVE );
    
    VOICELIFT_INACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( VOICELIFT_INACTIVE__DigitalInput__, this );
    m_DigitalInputList.Add( VOICELIFT_INACTIVE__DigitalInput__, VOICELIFT_INACTIVE );
    
    VOICELIFT_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( VOICELIFT_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( VOICELIFT_TOGGLE__DigitalInput__, VOICELIFT_TOGGLE );
    
    // Each array input also receives its base join (17 here), along with its own join. Outputs are
    // built without a base.
    EXCLUSION_ZONE_ACTIVE = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        EXCLUSION_ZONE_ACTIVE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( EXCLUSION_ZONE_ACTIVE__DigitalInput__ + i, EXCLUSION_ZONE_ACTIVE__DigitalInput__, this );
        m_DigitalInputList.Add( EXCLUSION_ZONE_ACTIVE__DigitalInput__ + i, EXCLUSION_ZONE_ACTIVE[i+1] );
    }
    
    EXCLUSION_ZONE_INACTIVE = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        EXCLUSION_ZONE_INACTIVE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( EXCLUSION_ZONE_INACTIVE__DigitalInput__ + i, EXCLUSION_ZONE_INACTIVE__DigitalInput__, this );
        m_DigitalInputList.Add( EXCLUSION_ZONE_INACTIVE__DigitalInput__ + i, EXCLUSION_ZONE_INACTIVE[i+1] );
    }
    
    EXCLUSION_ZONE_TOGGLE = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        EXCLUSION_ZONE_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( EXCLUSION_ZONE_TOGGLE__DigitalInput__ + i, EXCLUSION_ZONE_TOGGLE__DigitalInput__, this );
        m_DigitalInputList.Add( EXCLUSION_ZONE_TOGGLE__DigitalInput__ + i, EXCLUSION_ZONE_TOGGLE[i+1] );
    }
    
    ISCOMMUNICATING = new Crestron.Logos.SplusObjects.DigitalOutput( ISCOMMUNICATING__DigitalOutput__, this );
    m_DigitalOutputList.Add( ISCOMMUNICATING__DigitalOutput__, ISCOMMUNICATING );
    
    IDENTIFY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( IDENTIFY_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( IDENTIFY_FB__DigitalOutput__, IDENTIFY_FB );
    
    POSITION_TRACKING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( POSITION_TRACKING_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( POSITION_TRACKING_FB__DigitalOutput__, POSITION_TRACKING_FB );
    
    PRIORITY_ZONE_ACTIVE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( PRIORITY_ZONE_ACTIVE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( PRIORITY_ZONE_ACTIVE_FB__DigitalOutput__, PRIORITY_ZONE_ACTIVE_FB );
    
    CUSTOM_COLOR_ACTIVE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CUSTOM_COLOR_ACTIVE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( CUSTOM_COLOR_ACTIVE_FB__DigitalOutput__, CUSTOM_COLOR_ACTIVE_FB );
    
    AUDIO_LEVEL_TRACKING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIO_LEVEL_TRACKING_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUDIO_LEVEL_TRACKING_FB__DigitalOutput__, AUDIO_LEVEL_TRACKING_FB );
    
    AUDIO_MUTE = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIO_MUTE__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUDIO_MUTE__DigitalOutput__, AUDIO_MUTE );
    
    VOICELIFT_ACTIVE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( VOICELIFT_ACTIVE_FB__DigitalOutput__, this );
    m_DigitalOutputList.Add( VOICELIFT_ACTIVE_FB__DigitalOutput__, VOICELIFT_ACTIVE_FB );
    
    EXCLUSION_ZONE_ACTIVE_FB = new InOutArray<DigitalOutput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        EXCLUSION_ZONE_ACTIVE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( EXCLUSION_ZONE_ACTIVE_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( EXCLUSION_ZONE_ACTIVE_FB__DigitalOutput__ + i, EXCLUSION_ZONE_ACTIVE_FB[i+1] );
    }
    
    LED_BRIGHTNESS = new Crestron.Logos.SplusObjects.AnalogInput( LED_BRIGHTNESS__AnalogSerialInput__, this );
    m_AnalogInputList.Add( LED_BRIGHTNESS__AnalogSerialInput__, LED_BRIGHTNESS );
    
    LED_CUSTOM_COLOR = new Crestron.Logos.SplusObjects.AnalogInput( LED_CUSTOM_COLOR__AnalogSerialInput__, this );
    m_AnalogInputList.Add( LED_CUSTOM_COLOR__AnalogSerialInput__, LED_CUSTOM_COLOR );
    
    LED_MIC_ON_COLOR = new Crestron.Logos.SplusObjects.AnalogInput( LED_MIC_ON_COLOR__AnalogSerialInput__, this );
    m_AnalogInputList.Add( LED_MIC_ON_COLOR__AnalogSerialInput__, LED_MIC_ON_COLOR );
    
    LED_MIC_MUTE_COLOR = new Crestron.Logos.SplusObjects.AnalogInput( LED_MIC_MUTE_COLOR__AnalogSerialInput__, this );
    m_AnalogInputList.Add( LED_MIC_MUTE_COLOR__AnalogSerialInput__, LED_MIC_MUTE_COLOR );
    
    AUDIO_EQU_PRESET = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_EQU_PRESET__AnalogSerialInput__, this );
    m_AnalogInputList.Add( AUDIO_EQU_PRESET__AnalogSerialInput__, AUDIO_EQU_PRESET );
    
    // Seven EQ band inputs, joins 6 to 12. The length of 7 must match the seven hard-coded
    // assignments in FENLANIX_AUDIOEQULEVELS.
    AUDIO_EQ_LEVEL = new InOutArray<AnalogInput>( 7, this );
    for( uint i = 0; i < 7; i++ )
    {
        AUDIO_EQ_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_EQ_LEVEL__AnalogSerialInput__ + i, AUDIO_EQ_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AUDIO_EQ_LEVEL__AnalogSerialInput__ + i, AUDIO_EQ_LEVEL[i+1] );
    }
    
    AUDIO_LEVELDB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_LEVELDB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_LEVELDB__AnalogSerialOutput__, AUDIO_LEVELDB );
    
    BEAM_ELEVATION = new Crestron.Logos.SplusObjects.AnalogOutput( BEAM_ELEVATION__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( BEAM_ELEVATION__AnalogSerialOutput__, BEAM_ELEVATION );
    
    BEAM_AZIMUTH = new Crestron.Logos.SplusObjects.AnalogOutput( BEAM_AZIMUTH__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( BEAM_AZIMUTH__AnalogSerialOutput__, BEAM_AZIMUTH );
    
    LED_BRIGHTNESS_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LED_BRIGHTNESS_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( LED_BRIGHTNESS_FB__AnalogSerialOutput__, LED_BRIGHTNESS_FB );
    
    LED_CUSTOM_COLOR_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LED_CUSTOM_COLOR_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( LED_CUSTOM_COLOR_FB__AnalogSerialOutput__, LED_CUSTOM_COLOR_FB );
    
    LED_MIC_ON_COLOR_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LED_MIC_ON_COLOR_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( LED_MIC_ON_COLOR_FB__AnalogSerialOutput__, LED_MIC_ON_COLOR_FB );
    
    LED_MIC_ACTIVE_COLOR_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LED_MIC_ACTIVE_COLOR_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( LED_MIC_ACTIVE_COLOR_FB__AnalogSerialOutput__, LED_MIC_ACTIVE_COLOR_FB );
    
    AUDIO_ATTENUATION = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_ATTENUATION__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_ATTENUATION__AnalogSerialOutput__, AUDIO_ATTENUATION );
    
    AUDIO_EQU_PRESET_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_EQU_PRESET_FB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUDIO_EQU_PRESET_FB__AnalogSerialOutput__, AUDIO_EQU_PRESET_FB );
    
    AUDIO_EQ_LEVEL_FB = new InOutArray<AnalogOutput>( 7, this );
    for( uint i = 0; i < 7; i++ )
    {
        AUDIO_EQ_LEVEL_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_EQ_LEVEL_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( AUDIO_EQ_LEVEL_FB__AnalogSerialOutput__ + i, AUDIO_EQ_LEVEL_FB[i+1] );
    }
    
    // The pass-through input accepts up to 256 characters per change.
    PASS_THRU_IN = new Crestron.Logos.SplusObjects.StringInput( PASS_THRU_IN__AnalogSerialInput__, 256, this );
    m_StringInputList.Add( PASS_THRU_IN__AnalogSerialInput__, PASS_THRU_IN );
    
    DEVICE_NAME = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_NAME__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_NAME__AnalogSerialOutput__, DEVICE_NAME );
    
    DEVICE_LOCATION = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_LOCATION__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_LOCATION__AnalogSerialOutput__, DEVICE_LOCATION );
    
    DEVICE_POSITION = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_POSITION__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_POSITION__AnalogSerialOutput__, DEVICE_POSITION );
    
    DEVICE_IDENTITY_PRODUCT = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__, DEVICE_IDENTITY_PRODUCT );
    
    DEVICE_SERIAL_NUMBER = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_SERIAL_NUMBER__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_SERIAL_NUMBER__AnalogSerialOutput__, DEVICE_SERIAL_NUMBER );
    
    DEVICE_FIRMWARE = new Crestron.Logos.SplusObjects.StringOutput( DEVICE_FIRMWARE__AnalogSerialOutput__, this );
    m_StringOutputList.Add( DEVICE_FIRMWARE__AnalogSerialOutput__, DEVICE_FIRMWARE );
    
    AUDIO_SOURCE_DETECTION = new Crestron.Logos.SplusObjects.StringOutput( AUDIO_SOURCE_DETECTION__AnalogSerialOutput__, this );
    m_StringOutputList.Add( AUDIO_SOURCE_DETECTION__AnalogSerialOutput__, AUDIO_SOURCE_DETECTION );
    
    WARNINGS = new Crestron.Logos.SplusObjects.StringOutput( WARNINGS__AnalogSerialOutput__, this );
    m_StringOutputList.Add( WARNINGS__AnalogSerialOutput__, WARNINGS );
    
    ERRORS = new Crestron.Logos.SplusObjects.StringOutput( ERRORS__AnalogSerialOutput__, this );
    m_StringOutputList.Add( ERRORS__AnalogSerialOutput__, ERRORS );
    
    PASS_THRU_OUT = new Crestron.Logos.SplusObjects.StringOutput( PASS_THRU_OUT__AnalogSerialOutput__, this );
    m_StringOutputList.Add( PASS_THRU_OUT__AnalogSerialOutput__, PASS_THRU_OUT );
    
    IPPORT = new Crestron.Logos.SplusObjects.UShortParameter( IPPORT__Parameter__, this );
    m_ParameterList.Add( IPPORT__Parameter__, IPPORT );
    
    IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
    m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
    
    
    // TCP_CONNECT gets both edges: push connects and release disconnects. Most other digital
    // inputs react only to push.
    TCP_CONNECT.OnDigitalPush.Add( new InputChangeHandlerWrapper( TCP_CONNECT_OnPush_0, false ) );
    TCP_CONNECT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TCP_CONNECT_OnRelease_1, false ) );
    LED_BRIGHTNESS.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_BRIGHTNESS_OnChange_2, false ) );
    LED_CUSTOM_COLOR.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_CUSTOM_COLOR_OnChange_3, false ) );
    LED_MIC_ON_COLOR.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_MIC_ON_COLOR_OnChange_4, false ) );
    LED_MIC_MUTE_COLOR.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_MIC_MUTE_COLOR_OnChange_5, false ) );
    CUSTOM_COLOR_ACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUSTOM_COLOR_ACTIVE_OnPush_6, false ) );
    CUSTOM_COLOR_INACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUSTOM_COLOR_INACTIVE_OnPush_7, false ) );
    CUSTOM_COLOR_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUSTOM_COLOR_TOGGLE_OnPush_8, false ) );
    IDENTIFY.OnDigitalPush.Add( new InputChangeHandlerWrapper( IDENTIFY_OnPush_9, false ) );
    POSITION_TRACKING.OnDigitalPush.Add( new InputChangeHandlerWrapper( POSITION_TRACKING_OnPush_10, false ) );
    POSITION_TRACKING.OnDigitalRelease.Add( new InputChangeHandlerWrapper( POSITION_TRACKING_OnRelease_11, false ) );
    PRIORITY_ZONE_ACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRIORITY_ZONE_ACTIVE_OnPush_12, false ) );
    PRIORITY_ZONE_INACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRIORITY_ZONE_INACTIVE_OnPush_13, false ) );
    PRIORITY_ZONE_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRIORITY_ZONE_TOGGLE_OnPush_14, false ) );
    // All five elements of each exclusion array share one handler. The handler tells them apart
    // with GetLastModifiedArrayIndex, so adding elements needs no new handlers, only a larger loop
    // and array.
    for( uint i = 0; i < 5; i++ )
        EXCLUSION_ZONE_ACTIVE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( EXCLUSION_ZONE_ACTIVE_OnPush_15, false ) );
    
    for( uint i = 0; i < 5; i++ )
        EXCLUSION_ZONE_INACTIVE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( EXCLUSION_ZONE_INACTIVE_OnPush_16, false ) );
    
    for( uint i = 0; i < 5; i++ )
        EXCLUSION_ZONE_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( EXCLUSION_ZONE_TOGGLE_OnPush_17, false ) );
    
    AUDIO_MUTE_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MUTE_ON_OnPush_18, false ) );
    AUDIO_MUTE_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MUTE_OFF_OnPush_19, false ) );
    AUDIO_MUTE_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_MUTE_TOGGLE_OnPush_20, false ) );
    VOICELIFT_ACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( VOICELIFT_ACTIVE_OnPush_21, false ) );
    VOICELIFT_INACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( VOICELIFT_INACTIVE_OnPush_22, false ) );
    VOICELIFT_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( VOICELIFT_TOGGLE_OnPush_23, false ) );
    AUDIO_EQU_PRESET.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIO_EQU_PRESET_OnChange_24, false ) );
    AUDIO_LEVEL_TRACKING.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_LEVEL_TRACKING_OnPush_25, false ) );
    AUDIO_LEVEL_TRACKING.OnDigitalRelease.Add( new InputChangeHandlerWrapper( AUDIO_LEVEL_TRACKING_OnRelease_26, false ) );
    AUDIO_RESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIO_RESET_OnPush_27, false ) );
    // All seven EQ band inputs share AUDIO_EQ_LEVEL_OnChange_28, which sends the index of
    // whichever band changed.
    for( uint i = 0; i < 7; i++ )
        AUDIO_EQ_LEVEL[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIO_EQ_LEVEL_OnChange_28, false ) );
    
    PASS_THRU_IN.OnSerialChange.Add( new InputChangeHandlerWrapper( PASS_THRU_IN_OnChange_29, false ) );
    
    // SplusNVRAM declares no members, so this registers an empty non-volatile structure. That
    // structure is then handed to the framework through NVRAM.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
  }
  
  /// <summary>
  /// Creates the library instance after LogosSplusInitialize. FunctionMain's INIT depends on it,
  /// and so does every input handler.
  /// </summary>
  public override void LogosSimplSharpInitialize()
  {
    
    TCC2FENLANIX  = new MidaRix.MidaRixClass();
  }
  
  public UserModuleClass_MIDARIX_TCP_1_01_00 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
  
  /// <summary>
  /// Returns 1 for null and 0 otherwise, so S+ code can test the result as an integer.
  /// </summary>
  public int IsNull( object obj )
  {
    return ( obj == null ) ? 1 : 0;
  }
  
  /// <summary>
  /// Static, so all instances of the module share this lock. INIT uses it around each event
  /// subscription.
  /// </summary>
  static CCriticalSection g_criticalSection = new CCriticalSection();
  
  [SplusStructAttribute(-1, true, false)]
  public class SplusNVRAM : SplusStructureBase
  {
  
    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
  }
  
  
  /// <summary>
  /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. Wait returns 0 when
  /// the timeout expires before the event is set.
  /// </summary>
  public class __CEvent__ : CEvent
  {
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    
    public int Reset() { return base.Reset() ? 1 : 0; }
    
    public int Set() { return base.Set() ? 1 : 0; }
    
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
  }
  
  /// <summary>
  /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of bool, for integer tests in S+.
  /// </summary>
  public class __CMutex__ : CMutex
  {
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    
    public void ReleaseMutex() { base.ReleaseMutex();  }
    
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
  }
  
  
}
}
