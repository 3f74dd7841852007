/*
 * Links a device serial to a bus trip identifier on a given date.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class BusBusTripLinkVM
    {
        public string Serial { get; set; }
        public Guid BusTripId { get; set; }
        public DateTime Date { get; set; }
    }
}
