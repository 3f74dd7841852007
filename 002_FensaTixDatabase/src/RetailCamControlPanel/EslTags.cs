/*
 * Describes one tag: serial, price, channel, battery voltage and signal strength, update times,
 * and its position in a counter's live view. It has optional links to a branch, product, template
 * and action log id, plus a set of area links.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslTags
    {
        public EslTags()
        {
            // The area link collection starts empty, so links can be added to a new tag without a
            // null check.
            this.EslAreaSpaceLinks = new HashSet<EslAreaSpaceLinks>();
        }

        public System.Guid Id { get; set; }
        public string Serial { get; set; }
        public double Price { get; set; }
        public string Channel { get; set; }
        /// <summary>
        /// Nullable&lt;T&gt; is the same as T?. BranchId, ProductId and EsltemplateId may be null,
        /// next to the Branch, Product and Esltemplate navigations.
        /// </summary>
        public Nullable<long> BranchId { get; set; }
        public Nullable<System.Guid> ProductId { get; set; }
        public Nullable<System.Guid> EsltemplateId { get; set; }
        public bool ToUpdate { get; set; }
        public double BatteryVoltage { get; set; }
        public double SignalStrength { get; set; }
        public Nullable<System.DateTime> LastUpdateDateTime { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<System.DateTime> TagFieldsLastUpdateDateTime { get; set; }
        public Nullable<long> EslactionLogId { get; set; }
        public string CounterSerial { get; set; }
        public double CounterLiveViewCoorX { get; set; }
        public double CounterLiveViewCoorY { get; set; }
        public string ChipSerial { get; set; }

        public virtual Ffbranches Branch { get; set; }
        public virtual Esltemplates Esltemplate { get; set; }
        public virtual Products Product { get; set; }
        public virtual ICollection<EslAreaSpaceLinks> EslAreaSpaceLinks { get; set; }
    }
}
