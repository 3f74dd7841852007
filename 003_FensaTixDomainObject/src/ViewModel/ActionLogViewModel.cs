/*
 * Holds one action-log entry as a flat set of settable properties with no behaviour of its own.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class ActionLogViewModel
    {
        public DateTime EventDateTime { get; set; }

        public string Event { get; set; }

        public string Warehouse { get; set; }

        public long PartnerId { get; set; }

        public string PickingNo { get; set; }

        public string Serial { get; set; }

        public string ManufacturingCode { get; set; }

        public bool DeviceIsDead { get; set; }

        public int EventTypeId { get; set; }

        public bool ReadyStock { get; set; }

        /// <summary>
        /// IsBBTestLog and BBTestSuccess are independent flags, and nothing here ties the second to
        /// the first being true.
        /// </summary>
        public bool IsBBTestLog { get; set; }

        public bool BBTestSuccess { get; set; }
    }
}
