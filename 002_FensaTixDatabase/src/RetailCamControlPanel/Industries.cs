/*
 * Industry label row with an update time and a soft-delete flag.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class Industries
    {
        public long Id { get; set; }
        public string IndustryStringValue { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }
}
