/*
 * Keeps a TCP connection to a device that exchanges one JSON object per line, stores the state the
 * device reports in public fields and raises an event after each update. Init starts a retry timer
 * that rebuilds the TCPClient and connects. Once the socket reports connected, SetSubscriptions
 * starts a 30 s setup timer, and its second tick starts a 1 s poll timer that sends identity
 * queries and subscription requests, one per tick. Incoming bytes pass through recieveCallBack,
 * which decodes them, splits them into lines and hands each line to ProcessFeedback, which
 * dispatches on the top-level key. SendData adds CRLF to every outgoing command and counts the
 * sends made since the last received line; that counter drives the nCommunicating flag and the
 * setup cycle. The Set methods build commands from the caller's values and leave the public state
 * fields to be updated by the device's replies.
 */
using System;
using Crestron.SimplSharp.CrestronSockets;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Crestron.SimplSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq; 

namespace MidaRix
{
    public class MidaRixClass
    {
        #region Declarations        
        /// <summary>
        /// Passed as the buffer size of every TCPClient that InitialzeTCP creates, so one read can
        /// hand recieveCallBack at most this many bytes.
        /// </summary>
        private const ushort gnBufferSize   = 64000;
        /// <summary>
        /// These are compared with SocketGetStatus, which holds the SocketStatus enum cast to
        /// ushort, so each constant must equal the numeric value of the matching enum member for
        /// the comparisons in SocketStatusChange and SendData to hold.
        /// </summary>
        private const ushort ETH_STATUS_NO_CONNECT                      = 0;
        private const ushort ETH_STATUS_WAITING                         = 1;
        private const ushort ETH_STATUS_CONNECTED                       = 2;
        private const ushort ETH_STATUS_CONNECTION_FAILED               = 3;
        private const ushort ETH_STATUS_CONNECTION_BROKEN_REMOTELY      = 4;
        private const ushort ETH_STATUS_CONNECTION_BROKEN_LOCALLY       = 5;
        private const ushort ETH_STATUS_DNS_LOOKUP                      = 6;
        private const ushort ETH_STATUS_DNS_LOOKUP_FAILED               = 7;
        private const ushort ETH_STATUS_DNS_LOOKUP_RESOLVED             = 8;
        private const ushort ETH_STATUS_CABLE_UNPLUGGED                 = 9;
        private const ushort ETH_STATUS_SOCKET_DOES_NOT_EXIST           = 10;

        /// <summary>
        /// FEEDBACK EVENTS
        /// </summary>
        public event EventHandler CustomSocketReceive;
        /// <summary>
        /// Events carry no data: a handler reads the matching public field after the event. The
        /// delegates are invoked directly, so an event with no subscriber throws when raised, and
        /// the catch of the raising method logs it and skips the rest of that method.
        /// </summary>
        public event EventHandler CustomSocketCommunicating;
        public event EventHandler CustomSocketDeviceName;
        public event EventHandler CustomSocketDeviceIdentityProduct;
        public event EventHandler CustomSocketDeviceIdentityVersion;
        public event EventHandler CustomSocketDeviceIdentitySerial;
        public event EventHandler CustomSocketDeviceLocation;
        public event EventHandler CustomSocketDevicePosition;
        public event EventHandler CustomSocketDeviceIdentify;
        public event EventHandler CustomSocketAudioOutLevelDb;
        public event EventHandler CustomSocketAudioEquPreset;
        public event EventHandler CustomSocketAudioAttenutation;
        public event EventHandler CustomSocketAudioSourceDetection;
        public event EventHandler CustomSocketAudioMute;
        public event EventHandler CustomSocketAudioEQLevels;
        public event EventHandler CustomSocketAudioExclusionZones;
        public event EventHandler CustomSocketAudioVoiceLift;
        public event EventHandler CustomSocketAudioPriorityZone;
        public event EventHandler CustomSocketBeamElevation;
        public event EventHandler CustomSocketBeamAzimuth;
        public event EventHandler CustomSocketLEDBrightness;
        public event EventHandler CustomSocketLEDCustomColor;
        public event EventHandler CustomSocketLEDCustomColorActive;
        public event EventHandler CustomSocketLEDMicOnColor;
        public event EventHandler CustomSocketLEDMicMuteColor;
        public event EventHandler CustomSocketOSCError;

        /// <summary>
        /// Replaced on every tick of the retry timer; the previous instance is disposed first.
        /// </summary>
        private TCPClient client;
        /// <summary>
        /// Connection target. Init sets it and InitialzeTCP reads it on each retry.
        /// </summary>
        private string gsIPAddress;
        private ushort gnPort;
        
        /// <summary>
        /// Number of SendData calls since the last received line longer than two characters.
        /// recieveCallBack resets it to 0. SendData reports not-communicating once it passes 10,
        /// and SetupData holds its cycle at step 1 while it is above 5.
        /// </summary>
        private ushort gnSendDataCounter = 0;         
        private string[] stringSeparators = new string[] { "\r\n", "\n\n" };

        /// <summary>
        /// Holds the line being handled, with CR and LF removed, for the length of one
        /// ProcessFeedback call, and is emptied afterwards.
        /// </summary>
        public string gsReceiveBuffer;
        /// <summary>
        /// The text after the last line ending received so far, and the bytes of a character that
        /// a read cut in two. The next read completes them.
        /// </summary>
        private string gsPartialLine = "";
        /// <summary>
        /// Stateful UTF-8 decoder shared by all reads on the current socket, which lets a
        /// multi-byte character split across two reads decode correctly. SocketStatusChange resets
        /// it on each new connection.
        /// </summary>
        private Decoder gRXDecoder = Encoding.UTF8.GetDecoder();
        /// <summary>
        /// Last socket status as a number. SendData writes to the socket only while it equals
        /// ETH_STATUS_CONNECTED.
        /// </summary>
        public ushort SocketGetStatus;

        public short gnCounter = 0;
        
        public CTimer Initialize;
		public CTimer KeepAlive;
        /// <summary>
        /// Retry timer: first InitialzeTCP call after 5 s, then every 10 s. Init and the
        /// lost-connection statuses recreate it, and a connected status disposes it.
        /// </summary>
        public CTimer InitTCPConnection;
        /// <summary>
        /// Setup timer that drives SetupData every 30 s, recreated by SetSubscriptions.
        /// </summary>
        public CTimer tMainSetup;     
        /// <summary>
        /// Poll timer that drives PollData every 1 s. ReSyncVaules creates it and PollData disposes
        /// it at step 30.
        /// </summary>
        public CTimer tPollDevice;

        /// <summary>
        /// Has eight slots so that channel numbers 1 to 7 index it directly.
        /// </summary>
        private short[] gnAudioEQLevels = new short[8]; //array used for converting EQ data

        /// <summary>
        /// Pieces from the latest split of the receive text. The last piece is moved into
        /// gsPartialLine before the loop runs.
        /// </summary>
        private string[] lines;
        /// <summary>
        /// Current PollData step. Steps 1 to 24 send a command, 25 to 29 do nothing and 30 wraps to
        /// 0.
        /// </summary>
        private ushort gnPollDataCycle;
        /// <summary>
        /// Current SetupData step, counted 1 to 60 and wrapping at 60.
        /// </summary>
        private ushort gnSetupDataCycle;
        /// <summary>
        /// Line terminator that SendData appends to every outgoing command.
        /// </summary>
        private string CRLF = "\r\n";

        /// <summary>
        /// Get commands name a path with a null value to request it once. The Sub commands below
        /// wrap a path in osc.state.subscribe with a "#" lifetime entry, and the Disable variants
        /// send the same path with "#":{"cancel":true} instead.
        /// </summary>
        private string cmdGetDeviceIdentityProduct = @"{""device"":{""identity"":{""product"":null}}}";
        private string cmdGetDeviceIdentityVersion = @"{""device"":{""identity"":{""version"":null}}}";
        private string cmdGetDeviceIdentitySerial = @"{""device"":{""identity"":{""serial"":null}}}";
        /// <summary>
        /// Subscription requests are re-sent by the poll cycle and again by ProcessFeedback when
        /// the device answers with code 310 for that path.
        /// </summary>
        private string cmdSubDeviceName = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""name"":null}}]}}}";
        private string cmdSubDeviceLocation = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""location"":null}}]}}}";
        private string cmdSubDevicePosition = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""position"":null}}]}}}";
        private string cmdSubDeviceVisual = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""identification"":{""visual"":null}}}]}}}";
        /// <summary>
        /// Sets visual identification to true. There is no command that sets it to false.
        /// </summary>
        private string cmdSetIdentifyMode = @"{""device"":{""identification"":{""visual"":true}}}";
        private string cmdSubAudioLevelDb = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""m"":{""in1"":{""peak"":null}}}]}}}";
        /// <summary>
        /// Sent by SetAudioLevelTracking(0) to cancel the peak subscription that cmdSubAudioLevelDb
        /// opens.
        /// </summary>
        private string cmdSubAudioLevelDbDisable = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""cancel"":true},""m"":{""in1"":{""peak"":null}}}]}}}";
        private string cmdSubAudioEquPreset = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""equalizer"":{""preset"":null}}}]}}}";
        private string cmdSubAudioAttenuation = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""out1"":{""attenuation"":null}}}]}}}";
        private string cmdSubAudioSourceDetection = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""source_detection"":{""threshold"":null}}}]}}}";
        private string cmdSubAudioMute = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""mute"":null}}]}}}";
        private string cmdSubAudioEQLevels = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""equalizer"":{""custom"":null}}}]}}}";
        private string cmdSubTruVoiceLift = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""voice_lift"":{""active"":null}}}]}}}";
        /// <summary>
        /// Set commands write a value directly. The resulting state comes back through the matching
        /// subscription, not through the return of SendData.
        /// </summary>
        private string cmdSetTruVoiceLiftTrue = @"{""audio"":{""voice_lift"":{""active"":true}}}";
        private string cmdSetTruVoiceLiftFalse = @"{""audio"":{""voice_lift"":{""active"":false}}}";
        /// <summary>
        /// Sent by SetAudioReset to ask the device to restore its audio defaults.
        /// </summary>
        private string cmdSetAudioReset = @"{""device"":{""restore"":""AUDIO_DEFAULTS""}}";
        private string cmdSetAudioMuteSwitchTrue = @"{""audio"":{""mute"":true}}";
        private string cmdSetAudioMuteSwitchFalse = @"{""audio"":{""mute"":false}}";
        /// <summary>
        /// Elevation and azimuth subscriptions are sent by PollData only while gnPositionTracking
        /// is true.
        /// </summary>
        private string cmdSubBeamElevation = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""m"":{""beam"":{""elevation"":null}}}]}}}";
        private string cmdSubBeamElevationDisable = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""cancel"":true},""m"":{""beam"":{""elevation"":null}}}]}}}";
        private string cmdSubBeamAzimuth = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""m"":{""beam"":{""azimuth"":null}}}]}}}";
        private string cmdSubBeamAzimuthDisable = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""cancel"":true},""m"":{""beam"":{""azimuth"":null}}}]}}}";
        private string cmdSubExclusionZone = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""exclusion"":{""active"":null}}}]}}}";
        private string cmdSubPriorityZone = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""audio"":{""priority"":{""active"":null}}}]}}}";
        private string cmdSetPriorityZoneTrue = @"{""audio"":{""priority"":{""active"":true}}}";
        private string cmdSetPriorityZoneFalse = @"{""audio"":{""priority"":{""active"":false}}}";
        private string cmdSubLEDBrigtness = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""led"":{""brightness"":null}}}]}}}";
        private string cmdSubLEDCustomColor = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""led"":{""custom"":{""color"":null}}}}]}}}";
        private string cmdSubLEDCustomColorActive = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""led"":{""custom"":{""active"":null}}}}]}}}";
        private string cmdSubLEDMicOnColor = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""led"":{""mic_on"":{""color"":null}}}}]}}}";
        private string cmdSubLEDMicMuteColor = @"{""osc"":{""state"":{""subscribe"":[{""#"":{""lifetime"":3600},""device"":{""led"":{""mic_mute"":{""color"":null}}}}]}}}";
        private string cmdSetLEDCustomColorTrue = @"{""device"":{""led"":{""custom"":{""active"":true}}}}";
        private string cmdSetLEDCustomColorFalse = @"{""device"":{""led"":{""custom"":{""active"":false}}}}";

        /// <summary>
        /// Public state fields. ProcessFeedback writes each one just before raising its event, and
        /// a 404 error on the matching path resets it to its default.
        /// </summary>
        public string gsDeviceName = "";
        public string gsDeviceIdentityProduct = "";
        public string gsDeviceIdentityVersion = "";
        public string gsDeviceIdentitySerial = "";
        public string gsDeviceLocation = "";
        public string gsDevicePosition = "";
        /// <summary>
        /// 0 or 1, converted from the boolean device.identification.visual.
        /// </summary>
        public short gnDeviceIdentify = 0;

        /// <summary>
        /// Taken from m.in1.peak. The value must fit in a short or the conversion throws and the
        /// catch logs it.
        /// </summary>
        public short gnAudioOut1LevelDb = 0;
        public short gnAudioMute = 0;
        /// <summary>
        /// Set from the preset name through EquPresetConverter, which yields 1 or 2.
        /// </summary>
        public short gnAudioEquPreset = 0;
        public short gnAudioAttenuation = 0;
        /// <summary>
        /// Kept as the raw string from the reply, not converted to a number.
        /// </summary>
        public string gsAudioSourceDetection = "";
        /// <summary>
        /// The whole array is replaced by the list in each custom EQ reply, so its length follows
        /// the device's reply rather than staying at 7.
        /// </summary>
        public short[] gnAudioEQCustom = new short[7] { 0, 0, 0, 0, 0, 0, 0 }; //array used for sending/recieving EQ data
        public short gnAudioVoiceLift = 0;
        /// <summary>
        /// 0 or 1 per zone, copied from the first five entries of gnExclusionZonesBool.
        /// </summary>
        public short[] gnExclusionZones = new short[5] { 0, 0, 0, 0, 0 }; //array used for sending/recieving exclusion zone data
        /// <summary>
        /// Replaced by the boolean list from each exclusion reply. It must have at least five
        /// entries for the copy into gnExclusionZones to succeed.
        /// </summary>
        public bool[] gnExclusionZonesBool = new bool[5] { false, false, false, false, false }; //array used for sending/recieving exclusion zone data
		/// <summary>
		/// Replaced by the boolean list from each priority reply. Only its first entry is copied
		/// into gnAudioPriorityZone.
		/// </summary>
		public bool[] gnAudioPriorityBool = new bool[1]{ false}; //array used for sending/recieving priority zone data
		public short[] gnAudioPriorityZone = new short[1];  	//array used for sending/recieving priority zone data
        /// <summary>
        /// Set by SetAudioLevelTracking. It gates poll step 5 and the resubscribe on a 310 error
        /// for m.in1.peak.
        /// </summary>
        private bool gnAudioLeveldBTracking = false;
        /// <summary>
        /// One flag for both elevation and azimuth tracking, so switching either one off also stops
        /// the poll cycle from resubscribing the other.
        /// </summary>
        private bool gnPositionTracking = false;

        public short gnBeamElevation = 0;
        public short gnBeamAzimuth = 0;

        /// <summary>
        /// Holds a numeric error code as text, or "Error #code for command ..." for a subscribe
        /// error, read by CustomSocketOSCError handlers.
        /// </summary>
        public string OSCError;

        /// <summary>
        /// LED color fields hold codes 1 to 8 from ColorConverter. Custom-active is 0 or 1.
        /// </summary>
        public short gnLEDBrightness = 0;
        public short gnLEDCustomColor = 0;
        public short gnLEDCustomColorActive = 0;
        public short gnLEDMicOnColor = 0;
        public short gnLEDMicMuteColor = 0;
        #endregion

        /// <summary>
        /// 1 while the connection is considered live, 0 otherwise. SocketStatusChange,
        /// ReconnectionEstablished and SendData set it, and each change raises
        /// CustomSocketCommunicating.
        /// </summary>
        public ushort nCommunicating;

        /// <summary>
        /// Does no work. Nothing connects until Init is called.
        /// </summary>
        public MidaRixClass()
        {
           
        }

        /// <summary>
        /// Stores the target and (re)starts the retry timer, so the first connect attempt comes 5 s
        /// after the call rather than immediately.
        /// </summary>
        public void Init(string sIPAddress, ushort nPort)
        {
            try
            {
                // The target changes only when both values are usable. Otherwise the previous
                // address and port are kept, so Init(null, 0) just restarts retrying with them.
                if (sIPAddress != null && nPort != 0)
                {
                    gsIPAddress = sIPAddress;
                    gnPort      = nPort;
                }

                // Each Init replaces the retry timer, so a connect after a disconnect starts
                // retrying again with the current target.
                if (InitTCPConnection == null)
                {	        
                    InitTCPConnection = new CTimer(InitialzeTCP, null, 5000, 10000);
            }
                else
                {
                    InitTCPConnection.Dispose();
                    InitTCPConnection = new CTimer(InitialzeTCP, null, 5000, 10000);
                }
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[Init]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Retry-timer callback. Each call throws away the current client and builds a new one, so
        /// every attempt starts from a fresh socket with the current gsIPAddress and gnPort.
        /// </summary>
        public void InitialzeTCP(Object obj)
        {
            try
            {
                if (client != null)
                {
                    client.Dispose();
                    client = new TCPClient(gsIPAddress, gnPort, gnBufferSize);
                }
                else client = new TCPClient(gsIPAddress, gnPort, gnBufferSize); 

                // The handler is attached to each new client, because the disposed client's
                // subscription does not carry over.
                client.SocketStatusChange += new TCPClientSocketStatusChangeEventHandler(SocketStatusChange);
                client.SocketSendOrReceiveTimeOutInMs = 0;
			
                connectCallBack(client);
                // Connects in the background. When the connect finishes, connectCallBack sees the
                // connected status and arms the first receive.
                client.ConnectToServerAsync(this.connectCallBack);
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[InitialzeTCP]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Called by TCPClient on every status change. It drives both reconnection and the
        /// communicating flag.
        /// </summary>
        public void SocketStatusChange(TCPClient client, SocketStatus clientSocketStatus)
        {
            // The status is stored as the numeric value of the new SocketStatus. That numeric value
            // is what the ETH_STATUS constants are compared against.
            SocketGetStatus = (ushort)clientSocketStatus;
            try
            {
            // A lost connection, closed by the device or with the link down, recreates the retry
            // timer. The first reconnect attempt comes after 5 s, then one every 10 s until a
            // connected status disposes the timer.
            if (SocketGetStatus == ETH_STATUS_NO_CONNECT || SocketGetStatus == ETH_STATUS_CONNECTION_BROKEN_REMOTELY || SocketGetStatus == ETH_STATUS_CABLE_UNPLUGGED)
            {
                if (InitTCPConnection == null)
                {	        
                    InitTCPConnection = new CTimer(InitialzeTCP, null, 5000, 10000);
                }
                else
                {
                    InitTCPConnection.Dispose();
                    InitTCPConnection = new CTimer(InitialzeTCP, null, 5000, 10000);	
                }                
                               
            }

            if (SocketGetStatus == ETH_STATUS_CONNECTED)
            {
                // The field is disposed but kept, so a later lost-connection status finds it
                // non-null and disposes it again before creating a new one.
                if (InitTCPConnection != null)
                {
                    InitTCPConnection.Dispose();
                }

                // Each new connection restarts the setup sequence so that subscriptions are
                // renewed on the fresh socket, and drops a partial line left by the last one.
                SetSubscriptions();
                gsPartialLine = "";
                gRXDecoder.Reset();

                nCommunicating = 1;
                this.CustomSocketCommunicating(this, new EventArgs());
            }
            else
            {
                // Every status other than connected, including waiting and DNS states, reports
                // not-communicating.
                nCommunicating = 0;
                this.CustomSocketCommunicating(this, new EventArgs());
            }
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SocketStatusChange]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Arms one asynchronous read. recieveCallBack calls this again after each read, forming
        /// the receive loop; if the socket is no longer connected the loop ends until the next
        /// connection.
        /// </summary>
        private void connectCallBack(TCPClient client)
        {
            try
            {
            if (client.ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED)
            {
                client.ReceiveDataAsync(recieveCallBack);
                }
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[connectCallBack]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Receive completion. It copies out the bytes read, decodes them onto the text left from
        /// earlier reads, processes every finished line and re-arms the next read.
        /// </summary>
        private void recieveCallBack(TCPClient client, int rxSize)
        {
            try
            {
            Byte[] bytes = new Byte[rxSize];
            if (rxSize > 0)
            {
                // The bytes are copied out before the shared IncomingDataBuffer is cleared and
                // reused by the next read.
                Array.Copy(client.IncomingDataBuffer, bytes, rxSize);
            }

            // Only the first rxSize bytes are zeroed, which are the bytes this read filled.
            Array.Clear(client.IncomingDataBuffer, 0, rxSize);
            // With rxSize 0 this adds no text, so no line is processed and receiving is simply
            // re-armed. The decoder keeps the bytes of a character cut in two for the next read.
            char[] chars = new char[gRXDecoder.GetCharCount(bytes, 0, rxSize)];
            gRXDecoder.GetChars(bytes, 0, rxSize, chars, 0);
            string sRXBuff = gsPartialLine + new string(chars); 
            		
            // Messages are expected to end in CRLF or a blank line. Each piece is parsed on its
            // own as one JSON object. A piece that is not a complete object fails in
            // JObject.Parse, and that exception is logged inside ProcessFeedback. The last piece
            // has no line ending yet: it is kept for the next read to complete.
            lines = System.Text.RegularExpressions.Regex.Split(sRXBuff, "\r\n|\n\n");
            // Example: with gsPartialLine holding {"audio" and a read of :{"mute":true}}\r\n, the
            // split gives the pieces {"audio":{"mute":true}} and an empty string. The empty string
            // becomes the new partial line and the first piece is processed.
            gsPartialLine = lines[lines.Length - 1];
            lines[lines.Length - 1] = "";
				
            foreach (var line in lines)
            {
                // Single CR or LF characters, which the split does not break on, are removed from
                // inside a piece rather than treated as separators.
                gsReceiveBuffer = line.Replace("\r", "").Replace("\n", "");
                // Pieces of two characters or fewer are skipped. This drops the emptied last piece
                // and blank pieces, and also a bare {}.
                if((gsReceiveBuffer.Length > 2))
                {
                    if (gsReceiveBuffer != null)
                    {
                        // Any processed line counts as proof the device is alive, even one that
                        // later fails to parse in ProcessFeedback: the send counter clears and
                        // communicating goes back to 1.
                        gnSendDataCounter = 0;
                        ReconnectionEstablished();
                        ProcessFeedback(gsReceiveBuffer);
                        gsReceiveBuffer = "";
                    }
                }
            }
            // Re-arms reading only after all lines from this read are handled, so lines are
            // processed in the order received.
            connectCallBack(client);
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[recieveCallBack]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Concatenates the decimal value of each byte with no separator. For example, bytes 65 and
        /// 66 give "6566", so the result cannot be split back into bytes.
        /// </summary>
        public string GetString(byte[] byteArrayToConvert)
        {
            try
            {
            string sData = "";
            for (int i = 0; i < byteArrayToConvert.Length; i++)
            {
                sData += byteArrayToConvert[i];
            }
            return sData;
            }
            catch (Exception e)
            { 
                ErrorLog.Error("[MidaRixClass]---[GetString]Exception Error: {0}", e.Message);
                return ""; 
            }
        }

        /// <summary>
        /// Raises CustomSocketCommunicating only on the change from 0 to 1, so a stream of replies
        /// does not raise it for every line.
        /// </summary>
        private void ReconnectionEstablished()
        {
            if (nCommunicating == 0)
            {
            nCommunicating = 1;
            this.CustomSocketCommunicating(this, new EventArgs());
        }
        }

        /// <summary>
        /// Closes the current socket. The resulting status goes through SocketStatusChange, which
        /// recreates the retry timer only for the no-connect, remote-break and cable-unplugged
        /// statuses.
        /// </summary>
        public void Disconnect()
        {
            try
            {
            if (client != null)
            {
                client.DisconnectFromServer();
            }
            else
            {

						}
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[Disconnect]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Parses one line as a JSON object and dispatches on its first matching top-level key:
        /// osc, then device, then audio, then m. Within each key an else-if chain handles only the
        /// first matching path, apart from led.custom, where color and active are both checked.
        /// </summary>
        public void ProcessFeedback(string sData)
        {
            try
            {
            JObject Doc = JObject.Parse(sData);

            if (Doc["osc"] != null)
            {
                if (Doc["osc"]["init"] != null)
                {
                    // Blocks the receive callback for 1 s before restarting setup, so later lines
                    // from the same read wait until it returns.
                    CrestronEnvironment.Sleep(1000);
                    SetSubscriptions();
                }
                else if (Doc["osc"]["error"] != null)
                {
                    // Only the first entry of osc.error is examined. Its nested path names the
                    // setting the error refers to.
                    if (Doc["osc"]["error"][0]["device"] != null)
                    {
                        if (Doc["osc"]["error"][0]["device"]["name"] != null)
                        {
                            // For every path the first array element is a numeric code. 310
                            // re-sends that path's get or subscribe command, 404 resets the field
                            // to its default and raises its event, and any other code is stored in
                            // OSCError. Example: {"osc":{"error":[{"device":{"name":[310]}}]}}
                            // sends cmdSubDeviceName again.
                            if ((int)Doc["osc"]["error"][0]["device"]["name"][0] == 310)
                            {
                                SendData(cmdSubDeviceName);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["name"][0] == 404)
                            {
                                gsDeviceName = "";
                                this.CustomSocketDeviceName(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["name"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.identity.product") != null)
                        {    
                            if ((int)Doc["osc"]["error"][0]["device"]["identity"]["product"][0] == 310)
                            {   
                                SendData(cmdGetDeviceIdentityProduct);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["identity"]["product"][0] == 404)
                            {
                                gsDeviceIdentityProduct = "";
                                this.CustomSocketDeviceIdentityProduct(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["identity"]["product"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.identity.version") != null)
                        {        
                            if ((int)Doc["osc"]["error"][0]["device"]["identity"]["version"][0] == 310)
                            {   
                                SendData(cmdGetDeviceIdentityVersion);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["identity"]["version"][0] == 404)
                            {
                                gsDeviceIdentityVersion = "";
                                this.CustomSocketDeviceIdentityVersion(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["identity"]["version"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.identity.serial") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["device"]["identity"]["serial"][0] == 310)
                            {   
                                SendData(cmdGetDeviceIdentitySerial);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["identity"]["serial"][0] == 404)
                            {
                                gsDeviceIdentitySerial = "";
                                this.CustomSocketDeviceIdentitySerial(this, new EventArgs());
                            }
                            else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["identity"]["serial"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc["osc"]["error"][0]["device"]["location"] != null)
                        {            
                            if ((int)Doc["osc"]["error"][0]["device"]["location"][0] == 310)
                            {
                                SendData(cmdSubDeviceLocation);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["location"][0] == 404)
                            {
                                gsDeviceLocation = "";
                                this.CustomSocketDeviceLocation(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["location"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc["osc"]["error"][0]["device"]["position"] != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["device"]["position"][0] == 310)
                            {                                
                                SendData(cmdSubDevicePosition);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["position"][0] == 404)
                            {
                                gsDevicePosition = "";
                                this.CustomSocketDevicePosition(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["position"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.identification.visual") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["device"]["identification"]["visual"][0] == 310)
                            {
                                SendData(cmdSubDeviceVisual);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["identification"]["visual"][0] == 404)
                            {
                                gnDeviceIdentify = 0;
                                this.CustomSocketDeviceIdentify(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["identification"]["visual"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.led.brightness") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["device"]["led"]["brightness"][0] == 310)
                            {
                                SendData(cmdSubLEDBrigtness);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["led"]["brightness"][0] == 404)
                            {
                                gnLEDBrightness = 0;
                                this.CustomSocketLEDBrightness(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["led"]["brightness"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.led.custom") != null)
                        {
                            // Color and active are tested separately, so one error entry naming
                            // both handles both.
                            if (Doc["osc"]["error"][0]["device"]["led"]["custom"]["color"] != null)
                            {
                                if ((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["color"][0] == 310)
                                {
                                    SendData(cmdSubLEDCustomColor);
                                }
                                else if ((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["color"][0] == 404)
                                {
                                    gnLEDCustomColor = 0;
                                    this.CustomSocketLEDCustomColor(this, new EventArgs());
                                }
								else
                                {
                                    OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["color"][0]);
                                    this.CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                            if (Doc["osc"]["error"][0]["device"]["led"]["custom"]["active"] != null)
                            {
                                if ((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["active"][0] == 310)
                                {
                                    SendData(cmdSubLEDCustomColorActive);
                                }
                                else if ((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["active"][0] == 404)
                                {
                                    gnLEDCustomColorActive = 0;
                                    this.CustomSocketLEDCustomColorActive(this, new EventArgs());
                                }
								else
                                {
                                    OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["led"]["custom"]["active"][0]);
                                    this.CustomSocketOSCError(this, new EventArgs());
                                }
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].device.led.mic_on") != null)
                        {    
                            if ((int)Doc["osc"]["error"][0]["device"]["led"]["mic_on"]["color"][0] == 310)
                            {
                                SendData(cmdSubLEDMicOnColor);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["led"]["mic_on"]["color"][0] == 404)
                            {
                                gnLEDMicOnColor = 0;
                                this.CustomSocketLEDMicOnColor(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["led"]["mic_on"]["color"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if  (Doc.SelectToken("osc.error[0].device.led.mic_mute") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["device"]["led"]["mic_mute"]["color"][0] == 310)
                            {
                                SendData(cmdSubLEDMicMuteColor);
                            }
                            else if ((int)Doc["osc"]["error"][0]["device"]["led"]["mic_mute"]["color"][0] == 404)
                            {
                                gnLEDMicMuteColor = 0;
                                this.CustomSocketLEDMicMuteColor(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["device"]["led"]["mic_mute"]["color"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                    }
                    else if (Doc["osc"]["error"][0]["audio"] != null)
                    {
                        if (Doc["osc"]["error"][0]["audio"]["mute"] != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["audio"]["mute"][0] == 310)
                            {
                                SendData(cmdSubAudioMute);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["mute"][0] == 404)
                            {
                                gnAudioMute = 0;
                                this.CustomSocketAudioMute(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["mute"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.equalizer.preset") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["preset"][0] == 310)
                            {
                                SendData(cmdSubAudioEquPreset);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["preset"][0] == 404)
                            {
                                gnAudioEquPreset = 6; //CUSTOM 
                                this.CustomSocketAudioEquPreset(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["preset"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.equalizer.custom") != null)
                        {    
                            if ((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["custom"][0] == 310)
                            {   
                                SendData(cmdSubAudioEQLevels);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["custom"][0] == 404)
                            {
                                gnAudioEQCustom[0] = 0;
                                gnAudioEQCustom[1] = 0;
                                gnAudioEQCustom[2] = 0;
                                gnAudioEQCustom[3] = 0;
                                gnAudioEQCustom[4] = 0;
                                gnAudioEQCustom[5] = 0;
                                gnAudioEQCustom[6] = 0;
                                this.CustomSocketAudioEQLevels(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["equalizer"]["custom"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.exclusion.active") != null)
                        {    
                            if ((int)Doc["osc"]["error"][0]["audio"]["exclusion"]["active"][0] == 310)
                            {
                                SendData(cmdSubExclusionZone);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["exclusion"]["active"][0] == 404)
                            {
                                gnExclusionZones[0] = 0;
                                gnExclusionZones[1] = 0;
                                gnExclusionZones[2] = 0;
                                gnExclusionZones[3] = 0;
                                gnExclusionZones[4] = 0;
                                this.CustomSocketAudioExclusionZones(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["exclusion"]["active"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.out1.attenuation") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["audio"]["out1"]["attenuation"][0] == 310)
                            {
                                SendData(cmdSubAudioAttenuation);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["out1"]["attenuation"][0] == 404)
                            {
                                gnAudioAttenuation = 0;
                                this.CustomSocketAudioAttenutation(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["out1"]["attenuation"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.source_detection.threshold") != null)
                        {  
                            if ((int)Doc["osc"]["error"][0]["audio"]["source_detection"]["threshold"][0] == 310)
                            {
                                SendData(cmdSubAudioSourceDetection);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["source_detection"]["threshold"][0] == 404)
                            {
                                gsAudioSourceDetection = "";
                                this.CustomSocketAudioSourceDetection(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["source_detection"]["threshold"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.voice_lift.active") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["audio"]["voice_lift"]["active"][0] == 310)
                            {
                                SendData(cmdSubTruVoiceLift);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["voice_lift"]["active"][0] == 404)
                            {
                                gnAudioVoiceLift = 0;
                                this.CustomSocketAudioVoiceLift(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["voice_lift"]["active"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].audio.priority.active") != null)
                        {
              
                            if ((int)Doc["osc"]["error"][0]["audio"]["priority"]["active"][0] == 310)
                            {   
                                SendData(cmdSubPriorityZone);
                            }
                            else if ((int)Doc["osc"]["error"][0]["audio"]["priority"]["active"][0] == 404)
                            {
                                gnAudioPriorityZone[0] = 0;
                                this.CustomSocketAudioPriorityZone(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["audio"]["priority"]["active"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                    }
                    else if (Doc["osc"]["error"][0]["m"] != null)
                    {
                        if (Doc.SelectToken("osc.error[0].m.beam.elevation") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["m"]["beam"]["elevation"][0] == 310)
                            {
                                SendData(cmdSubBeamElevation);
                            }
                            else if ((int)Doc["osc"]["error"][0]["m"]["beam"]["elevation"][0] == 404)
                            {
                                gnBeamElevation = 0;
                                this.CustomSocketBeamElevation(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["m"]["beam"]["elevation"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].m.beam.azimuth") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["m"]["beam"]["azimuth"][0] == 310)
                            {
                                SendData(cmdSubBeamAzimuth);
                            }
                            else if ((int)Doc["osc"]["error"][0]["m"]["beam"]["azimuth"][0] == 404)
                            {
                                gnBeamAzimuth = 0;
                                this.CustomSocketBeamAzimuth(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["m"]["beam"]["azimuth"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                        else if (Doc.SelectToken("osc.error[0].m.in1.peak") != null)
                        {
                            if ((int)Doc["osc"]["error"][0]["m"]["in1"]["peak"][0] == 310)
                            {
                                // The peak subscription is re-sent only while level tracking is
                                // on, so a subscription cancelled by SetAudioLevelTracking(0) is
                                // not reopened by an error reply.
                                if (gnAudioLeveldBTracking)
                                    SendData(cmdSubAudioLevelDb);
                            }
                            else if ((int)Doc["osc"]["error"][0]["m"]["in1"]["peak"][0] == 404)
                            {
                                gnAudioOut1LevelDb = 0;
                                this.CustomSocketAudioOutLevelDb(this, new EventArgs());
                            }
							else
                            {
                                OSCError = Convert.ToString((int)Doc["osc"]["error"][0]["m"]["in1"]["peak"][0]);
                                this.CustomSocketOSCError(this, new EventArgs());
                            }
                        }
                    }
                    else if (Doc.SelectToken("osc.error[0].osc.state.subscribe") != null)
                    {
                        // A subscribe error is reported only for a positive code. With a second
                        // element present, for example [n, "x"], OSCError becomes "Error #n for
                        // command x". Otherwise it is just "Error #n". Zero or negative codes
                        // raise nothing.
                        if ((int)Doc["osc"]["error"][0]["osc"]["state"]["subscribe"][0] > 0 && (string)Doc.SelectToken("osc.error[0].osc.state.subscribe[1]") != null)
                        {
                        OSCError = "Error #" + Convert.ToString((int)Doc["osc"]["error"][0]["osc"]["state"]["subscribe"][0]) + " for command " + Convert.ToString(Doc["osc"]["error"][0]["osc"]["state"]["subscribe"][1]);
                        this.CustomSocketOSCError(this, new EventArgs());
                        }
                        else if ((int)Doc["osc"]["error"][0]["osc"]["state"]["subscribe"][0] > 0)
                        {
					 OSCError = "Error #" + Convert.ToString((int)Doc["osc"]["error"][0]["osc"]["state"]["subscribe"][0]);
					 this.CustomSocketOSCError(this, new EventArgs());
				}
			}
                    else
                    {
                        // An osc error on a path none of the branches above names is passed on
                        // only as a generic receive event.
                        this.CustomSocketReceive(this, new EventArgs());
                    } 
                }
            }
            else if (Doc["device"] != null)
            {        
                // Only the first key found is handled, so a device object holding both name and
                // location updates the name only.
                if (Doc["device"]["name"] != null)
                {
                    // ----- Device Name
                    this.gsDeviceName = (string)Doc["device"]["name"];
                    this.CustomSocketDeviceName(this, new EventArgs());
                }
                else if (Doc["device"]["location"] != null)
                {   
                    // ---- Device Location Information
                    this.gsDeviceLocation = (string)Doc["device"]["location"];
                    this.CustomSocketDeviceLocation(this, new EventArgs());
                }
                else if (Doc["device"]["position"] != null)
                {    
                    // ---- Device Position Information
                    this.gsDevicePosition = (string)Doc["device"]["position"];
                    this.CustomSocketDevicePosition(this, new EventArgs());
                }
                else if (Doc["device"]["identification"] != null)
                {                    
                    // ---- Device Indentification Status
                    this.gnDeviceIdentify = Convert.ToInt16((bool)Doc["device"]["identification"]["visual"]);
                    this.CustomSocketDeviceIdentify(this, new EventArgs());
                }
                else if (Doc["device"]["led"] != null)
                {
                    if (Doc["device"]["led"]["brightness"] != null)
                    {
                        // The value is read as int and narrowed to short. A number outside short
                        // range throws OverflowException, which the catch logs without raising the
                        // event.
                        gnLEDBrightness = Convert.ToInt16((int)Doc["device"]["led"]["brightness"]);
                        this.CustomSocketLEDBrightness(this, new EventArgs());
                    }
                    else if (Doc["device"]["led"]["custom"] != null)
                    {
                        if (Doc["device"]["led"]["custom"]["color"] != null)
                        {
                        // ColorConverter maps an unrecognised or null color name to 1.
                        gnLEDCustomColor = ColorConverter((string)Doc["device"]["led"]["custom"]["color"]);
                        this.CustomSocketLEDCustomColor(this, new EventArgs());
                    }
                    // Checked independently of color, so a custom object with both keys raises
                    // both events.
                    if (Doc["device"]["led"]["custom"]["active"] != null)
                    {
                        gnLEDCustomColorActive = Convert.ToInt16((bool)Doc["device"]["led"]["custom"]["active"]);
                        this.CustomSocketLEDCustomColorActive(this, new EventArgs());
                    }
                    }
                    else if (Doc["device"]["led"]["mic_on"] != null)
                    {
                        if (Doc["device"]["led"]["mic_on"]["color"] != null)
                    {
                        gnLEDMicOnColor = ColorConverter((string)Doc["device"]["led"]["mic_on"]["color"]);
                        this.CustomSocketLEDMicOnColor(this, new EventArgs());
                    }
                    }
                    else if (Doc["device"]["led"]["mic_mute"] != null)
                    {
                        if (Doc["device"]["led"]["mic_mute"]["color"] != null)
                    {
                        gnLEDMicMuteColor = ColorConverter((string)Doc["device"]["led"]["mic_mute"]["color"]);
                        this.CustomSocketLEDMicMuteColor(this, new EventArgs());
                    }
                    }
                    else if (Doc["device"]["led"]["custom"] != null)
                    {
                        if (Doc["device"]["led"]["custom"]["color"] != null)
                    {
                            gnLEDCustomColor = ColorConverter((string)Doc["device"]["led"]["custom"]["color"]);
                        this.CustomSocketLEDCustomColor(this, new EventArgs());
                    }
                    }
                }
                else if (Doc["device"]["identity"]["product"] != null)
                {    
                    // ---- Device product identity
                    this.gsDeviceIdentityProduct = (string)Doc["device"]["identity"]["product"];
                    this.CustomSocketDeviceIdentityProduct(this, new EventArgs());
                }
                else if (Doc["device"]["identity"]["version"] != null)
                {    
                    // ---- Device version identity    
                    this.gsDeviceIdentityVersion = (string)Doc["device"]["identity"]["version"];
                    this.CustomSocketDeviceIdentityVersion(this, new EventArgs());
                }
                else if (Doc["device"]["identity"]["serial"] != null)
                {   
                    // ---- Device serial identity
                    this.gsDeviceIdentitySerial = (string)Doc["device"]["identity"]["serial"];
                    this.CustomSocketDeviceIdentitySerial(this, new EventArgs());
                }
            }
            else if (Doc["audio"] != null)
            {
                if (Doc["audio"]["mute"] != null)
                {
                    // Converts the boolean mute state to 0 or 1.
                    gnAudioMute = Convert.ToInt16((bool)Doc["audio"]["mute"]);
                    this.CustomSocketAudioMute(this, new EventArgs());
                }
                else if (Doc["audio"]["out1"] != null)
                {
                    if (Doc["audio"]["out1"]["attenuation"] != null)
                    {
                        gnAudioAttenuation = Convert.ToInt16((int)Doc["audio"]["out1"]["attenuation"]);
                        this.CustomSocketAudioAttenutation(this, new EventArgs());
                    }
                }
                else if (Doc["audio"]["equalizer"] != null)
                {
                    if (Doc["audio"]["equalizer"]["preset"] != null)
                    {
                        // OFF maps to 1 and CUSTOM to 2. Any other preset name also maps to 1.
                        gnAudioEquPreset = EquPresetConverter((string)Doc["audio"]["equalizer"]["preset"]);
                        this.CustomSocketAudioEquPreset(this, new EventArgs());
                    }
                    else if (Doc["audio"]["equalizer"]["custom"] != null)
                    { 
                            //--- Custom EQ 
                        JToken values = Doc["audio"]["equalizer"]["custom"];
                        // Every element must convert to short, or the conversion throws and the
                        // field keeps its previous array.
                        gnAudioEQCustom = values.Values<short>().ToArray();
                        this.CustomSocketAudioEQLevels(this, new EventArgs());
                    }
                }
                else if (Doc["audio"]["source_detection"] != null)
                {
                    if (Doc["audio"]["source_detection"]["threshold"] != null)
                    {
                        gsAudioSourceDetection = (string)Doc["audio"]["source_detection"]["threshold"];
                        this.CustomSocketAudioSourceDetection(this, new EventArgs());
                    }
                }
                else if (Doc["audio"]["exclusion"] != null)
                {
						if (Doc["audio"]["exclusion"]["active"] != null)
                    {
                            JToken values = Doc["audio"]["exclusion"]["active"];
                            // The new array is stored before the five copies below, so a reply
                            // with fewer than five entries leaves gnExclusionZonesBool replaced
                            // while the copy throws and the event is not raised.
                            gnExclusionZonesBool = values.Values<bool>().ToArray();
                        gnExclusionZones[0] = Convert.ToInt16(gnExclusionZonesBool[0]);
                        gnExclusionZones[1] = Convert.ToInt16(gnExclusionZonesBool[1]);
                        gnExclusionZones[2] = Convert.ToInt16(gnExclusionZonesBool[2]);
                        gnExclusionZones[3] = Convert.ToInt16(gnExclusionZonesBool[3]);
                        gnExclusionZones[4] = Convert.ToInt16(gnExclusionZonesBool[4]);
                        this.CustomSocketAudioExclusionZones(this, new EventArgs());
                    }
                }
                else if (Doc["audio"]["voice_lift"] != null)
                {
                    if (Doc["audio"]["voice_lift"]["active"] != null)
                    {
                        gnAudioVoiceLift = Convert.ToInt16((bool)Doc["audio"]["voice_lift"]["active"]);
                        this.CustomSocketAudioVoiceLift(this, new EventArgs());
                    }
                }
                else if (Doc["audio"]["priority"] != null)
                {
                    if (Doc["audio"]["priority"]["active"] != null)
                    {
                            JToken values = Doc["audio"]["priority"]["active"];
                            // An empty list throws at the copy of the first entry, which the catch
                            // logs.
                            gnAudioPriorityBool = values.Values<bool>().ToArray();
							gnAudioPriorityZone[0] = Convert.ToInt16(gnAudioPriorityBool[0]);
							this.CustomSocketAudioPriorityZone(this, new EventArgs());
                    }
                }
            }
            else if (Doc["m"] != null)
            {
                if (Doc["m"]["beam"] != null)
                {
                    if (Doc["m"]["beam"]["azimuth"] != null)
                    {
                        // Azimuth is checked before elevation, so a beam object holding both
                        // updates azimuth only.
                        gnBeamAzimuth = (short)Doc["m"]["beam"]["azimuth"];
                        this.CustomSocketBeamAzimuth(this, new EventArgs());
                    }
                    else if (Doc["m"]["beam"]["elevation"] != null)
                    {
                        gnBeamElevation = (short)Doc["m"]["beam"]["elevation"];
                        this.CustomSocketBeamElevation(this, new EventArgs());
                    }
                }
                else if (Doc["m"]["in1"] != null)
                {
                    if (Doc["m"]["in1"]["peak"] != null)
                    {                        
						gnAudioOut1LevelDb = Convert.ToInt16((int)Doc["m"]["in1"]["peak"]);
                        this.CustomSocketAudioOutLevelDb(this, new EventArgs());
                    }
                }
            }
            else
            {
                // Any parsed object with none of the four handled top-level keys is passed on as a
                // generic receive event.
                this.CustomSocketReceive(this, new EventArgs());
            } 
            }
            catch (Exception e)
            {
                // Lines that are not a complete JSON object end up here, as do missing paths and
                // failed conversions.
                ErrorLog.Error("MidaRixClass]---[ProcessFeedback]Exception Error: {0}]", e.Message);
            }
        } 
        
        /// <summary>
        /// A null command is ignored without counting. Every other call counts toward
        /// gnSendDataCounter, even when the socket is down and nothing is written.
        /// </summary>
        public void SendData(string cmd)
        {
            try
            {
            if (cmd != null)
            {  
                gnSendDataCounter++;
                // The terminator is appended before the length is taken, so the byte count
                // includes the CRLF.
                cmd += CRLF;
                if (SocketGetStatus == ETH_STATUS_CONNECTED)
                {
                    // Encoding.ASCII writes one byte per char, replacing any non-ASCII character
                    // with '?', so cmd.Length equals the byte count.
                    client.SendData(System.Text.Encoding.ASCII.GetBytes(cmd), cmd.Length);

                }
                else
                {
						
						}
                // From the eleventh send without any received line, every send reports
                // not-communicating again. Communicating goes back to 1 when the socket
                // reconnects, through SocketStatusChange, or with the next received line.
                if (gnSendDataCounter > 10)
                {
                    nCommunicating = 0;
                    this.CustomSocketCommunicating(this, new EventArgs());
                }
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SendData]Exception Error: {0} sending command [{1}]", e.Message, cmd);
            }
        }

        #region Data Poll and setup

        

        /// <summary>
        /// Poll-timer callback. One step per 1 s tick, so a full pass from step 1 to step 30 takes
        /// about 30 s, and each step sends at most one command.
        /// </summary>
        private void PollData(Object obj)
        {
            gnPollDataCycle++;
            switch (gnPollDataCycle)
            {
                case 1:
                    {
                        SendData(cmdGetDeviceIdentityProduct);
                        break;
                    }
                case 2:
                    {
                        SendData(cmdGetDeviceIdentityVersion);
                        break;
                    }
                case 3:
                    {
                        SendData(cmdGetDeviceIdentitySerial);
                        break;
                    }
                case 4:
                    {
                        SendData(cmdSubDeviceVisual);
                        break;
                    }
                case 5:
                    {
                        // Skipped, and the step used up, while level tracking is off.
                        if (gnAudioLeveldBTracking)
                            SendData(cmdSubAudioLevelDb);
                        break;
                    }
                case 6:
                    {
                        SendData(cmdSubAudioEquPreset);
                        break;
                    }
                case 7:
                    {
                        SendData(cmdSubDeviceLocation);
                        break;
                    }
                case 8:
                    {
                        SendData(cmdSubDeviceName);
                        break;
                    }
                case 9:
                    {
                        SendData(cmdSubDevicePosition);
                        break;
                    }
                case 10:
                    {
                        SendData(cmdSubExclusionZone);
                        break;
                    }
                case 11:
                    {
                        SendData(cmdSubPriorityZone);
                        break;
                    }
                case 12:
                    {
                        SendData(cmdSubPriorityZone);
                        break;
                    }
                case 13:
                    {
                        SendData(cmdSubAudioAttenuation);
                        break;
                    }
                case 14:
                    {
                        SendData(cmdSubAudioSourceDetection);
                        break;
                    }
                case 15:
                    {
                        SendData(cmdSubAudioMute);
                        break;
                    }
                case 16:
                    {
                        SendData(cmdSubAudioEQLevels);
                        break;
                    }
                case 17:
                    {
                        // Steps 17 and 18 share gnPositionTracking, so both send or neither does.
                        if (gnPositionTracking)
                            SendData(cmdSubBeamElevation);
                        break;
                    }
                case 18:
                    {
                        if (gnPositionTracking)
                            SendData(cmdSubBeamAzimuth);
                        break;
                    }
                case 19:
                    {
                        SendData(cmdSubLEDBrigtness);
                        break;
                    }
                case 20:
                    {
                        SendData(cmdSubLEDCustomColor);
                        break;
                    }
                case 21:
                    {
                        SendData(cmdSubLEDCustomColorActive);
                        break;
                    }
                case 22:
                    {
                        SendData(cmdSubLEDMicOnColor);
                        break;
                    }
                case 23:
                    {
                        SendData(cmdSubLEDMicMuteColor);
                        break;
                    }
                case 24:
                    {
                        SendData(cmdSubTruVoiceLift);
                        break;
                    }
                case 30:
                    {		 
                        // Resets the step before stopping, so the next pass started by
                        // ReSyncVaules begins at step 1.
                        gnPollDataCycle = 0;
                        // Disposing the timer from its own callback stops further ticks.
                        // SetupData's step 2 calls ReSyncVaules, which creates a new one.
                        tPollDevice.Dispose();
                        break;
                    }
            }
        }

        /// <summary>
        /// Restarts the 1 s poll timer without resetting gnPollDataCycle, so a call in mid-pass
        /// continues from the current step. For example, a call at step 12 sends step 13 on the
        /// next tick.
        /// </summary>
        public void ReSyncVaules()
        {   
            if(tPollDevice == null)tPollDevice = new CTimer(PollData, null, 1000, 1000);
            else
            {
                tPollDevice.Dispose();
                tPollDevice = new CTimer(PollData, null, 1000, 1000);
            }
        }

        /// <summary>
        /// Setup-timer callback, every 30 s. Step 1 and steps 3 to 59 query the product identity,
        /// step 2 starts a poll pass and step 60 wraps.
        /// </summary>
        private void SetupData(Object obj)
        {   
            // While more than five sends have gone unanswered, the cycle is forced to step 1 on
            // every tick, so only the identity query is sent and no new poll pass starts until a
            // reply clears the counter. The next tick then reaches step 2.
            if (gnSendDataCounter > 5) gnSetupDataCycle = 0;
			gnSetupDataCycle++;
            switch (gnSetupDataCycle)
            {
                case 1:
                    {
                        SendData(cmdGetDeviceIdentityProduct);
                        break;
                    }
                case 2:
                    {
                        ReSyncVaules();
                        break;
                    }
                case 60:
                    {
                        // Step 60 sends nothing and the next tick starts again at step 1, so a
                        // poll pass is started about every 30 minutes.
                        gnSetupDataCycle = 0;
                        break;
                    }
                default:
                    {
                        SendData(cmdGetDeviceIdentityProduct);
                        break;
                    }
            }
        }

        /// <summary>
        /// Called on every new connection and on an osc.init message. Poll passes start from setup
        /// step 2, about 31 s after each call.
        /// </summary>
        public void SetSubscriptions()
        {
            // Recreating the timer restarts the 30 s setup cadence with its first tick after 1 s.
            // gnSetupDataCycle is reset, so the sequence starts again from its first step.
            gnSetupDataCycle = 0;
            if(tMainSetup == null) tMainSetup = new CTimer(SetupData, null, 1000, 30000);
            else
            {
                tMainSetup.Dispose();
                tMainSetup = new CTimer(SetupData, null, 1000, 30000);
            }
		}
        #endregion

        #region Action Functions

        /// <summary>
        /// Sends the caller's text as given with CRLF appended. It counts toward gnSendDataCounter
        /// like any other command.
        /// </summary>
        public void PassThru(string sData)
        {
            try
            {
                SendData(sData);
            }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[PassThru]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Maps a color name from a device reply to a code from 1 to 8. An unknown name, or null,
        /// falls to the default and returns 1.
        /// </summary>
        private short ColorConverter(string sData)
        {
            switch (sData)
            {
                case "LIGHT GREEN":
                    {
                        return 1;
                    }
                case "GREEN":
                    {
                        return 2;
                    }
                case "BLUE":
                    {
                        return 3;
                    }
                case "RED":
                    {
                        return 4;
                    }
                case "YELLOW":
                    {
                        return 5;
                    }
                case "ORANGE":
                    {
                        return 6;
                    }
                case "CYAN":
                    {
                        return 7;
                    }
                case "PINK":
                    {
                        return 8;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }

        /// <summary>
        /// Reverse of the name-to-code mapping. Codes outside 1 to 8 give "LIGHT GREEN", so for
        /// example 0 is sent as code 1's color.
        /// </summary>
        private string ColorConverter(short nData)
        {
            switch (nData)
            {
                case 1:
                    {
                        return "LIGHT GREEN";
                    }
                case 2:
                    {
                        return "GREEN";
                    }
                case 3:
                    {
                        return "BLUE";
                    }
                case 4:
                    {
                        return "RED";
                    }
                case 5:
                    {
                        return "YELLOW";
                    }
                case 6:
                    {
                        return "ORANGE";
                    }
                case 7:
                    {
                        return "CYAN";
                    }
                case 8:
                    {
                        return "PINK";
                    }
                default:
                    {
                        return "LIGHT GREEN";
                    }
            }
        }

        /// <summary>
        /// Maps a preset name to 1 for OFF or 2 for CUSTOM. Any other name, or null, returns 1.
        /// </summary>
        private short EquPresetConverter(string sData)
        {
            switch (sData)
            {
                case "OFF":
                    {
                        return 1;
                    }
                case "CUSTOM":
                    {
                        return 2;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }

        /// <summary>
        /// Maps 1 to "OFF" and 2 to "CUSTOM". Any other number is sent as "OFF".
        /// </summary>
        private string EquPresetConverter(short nData)
        {
            switch (nData)
            {
                case 1:
                    {
                        return "OFF";
                    }
                case 2:
                    {
                        return "CUSTOM";
                    }
                default:
                    {
                        return "OFF";
                    }
            }
        }
        
        /// <summary>
        /// Folds several spellings of a device type into one code each, for example "TABLESTAND",
        /// "TABLE STAND" and "TABLE-STAND" all give 2. Any unlisted name returns 4.
        /// </summary>
        private short DeviceTypeConverter(string sData)
        {
            switch (sData)
            {
                case "HANDHELD":
                    {
                        return 0;
                    }
                case "HAND HELD":
                    {
                        return 0;
                    }
                case "BODYPACK":
                    {
                        return 1;
                    }
                case "BODY PACK":
                    {
                        return 1;
                    }
                case "TABLE-STAND":
                    {
                        return 2;
                    }
                case "TABLESTAND":
                    {
                        return 2;
                    }
                case "TABLE STAND":
                    {
                        return 2;
                    }
                case "BOUNDARY":
                    {
                        return 3;
                    }
                default:
                    {
                        return 4;
                    }
            }
        }

        /// <summary>
        /// 1 sends active true. Any other value sends active false.
        /// </summary>
        public void SetPriorityZone(short nData)
        {
            try
            {
            if (nData == 1)
            {
                SendData(cmdSetPriorityZoneTrue);
            }
            else
            {
                SendData(cmdSetPriorityZoneFalse);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetPriorityZone]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Writes one zone and sends null for the other four. Example: SetExclusionZone(3, 1) sends
        /// [null,null,true,null,null,]. Channel 0 writes the unused slot, so all five are sent as
        /// null, and a channel outside 0 to 5 throws, which the catch logs without sending.
        /// </summary>
        public void SetExclusionZone(short nChannel, short nData)
        {
            try
            {
                string[] sZoneStates = {"", "null", "null", "null", "null", "null" };

                if (nData == 1)
                {
                    sZoneStates[nChannel] = "true";
                }
                else sZoneStates[nChannel] = "false";

                string data = @"{""audio"":{""exclusion"":{""active"":[" + sZoneStates[1] + "," + sZoneStates[2] + "," + sZoneStates[3] + 
                    "," + sZoneStates[4] + "," + sZoneStates[5] + ",]}}}";
              SendData(data);
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetExclusionZone]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// 1 mutes. Any other value sends mute false.
        /// </summary>
        public void SetAudioMuteSwitch(short nData)
        {
            try
            {
            if (nData == 1)
            {
                SendData(cmdSetAudioMuteSwitchTrue);
            }
            else
            {
                SendData(cmdSetAudioMuteSwitchFalse);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetAudioMuteSwitch]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// 1 turns voice lift on. Any other value turns it off.
        /// </summary>
        public void SetTruVoiceLiftSwitch(short nData)
        {
            try
            {
            if (nData == 1)
            {
                SendData(cmdSetTruVoiceLiftTrue);
            }
            else
            {
                SendData(cmdSetTruVoiceLiftFalse);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetTruVoiceLiftSwitch]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Sends the restore-audio-defaults command. Updated values arrive through the existing
        /// subscriptions.
        /// </summary>
        public void SetAudioReset()
        {
            try
            {
            {
                SendData(cmdSetAudioReset);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetAudioReset]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Switches visual identification on. The state comes back through the visual subscription
        /// into gnDeviceIdentify.
        /// </summary>
        public void SetIdentify()
        {
            try
            {
                SendData(cmdSetIdentifyMode);
            }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetIdentify]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// The preset code goes through EquPresetConverter, so 2 sends "CUSTOM" and every other
        /// value sends "OFF".
        /// </summary>
        public void SetAudioEqu(short nData)
        {
            try
            {
                SendData(@"{""audio"":{""equalizer"":{""preset"":""" + EquPresetConverter(nData) + @"""}}}");
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SetAudioEqu]Exception Error: {0}", e.Message);
            }
        }

        public void SetAudioEQLevel(short nChannel, short nData)
        {
            try
            {
                // gnAudioEQLevels keeps its values between calls, so each command sends all seven
                // bands. These are the stored values for slots 1..7, starting at 0, with only the
                // chosen slot updated. For example, after SetAudioEQLevel(2, 4) on a fresh instance the
                // list is 0,4,0,0,0,0,0. Slot 0 can be written but is never sent. A channel above
                // 7 or below 0 throws, which the catch logs, and nothing is sent.
                gnAudioEQLevels[nChannel] = nData;

            string data = @"{""audio"":{""equalizer"":{""custom"":[" + Convert.ToString(gnAudioEQLevels[1]) + "," + Convert.ToString(gnAudioEQLevels[2]) + "," +
                Convert.ToString(gnAudioEQLevels[3]) + "," + Convert.ToString(gnAudioEQLevels[4]) + "," + Convert.ToString(gnAudioEQLevels[5]) + "," + Convert.ToString(gnAudioEQLevels[6]) + 
                "," + Convert.ToString(gnAudioEQLevels[7]) +",]}}}";

              SendData(data);
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetAudioEQLevel]Exception Error: {0}", e.Message);
            }

        }

        /// <summary>
        /// Turning tracking on subscribes to elevation at once and lets the poll cycle renew it.
        /// Turning it off cancels the elevation subscription and clears the flag that azimuth also
        /// uses.
        /// </summary>
        public void SetElevationTracking(short nData)
        {
            try
            {
            if (nData == 1)
            {
                gnPositionTracking = true;
                SendData(cmdSubBeamElevation);
            }
            else
            {
                gnPositionTracking = false;
                SendData(cmdSubBeamElevationDisable);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetElevationTracking]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Shares gnPositionTracking with SetElevationTracking, so this call also decides whether
        /// the poll cycle renews the elevation subscription.
        /// </summary>
        public void SetAzimuthTracking(short nData)
        {
            try
            {
            if (nData == 1)
            {
                gnPositionTracking = true;
                SendData(cmdSubBeamAzimuth);
            }
            else
            {
                gnPositionTracking = false;
                SendData(cmdSubBeamAzimuthDisable);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetAzimuthTracking]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// On subscribes to m.in1.peak and lets poll step 5 and error 310 renew it. Off cancels it
        /// and stops both renewals.
        /// </summary>
        public void SetAudioLevelTracking(short nData)
        {
            try
            {
            if (nData == 1)
            {
                gnAudioLeveldBTracking = true;
                SendData(cmdSubAudioLevelDb);
            }
            else
            {
                gnAudioLeveldBTracking = false;
                SendData(cmdSubAudioLevelDbDisable);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetAudioLevelTracking]Exception Error: {0}", e.Message);
            }
        }

        public void SetLEDBrigtness(short nData)
        {
            try
            {
            // The number is placed in the JSON as it is. For example, 50 gives
            // {"device":{"led":{"brightness":50}}}.
            string cmd = @"{""device"":{""led"":{""brightness"":" + nData + "}}}";
            SendData(cmd);
        }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SetLEDBrigtness]Exception Error: {0}", e.Message);
            }
        }

        public void SetLEDCustomColor(short nData)
        {
            try
            {
                // The code goes through ColorConverter, so for example 3 sends "BLUE" and an
                // out-of-range code sends "LIGHT GREEN".
                string cmd = @"{""device"":{""led"":{""custom"":{""color"":""" + ColorConverter(nData) + @"""}}}}";
            SendData(cmd);
        }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SetLEDCustomColor]Exception Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// 1 turns the custom LED color on. Any other value turns it off.
        /// </summary>
        public void SetLEDCustomColorSwitch(short nData)
        {
            try
            {
            if (nData == 1)
            {
                SendData(cmdSetLEDCustomColorTrue);
            }
            else
            {
                SendData(cmdSetLEDCustomColorFalse);
            }
        }
            catch (Exception e)
            {
                ErrorLog.Error("MidaRixClass]---[SetLEDCustomColorSwitch]Exception Error: {0}", e.Message);
            }
        }

        public void SetLEDMicOnColor(short nData)
        {    
            try
            {
                // Same code-to-name mapping as SetLEDCustomColor, applied to the mic-on color.
                string cmd = @"{""device"":{""led"":{""mic_on"":{""color"":""" + ColorConverter(nData) + @"""}}}}";
            SendData(cmd);
        }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SetLEDMicOnColor]Exception Error: {0}", e.Message);
            }
        }

        public void SetLEDMicMuteColor(short nData)
        {
            try
            {
                // Same code-to-name mapping as SetLEDCustomColor, applied to the mic-mute color.
                string cmd = @"{""device"":{""led"":{""mic_mute"":{""color"":""" + ColorConverter(nData) + @"""}}}}";
                SendData(cmd);
            }
            catch (Exception e)
            {
                ErrorLog.Error("[MidaRixClass]---[SetLEDMicMuteColor]Exception Error: {0}", e.Message);
            }
        }

        #endregion
    }
}
