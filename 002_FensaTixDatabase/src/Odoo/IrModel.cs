/*
 * Holds a Name and a Model string, plus nullable CreateDate, WriteDate, CreateUid and WriteUid
 * values, with no logic.
 */
using System;


namespace FensaTix.Database.Odoo
{
    public class IrModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? WriteDate { get; set; }
        public long? CreateUid { get; set; }
        public long? WriteUid { get; set; }
    }
}
