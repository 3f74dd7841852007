/*
 * Turns entries from the shared Config.json into database connection strings and runs SQL scripts
 * against SQL Server. Connect and InitDevExpressConString each reload the file on every call. The
 * path comes from IsLocalDebug() first, then from KubernetesEnv() with forward slashes, and
 * otherwise from RetailCamModuleRoot() with backslashes. Connect returns one provider-native
 * string for a named entry. InitDevExpressConString returns XpoProvider-prefixed strings for every
 * entry that is also enabled for DevExpress. ExecuteRCCPNonQuery launches a batch file and then
 * executes a script over a given connection string, reporting the outcome as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using Database.Helper;
using Database.Enum;
using Microsoft.Data.SqlClient;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace FensaTix.Database
{
    public class DBConnection
    {
        /// <summary>
        /// The catch swallows every exception, so callers must check for an empty string rather
        /// than catch. An empty result can mean a file that failed to load, no matching entry, or a
        /// parse error.
        /// </summary>
        public static string Connect(string ToConnectDB)
        {
            string _con = "";
            try
            {
                var Dbs = new RetailCamModuleConfigVM();

                var _ConvertToObjects = new DatabaseUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>();

                Dbs = DatabaseUtility.IsLocalDebug()
                    ? _ConvertToObjects.MapContentToObject(@"C:\RetailCamModulesConfig\Config.json")
                    : DatabaseUtility.KubernetesEnv() ? _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig/Config.json")
                    : _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig\\Config.json")
                    ;


                // Find returns the first entry in list order that satisfies all three tests: Name
                // equals ToConnectDB exactly and case-sensitively, the entry is enabled, and
                // DataSource is non-empty. A disabled or empty entry with the wanted name is
                // passed over, so a later enabled duplicate can win.
                var _FindDB = Dbs.DatabaseConnectionString.Find(f => f.Name == ToConnectDB
                                                                       && f.IsEnabled
                                                                       && !string.IsNullOrEmpty(f.DataSource)
                                                                  );

                if (_FindDB != null)
                {
                    // Provider types other than the four handled below match no branch and leave
                    // _con as the empty string.
                    if (_FindDB.DBProviderType == DBProviderType.MsSQLServer)
                    {
                        var _ToCon = new SqlConnectionStringBuilder()
                        {
                            DataSource = _FindDB.DataSource,
                            InitialCatalog = _FindDB.InitialCatalog,
                            UserID = _FindDB.UserID,
                            Password = _FindDB.Password
                        };

                        // A non-empty Metadata renames the builder's keywords and keeps their
                        // values. For example, 'Data Source=db01;Initial Catalog=Sales;...'
                        // becomes 'Server=db01;Database=Sales;...'.
                        _con = string.IsNullOrEmpty(_FindDB.Metadata)
                                ? _ToCon.ConnectionString
                                : _ToCon.ConnectionString.Replace("Data Source", "Server")
                                                        .Replace("Initial Catalog", "Database");
                    }
                    else if (_FindDB.DBProviderType == DBProviderType.SQLLite)
                    {
                        // SQLite uses DataSource as the file path, and no credentials are added.
                        _con = $"Filename={_FindDB.DataSource}";
                    }
                    else if (_FindDB.DBProviderType == DBProviderType.PostgreSQL)
                    {
                        var _Source = _FindDB.DataSource;
                        // DataSource must have the form 'host,port'. For example, 'pg01,5432'
                        // gives Host=pg01;Port=5432. Without a comma, _SplitInfo[1] throws, and
                        // the catch returns an empty string.
                        var _SplitInfo = _Source.Split(',');

                        _con = $"Host={_SplitInfo[0]};Port={_SplitInfo[1]};Username={_FindDB.UserID};Password={_FindDB.Password};Database={_FindDB.InitialCatalog}";
                    }
                    else if (_FindDB.DBProviderType == DBProviderType.Doris || _FindDB.DBProviderType == DBProviderType.MariaDB)
                    {
                        var _Source = _FindDB.DataSource;
                        var _SplitInfo = _Source.Split(',');

                        // Doris and MariaDB share the MySQL builder. The port must parse as an
                        // unsigned integer, so 'doris01,9030' works, while 'doris01' or
                        // 'doris01,abc' throws and yields an empty string. TreatTinyAsBoolean
                        // makes TINYINT(1) columns read back as bool.
                        var _ToCon = new MySqlConnectionStringBuilder()
                        {
                            Server = _SplitInfo[0],
                            Port = uint.Parse(_SplitInfo[1]),
                            Database = _FindDB.InitialCatalog,
                            UserID = _FindDB.UserID,
                            Password = _FindDB.Password,
                            TreatTinyAsBoolean = true,
                            MaximumPoolSize = (uint)_FindDB.MaxPoolSize,
                        };

                        _con = _ToCon.ConnectionString;
                    }
                }
            }
            catch
            {
                //Return an empty string if an exception occurred.
            }

            return _con;
        }

        /// <summary>
        /// There is no try/catch here. Unlike Connect, an exception from loading the config, or
        /// from any branch except Presto, propagates to the caller instead of producing a partial
        /// list.
        /// </summary>
        public static List<DevExpressConnectionVM> InitDevExpressConString()
        {
            var Result = new List<DevExpressConnectionVM>();

            var Dbs = new RetailCamModuleConfigVM();

            var _ConvertToObjects = new DatabaseUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>();

            Dbs = DatabaseUtility.IsLocalDebug()
                   ? _ConvertToObjects.MapContentToObject(@"C:\RetailCamModulesConfig\Config.json")
                       : DatabaseUtility.KubernetesEnv() ? _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig/Config.json")
                           : _ConvertToObjects.MapContentToObject($"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig\\Config.json")
                           ;

            // An entry qualifies only if it is enabled, has a non-empty DataSource and has
            // IsEnabledInDevExpress set. Every qualifying entry is processed, not just one picked
            // by name.
            var FindAllEnabledDevExpress = Dbs.DatabaseConnectionString
                                                                       .Where(w => w.IsEnabled
                                                                                && !string.IsNullOrEmpty(w.DataSource)
                                                                                && w.IsEnabledInDevExpress
                                                                             ).ToList();
            if (FindAllEnabledDevExpress.Count() > 0)
            {
                // Connection is shared by all iterations of the lambda. Each branch overwrites it
                // before use, so no value carries over from one entry to the next.
                string Connection = "";

                FindAllEnabledDevExpress.ForEach(x =>
                {
                    DevExpressConnectionVM ToAddCon = null;

                    // MariaDB, and any provider type not listed below, leaves ToAddCon null, so
                    // the entry is skipped.
                    if (x.DBProviderType == DBProviderType.MsSQLServer)
                    {
                        // This template appends a fixed port after the host only when DataSource
                        // carries no port of its own.
                        var _TempConnection = "XpoProvider={0};data source={1};user id={2};password={3};initial catalog={4};Persist Security Info=true";

                        Connection = string.Format(_TempConnection,
                         DBProviderType.MsSQLServer.GetEnumDescription(),
                            x.DataSource.Contains(",") ? x.DataSource : x.DataSource + ",41433",
                            x.UserID,
                            x.Password,
                            x.InitialCatalog
                            );

                        // This branch labels the entry with InitialCatalog, while every other
                        // branch uses Name. That difference matters for the duplicate check at the
                        // end.
                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.MsSQLServer,
                            ConStringDisplayName = x.InitialCatalog,
                            ConString = Connection
                        };
                    }
                    else if (x.DBProviderType == DBProviderType.MySQL)
                    {
                        var _TempConnection = "XpoProvider={0};Server={1};port={2};User ID={3};Password={4};Database={5};Persist Security Info= true;Charset=utf8";

                        // DataSource 'mysql01,3306' gives Server=mysql01 and port=3306. With no
                        // comma, the whole value is the host and the port defaults to 8080. A
                        // value with more than one comma keeps only its first two parts.
                        var _Datasource = x.DataSource.Contains(",") ? x.DataSource.Split(",")[0] : x.DataSource;
                        var _Port = x.DataSource.Contains(",") ? x.DataSource.Split(",")[1] : "8080";

                        Connection = string.Format(_TempConnection,
                           DBProviderType.MySQL.GetEnumDescription(),
                            _Datasource,
                            _Port,
                            x.UserID,
                            x.Password,
                            x.InitialCatalog
                            );

                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.MySQL,
                            ConStringDisplayName = x.Name,
                            ConString = Connection
                        };
                    }
                    else if (x.DBProviderType == DBProviderType.PostgreSQL)
                    {
                        var _TempConnection = "XpoProvider={0}; Server={1}; User ID={2}; Password={3}; Database={4}; Encoding=UNICODE";

                        // Replace turns 'pg01,5432' into 'pg01; Port=5432', which places a Port
                        // key inside the Server slot of the template. With no comma, no Port key
                        // is written at all.
                        Connection = string.Format(_TempConnection,
                          DBProviderType.PostgreSQL.GetEnumDescription(),
                            x.DataSource.Replace(",", "; Port="),
                            x.UserID,
                            x.Password,
                            x.InitialCatalog
                            );

                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.PostgreSQL,
                            ConStringDisplayName = x.Name,
                            ConString = Connection
                        };
                    }
                    else if (x.DBProviderType == DBProviderType.Presto)
                    {
                        // Any exception in this branch is swallowed and leaves ToAddCon null. A
                        // bad Presto entry is therefore dropped instead of aborting the whole
                        // list.
                        try
                        {
                            var _TempConnection = "XpoProvider={0};Host={1};Port={2};UseSsl={3};Schema=default;Catalog={4};User={5};Password={6};";

                            var _Datasource = x.DataSource.Contains(",") ? x.DataSource.Split(",")[0]
                                     : x.DataSource;

                            var _Port = x.DataSource.Contains(",") ? x.DataSource.Split(",")[1]
                                : "8080";


                            // The ToLower call makes a true IsUsingSSL appear as 'true' rather
                            // than 'True' in the UseSsl key.
                            Connection = string.Format(_TempConnection,
                            DBProviderType.Presto.GetEnumDescription(),
                                _Datasource,
                                _Port,
                                x.IsUsingSSL.ToString().ToLower(),
                                x.InitialCatalog,
                                x.UserID,
                                x.Password
                                );

                            ToAddCon = new DevExpressConnectionVM()
                            {
                                DBProviderType = DBProviderType.Presto,
                                ConStringDisplayName = x.Name,
                                ConString = Connection
                            };
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    else if (x.DBProviderType == DBProviderType.SQLLite)
                    {
                        var _TempConnection = "XpoProvider={0};Data Source={1}";

                        // DataSource is passed through unchanged as the SQLite file path.
                        Connection = string.Format(_TempConnection,
                            DBProviderType.SQLLite.GetEnumDescription(),
                            x.DataSource
                            );

                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.SQLLite,
                            ConStringDisplayName = x.Name,
                            ConString = Connection
                        };
                    }
                    else if (x.DBProviderType == DBProviderType.Doris)
                    {
                        // Uses the same template and the same comma-based host/port parsing as the
                        // MySQL branch; only the provider name differs.
                        var _TempConnection = "XpoProvider={0};Server={1};port={2};User ID={3};Password={4};Database={5};Persist Security Info= true;Charset=utf8";

                        var _Datasource = x.DataSource.Contains(",") ? x.DataSource.Split(",")[0] : x.DataSource;
                        var _Port = x.DataSource.Contains(",") ? x.DataSource.Split(",")[1] : "8080";

                        Connection = string.Format(_TempConnection,
                           DBProviderType.Doris.GetEnumDescription(),
                            _Datasource,
                            _Port,
                            x.UserID,
                            x.Password,
                            x.InitialCatalog
                            );

                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.Doris,
                            ConStringDisplayName = x.Name,
                            ConString = Connection
                        };
                    }
                    else if (x.DBProviderType == DBProviderType.Cube)
                    {
                        var _TempConnection = "XpoProvider={0}; Server={1}; port={2}; User ID={3}; Password={4}; Database={5}; Server Compatibility Mode = NoTypeLoading;Pooling=true";

                        // Cube entries split host and port on ':' rather than ','. For example,
                        // 'cube01:15432' gives Server=cube01 and port=15432. With no colon, the
                        // port defaults to 8080.
                        var _Datasource = x.DataSource.Contains(":") ? x.DataSource.Split(":")[0] : x.DataSource;
                        var _Port = x.DataSource.Contains(":") ? x.DataSource.Split(":")[1] : "8080";

                        Connection = string.Format(_TempConnection,
                           DBProviderType.Cube.GetEnumDescription(),
                            _Datasource,
                            _Port,
                            x.UserID,
                            x.Password,
                            x.InitialCatalog
                            );

                        ToAddCon = new DevExpressConnectionVM()
                        {
                            DBProviderType = DBProviderType.Cube,
                            ConStringDisplayName = x.Name,
                            ConString = Connection
                        };
                    }


                    if (ToAddCon != null)
                    {
                        // Only the first entry per display name is kept, in processing order, and
                        // the comparison is exact and case-sensitive. For example, a SQL Server
                        // entry whose InitialCatalog is 'Sales' blocks a later entry of any
                        // provider named 'Sales'.
                        var _Get1stMatchResult = Result.Where(w => w.ConStringDisplayName == ToAddCon.ConStringDisplayName).FirstOrDefault();
                        if (_Get1stMatchResult == null)
                        {
                            Result.Add(ToAddCon);
                        }
                    }
                });

            }


            return Result;

        }

        /// <summary>
        /// The script runs as a single SqlCommand batch on a new connection. The batch file step
        /// runs before it on every call and blocks until that process exits.
        /// </summary>
        public static bool ExecuteRCCPNonQuery(string Connection, string Script)
        {
            var _TempResult = false;

            try
            {
                // Each phrase check is a case-insensitive substring match over the whole script. A
                // blocked phrase inside a comment or a string literal therefore stops execution
                // too.
                if (!string.IsNullOrWhiteSpace(Script)
                       && !Script.ToLower().Contains("drop table")
                       && !Script.ToLower().Contains("truncate table")
                       && !Script.ToLower().Contains("drop retailcamcontrolpanel")
                       && !Script.ToLower().Contains("delete from")
                       )
                {
                    try
                    {
                        // This call runs before the batch file is launched. An exception from it
                        // reaches the catch that returns false, so the script is not executed.
                        DatabaseUtility.CreateRestartServerScript();
                        try
                        {
                            // A failure to start or wait on the process is swallowed by the catch
                            // below, and execution still continues to the SQL step.
                            ProcessStartInfo _spi = new ProcessStartInfo()
                            {
                                FileName = $"{DatabaseUtility.ThisProjectRoot()}Tools\\{DatabaseUtility.RestartSQLServerScriptName}.bat",
                                CreateNoWindow = true,
                                Verb = "runas",
                                UseShellExecute = false,
                                RedirectStandardInput = true,
                                RedirectStandardOutput = true,

                            };

                            Process _proc = Process.Start(_spi);
                            // WaitForExit blocks this thread, with no timeout, until the batch
                            // file finishes.
                            _proc.WaitForExit();

                        }
                        catch (Exception ex)
                        {

                        }


                        using (var _SqlConnection = new SqlConnection(Connection))
                        {
                            if (_SqlConnection.State == System.Data.ConnectionState.Closed)
                            {
                                _SqlConnection.Open();
                            }

                            // CommandTimeout is in seconds, so a value of 3600 allows the script
                            // up to one hour.
                            using (var command = new SqlCommand(Script, _SqlConnection) { CommandTimeout = 3600 })
                            {
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
                // Set whenever no exception reaches the outer catch. Errors from the inner try
                // return false before this point.
                _TempResult = true;

            }
            catch
            {
            }


            return _TempResult;
        }
    }
}
