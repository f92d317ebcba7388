using System;

internal partial class Module1
{
    internal static unsafe DateTime jlj(ATL.COleDateTime dtSrc)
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
            sqlConnectionStringBuilder.DataSource = jlc(server);
        }
        if (!iyd(database))
        {
            sqlConnectionStringBuilder.InitialCatalog = jlc(database);
        }
        if (!iyd(user))
        {
            sqlConnectionStringBuilder.UserID = jlc(user);
        }
        if (!iyd(password))
        {
            sqlConnectionStringBuilder.Password = jlc(password);
        }
    }

    /// <summary>
    /// The photo info's destructor: its path and description.
    /// </summary>
    internal static unsafe void ljo(CMitoFotoInfo* self)
    {
        fdh((std.hf*)self);
        fdh((std.hf*)((nint)self + 24));
    }
}
