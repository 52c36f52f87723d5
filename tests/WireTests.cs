/*
 * Checks the raw request and response format over loopback without the data agent. A handler
 * registered for "Echo" answers on "EchoResult", and it echoes the request's Arguments only when
 * its Sign is "sign".
 */
using System.Collections.Generic;
using System.Net;
using CommHepler;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using Xunit;

public class WireTests
{
    [Fact]
    public void RequestAndResponseCrossLoopbackWhole()
    {
        NetworkComms.AppendGlobalIncomingPacketHandler<MyClientRequest>("Echo", (header, connection, request) =>
            connection.SendObject(header.PacketType + "Result", request.Sign == "sign"
                ? MyServerResponse.Get(true, "echo", new List<string> { request.Arguments })
                : MyServerResponse.Get(false, "refused")));
        // Port 0 lets the system pick a free port, and the returned endpoint tells the client
        // which one.
        IPEndPoint endPoint = TCPConnection.StartListening(new IPEndPoint(IPAddress.Loopback, 0));
        Connection connection = TCPConnection.GetConnection(new ConnectionInfo("127.0.0.1", endPoint.Port));

        MyServerResponse response = connection.SendReceiveObject<MyClientRequest, MyServerResponse>("Echo", "EchoResult", 5000, new MyClientRequest("{\"a\":1}", "sign"));
        Assert.True(response.Success);
        Assert.Equal("echo", response.Message);
        // Data holds the list serialized as JSON, so the argument string {"a":1} appears escaped
        // inside a one-element array.
        Assert.Equal("[\"{\\\"a\\\":1}\"]", response.Data);

        response = connection.SendReceiveObject<MyClientRequest, MyServerResponse>("Echo", "EchoResult", 5000, new MyClientRequest("{}", "other"));
        Assert.False(response.Success);
        // When no data is given, Data holds the JSON literal null.
        Assert.Equal("null", response.Data);

        // No handler listens for "Unhandled", so no reply arrives within the 200 ms allowed.
        Assert.Throws<System.TimeoutException>(() => connection.SendReceiveObject<MyClientRequest, MyServerResponse>("Unhandled", "UnhandledResult", 200, new MyClientRequest()));
        connection.CloseConnection(false);
        Assert.Equal(ConnectionState.Shutdown, connection.ConnectionInfo.ConnectionState);
    }
}
