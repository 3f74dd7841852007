namespace Database.Enum
{
    /// <summary>
    /// The database kind a config entry names; Config.json gives it by member name.
    /// </summary>
    public enum DBProviderType
    {
        MsSQLServer,
        SQLLite,
        PostgreSQL,
        Doris,
        MariaDB,
        MySQL,
        Presto,
        Cube
    }
}
