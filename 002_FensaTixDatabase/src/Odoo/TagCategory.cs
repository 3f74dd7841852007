/*
 * Holds a tag category Name with nullable CreateDate, WriteDate, CreateUid and WriteUid values.
 */
using System;

namespace FensaTix.Database.Odoo
{
    public class TagCategory
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? WriteDate { get; set; }
        public long? CreateUid { get; set; }
        public long? WriteUid { get; set; }
    }
}
