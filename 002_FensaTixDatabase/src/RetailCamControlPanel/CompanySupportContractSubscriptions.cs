/*
 * A company's subscription to one support plan, with a UTC start and an end that is null while
 * none is recorded.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanySupportContractSubscriptions
    {
        public long Id { get; set; }
        public string ServerGuid { get; set; }
        public long CompanyId { get; set; }
        public long PlanId { get; set; }
        public DateTime StartedUtcDateTime { get; set; }
        public DateTime? EndedUtcDateTime { get; set; }
    }
}
