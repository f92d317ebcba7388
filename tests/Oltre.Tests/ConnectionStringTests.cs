using System.Configuration;
using Xunit;

public unsafe class ConnectionStringTests
{
    [Fact]
    public void Smoke()
    {
        var connectionStrings = new ConnectionStringSettingsCollection();
        Module1.CreateWandModelContextConnectionString(connectionStrings);
        Module1.CreateWandEfEntitiesConnectionString(connectionStrings);
        Assert.Equal(2, connectionStrings.Count);
        Assert.Equal(11, Module1.runtimeInitializations);
    }
}
