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
        std.hf* server = (std.hf*)ConnectionInfo;
        std.hf* database = (std.hf*)((nint)ConnectionInfo + 24);
        std.hf* user = (std.hf*)((nint)ConnectionInfo + 48);
        std.hf* password = (std.hf*)((nint)ConnectionInfo + 72);
        if (!iyd(server))
        {
            sqlConnectionStringBuilder.DataSource = ToManagedString(server);
        }
        if (!iyd(database))
        {
            sqlConnectionStringBuilder.InitialCatalog = ToManagedString(database);
        }
        if (!iyd(user))
        {
            sqlConnectionStringBuilder.UserID = ToManagedString(user);
        }
        if (!iyd(password))
        {
            sqlConnectionStringBuilder.Password = ToManagedString(password);
        }
    }

    /// <summary>
    /// The photo info's destructor: its path and description.
    /// </summary>
    internal static unsafe void MitoFotoInfoDestroy(CMitoFotoInfo* self)
    {
        fdh((std.hf*)self);
        fdh((std.hf*)((nint)self + 24));
    }
}
