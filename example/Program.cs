// Example: logs in to a data server through NetworkDataAgent, sets the company name, lists the users.
// Usage: dotnet run --project example -- <ip> <port>
using System;
using ALVELIO.DataProvider;
using DataAgent;
using Entity;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;

NetworkData.GClientName = "example";
Connection connection = TCPConnection.GetConnection(new ConnectionInfo(args[0], int.Parse(args[1])));
NetworkDataAgent agent = new NetworkDataAgent(connection, "1.0");

agent.UserInsert(new MyUser { Name = "admin", Password = "secret", IsAdmin = true });
string message;
MyUser user = agent.UserLogin("", "admin", "secret", out message);
Console.WriteLine("Logged in: " + (user == null ? message : user.Name + " at " + user.LastLoginTime));

agent.ConfigCompanyName = "Example Trading Co.";
Console.WriteLine("Company name: " + agent.ConfigCompanyName);

foreach (MyUser each in agent.UserGetList(null))
{
    Console.WriteLine("User: " + each.Name + " (" + each.Id + ")");
}
NetworkComms.Shutdown();
