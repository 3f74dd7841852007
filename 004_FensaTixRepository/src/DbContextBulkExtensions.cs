using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace FensaTix.Repository
{
    /// <summary>
    /// BulkSaveChanges and BulkUpdate as the repositories call them on their contexts (the calls
    /// their comments ascribe to Z.EntityFramework.Extensions), done with EF Core itself.
    /// </summary>
    public static class DbContextBulkExtensions
    {
        /// <summary>
        /// Saves all pending changes of the context.
        /// </summary>
        public static void BulkSaveChanges(this DbContext db)
        {
            db.SaveChanges();
        }

        /// <summary>
        /// Updates the given entities by key and saves.
        /// </summary>
        public static void BulkUpdate<T>(this DbContext db, IEnumerable<T> entities) where T : class
        {
            db.UpdateRange(entities);
            db.SaveChanges();
        }
    }
}
