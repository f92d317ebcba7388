/*
 * Tests Module1's connection-string helpers against an in-memory
 * ConnectionStringSettingsCollection. The create helpers must add the WandModelContext and
 * WandEfEntities entries with their default providers, and leave an entry that already exists
 * alone. The two setters then rewrite an entry's server, database, user and password from a native
 * connection-info block. Empty fields keep the old values, and a null or unparseable entry stays
 * as it was.
 */
using System.Configuration;
using System.Data.EntityClient;
using System.Data.SqlClient;
using Xunit;

public unsafe class ConnectionStringTests
{
    /// <summary>
    /// Builds a 96-byte native connection-info block with four 24-byte string fields at offsets 0,
    /// 24, 48 and 72, holding the server, database, user and password in that order, which is the
    /// order every test relies on.
    /// </summary>
    private static CDbConnectionInfo* ConnectionInfo(string server, string database, string user, string password)
    {
        CDbConnectionInfo* info = (CDbConnectionInfo*)Native.Alloc(96);
        Native.String(info, server);
        Native.String((byte*)info + 24, database);
        Native.String((byte*)info + 48, user);
        Native.String((byte*)info + 72, password);
        return info;
    }

    [Fact]
    public void DefaultsThenConnectionInfoRewriteSqlAndEntityStrings()
    {
        ConnectionStringSettingsCollection connectionStrings = new ConnectionStringSettingsCollection();
        // Both entries are created on an empty collection, so the provider names asserted next are
        // the defaults the helpers supply.
        Module1.CreateWandEfEntitiesConnectionString(connectionStrings);
        Module1.CreateWandModelContextConnectionString(connectionStrings);
        Assert.Equal("System.Data.SqlClient", connectionStrings["WandModelContext"].ProviderName);
        Assert.Equal("System.Data.EntityClient", connectionStrings["WandEfEntities"].ProviderName);

        CDbConnectionInfo* info = ConnectionInfo("sql-server.workshop.example", "oltre2026", "mario", "s3cret");
        Module1.SetExeConfigurationConnectionString(connectionStrings["WandModelContext"], info);
        Module1.SetExeConfigurationEntityConnectionString(connectionStrings["WandEfEntities"], info);

        // The results are parsed back with the framework's builders rather than compared as text,
        // so key order and quoting don't matter.
        SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder(connectionStrings["WandModelContext"].ConnectionString);
        EntityConnectionStringBuilder entity = new EntityConnectionStringBuilder(connectionStrings["WandEfEntities"].ConnectionString);
        // The entity string nests a provider connection string, and parsing that separately lets
        // the same four checks run on both entries.
        SqlConnectionStringBuilder provider = new SqlConnectionStringBuilder(entity.ProviderConnectionString);
        foreach (SqlConnectionStringBuilder builder in new[] { sql, provider })
        {
            Assert.Equal("sql-server.workshop.example", builder.DataSource);
            Assert.Equal("oltre2026", builder.InitialCatalog);
            Assert.Equal("mario", builder.UserID);
            Assert.Equal("s3cret", builder.Password);
        }
        Assert.Equal("res://*/WandEfModel.csdl|res://*/WandEfModel.ssdl|res://*/WandEfModel.msl", entity.Metadata);
        // MultipleActiveResultSets is asserted only on the entity entry's provider part, not on
        // the plain SQL entry.
        Assert.True(provider.MultipleActiveResultSets);
    }

    [Fact]
    public void ConfiguredEntriesAreKeptAndEmptyFieldsLeaveTheirPart()
    {
        ConnectionStringSettingsCollection connectionStrings = new ConnectionStringSettingsCollection();
        connectionStrings.Add(new ConnectionStringSettings("WandModelContext", "Data Source=old;Initial Catalog=olddb;User ID=anna;Password=keep"));
        Module1.CreateWandModelContextConnectionString(connectionStrings);
        // Assert.Single shows that the create helper keeps an entry that is already configured
        // instead of adding a second one.
        Assert.Single(connectionStrings);

        // Only the server is given, so the empty database, user and password must leave the old
        // values in place.
        Module1.SetExeConfigurationConnectionString(connectionStrings["WandModelContext"], ConnectionInfo("new", "", "", ""));
        SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder(connectionStrings["WandModelContext"].ConnectionString);
        Assert.Equal("new", sql.DataSource);
        Assert.Equal("olddb", sql.InitialCatalog);
        Assert.Equal("anna", sql.UserID);
        Assert.Equal("keep", sql.Password);
    }

    [Fact]
    public void AMissingOrUnreadableEntryIsLeftAsItWas()
    {
        CDbConnectionInfo* info = ConnectionInfo("server", "db", "user", "pw");
        // A null entry must make both setters return without throwing, which is all these two
        // calls check.
        Module1.SetExeConfigurationConnectionString(null, info);
        Module1.SetExeConfigurationEntityConnectionString(null, info);
        // A value that cannot be parsed as a connection string must come through unchanged, as the
        // last assertion checks.
        ConnectionStringSettings broken = new ConnectionStringSettings("WandModelContext", "this is not a connection string");
        Module1.SetExeConfigurationConnectionString(broken, info);
        Assert.Equal("this is not a connection string", broken.ConnectionString);
    }
}
