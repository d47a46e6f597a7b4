// Stand-in for the control processor's Crestron.SimplSharp.CrestronSockets namespace: a TCP client on System.Net.Sockets.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronSockets
{
    /// <summary>
    /// The numbers are the ones MidaRixClass's ETH_STATUS constants state.
    /// </summary>
    public enum SocketStatus
    {
        SOCKET_STATUS_NO_CONNECT = 0,
        SOCKET_STATUS_CONNECTED = 2,
        SOCKET_STATUS_CONNECT_FAILED = 3,
        SOCKET_STATUS_BROKEN_REMOTELY = 4,
        SOCKET_STATUS_BROKEN_LOCALLY = 5
    }

    public delegate void TCPClientSocketStatusChangeEventHandler(TCPClient myTCPClient, SocketStatus clientSocketStatus);
    public delegate void TCPClientConnectCallback(TCPClient myTCPClient);
    public delegate void TCPClientReceiveCallback(TCPClient myTCPClient, int numberOfBytesReceived);

    /// <summary>
    /// Reports CONNECTED when a connection is made, CONNECT_FAILED when an attempt fails,
    /// BROKEN_REMOTELY when the far end closes or breaks an open link and BROKEN_LOCALLY after
    /// DisconnectFromServer. The status changes before the status event and the callbacks run.
    /// Dispose raises nothing.
    /// </summary>
    public class TCPClient
    {
        private readonly string address;
        private readonly int port;
        private TcpClient socket;
        private bool disposed;

        public event TCPClientSocketStatusChangeEventHandler SocketStatusChange;
        public SocketStatus ClientStatus { get; private set; }
        public int SocketSendOrReceiveTimeOutInMs { get; set; }
        public byte[] IncomingDataBuffer { get; private set; }

        public TCPClient(string addressToConnectTo, int portNumber, int bufferSize)
        {
            address = addressToConnectTo;
            port = portNumber;
            IncomingDataBuffer = new byte[bufferSize];
        }

        public void ConnectToServerAsync(TCPClientConnectCallback callback)
        {
            Task.Run(() =>
            {
                try
                {
                    socket = new TcpClient();
                    socket.ReceiveTimeout = socket.SendTimeout = SocketSendOrReceiveTimeOutInMs;
                    socket.Connect(address, port);
                    SetStatus(SocketStatus.SOCKET_STATUS_CONNECTED);
                }
                catch (Exception)
                {
                    SetStatus(SocketStatus.SOCKET_STATUS_CONNECT_FAILED);
                }
                if (!disposed) callback(this);
            });
        }

        /// <summary>
        /// One read into IncomingDataBuffer, then callback(client, bytesRead). A lost link gives
        /// a read of 0 bytes.
        /// </summary>
        public void ReceiveDataAsync(TCPClientReceiveCallback callback)
        {
            Task.Run(() =>
            {
                int bytesRead = 0;
                try
                {
                    bytesRead = socket.GetStream().Read(IncomingDataBuffer, 0, IncomingDataBuffer.Length);
                }
                catch (Exception)
                {
                }
                if (bytesRead == 0 && ClientStatus == SocketStatus.SOCKET_STATUS_CONNECTED)
                {
                    SetStatus(SocketStatus.SOCKET_STATUS_BROKEN_REMOTELY);
                }
                if (!disposed) callback(this, bytesRead);
            });
        }

        public void SendData(byte[] data, int count)
        {
            lock (this)
            {
                socket.GetStream().Write(data, 0, count);
            }
        }

        public void DisconnectFromServer()
        {
            SetStatus(SocketStatus.SOCKET_STATUS_BROKEN_LOCALLY);
            if (socket != null) socket.Close();
        }

        public void Dispose()
        {
            disposed = true;
            if (socket != null) socket.Close();
        }

        private void SetStatus(SocketStatus status)
        {
            if (disposed) return;
            ClientStatus = status;
            var handler = SocketStatusChange;
            if (handler != null) handler(this, status);
        }
    }
}
