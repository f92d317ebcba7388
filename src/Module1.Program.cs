using System;

internal partial class Module1
{
    internal static unsafe DateTime ToManagedDateTime(ATL.COleDateTime dtSrc)
    {
        return DateTime.FromOADate(*(double*)&dtSrc);
    }

    /// <summary>
    /// Sets the server, database, user and password of the connection from the fields of
    /// ConnectionInfo that are not empty.
    /// </summary>
    internal static unsafe void SetExeConfigurationSqlConnectionStringBuilder(System.Data.SqlClient.SqlConnectionStringBuilder sqlConnectionStringBuilder, CDbConnectionInfo* ConnectionInfo)
    {
        std.@string* server = (std.@string*)ConnectionInfo;
        std.@string* database = (std.@string*)((nint)ConnectionInfo + 24);
        std.@string* user = (std.@string*)((nint)ConnectionInfo + 48);
        std.@string* password = (std.@string*)((nint)ConnectionInfo + 72);
        if (!StringEmpty(server))
        {
            sqlConnectionStringBuilder.DataSource = ToManagedString(server);
        }
        if (!StringEmpty(database))
        {
            sqlConnectionStringBuilder.InitialCatalog = ToManagedString(database);
        }
        if (!StringEmpty(user))
        {
            sqlConnectionStringBuilder.UserID = ToManagedString(user);
        }
        if (!StringEmpty(password))
        {
            sqlConnectionStringBuilder.Password = ToManagedString(password);
        }
    }

    /// <summary>
    /// The photo info's destructor: its path and description.
    /// </summary>
    internal static unsafe void MitoFotoInfoDestroy(CMitoFotoInfo* self)
    {
        StringTidyDeallocate((std.@string*)self);
        StringTidyDeallocate((std.@string*)((nint)self + 24));
    }
}
