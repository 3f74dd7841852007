/*
 * Holds one detail record whose component id and UTC creation and update times are nullable, so
 * any of them can be left unset.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class _4gdetails
    {
        public Guid Id { get; set; }
        public Guid? ComponentId { get; set; }
        public string Detail { get; set; }
        public DateTime? CreatedUtcDateTime { get; set; }
        public DateTime? UpdatedUtcDateTime { get; set; }
        public string Version { get; set; }
    }
}
