using System;
using System.IO;
using DataAgent;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using Xunit;

// NetworkDataAgent.Connection is static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The one stand-in data server of the tests, started in-process on a free loopback port.
/// </summary>
static class TestServer
{
    public static readonly string DataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    static readonly Lazy<ConnectionInfo> Info = new Lazy<ConnectionInfo>(() => new ConnectionInfo("127.0.0.1", DataServer.Server.Start("127.0.0.1", 0, DataFile).Port));

    public static NetworkDataAgent Agent()
    {
        return new NetworkDataAgent(TCPConnection.GetConnection(Info.Value), "1.0");
    }
}
