// Stand-in for the ceiling microphone: a TCP server on 127.0.0.1 that holds the values MidaRixClass asks for and answers its JSON lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MidaRixDevice
{
    /// <summary>
    /// Each received line is a JSON request. A null leaf is a get, answered with the value; any
    /// other leaf is a set, merged into the values and answered with the new value; osc.state.subscribe
    /// answers and remembers each path for that connection ("#":{"cancel":true} forgets it);
    /// device.restore AUDIO_DEFAULTS puts the audio values back; a path not held is answered with
    /// a 404 error. Every answer is one value a line, shaped like the request, ending in CRLF.
    /// </summary>
    public class Device
    {
        private const string StartValues = @"{
            ""device"": {
                ""name"": ""Meeting Room Mic"", ""location"": ""Room 1"", ""position"": ""Above the table"",
                ""identity"": { ""product"": ""MidaRix stand-in"", ""version"": ""1.0.0"", ""serial"": ""SN0001"" },
                ""identification"": { ""visual"": false },
                ""led"": { ""brightness"": 3, ""custom"": { ""color"": ""BLUE"", ""active"": false },
                           ""mic_on"": { ""color"": ""GREEN"" }, ""mic_mute"": { ""color"": ""RED"" } }
            },
            ""audio"": {
                ""mute"": false, ""out1"": { ""attenuation"": 6 },
                ""equalizer"": { ""preset"": ""OFF"", ""custom"": [ 0, 0, 0, 0, 0, 0, 0 ] },
                ""source_detection"": { ""threshold"": ""NORMAL"" },
                ""exclusion"": { ""active"": [ false, false, false, false, false ] },
                ""voice_lift"": { ""active"": false }, ""priority"": { ""active"": [ false ] }
            },
            ""m"": { ""in1"": { ""peak"": -40 }, ""beam"": { ""elevation"": 30, ""azimuth"": 120 } }
        }";

        private class Connection
        {
            public TcpClient Client;
            public HashSet<string> Subscriptions = new HashSet<string>();
        }

        private readonly JObject values = JObject.Parse(StartValues);
        private readonly List<Connection> connections = new List<Connection>();
        private readonly List<string> received = new List<string>();
        private readonly int port;
        private TcpListener listener;

        public Device(int port)
        {
            this.port = port;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(Accept);
        }

        /// <summary>
        /// Closes the server and every connection; the values stay for the next Start.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            lock (this)
            {
                foreach (Connection connection in connections) connection.Client.Close();
                connections.Clear();
            }
        }

        /// <summary>
        /// Every line received so far, on any connection.
        /// </summary>
        public string[] Received()
        {
            lock (this) return received.ToArray();
        }

        /// <summary>
        /// A change made on the device itself: applied, and sent to each connection subscribed to
        /// a value it changes. Returns the new values, one line each.
        /// </summary>
        public string Change(string sLine)
        {
            lock (this) return string.Join("\r\n", Apply(JObject.Parse(sLine), null));
        }

        private void Accept()
        {
            while (true)
            {
                var connection = new Connection();
                try
                {
                    connection.Client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (this) connections.Add(connection);
                Task.Run(() => Serve(connection));
            }
        }

        private void Serve(Connection connection)
        {
            try
            {
                var reader = new StreamReader(connection.Client.GetStream(), Encoding.ASCII);
                string sLine;
                while ((sLine = reader.ReadLine()) != null)
                {
                    Console.WriteLine("<- " + sLine);
                    lock (this)
                    {
                        received.Add(sLine);
                        foreach (string sAnswer in Handle(sLine, connection)) Send(connection, sAnswer);
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (this) connections.Remove(connection);
            connection.Client.Close();
        }

        private IEnumerable<string> Handle(string sLine, Connection connection)
        {
            JObject request;
            try
            {
                request = JObject.Parse(sLine);
            }
            catch (JsonException)
            {
                return new string[0];
            }
            if (request.SelectToken("osc.state.subscribe") is JArray subscribe)
            {
                return subscribe.OfType<JObject>().SelectMany(entry => Subscribe(entry, connection)).ToList();
            }
            if ((string)request.SelectToken("device.restore") == "AUDIO_DEFAULTS")
            {
                values["audio"] = JObject.Parse(StartValues)["audio"];
                foreach (JProperty leaf in Leaves((JObject)values["audio"])) Notify(leaf.Path, null);
                return new string[0];
            }
            return Apply(request, connection);
        }

        private List<string> Subscribe(JObject entry, Connection connection)
        {
            bool bCancel = (bool?)entry.SelectToken("#.cancel") == true;
            var path = (JObject)entry.DeepClone();
            path.Remove("#");
            var answers = new List<string>();
            foreach (JProperty leaf in Leaves(path))
            {
                if (values.SelectToken(leaf.Path) == null) answers.Add(Error(leaf.Path));
                else if (bCancel) connection.Subscriptions.Remove(leaf.Path);
                else
                {
                    connection.Subscriptions.Add(leaf.Path);
                    answers.Add(Shaped(leaf.Path));
                }
            }
            return answers;
        }

        /// <summary>
        /// Gets and sets each leaf of the request. A null element of an array leaves that element
        /// as it is; a plain value written where an array is held sets each element.
        /// </summary>
        private List<string> Apply(JObject request, Connection sender)
        {
            var answers = new List<string>();
            foreach (JProperty leaf in Leaves(request))
            {
                JToken current = values.SelectToken(leaf.Path);
                if (current == null)
                {
                    answers.Add(Error(leaf.Path));
                    continue;
                }
                if (leaf.Value.Type != JTokenType.Null)
                {
                    if (current is JArray array)
                    {
                        for (int i = 0; i < array.Count; i++)
                        {
                            JToken element = leaf.Value is JArray ? leaf.Value.ElementAtOrDefault(i) : leaf.Value;
                            if (element != null && element.Type != JTokenType.Null) array[i] = element.DeepClone();
                        }
                    }
                    else current.Replace(leaf.Value.DeepClone());
                    Notify(leaf.Path, sender);
                }
                answers.Add(Shaped(leaf.Path));
            }
            return answers;
        }

        private void Notify(string sPath, Connection sender)
        {
            foreach (Connection connection in connections.Where(c => c != sender))
            {
                foreach (string sSubscribed in connection.Subscriptions.Where(s => sPath == s || sPath.StartsWith(s + ".")))
                {
                    Send(connection, Shaped(sSubscribed));
                }
            }
        }

        /// <summary>
        /// The properties whose value is not an object: the paths a request names.
        /// </summary>
        private static List<JProperty> Leaves(JContainer request)
        {
            return request.Descendants().OfType<JProperty>().Where(p => !(p.Value is JObject)).ToList();
        }

        private string Shaped(string sPath)
        {
            return Nest(sPath, values.SelectToken(sPath).DeepClone()).ToString(Formatting.None);
        }

        private static string Error(string sPath)
        {
            return new JObject(new JProperty("osc", new JObject(new JProperty("error", new JArray(Nest(sPath, new JArray(404))))))).ToString(Formatting.None);
        }

        private static JToken Nest(string sPath, JToken value)
        {
            foreach (string sKey in sPath.Split('.').Reverse()) value = new JObject(new JProperty(sKey, value));
            return value;
        }

        private static void Send(Connection connection, string sAnswer)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(sAnswer + "\r\n");
            try
            {
                connection.Client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
            }
        }
    }
}
