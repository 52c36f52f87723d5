// Stand-in for the NetworkCommsDotNet library's connections: each packet is framed as its packet
// type, the length of its payload and the payload, an object serialized with protobuf-net.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using NetworkCommsDotNet.DPSBase;

namespace NetworkCommsDotNet.Connections
{
    /// <summary>
    /// One TCP connection. A thread reads its packets one after another: an awaited answer goes to
    /// its SendReceiveObject, every other packet to the global handlers of its type.
    /// </summary>
    public class Connection
    {
        private readonly TcpClient client;

        private readonly BinaryWriter writer;

        private readonly ConcurrentDictionary<string, TaskCompletionSource<byte[]>> expected = new ConcurrentDictionary<string, TaskCompletionSource<byte[]>>();

        internal Connection(TcpClient client, ConnectionInfo connectionInfo)
        {
            this.client = client;
            this.writer = new BinaryWriter(new BufferedStream(client.GetStream()));
            this.ConnectionInfo = connectionInfo;
            connectionInfo.ConnectionState = ConnectionState.Established;
            NetworkComms.OpenItems[this] = this;
            new Thread(this.ReadPackets) { IsBackground = true }.Start();
        }

        public ConnectionInfo ConnectionInfo { get; private set; }

        public void SendObject<T>(string sendingPacketType, T objectToSend)
        {
            byte[] data = ProtobufSerializer.Serialize(objectToSend);
            lock (this.writer)
            {
                this.writer.Write(sendingPacketType);
                this.writer.Write(data.Length);
                this.writer.Write(data);
                this.writer.Flush();
            }
        }

        /// <summary>
        /// Sends the object and waits for the packet of the expected type; throws a TimeoutException
        /// when none comes in time.
        /// </summary>
        public TReturn SendReceiveObject<TSend, TReturn>(string sendingPacketType, string expectedReturnPacketType, int returnPacketTimeOutMilliSeconds, TSend sendObject)
        {
            TaskCompletionSource<byte[]> answer = new TaskCompletionSource<byte[]>();
            this.expected[expectedReturnPacketType] = answer;
            this.SendObject(sendingPacketType, sendObject);
            if (!answer.Task.Wait(returnPacketTimeOutMilliSeconds))
            {
                this.expected.TryRemove(expectedReturnPacketType, out answer);
                throw new TimeoutException("No " + expectedReturnPacketType + " came within " + returnPacketTimeOutMilliSeconds + " ms.");
            }
            return (TReturn)ProtobufSerializer.Deserialize(answer.Task.Result, typeof(TReturn));
        }

        public void CloseConnection(bool closeDueToError)
        {
            this.ConnectionInfo.ConnectionState = ConnectionState.Shutdown;
            this.client.Close();
            NetworkComms.OpenItems.TryRemove(this, out _);
        }

        private void ReadPackets()
        {
            try
            {
                BinaryReader reader = new BinaryReader(this.client.GetStream());
                while (true)
                {
                    string packetType = reader.ReadString();
                    byte[] data = reader.ReadBytes(reader.ReadInt32());
                    TaskCompletionSource<byte[]> answer;
                    if (this.expected.TryRemove(packetType, out answer))
                    {
                        answer.SetResult(data);
                    }
                    else
                    {
                        NetworkComms.TriggerHandlers(new PacketHeader(packetType), this, data);
                    }
                }
            }
            catch (Exception)
            {
                this.CloseConnection(true);
            }
        }
    }

    public class TCPConnection : Connection
    {
        private TCPConnection(TcpClient client, ConnectionInfo connectionInfo)
            : base(client, connectionInfo)
        {
        }

        /// <summary>
        /// Opens a new connection to the remote end of connectionInfo.
        /// </summary>
        public static TCPConnection GetConnection(ConnectionInfo connectionInfo)
        {
            TcpClient client = new TcpClient();
            client.Connect(connectionInfo.RemoteEndPoint);
            return new TCPConnection(client, new ConnectionInfo(connectionInfo.RemoteEndPoint));
        }

        /// <summary>
        /// Accepts TCP connections on the local end point (port 0: any free port) until Shutdown,
        /// and returns the end point it listens on.
        /// </summary>
        public static IPEndPoint StartListening(IPEndPoint localEndPoint)
        {
            TcpListener listener = new TcpListener(localEndPoint);
            listener.Start();
            NetworkComms.OpenItems[listener] = listener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new TCPConnection(client, new ConnectionInfo((IPEndPoint)client.Client.RemoteEndPoint));
                    }
                }
                catch (SocketException)
                {
                }
            }) { IsBackground = true }.Start();
            return (IPEndPoint)listener.LocalEndpoint;
        }
    }
}
