/*
 * Holds one internal remark for a company serial, with its long Id, the author's UserId and a
 * non-nullable creation DateTime in UTC.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace FensaTix.Database.Workspace
{
    public class AccuracyInternalRemarks
    {

        public long Id { get; set; }
        public String CompanySerial { get; set; }
        public long UserId { get; set; }
        public String InternalRemarks { get; set; }
        public DateTime CreatedUtcDateTime { get; set; }
    }
}
