/*
 * Holds one internal note for a Serial and CompanySerial. RecordCreateDate is nullable, so a note
 * may have no creation date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace FensaTix.Database.Workspace
{
    public class AccuracyInternalNotes
    {


        public String InternalNote { get; set; }
        public String Serial { get; set; }
        public String CompanySerial { get; set; }
        public DateTime? RecordCreateDate { get; set; }
    }
}
