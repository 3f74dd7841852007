using Microsoft.EntityFrameworkCore;

namespace FensaTix.Tests.Database
{
    /// <summary>
    /// Odoo owns its schema on PostgreSQL; OdooContext maps it with MySQL-style column types
    /// (bigint(20), datetime(3)) and one key name ("PRIMARY") for every table, which PostgreSQL
    /// refuses in DDL. The tests build the tables from the context's own model with those
    /// spellings turned into PostgreSQL's.
    /// </summary>
    public static class OdooSchema
    {
        public static void EnsureCreated()
        {
            using (var db = new OdooContext())
            {
                var exists = false;
                var connection = db.Database.GetDbConnection();
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT count(*) FROM information_schema.tables WHERE table_name = 'crm_lead_todolist'";
                    exists = (long)command.ExecuteScalar() > 0;
                }
                if (exists) return;
                var script = db.Database.GenerateCreateScript()
                    .Replace("bigint(20)", "bigint")
                    .Replace("datetime(3)", "timestamp(3)")
                    .Replace("CONSTRAINT \"PRIMARY\" ", "");
                db.Database.ExecuteSqlRaw(script);
            }
        }
    }
}
