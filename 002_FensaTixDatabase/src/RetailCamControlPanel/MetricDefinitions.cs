/*
 * Defines a metric for a company by code, with a threshold count and definition text, creation,
 * update and delete stamps, a server Guid, and the threshold configurations under it.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class MetricDefinitions
    {
        public MetricDefinitions()
        {
            MetricThresholdConfigurations = new HashSet<MetricThresholdConfigurations>();
        }

        public long Id { get; set; }
        public string MetricCode { get; set; }
        /// <summary>
        /// A separate int; nothing in this class ties it to the number of items in
        /// MetricThresholdConfigurations.
        /// </summary>
        public int ThresholdCount { get; set; }
        public long CompanyId { get; set; }
        public string ThresholdDefinition { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime? UpdatedDatetime { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
        public Guid ServerGuid { get; set; }
        public bool IsCreatedOnClientServer { get; set; }

        public virtual Companies Company { get; set; }
        public virtual ICollection<MetricThresholdConfigurations> MetricThresholdConfigurations { get; set; }
    }
}
