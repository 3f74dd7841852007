/*
 * Tests how DBConnection turns named entries of a JSON configuration into connection strings. The
 * Connect test covers one entry per provider form plus two entries expected to yield an empty
 * string. The DevExpress test checks which entries InitDevExpressConString lists, in what order,
 * and the strings it builds for them. Both tests run their assertions under the same inline
 * configuration through TestEnvironment.WithConfig.
 */
using FensaTix.Database;
using Xunit;

namespace FensaTix.Tests.Database
{
    public class DBConnectionTests
    {
        /// <summary>
        /// Eight entries, each set up for one case: plain SQL Server, SQL Server with Metadata,
        /// MariaDB with and without a comma port, PostgreSQL, MySQL, SQLite, and a disabled entry.
        /// </summary>
        const string Config = @"{ ""DatabaseConnectionString"": [
  { ""Name"": ""Sql"", ""DBProviderType"": ""MsSQLServer"", ""DataSource"": ""db1,1433"", ""UserID"": ""sa"", ""Password"": ""pw"", ""InitialCatalog"": ""Main"", ""IsEnabled"": true, ""IsEnabledInDevExpress"": true },
  { ""Name"": ""SqlMeta"", ""DBProviderType"": ""MsSQLServer"", ""DataSource"": ""db1"", ""UserID"": ""sa"", ""Password"": ""pw"", ""InitialCatalog"": ""Main"", ""Metadata"": ""x"", ""IsEnabled"": true },
  { ""Name"": ""Maria"", ""DBProviderType"": ""MariaDB"", ""DataSource"": ""db2,3307"", ""UserID"": ""u"", ""Password"": ""p"", ""InitialCatalog"": ""billing"", ""MaxPoolSize"": 5, ""IsEnabled"": true, ""IsEnabledInDevExpress"": true },
  { ""Name"": ""BadPort"", ""DBProviderType"": ""MariaDB"", ""DataSource"": ""db2:3307"", ""IsEnabled"": true },
  { ""Name"": ""Pg"", ""DBProviderType"": ""PostgreSQL"", ""DataSource"": ""db4,5432"", ""UserID"": ""u"", ""Password"": ""p"", ""InitialCatalog"": ""odoo"", ""IsEnabled"": true, ""IsEnabledInDevExpress"": true },
  { ""Name"": ""My"", ""DBProviderType"": ""MySQL"", ""DataSource"": ""db5"", ""UserID"": ""u"", ""Password"": ""p"", ""InitialCatalog"": ""shop"", ""IsEnabled"": true, ""IsEnabledInDevExpress"": true },
  { ""Name"": ""Lite"", ""DBProviderType"": ""SQLLite"", ""DataSource"": ""data.db"", ""IsEnabled"": true },
  { ""Name"": ""Off"", ""DBProviderType"": ""MariaDB"", ""DataSource"": ""db2,3306"", ""IsEnabled"": false, ""IsEnabledInDevExpress"": true }
] }";

        [Fact]
        public void Connect_BuildsTheStringOfEachProvider_AndEmptyForDisabledOrMalformed()
        {
            TestEnvironment.WithConfig(Config, () =>
            {
                // The "host,port" DataSource is kept whole in Data Source for SQL Server.
                Assert.Equal("Data Source=db1,1433;Initial Catalog=Main;User ID=sa;Password=pw", DBConnection.Connect("Sql"));
                // Setting Metadata switches the SQL Server form to Server= and Database= keys.
                Assert.Equal("Server=db1;Database=Main;User ID=sa;Password=pw", DBConnection.Connect("SqlMeta"));
                // Lowercased so the Contains checks below hold whatever key casing or key order
                // the MariaDB builder uses.
                var maria = DBConnection.Connect("Maria").ToLowerInvariant();
                Assert.Contains("server=db2", maria);
                Assert.Contains("port=3307", maria);
                Assert.Contains("database=billing", maria);
                Assert.Contains("maxpoolsize=5", maria);
                // For PostgreSQL "db4,5432" is split at the comma into Host=db4 and Port=5432.
                Assert.Equal("Host=db4;Port=5432;Username=u;Password=p;Database=odoo", DBConnection.Connect("Pg"));
                Assert.Equal("Filename=data.db", DBConnection.Connect("Lite"));
                // IsEnabled false gives an empty string even though the entry is otherwise
                // complete.
                Assert.Equal("", DBConnection.Connect("Off"));
                // "db2:3307" has a colon instead of a comma, and the result is expected to be
                // empty.
                Assert.Equal("", DBConnection.Connect("BadPort"));
            });
        }

        [Fact]
        public void InitDevExpressConString_ListsOnlyEnabledEntriesFlaggedForDevExpress()
        {
            TestEnvironment.WithConfig(Config, () =>
            {
                var list = DBConnection.InitDevExpressConString();
                // Order follows the configuration. The SQL Server entry shows its InitialCatalog
                // "Main", while Pg and My show their Name. The expected list leaves out SqlMeta,
                // Maria and Lite as well as the disabled Off.
                Assert.Equal(new[] { "Main", "Pg", "My" }, list.ConvertAll(c => c.ConStringDisplayName));
                Assert.Contains("data source=db1,1433;", list[0].ConString);
                Assert.Contains("Server=db4; Port=5432; User ID=u;", list[1].ConString);
                // The expected string for "My", whose DataSource gives no port, includes
                // port=8080.
                Assert.Contains("Server=db5;port=8080;", list[2].ConString);
            });
        }
    }
}
