using FensaTix.Database.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Tests.Database
{
    /// <summary>
    /// The `doris` database also holds the Cube cubes (005_FensaTixUtility/src/Cubes.sql, applied by test.sh), so
    /// EnsureCreated finds tables there and builds none of DorisContext's: the context's tables are made each when missing.
    /// </summary>
    public static class DorisSchema
    {
        public static void EnsureCreated()
        {
            using (var db = new DorisContext())
                db.Database.ExecuteSqlRaw(db.Database.GenerateCreateScript().Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS "));
        }
    }
}
