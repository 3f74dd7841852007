using System;

namespace FensaTix.Utility.ViewModel
{
    /// <summary>
    /// No defaults are set. The bools start false, and PartnerId and EventTypeId start at zero
    /// until assigned.
    /// </summary>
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

        public bool IsBBTestLog { get; set; } // to determine it is a BB TEST LOG
        public bool BBTestSuccess { get; set; } // to determine it is a BB TEST LOG SUCCESS
    }
}
