using Database.Enum;
using FensaTix.Database.Helper;
using FensaTix.Database.ViewModel;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Database
{
    /// <summary>
    /// Picks the provider of a context from the DBProviderType of its entry in the Config.json that
    /// DBConnection.Connect reads: MariaDB through Pomelo, otherwise SQL Server.
    /// </summary>
    public static class ContextProvider
    {
        /// <summary>
        /// The Config.json that DBConnection.Connect reads, chosen by environment as it does.
        /// </summary>
        public static string ConfigFilePath()
        {
            return DatabaseUtility.IsLocalDebug() ? @"C:\RetailCamModulesConfig\Config.json"
                : DatabaseUtility.KubernetesEnv() ? $"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig/Config.json"
                : $"{DatabaseUtility.RetailCamModuleRoot()}RetailCamModulesConfig\\Config.json";
        }

        public static void UseConfiguredProvider(this DbContextOptionsBuilder optionsBuilder, string name)
        {
            var Dbs = new DatabaseUtility.ConvertFileContentToObjects<RetailCamModuleConfigVM>().MapContentToObject(ConfigFilePath());

            // The same entry Connect takes: first enabled one of that name with a DataSource.
            if (Dbs.DatabaseConnectionString.Find(f => f.Name == name && f.IsEnabled && !string.IsNullOrEmpty(f.DataSource))?.DBProviderType == DBProviderType.MariaDB)
                optionsBuilder.UseMySql(DBConnection.Connect(name), ServerVersion.Parse("10.10.2-mariadb"));
            else
                optionsBuilder.UseSqlServer(DBConnection.Connect(name));
        }
    }
}
