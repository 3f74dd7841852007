/*
 * Holds one account creation job: its added time, a done flag with a nullable completion time, and
 * try count, error, customer details and country kept as strings.
 */
using System;

namespace FensaTix.Database.CentralServerControl
{
    public partial class SageAccountCreationJob
    {
        public Guid Id { get; set; }
        public DateTime AddedDateTime { get; set; }
        public bool IsCreatedInSage { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        public string TryCount { get; set; }
        public string ErrorDetails { get; set; }
        public string CustomerDetails { get; set; }
        public string Country { get; set; }
    }
}
