// Stand-in for the NetworkCommsDotNet library, which no registry serves: only the members that the
// agent and the stand-in data server call, over real TCP sockets.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using NetworkCommsDotNet.Connections;
using NetworkCommsDotNet.DPSBase;

namespace NetworkCommsDotNet
{
    public enum ConnectionState
    {
        Undefined,
        Established,
        Shutdown
    }

    /// <summary>
    /// The remote end of a connection and the state the connection is in.
    /// </summary>
    public class ConnectionInfo
    {
        public ConnectionInfo(string ip, int port)
            : this(new IPEndPoint(IPAddress.Parse(ip), port))
        {
        }

        internal ConnectionInfo(IPEndPoint remoteEndPoint)
        {
            this.RemoteEndPoint = remoteEndPoint;
        }

        public IPEndPoint RemoteEndPoint { get; private set; }

        public ConnectionState ConnectionState { get; internal set; }
    }

    public class PacketHeader
    {
        public PacketHeader(string packetType)
        {
            this.PacketType = packetType;
        }

        public string PacketType { get; private set; }
    }

    /// <summary>
    /// The global packet handlers, and what is left open until Shutdown.
    /// </summary>
    public static class NetworkComms
    {
        private static readonly ConcurrentDictionary<string, List<Action<PacketHeader, Connection, byte[]>>> handlers = new ConcurrentDictionary<string, List<Action<PacketHeader, Connection, byte[]>>>();

        internal static readonly ConcurrentDictionary<object, object> OpenItems = new ConcurrentDictionary<object, object>();

        public static void AppendGlobalIncomingPacketHandler<T>(string packetTypeStr, Action<PacketHeader, Connection, T> packetHandler)
        {
            List<Action<PacketHeader, Connection, byte[]>> list = handlers.GetOrAdd(packetTypeStr, type => new List<Action<PacketHeader, Connection, byte[]>>());
            lock (list)
            {
                list.Add((header, connection, data) => packetHandler(header, connection, (T)ProtobufSerializer.Deserialize(data, typeof(T))));
            }
        }

        internal static void TriggerHandlers(PacketHeader header, Connection connection, byte[] data)
        {
            List<Action<PacketHeader, Connection, byte[]>> list;
            if (!handlers.TryGetValue(header.PacketType, out list))
            {
                return;
            }
            lock (list)
            {
                foreach (Action<PacketHeader, Connection, byte[]> handler in list)
                {
                    handler(header, connection, data);
                }
            }
        }

        /// <summary>
        /// Closes every connection and stops every listener.
        /// </summary>
        public static void Shutdown()
        {
            foreach (object item in OpenItems.Keys)
            {
                if (item is Connection connection)
                {
                    connection.CloseConnection(false);
                }
                else
                {
                    ((TcpListener)item).Stop();
                }
            }
            OpenItems.Clear();
        }
    }
}
