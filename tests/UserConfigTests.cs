/*
 * Exercises NetworkDataAgent against the shared in-process test server: login and password change,
 * config values and their defaults, user insert, list, update and delete, and recovery of the
 * static connection. Each test builds its own agent through TestServer.Agent. Random names and ids
 * keep the tests apart, since they all share one server and one data file.
 */
using System;
using System.Collections.Generic;
using DataAgent;
using Entity;
using Xunit;

public class UserConfigTests
{
    [Fact]
    public void LoginChecksThePasswordAndFollowsAChange()
    {
        NetworkDataAgent agent = TestServer.Agent();
        // A fresh name keeps this user from clashing with users the other tests leave in the
        // shared data file.
        string name = Guid.NewGuid().ToString();
        Assert.True(agent.UserInsert(new MyUser { Name = name, Password = "old" }));
        string message;
        Assert.Null(agent.UserLogin("", name, "wrong", out message));
        Assert.NotEmpty(message);
        Assert.Equal(name, agent.UserLogin("", name, "old", out message).Name);
        agent.ChangeUserPassword(name, "new");
        Assert.Null(agent.UserLogin("", name, "old", out message));
        // A successful login is expected to set LastLoginTime.
        Assert.NotNull(agent.UserLogin("", name, "new", out message).LastLoginTime);
    }

    [Fact]
    public void ConfigRoundTripsAndFallsBackToDefaults()
    {
        NetworkDataAgent agent = TestServer.Agent();
        Assert.Equal(AgentType.Network, agent.AgentType);
        Assert.True(agent.ConfigIsInvoiceEnabled);
        agent.ConfigIsInvoiceEnabled = false;
        Assert.False(agent.ConfigIsInvoiceEnabled);
        agent.ConfigCompanyName = "Acme";
        Assert.Equal("Acme", agent.ConfigCompanyName);
        agent.ConfigPayTypes = new List<string> { "Cash", "Transfer" };
        Assert.Equal(new[] { "Cash", "Transfer" }, agent.ConfigPayTypes);
        // A key that was never written comes back as the default passed in.
        Assert.Equal("fallback", agent.ConfigGet("NoSuchKey", "fallback"));
        Assert.Equal("1", agent.ConfigDbVersion);
        // Only payables and payable details take their No from a counter in these tests.
        Assert.Equal(1, agent.ConfigNextNo_YS);
    }

    [Fact]
    public void UsersInsertListUpdateDelete()
    {
        NetworkDataAgent agent = TestServer.Agent();
        string id = Guid.NewGuid().ToString("N");
        Assert.True(agent.UserInsert(new MyUser { Id = id, Name = "u" + id, Password = "p" }));
        Assert.True(agent.UserInsert(new MyUser { Name = "v" + id, Password = "p" }));
        // Assert.Single shows the name filter matches exactly: the "v" user inserted above does
        // not turn up.
        MyUser user = Assert.Single(agent.UserGetList(new MyUser { Name = "u" + id }));
        Assert.Equal(id, user.Id);
        user.IsAdmin = true;
        Assert.True(agent.UserUpdate(user));
        Assert.True(agent.UserGetOne(new MyUser { Id = id }).IsAdmin);
        Assert.True(agent.UserDelete(id));
        Assert.Null(agent.UserGetOne(new MyUser { Id = id }));
        // Deleting an id that is already gone reports false rather than throwing.
        Assert.False(agent.UserDelete(id));
        Assert.Contains(agent.Test(), each => each.Name == "v" + id);
    }

    [Fact]
    public void ClosedConnectionReconnectsAndAStaleSignIsRefused()
    {
        NetworkDataAgent first = TestServer.Agent();
        NetworkDataAgent agent = TestServer.Agent();
        // The second agent took over the static connection; the first one's sign key is stale.
        Assert.Null(first.UserGetList(null));
        // This closes the connection under the agent, and the next call is expected to open a new
        // one by itself.
        NetworkDataAgent.Connection.CloseConnection(false);
        Assert.NotNull(agent.UserGetList(null));
    }
}
