/*
 * Flat record pairing a bus id and serial with a branch id that may be null.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class BusSiteIdView
    {
        public Guid BusId { get; set; }
        public string Serial { get; set; }
        public long? BranchId { get; set; }
    }
}
